/*
 * Holds a ledger account number and its label and joins them into one semicolon-separated record.
 */
using System;

namespace DatevSchnittstelle
{
   internal class Sachkontenbeschriftungen
    {
        private string _Kontenbeschriftung = string.Empty;
        public string Kontenbeschriftung
        {
            get { return _Kontenbeschriftung; }
            set
            {
                _Kontenbeschriftung = value;
            }
        }
        private string _Konto = string.Empty;
        public string Konto
        {
            get { return _Konto; }
            set
            {
                // Values over eight characters throw NotSupportedException and leave the old
                // number unchanged.
                if (value.Length > 8)
                {
                    throw new NotSupportedException("Konto zu lang");
                }
                _Konto = value;
            }
        }

        public string getDatensatz() {
            string trennzeichen = ";";
            string Ergebnis = string.Empty;
            // Every field ends with the separator, so "1200" and "Bank" give "1200;Bank;".
            Ergebnis += Konto + trennzeichen + Kontenbeschriftung + trennzeichen;
            return Ergebnis;
        }

    }
}
