using System;
using System.IO;
using System.IO.Compression;

namespace K3Daten
{
    /// <summary>
    /// Hilfen zum Lesen und Packen von Dateien für den Dokumentenspeicher.
    /// </summary>
    public static class streamHelper
    {
        /// <summary>
        /// Liest die Datei in einen MemoryStream.
        /// </summary>
        public static MemoryStream CreateMemoryStream(string path)
        {
            return new MemoryStream(File.ReadAllBytes(path));
        }

        /// <summary>
        /// Packt den Inhalt des Streams mit GZip.
        /// </summary>
        public static byte[] convertToCompressedByte(MemoryStream ms)
        {
            using (MemoryStream ergebnis = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(ergebnis, CompressionMode.Compress))
                {
                    ms.WriteTo(zip);
                }
                return ergebnis.ToArray();
            }
        }
    }
}
