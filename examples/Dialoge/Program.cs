/*
 * Starts one dialog of the LexwareSchnittstelle chosen by the first command-line argument and
 * returns 0 once it closes, or prints the usage line and returns 1.
 */
using System;
using System.Windows.Forms;
using LexwareSchnittstelle;

namespace Dialoge
{
    /// <summary>
    /// Zeigt einen Dialog der LexwareSchnittstelle so, wie das Hauptprogramm ihn zeigt.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms dialogs need a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            // No argument becomes an empty string and so falls to default; the matching is
            // case-sensitive.
            switch (args.Length > 0 ? args[0] : string.Empty)
            {
                case "datev":
                    frmProperties datev = new frmProperties();
                    datev.loadForm();
                    datev.ShowDialog();
                    return 0;
                case "kontenrahmen":
                    frmPropertiesKontenrahmen kontenrahmen = new frmPropertiesKontenrahmen();
                    kontenrahmen.loadForm();
                    kontenrahmen.ShowDialog();
                    return 0;
                case "kontonummern":
                    new EditorKontonummern().ShowDialog();
                    return 0;
                default:
                    Console.Error.WriteLine("Aufruf: Dialoge datev|kontenrahmen|kontonummern");
                    return 1;
            }
        }
    }
}
