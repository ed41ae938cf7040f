// Stand-in for DevExpress.Xpo and DevExpress.Data.Filtering: DevExpress is served by no registry here.
// Persistent objects are kept in one data file in the program's folder (DevExpress.Xpo.daten, written
// with BinaryFormatter): a list of rows for each class, a row holding the values of the object's
// properties and its Oid. Criteria understand the one form that src/ uses: <property> like '<text>'.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data.Filtering;

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// Stand-in: a criterion <c>&lt;property&gt; like '&lt;text&gt;'</c>; % stands for any text, _ for one character.
    /// </summary>
    public class CriteriaOperator
    {
        private readonly string _Eigenschaft;
        private readonly Regex _Muster;

        private CriteriaOperator(string eigenschaft, Regex muster)
        {
            _Eigenschaft = eigenschaft;
            _Muster = muster;
        }

        public static CriteriaOperator Parse(string criteria)
        {
            Match m = Regex.Match(criteria, @"^\s*(\w+)\s+like\s+'([^']*)'\s*$", RegexOptions.IgnoreCase);
            if (!m.Success)
                throw new NotSupportedException("Kriterium nicht unterstützt: " + criteria);
            string muster = Regex.Escape(m.Groups[2].Value).Replace("%", ".*").Replace("_", ".");
            return new CriteriaOperator(m.Groups[1].Value, new Regex("^" + muster + "$", RegexOptions.Singleline));
        }

        internal bool Passt(Dictionary<string, object> zeile)
        {
            object wert;
            return zeile.TryGetValue(_Eigenschaft, out wert) && wert != null && _Muster.IsMatch(wert.ToString());
        }
    }
}

namespace DevExpress.Xpo
{
    /// <summary>
    /// Stand-in: the session that loads and saves persistent objects.
    /// </summary>
    public class Session : IDisposable
    {
        internal readonly List<XPObject> Gespeichert = new List<XPObject>();

        public void Dispose()
        {
            Gespeichert.Clear();
        }
    }

    /// <summary>
    /// Stand-in: a session whose saved objects are written together by CommitChanges.
    /// </summary>
    public class UnitOfWork : Session
    {
        public void CommitChanges()
        {
            Datenspeicher.Schreiben(Gespeichert);
            Gespeichert.Clear();
        }
    }

    /// <summary>
    /// Stand-in: the persistent base class; Oid 0 is an object that was never written.
    /// </summary>
    public abstract class XPObject
    {
        private readonly Session _Session;
        private int _Oid;

        protected XPObject(Session session)
        {
            _Session = session;
        }

        public int Oid
        {
            get { return _Oid; }
            internal set { _Oid = value; }
        }

        public void Save()
        {
            if (!_Session.Gespeichert.Contains(this))
                _Session.Gespeichert.Add(this);
        }
    }

    /// <summary>
    /// Stand-in: the stored objects of a class that match Criteria.
    /// </summary>
    public class XPCollection<T> : IDisposable where T : XPObject
    {
        private readonly Session _Session;
        private List<T> _Objekte = new List<T>();

        public XPCollection(Session session)
        {
            _Session = session;
        }

        public CriteriaOperator Criteria { get; set; }

        public int Count
        {
            get { return _Objekte.Count; }
        }

        public T this[int index]
        {
            get { return _Objekte[index]; }
        }

        public void Load()
        {
            _Objekte = new List<T>();
            List<Dictionary<string, object>> zeilen;
            if (!Datenspeicher.Lesen().TryGetValue(typeof(T).FullName, out zeilen))
                return;
            foreach (Dictionary<string, object> zeile in zeilen.Where(z => Criteria == null || Criteria.Passt(z)))
            {
                T objekt = (T)Activator.CreateInstance(typeof(T), _Session);
                foreach (KeyValuePair<string, object> wert in zeile)
                    typeof(T).GetProperty(wert.Key).SetValue(objekt, wert.Value);
                _Objekte.Add(objekt);
            }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Die Datendatei im Ordner des Programms.
    /// </summary>
    internal static class Datenspeicher
    {
        private static string Datei
        {
            get { return Path.Combine(Application.StartupPath, "DevExpress.Xpo.daten"); }
        }

        internal static Dictionary<string, List<Dictionary<string, object>>> Lesen()
        {
            if (!File.Exists(Datei))
                return new Dictionary<string, List<Dictionary<string, object>>>();
            using (Stream stream = File.OpenRead(Datei))
                return (Dictionary<string, List<Dictionary<string, object>>>)new BinaryFormatter().Deserialize(stream);
        }

        internal static void Schreiben(IEnumerable<XPObject> objekte)
        {
            Dictionary<string, List<Dictionary<string, object>>> daten = Lesen();
            foreach (XPObject objekt in objekte)
            {
                string klasse = objekt.GetType().FullName;
                if (!daten.ContainsKey(klasse))
                    daten[klasse] = new List<Dictionary<string, object>>();
                List<Dictionary<string, object>> zeilen = daten[klasse];
                if (objekt.Oid == 0)
                    objekt.Oid = zeilen.Select(z => (int)z["Oid"]).DefaultIfEmpty(0).Max() + 1;
                Dictionary<string, object> zeile = new Dictionary<string, object>();
                foreach (PropertyInfo eigenschaft in objekt.GetType().GetProperties().Where(p => p.CanWrite))
                    zeile[eigenschaft.Name] = eigenschaft.GetValue(objekt);
                int index = zeilen.FindIndex(z => (int)z["Oid"] == objekt.Oid);
                if (index < 0)
                    zeilen.Add(zeile);
                else
                    zeilen[index] = zeile;
            }
            using (Stream stream = File.Open(Datei, FileMode.Create))
                new BinaryFormatter().Serialize(stream, daten);
        }
    }
}
