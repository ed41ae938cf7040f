/*
 * Drives the real dialogs: a test changes one setting through the property grid, clicks Save, then
 * reads the stored document back through a new UnitOfWork and compares its unpacked bytes with the
 * file written into the lexware folder. The constructor and Dispose both clear the folder and the
 * data file, so each test starts empty.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using K3Daten;
using LexwareSchnittstelle;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Die Dialoge schreiben in den Ordner des Programms, hier des Testhosts; jeder Test beginnt dort ohne
    /// Dateien und räumt sie danach weg. Die Tests einer Klasse laufen nacheinander.
    /// </summary>
    public class DialogTests : IDisposable
    {
        private static readonly string Lexware = Path.Combine(Application.StartupPath, "lexware");
        private static readonly string Datenspeicher = Path.Combine(Application.StartupPath, "DevExpress.Xpo.daten");

        public DialogTests()
        {
            // Removes leftovers from an earlier run before the folder is created again.
            Dispose();
            Directory.CreateDirectory(Lexware);
        }

        public void Dispose()
        {
            if (Directory.Exists(Lexware))
                Directory.Delete(Lexware, true);
            // File.Delete does not throw when the file is absent.
            File.Delete(Datenspeicher);
        }

        /// <summary>
        /// Öffnet den Dialog zweimal, ändert den Wert und speichert; prüft Datei und gespeicherte Zeile.
        /// </summary>
        private static void AendernUndSpeichern(Func<Form> oeffnen, string eigenschaft, object wert, string datei, string docExt)
        {
            string pfad = Path.Combine(Lexware, datei);
            // The second pass checks that the value was loaded back, that VersionsID rose to 2,
            // and that the store still holds one row rather than a second.
            for (int version = 1; version <= 2; version++)
            {
                using (Form dialog = oeffnen())
                {
                    // Controls are found by their names, so the dialogs must keep these names.
                    object einstellungen = ((PropertyGrid)dialog.Controls["propertyGridControl1"]).SelectedObject;
                    PropertyDescriptor descriptor = TypeDescriptor.GetProperties(einstellungen)[eigenschaft];
                    if (version == 2)
                        Assert.Equal(wert, descriptor.GetValue(einstellungen));
                    descriptor.SetValue(einstellungen, wert);
                    // PerformClick only raises Click on a button that can be selected, which needs
                    // the form to be shown.
                    dialog.Show();
                    ((Button)dialog.Controls["btnSave"]).PerformClick();
                }
                // A fresh session reads the data file as Save left it.
                using (UnitOfWork uow = new UnitOfWork())
                using (XPCollection<centralStorageEngine> col = new XPCollection<centralStorageEngine>(uow))
                {
                    col.Load();
                    Assert.Equal(1, col.Count);
                    Assert.Equal(docExt, col[0].docExt);
                    Assert.Equal(datei, col[0].DocName);
                    Assert.Equal(version, col[0].VersionsID);
                    // doc holds the GZip-packed file; once unpacked it must equal the file byte
                    // for byte.
                    using (GZipStream zip = new GZipStream(new MemoryStream(col[0].doc), CompressionMode.Decompress))
                    using (MemoryStream inhalt = new MemoryStream())
                    {
                        zip.CopyTo(inhalt);
                        Assert.Equal(File.ReadAllBytes(pfad), inhalt.ToArray());
                    }
                }
            }
        }

        [Fact]
        public void DatevEinstellungenSpeichern()
        {
            AendernUndSpeichern(() => { frmProperties dialog = new frmProperties(); dialog.loadForm(); return dialog; },
                "Berater", "1234567", "lexware.pop", "LexwareProperties");
        }

        [Fact]
        public void KontenrahmenSpeichern()
        {
            // The boxed int 4210 compares equal to the loaded Sollkonto because Assert.Equal on
            // objects uses Equals.
            AendernUndSpeichern(() => { frmPropertiesKontenrahmen dialog = new frmPropertiesKontenrahmen(); dialog.loadForm(); return dialog; },
                "Sollkonto", 4210, "KontenrahmenLexware.Standard", "KontenrahmenLexware");
        }

        [Fact]
        public void AbbrechenSchliesstOhneSpeichern()
        {
            using (frmProperties dialog = new frmProperties())
            {
                dialog.loadForm();
                dialog.Shown += (s, e) =>
                {
                    ((Button)dialog.Controls["btnCancel"]).PerformClick();
                    // If Cancel left DialogResult at None, Abort closes the dialog so the test
                    // fails instead of hanging.
                    if (dialog.DialogResult == DialogResult.None)
                        dialog.DialogResult = DialogResult.Abort;
                };
                Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
            }
            Assert.False(File.Exists(Path.Combine(Lexware, "lexware.pop")));
        }

        [Fact]
        public void KontonummernZeigtGrid()
        {
            using (EditorKontonummern editor = new EditorKontonummern())
            {
                editor.Show();
                // Visible is true only once the form itself is shown, which is why Show comes
                // first.
                Assert.True(editor.Controls["gridControl1"].Visible);
            }
        }
    }
}
