/*
 * Starts the Windows Forms application with visual styles and GDI text rendering as defaults, then
 * runs Frm_principal as the main form until it closes.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Media;


namespace ValneRen
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Frm_principal());
        }
    }
}
