/*
 * Holds one special-cost entry (name, amount, VAT class and ledger account) as plain properties
 * that store values without any checks.
 */
using System;

namespace DatevSchnittstelle
{
    class Sonderkosten : IDisposable
    {
        private string _Sonderkostenname;
        public string Sonderkostenname
        {
            get { return _Sonderkostenname; }
            set { _Sonderkostenname = value; }
        }

        private decimal _Betrag;
        public decimal Betrag
        {
            get { return _Betrag; }
            set { _Betrag = value; }
        }

        private decimal _USTKlasse;
        public decimal USTKlasse
        {
            get { return _USTKlasse; }
            set { _USTKlasse = value; }
        }

        private string _FiBuKonto;
        public string FiBuKonto
        {
            get { return _FiBuKonto; }
            set { _FiBuKonto = value; }
        }

        /// <summary>
        /// The body is empty, so disposing, including at the end of a using block, releases nothing
        /// and leaves every value readable.
        /// </summary>
        public void Dispose()
        {
            
        }
    }
}
