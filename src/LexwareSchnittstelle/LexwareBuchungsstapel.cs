/*
 * Holds one booking row for a Lexware export and turns it into a semicolon-separated line with
 * getDatensatz. The static getUeberschriften supplies the matching column titles. The properties
 * only store values. Formatting happens when the line is built: an account number of 0 becomes an
 * empty field, and dates and the amount follow the current culture. getDatensatz and
 * getUeberschriften must keep the same column order, because a reader that goes by position would
 * otherwise assign values to the wrong columns.
 */
using System;

namespace LexwareSchnittstelle
{
    class LexwareBuchungsstapel
    {

        #region enum

        #region währung
        /// <summary>
        /// The member name, not its number, ends up in the last column. EUR is the default because
        /// it is the first member.
        /// </summary>
        public enum währung
        {
            EUR,
            DM
        }
        #endregion
        #endregion


        #region variablen
        private DateTime _Belegdatum;
        private DateTime _Buchungsdatum;
        private string _Belegnummernkreis;
        private string _Belegnummer;
        private string _Buchungstext;
        private decimal _Buchungsbetrag;
        /// <summary>
        /// Account numbers are ints, so 0 means no account and leading zeros cannot be kept.
        /// </summary>
        private int _Sollkonto;
        private int _Habenkonto;
        private string _SollkontoString;

        /// <summary>
        /// Unlike the account numbers, a tax key of 0 is written as "0" and not left empty.
        /// </summary>
        private int _Steuerschlüssel;
        private string _Kostenstelle1;
        private string _Kostenstelle2;
        private währung _Währung;
        #endregion

        /// <summary>
        /// Belegdatum
        /// </summary>
        public DateTime Belegdatum
        {
            get { return _Belegdatum; }
            set { _Belegdatum = value; }
        }

        /// <summary>
        /// Buchungsdatum
        /// </summary>
        public DateTime Buchungsdatum
        {
            get { return _Buchungsdatum; }
            set { _Buchungsdatum = value; }
        }

        public string Belegnummernkreis
        {
            get { return _Belegnummernkreis; }
            set {
                _Belegnummernkreis = value;
                }
        }

        public string Belegnummer
        {
            get { return _Belegnummer; }
            set {
                _Belegnummer = value;
                }
        }

        public string Buchungstext
        {
            get { return _Buchungstext; }
            set {
                _Buchungstext = value;
                }
        }

        /// <summary>
        /// Buchungsbetrag
        /// </summary>
        public decimal Buchungsbetrag
        {
            get { return _Buchungsbetrag; }
            set { _Buchungsbetrag = value; }
        }

        /// <summary>
        /// Sollkonto
        /// </summary>
        public int Sollkonto
        {
            get { return _Sollkonto; }
            set { _Sollkonto = value; }
        }

        /// <summary>
        /// Sollkonto string Representation
        /// </summary>
        public string SollkontoString
        {
            get
            {
                // Maps 0 to an empty string, so a booking with only one side writes an empty
                // column instead of "0".
                if (_Sollkonto == 0)
                    return string.Empty;
                else
                    return _Sollkonto.ToString();
            }
        }

        /// <summary>
        /// Habenkonto String Representation
        /// </summary>
        public string HabenKontoString
        {
            get
            {
                // Same rule as SollkontoString: 0 gives an empty field, and 1200 gives "1200".
                if (_Habenkonto == 0)
                    return string.Empty;
                else
                    return _Habenkonto.ToString();
            }
        }

        /// <summary>
        /// Habenkonto
        /// </summary>
        public int Habenkonto
        {
            get { return _Habenkonto; }
            set { _Habenkonto = value; }
        }

        /// <summary>
        /// Steuerschlüssel
        /// </summary>
        public int Steuerschlüssel
        {
            get { return _Steuerschlüssel; }
            set { _Steuerschlüssel = value; }
        }

        /// <summary>
        /// Kostenstelle 1
        /// </summary>
        public string Kostenstelle1
        {
            get { return _Kostenstelle1; }
            set { _Kostenstelle1 = value; }
        }

        /// <summary>
        /// Kostenstell 2
        /// </summary>
        public string Kostenstelle2
        {
            get { return _Kostenstelle2; }
            set { _Kostenstelle2 = value; }
        }

        /// <summary>
        /// Währung
        /// </summary>
        public währung Währung
        {
            get { return _Währung; }
            set { _Währung = value; }
        }

        public string getDatensatz()
        {
            string trennzeichen = ";";
            string result = string.Empty;

            // Dates use ToShortDateString and the amount uses decimal.ToString, both in the
            // current culture, so under a German culture 12.5m is written as "12,5". Null text
            // fields concatenate as empty, and Währung is written as its enum name. The text
            // fields are written as given, so they must not contain the separator.
            result += this.Belegdatum.ToShortDateString() + trennzeichen +
                this.Buchungsdatum.ToShortDateString() + trennzeichen +
                this.Belegnummernkreis + trennzeichen +
                this.Belegnummer + trennzeichen +
                this.Buchungstext + trennzeichen +
                this.Buchungsbetrag.ToString() + trennzeichen +
                this.SollkontoString + trennzeichen +
                this.HabenKontoString + trennzeichen +
                this.Steuerschlüssel.ToString()+ trennzeichen +
                this.Kostenstelle1 + trennzeichen +
                this.Kostenstelle2 + trennzeichen +
                this.Währung;

            return result;
        }

        /// <summary>
        /// Returns twelve titles in the same order in which getDatensatz writes its values.
        /// </summary>
        public static string getUeberschriften()
        {
            string result =@"Belegdatum;Buchungsdatum;Belegnummernkreis;Belegnummer;Buchungstext;Buchungsbetrag;Sollkonto;Habenkonto;Steuerschlüssel;Kostenstelle 1; Kostenstelle 2;Währung";
            return result;
        }
    }
}
