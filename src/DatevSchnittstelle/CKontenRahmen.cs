/*
 * Holds the default debit and credit account of a booking; the Description texts are what a
 * property grid shows for each row.
 */
using System;
using System.ComponentModel;

namespace DatevSchnittstelle
{
    /// <summary>
    /// Die Standardkonten einer Lexware-Buchung.
    /// </summary>
    [Serializable]
    public class CKontenRahmen
    {
        /// <summary>
        /// Both accounts stay 0 until they are set.
        /// </summary>
        private int _Sollkonto;
        private int _Habenkonto;

        [Description("Standard-Sollkonto einer Buchung")]
        public int Sollkonto
        {
            get { return _Sollkonto; }
            set { _Sollkonto = value; }
        }

        [Description("Standard-Habenkonto einer Buchung")]
        public int Habenkonto
        {
            get { return _Habenkonto; }
            set { _Habenkonto = value; }
        }
    }
}
