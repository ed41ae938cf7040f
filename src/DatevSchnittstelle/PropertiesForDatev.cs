/*
 * Holds four DATEV settings as strings for editing in a property grid; the limits in the
 * Description texts are only shown, since every setter stores its value as given.
 */
using System;
using System.ComponentModel;

namespace DatevSchnittstelle
{
    /// <summary>
    /// Die DATEV-Einstellungen, die eine Firma einmal festlegt; sie gehen in den Header jeder Datei.
    /// </summary>
    [Serializable]
    public class PropertiesForDatev
    {
        /// <summary>
        /// Each field starts empty, so no getter returns null on a new object.
        /// </summary>
        private string _Berater = string.Empty;
        private string _Mandant = string.Empty;
        private string _WJ_Beginn = string.Empty;
        private string _Sachkontenlaenge = string.Empty;

        [Description("Beraternummer, max. 7 Stellen")]
        public string Berater
        {
            get { return _Berater; }
            set { _Berater = value; }
        }

        [Description("Mandantennummer, max. 5 Stellen")]
        public string Mandant
        {
            get { return _Mandant; }
            set { _Mandant = value; }
        }

        /// <summary>
        /// Eight digits, year first, for example 20260101 for the first of January 2026.
        /// </summary>
        [Description("Beginn des Wirtschaftsjahres, JJJJMMTT")]
        public string WJ_Beginn
        {
            get { return _WJ_Beginn; }
            set { _WJ_Beginn = value; }
        }

        [Description("Länge der Sachkonten, eine Ziffer")]
        public string Sachkontenlaenge
        {
            get { return _Sachkontenlaenge; }
            set { _Sachkontenlaenge = value; }
        }
    }
}
