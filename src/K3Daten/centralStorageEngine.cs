using System;
using DevExpress.Xpo;

namespace K3Daten
{
    /// <summary>
    /// Ein Dokument im zentralen Dokumentenspeicher: der gepackte Inhalt, seine Art, sein Name und seine Version.
    /// </summary>
    public class centralStorageEngine : XPObject
    {
        private byte[] _doc;
        private string _docExt = string.Empty;
        private string _DocName = string.Empty;
        private int _VersionsID;

        public centralStorageEngine(Session session) : base(session)
        {
        }

        /// <summary>
        /// Inhalt des Dokuments, GZip-gepackt
        /// </summary>
        public byte[] doc
        {
            get { return _doc; }
            set { _doc = value; }
        }

        /// <summary>
        /// Art des Dokuments, z. B. LexwareProperties
        /// </summary>
        public string docExt
        {
            get { return _docExt; }
            set { _docExt = value; }
        }

        /// <summary>
        /// Dateiname des Dokuments, z. B. lexware.pop
        /// </summary>
        public string DocName
        {
            get { return _DocName; }
            set { _DocName = value; }
        }

        /// <summary>
        /// Version des Dokuments, mit jedem Speichern um eins höher
        /// </summary>
        public int VersionsID
        {
            get { return _VersionsID; }
            set { _VersionsID = value; }
        }
    }
}
