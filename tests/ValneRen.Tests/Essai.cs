/*
 * Base for the form tests. Each test object gets a new temporary folder holding ValneRen.ini and
 * the external tools, and that folder becomes the current directory before any form opens. A
 * WinForms timer ticking every 50 ms closes modal dialogs that would block the test: it records
 * message box text and answers folder pickers with dossier_choisi. Helpers open the main form,
 * find controls by name, click buttons, and write or read files as CRLF lines. Dispose closes
 * every form and deletes the folder.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValneRen.Tests
{
    // <un dossier neuf avec ValneRen.ini et les outils, devenu le dossier courant, comme au lancement du programme>
    public abstract class Essai : IDisposable
    {
        /// <summary>
        /// The GUID in the name gives each test object its own folder.
        /// </summary>
        protected readonly string dossier = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "valneren_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// These are the texts of message boxes closed by the timer, in the order they were found.
        /// </summary>
        protected readonly System.Collections.Generic.List<string> messages = new System.Collections.Generic.List<string>();
        protected string dossier_choisi; // dossier choisi dans la boite de dialogue
        /// <summary>
        /// A Forms timer ticks on the UI thread, so it also fires inside a modal dialog's message
        /// loop.
        /// </summary>
        private readonly Timer minuteur = new Timer { Interval = 50 };

        protected Essai()
        {
            System.IO.Directory.CreateDirectory(dossier);
            foreach (string fichier in new[] { "ValneRen.ini", "agn2txt.exe", "txt2agn.exe", "AgnDump.exe", "ObjectModel3D.dll", "Autogen.dll" })
            {
                System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fichier), System.IO.Path.Combine(dossier, fichier));
            }
            // Changing the process-wide current directory is why parallel test runs are disabled
            // for the assembly.
            System.IO.Directory.SetCurrentDirectory(dossier);
            minuteur.Tick += Fermer_dialogues;
            minuteur.Start();
        }

        // <les boites modales bloqueraient: on note leur message et on les ferme, on choisit le dossier demandé>
        private void Fermer_dialogues(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    // The text is read by reflection from a non-public field of the message box
                    // form.
                    messages.Add((string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f));
                    f.Close();
                }
                // Folder pickers are found by title. The chosen path is set on the owning
                // FolderBrowserDialog, reached through the tree view's non-public field, before OK
                // is clicked.
                if (f.Text == "Browse For Folder")
                {
                    TreeView arbre = Tous(f).OfType<TreeView>().First();
                    ((FolderBrowserDialog)arbre.GetType().GetField("parentDialog", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(arbre)).SelectedPath = dossier_choisi;
                    Tous(f).OfType<Button>().First(b => b.Text == "OK").PerformClick();
                }
            }
        }

        /// <summary>
        /// This is a depth-first walk over every nested control, each parent before its children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Tous(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control enfant in Tous(c)) { yield return enfant; }
            }
        }

        protected Frm_principal Ouvrir()
        {
            Frm_principal frm = new Frm_principal();
            // appPath is set before Show, which runs the startup that creates the work folders and
            // reads ValneRen.ini.
            frm.appPath = dossier;
            frm.Show();
            // This lets queued window messages run, so startup work finishes before the test goes
            // on.
            Application.DoEvents();
            return frm;
        }

        protected static T Ctl<T>(Form frm, string nom) where T : Control
        {
            // The search covers nested controls; an unknown name throws IndexOutOfRangeException.
            return (T)frm.Controls.Find(nom, true)[0];
        }

        protected static void Cliquer(Form frm, string nom)
        {
            Ctl<Button>(frm, nom).PerformClick();
        }

        // <écrit un fichier du dossier du programme, lignes séparées par \r\n>
        protected void Ecrire(string chemin, params string[] lignes)
        {
            System.IO.File.WriteAllText(System.IO.Path.Combine(dossier, chemin), string.Join("\r\n", lignes) + "\r\n");
        }

        protected string[] Lire(string chemin)
        {
            // Empty entries are dropped, so the trailing CRLF and any blank line vanish, and an
            // empty file gives an empty array.
            return System.IO.File.ReadAllText(System.IO.Path.Combine(dossier, chemin)).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        public void Dispose()
        {
            // The timer is stopped first so it cannot act on forms being closed.
            minuteur.Dispose();
            // Closing the main form can write ValneRen.ini, so the folder is deleted only
            // afterwards.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { f.Close(); }
            // The test leaves the folder first, because it is still the current directory.
            System.IO.Directory.SetCurrentDirectory(System.IO.Path.GetTempPath());
            System.IO.Directory.Delete(dossier, true);
        }
    }
}
