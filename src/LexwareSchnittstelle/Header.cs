/*
 * Holds the fields of one header line for a semicolon-separated accounting export and turns them
 * into text with getDatensatz. Each string property with a limit checks the length in its setter
 * and throws NotSupportedException when it is exceeded, so a value that is too long is rejected
 * rather than cut. Several setters also wrap the value in double quotes, so their getters and
 * getDatensatz return the quoted form. getDatensatz reads the properties in a fixed order and
 * writes 26 fields with 25 separators. The numeric category and the format-name text come from the
 * two enums.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;



namespace LexwareSchnittstelle
{
    class Header
    {
        #region enum
        #region Formatname
        /// <summary>
        /// Chooses the text that getFormatNameText writes. It is not linked to datenkategorie, so
        /// each of the two must be set on its own.
        /// </summary>
        public enum Formatname
        {
            Debitoren_Kreditoren,
            Kontenbeschriftungen,
            Buchungsstapel,
            Textschluessel
        }
        #endregion

        #region datenkategorie
        /// <summary>
        /// These explicit numbers are what getDatensatz writes into the third field. For example,
        /// Textschluessel becomes "44".
        /// </summary>
        public enum datenkategorie
        {
            Debitoren_Kreditoren = 16,
            Sachkontenbeschriftung = 20,
            Buchungsstapel = 21,
            Textschluessel = 44
        }
        #endregion
        #endregion


        private string _DATEV_Format_KZ = string.Empty;

        /// <summary>
        /// DATEV-Format-KZ "DTVF" 
        /// </summary>
        public string DATEV_Format_KZ
        {
            get { return _DATEV_Format_KZ; }
            set { 
                // A null value throws NullReferenceException at this check. A four-character value
                // passes and a five-character one throws. getDatensatz adds the surrounding quotes
                // itself.
                if (value.Length > 4)
                    throw new NotSupportedException("DATEV-Format-KZ zu lang");

                _DATEV_Format_KZ = value;
            }
        }
        private string _Versionsnummer = string.Empty;


        /// <summary>
        /// max. 3
        /// </summary>
        public string Versionsnummer
        {
            get { return _Versionsnummer; }
            set {
                if (value.Length > 3)
                    throw new NotSupportedException("Versionsnummer zu lang");

                _Versionsnummer = value;
            }
        }
        /// <summary>
        /// Defaults to Buchungsstapel, so a header that is never changed writes category 21.
        /// </summary>
        private datenkategorie _Datenkategorie = Header.datenkategorie.Buchungsstapel;

        public datenkategorie Datenkategorie
        {
            get { return _Datenkategorie; }
            set { _Datenkategorie = value; }
        }
        private string _Erzeugt_am=string.Empty;
        private string _Importiert=string.Empty;
        /// <summary>
        /// The quoted fields start as two quote characters, so an unset field still writes an empty
        /// quoted string between its separators.
        /// </summary>
        private string _Herkunft="\"\"";
        private string _Exportiert_von="\"\"";
        private string _Importiert_von="\"\"";
        private string _Berater=string.Empty;
        private string _Mandant=string.Empty;
        private string _WJ_Beginn=string.Empty;
        private string _Sachkontenlaenge=string.Empty;
        private string _Datum_von=string.Empty;
        private string _Datum_bis=string.Empty;
        private string _Bezeichnung="\"\"";
        /// <summary>
        /// Starts empty, so nothing is written between its separators until the setter is called.
        /// After that the value is quoted.
        /// </summary>
        private string _Diktatkuerzel=string.Empty;
        private string _Buchungstyp=string.Empty;
        private string _Rechnungslegungszweck=string.Empty;
        private string _Reserviert21=string.Empty;
        private string _WKZ="\"\"";
        private string _Reserviert23=string.Empty;
        private string _Reserviert24 = string.Empty;
        private string _Reserviert25 = string.Empty;
        private string _Reserviert26 = string.Empty;

        public string getFormatNameText()
        {
            // Maps the enum to the text of the fourth field. The default branch is reached only
            // for an integer cast to Formatname that matches none of the four members.
            switch (FormatName)
            {
                case Formatname.Buchungsstapel:
                    return "Buchungsstapel";
                case Formatname.Debitoren_Kreditoren:
                    return "Debitoren/Kreditoren";
                case Formatname.Kontenbeschriftungen:
                    return "Kontenbeschriftung";
                case Formatname.Textschluessel:
                    return "Textschluessel";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Not initialised, so it starts as the first member, Debitoren_Kreditoren, whatever
        /// Datenkategorie holds.
        /// </summary>
        private Formatname _FormatName;

        /// <summary>
        /// Format-Name
        /// </summary>
        public Formatname FormatName
        {
            get { return _FormatName; }
            set { _FormatName = value; }
        }
        /// <summary>
        /// Written as a plain number in the fifth field, 1 unless changed.
        /// </summary>
        private int _FormatVersion=1;

        /// <summary>
        /// Format-Version
        /// </summary>
        public int FormatVersion
        {
            get { return _FormatVersion; }
            set { _FormatVersion = value; }
        }

        /// <summary>
        /// max. 17
        /// </summary>
        public string Erzeugt_am
        {
            get { return _Erzeugt_am; }
            set {
                // The length is checked on the raw text, and at most 17 characters are accepted.
                // The value is stored and written without quotes.
                if (value.Length > 17)
                    throw new NotSupportedException("Erzeugt am zu lang");

                _Erzeugt_am = value;

                 }
        }
        public string Importiert
        {
            get { return _Importiert; }
            set {
                if (value.Length > 17)
                    throw new NotSupportedException("Importiert zu lang");

                _Importiert = value;
            }
        }
        public string Herkunft
        {
            set
            {
                // The limit applies before quoting. "RE" passes and is stored as four characters
                // including the quotes, so the stored value can be two characters longer than the
                // limit.
                if (value.Length > 2)
                    throw new NotSupportedException("Herkunft zu lang");

                _Herkunft = "\"" + value + "\"";
            }
            get
            {
                return _Herkunft;
            }
        }
        public string Exportiert_von
        {

            set
            {
                // Ten characters are allowed before quoting, so the stored value holds up to
                // twelve.
                if (value.Length > 10)
                    throw new NotSupportedException("Exportiert von zu lang");
                _Exportiert_von = "\"" + value + "\"";
            }
            get { return _Exportiert_von; }
        }
        public string Importiert_von
        {
            set
            {
                if (value.Length > 10)
                    throw new NotSupportedException("Importiert von zu lang");
                _Importiert_von = "\"" + value + "\"";
            }
            get { return _Importiert_von; }
        }
        public string Berater
        {
            get { return _Berater; }
            set {
                // At most seven characters, stored and written unquoted.
                if (value.Length > 7)
                    throw new NotSupportedException("Berater zu lang");
                _Berater = value;
            }
        }
        public string Mandant
        {
            get { return _Mandant; }
            set {
                // At most five characters. Like Berater, the field is written as given.
                if (value.Length > 5)
                    throw new NotSupportedException("Mandant zu lang");
                _Mandant = value;
            }
        }
        public string WJ_Beginn
        {
            get { return _WJ_Beginn; }
            set {
                if (value.Length > 8)
                    throw new NotSupportedException("WJ-Beginn zu lang");
                _WJ_Beginn = value;
            }
        }
        public string Sachkontenlaenge
        {
            get { return _Sachkontenlaenge; }
            set {
                // Only a single character is accepted, and an empty string also passes and leaves
                // the field empty.
                if (value.Length > 1)
                    throw new NotSupportedException("Sachkontenlänge zu lang");
                _Sachkontenlaenge = value;
            }
        }
        public string Datum_von
        {
            get { return _Datum_von; }
            set {
                if (value.Length > 8)
                    throw new NotSupportedException("Datum von zu lang");
                _Datum_von = value;
            }
        }
        public string Datum_bis
        {
            get { return _Datum_bis; }
            set {
                if (value.Length > 8)
                    throw new NotSupportedException("Datum bis zu lang");

                _Datum_bis = value;
            }
        }
        public string Bezeichnung
        {
            set {
                // Up to 30 characters before quoting. The quotes are added here, so text that is
                // already quoted ends up quoted twice.
                if (value.Length > 30)
                    throw new NotSupportedException("Bezeichnung zu lang");
                _Bezeichnung = "\"" + value + "\"";
            }
            get { return _Bezeichnung; }
        }
        public string Diktatkuerzel
        {
            set {
                if (value.Length > 2)
                    throw new NotSupportedException("Diktatkürzel zu lang");
                _Diktatkuerzel = "\"" + value + "\"";
            }
            get { return _Diktatkuerzel; }
        }
        public string Buchungstyp
        {
            get { return _Buchungstyp; }
            set {
                if (value.Length > 1)
                    throw new NotSupportedException("Buchungstyp zu lang");
                _Buchungstyp = value;
            }
        }
        public string Rechnungslegungszweck
        {
            get { return _Rechnungslegungszweck; }
            set {
                if (value.Length > 2)
                    throw new NotSupportedException("Rechnungslegungszweck zu lang");
                _Rechnungslegungszweck = value;
            }
        }
        /// <summary>
        /// The reserved fields have no length check and are written as given. A null value is
        /// concatenated as empty.
        /// </summary>
        public string Reserviert21
        {
            get
            {
                return _Reserviert21;
            }
            set { _Reserviert21 = value; }
        }
        public string WKZ
        {
            set {
                // Up to three characters, then quoted. For example, EUR is stored as five
                // characters with its quotes.
                if (value.Length > 3)
                    throw new NotSupportedException("WKZ zu lang");
                _WKZ = "\"" + value + "\"";
            }
            get { return _WKZ; }
        }
        public string Reserviert23
        {
            get
            {
                return _Reserviert23;
            }
            set { _Reserviert23 = value; }
        }
        public string Reserviert24
        { 
            get
            {
                return _Reserviert24;
            }
            set { _Reserviert24 = value; }
        }
        public string Reserviert25
        {
            get
            {
                return _Reserviert25;
            }
            set { _Reserviert25 = value; }
        }
        public string Reserviert26
        {
            get
            {
                return _Reserviert26;
            }
            set { _Reserviert26 = value; }
        }

        public string getDatensatz()
        {
            // Builds the line from left to right. The order of the concatenation is the column
            // order of the output, so moving one term shifts every later field.
            string trennzeichen = ";";
            string result = string.Empty;

            // DATEV_Format_KZ and the format-name text get their quotes here, while Herkunft,
            // Bezeichnung, WKZ and the other quoted fields already carry theirs from their
            // setters. The category goes through Convert.ToInt16 so that its number is written:
            // Buchungsstapel gives "21". With every optional field at its default, the line still
            // has all 25 separators.
            result += "\"" + DATEV_Format_KZ + "\"" + trennzeichen +
                Versionsnummer + trennzeichen +
                Convert.ToInt16(Datenkategorie).ToString() + trennzeichen +
                "\"" + getFormatNameText() + "\"" + trennzeichen +
                FormatVersion.ToString() + trennzeichen +
                Erzeugt_am + trennzeichen +
                Importiert + trennzeichen +                
                Herkunft + trennzeichen +
                Exportiert_von + trennzeichen +
                Importiert_von + trennzeichen +
                Berater + trennzeichen +
                Mandant + trennzeichen +
                WJ_Beginn + trennzeichen +
                Sachkontenlaenge + trennzeichen +
                Datum_von + trennzeichen +
                Datum_bis + trennzeichen +
                Bezeichnung + trennzeichen +
                Diktatkuerzel + trennzeichen +
                Buchungstyp + trennzeichen +
                Rechnungslegungszweck + trennzeichen +
                Reserviert21 + trennzeichen +
                WKZ + trennzeichen +
                Reserviert23 + trennzeichen +
                Reserviert24 + trennzeichen +
                Reserviert25 + trennzeichen +
                Reserviert26;

            return result;
        }
    }
}
