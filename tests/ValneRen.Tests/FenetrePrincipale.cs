using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValneRen.Tests
{
    public class FenetrePrincipale : Essai
    {
        [Fact]
        public void Demarrage_cree_les_dossiers_et_affiche_les_parametres()
        {
            Frm_principal frm = Ouvrir();

            // Startup creates a txt subfolder under each of the three work folders.
            foreach (string rep in new[] { "buildings", "vegetal", "merge" })
            {
                Assert.True(System.IO.Directory.Exists(System.IO.Path.Combine(dossier, rep, "txt")));
            }
            // Exactly one message is shown at startup, the one about creating those folders.
            Assert.Equal(new[] { "Création des dossiers de travail" }, messages);
            Assert.True(frm.Visible);
            Assert.True(Ctl<CheckBox>(frm, "chkB_build1").Checked);
            Assert.True(Ctl<CheckBox>(frm, "chkB_veget2").Checked);
            Assert.False(Ctl<CheckBox>(frm, "chkB_veget1").Checked);
            Assert.True(Ctl<RadioButton>(frm, "rdB_Groupe1").Checked);
            // The start values come from the copied ValneRen.ini; import path "." is the program
            // folder itself.
            Assert.Equal(".", Ctl<TextBox>(frm, "txtB_importpath").Text);
            Assert.Equal("Contient: 0 fichiers AGN", Ctl<Label>(frm, "lbl_status_rep1").Text);
        }

        [Fact]
        public void Un_outil_manquant_est_nomme_et_le_programme_se_ferme()
        {
            // Removing a single tool checks that the message names only the missing file and not
            // the others.
            System.IO.File.Delete(System.IO.Path.Combine(dossier, "agn2txt.exe"));

            Frm_principal frm = Ouvrir();

            string message = messages.Last();
            Assert.Contains("agn2txt.exe", message);
            Assert.DoesNotContain("txt2agn.exe", message);
            Assert.DoesNotContain("ValneRen.ini", message);
            // The form ends up not visible after the message.
            Assert.False(frm.Visible);
        }

        [Fact]
        public void Sans_ValneRen_ini_le_fichier_est_nomme_et_le_programme_se_ferme()
        {
            System.IO.File.Delete(System.IO.Path.Combine(dossier, "ValneRen.ini"));

            Frm_principal frm = Ouvrir();

            Assert.Contains("ValneRen.ini", messages.Last());
            Assert.False(frm.Visible);
        }

        [Fact]
        public void Une_ligne_mal_formee_ne_laisse_pas_ValneRen_ini_ouvert()
        {
            string chemin = System.IO.Path.Combine(dossier, "ValneRen.ini");
            string[] ini = Lire("ValneRen.ini");
            ini[6] = "oui";
            Ecrire("ValneRen.ini", ini);

            Assert.ThrowsAny<System.Exception>(() => Ouvrir()); // Mono ferme la fenêtre après l'erreur de lecture

            // Opening with FileShare.None succeeds only if the failed read released its handle on
            // the ini file.
            System.IO.File.Open(chemin, System.IO.FileMode.Open, System.IO.FileAccess.Write, System.IO.FileShare.None).Dispose();
            System.IO.File.Delete(chemin); // rien à enregistrer à la fermeture finale
        }

        [Fact]
        public void Un_dossier_d_importation_disparu_ne_ferme_pas_le_programme()
        {
            string[] ini = Lire("ValneRen.ini");
            ini[45] = "Dossier d'importation | " + System.IO.Path.Combine(dossier, "absent");
            Ecrire("ValneRen.ini", ini);

            Frm_principal frm = Ouvrir();

            Assert.True(frm.Visible);
            // A missing import folder is counted as holding zero matching files.
            Assert.Equal(" contient: 0 fichiers identique au dossier buildings", Ctl<Label>(frm, "lbl_status_imp").Text);
        }

        [Fact]
        public void Actualiser_suit_les_fichiers_ajoutes()
        {
            Frm_principal frm = Ouvrir();
            Ecrire(@"buildings/0301232313200.agn", "Location 03012323132");
            Ecrire(@"buildings/0301232313300.agn", "Location 03012323133");
            // With import path ".", a file at the folder root counts as an import file; it matches
            // buildings tile 300, which gives 1.
            Ecrire(@"0301232313300.agn", "Location 03012323133"); // dossier d'importation "."

            // Refreshing group 1 updates both its own count and the count of import files matching
            // it.
            Cliquer(frm, "btn_actualise1");
            Assert.Equal("Contient: 2 fichiers AGN", Ctl<Label>(frm, "lbl_status_rep1").Text);
            Assert.Equal(" contient: 1 fichiers identique au dossier buildings", Ctl<Label>(frm, "lbl_status_imp").Text);

            Ecrire(@"vegetal/0301232313300.agn", "Location 03012323133");
            Cliquer(frm, "btn_actualise2");
            Assert.Equal("Contient: 1 fichiers AGN", Ctl<Label>(frm, "lbl_status_rep2").Text);
            // Refreshing group 2 also updates the count of tiles present in both groups, here tile
            // 300 only.
            Assert.Equal(" Les deux repertoires ont en commun: 1 fichiers AGN", Ctl<Label>(frm, "lbl_status_repcommun").Text);
        }

        [Fact]
        public void Le_dossier_choisi_devient_le_dossier_d_importation()
        {
            Frm_principal frm = Ouvrir();
            Ecrire(@"buildings/0301232313200.agn", "Location 03012323132");
            // The timer answers the folder dialog with this path.
            dossier_choisi = System.IO.Path.Combine(dossier, "addon");
            System.IO.Directory.CreateDirectory(dossier_choisi);
            Ecrire(@"addon/0301232313200.agn", "Location 03012323132");

            Cliquer(frm, "btn_import_folder");

            Assert.Equal(dossier_choisi, Ctl<TextBox>(frm, "txtB_importpath").Text);
            // The choice is stored in path_addon as well as shown in the text box.
            Assert.Equal(dossier_choisi, frm.path_addon);
            Assert.Equal(" contient: 1 fichiers identique au dossier buildings", Ctl<Label>(frm, "lbl_status_imp").Text);
        }

        [Fact]
        public void Importer_copie_les_dalles_communes_au_groupe_1()
        {
            Frm_principal frm = Ouvrir();
            Ecrire(@"buildings/0301232313200.agn", "Location 03012323132");
            // Only the import file whose name matches a group 1 tile is copied, because tile 300
            // has no group 1 counterpart.
            Ecrire(@"0301232313200.agn", "Location 03012323132", "AGNBuildingHeight 1 1 1 1");
            Ecrire(@"0301232313300.agn", "Location 03012323133");

            Cliquer(frm, "btn_importer");

            // The copy lands in vegetal with the import file's content, not the buildings one.
            Assert.Equal(new[] { "Location 03012323132", "AGNBuildingHeight 1 1 1 1" }, Lire(@"vegetal/0301232313200.agn"));
            Assert.False(System.IO.File.Exists(System.IO.Path.Combine(dossier, @"vegetal/0301232313300.agn")));
            // Group 2's count is refreshed as part of the import.
            Assert.Equal("Contient: 1 fichiers AGN", Ctl<Label>(frm, "lbl_status_rep2").Text);
        }

        [Fact]
        public void A_propos_ouvre_la_fenetre()
        {
            Frm_principal frm = Ouvrir();

            Cliquer(frm, "btn_about");

            // Exactly one about box is open and visible once the click returns.
            Form about = Application.OpenForms.OfType<Frm_about>().Single();
            Assert.True(about.Visible);
            Assert.Contains(about.Controls.Cast<Control>(), c => c.Text == "AGN Merge Tool");
        }

        [Fact]
        public void Fermer_enregistre_les_reglages_repris_au_demarrage_suivant()
        {
            Frm_principal frm = Ouvrir();
            Ctl<CheckBox>(frm, "chkB_build1").Checked = false;
            Ctl<CheckBox>(frm, "chkB_veget1").Checked = true;
            Ctl<CheckBox>(frm, "chkB_purge").Checked = true;
            Ctl<RadioButton>(frm, "rdB_Groupe2").Checked = true;
            Ctl<CheckBox>(frm, "chkB_util_param").Checked = true;
            Ctl<CheckBox>(frm, "chkB_Guid_Veget").Checked = true;
            Ctl<TextBox>(frm, "txtb_case4").Text = "0.25";
            // Closing the form writes the settings to ValneRen.ini.
            frm.Close();

            // The text is split without dropping empty entries, so 46 entries also proves there is
            // no trailing line break.
            string[] ini = System.IO.File.ReadAllText(System.IO.Path.Combine(dossier, "ValneRen.ini")).Split(new[] { "\r\n" }, System.StringSplitOptions.None);
            Assert.Equal(46, ini.Length);
            Assert.Equal(new[] { "0", "1", "0", "1", "1" }, ini.Skip(6).Take(5));
            Assert.Equal("2", ini[15]);
            Assert.Equal("0.25", ini[20]);
            Assert.Equal(new[] { "1", "0", "1" }, ini.Skip(25).Take(3));
            Assert.Equal("Dossier d'importation | .", ini[45]);

            // Reopening in the same folder reads the saved file back, and every changed value must
            // come back.
            frm = Ouvrir();
            Assert.False(Ctl<CheckBox>(frm, "chkB_build1").Checked);
            Assert.True(Ctl<CheckBox>(frm, "chkB_veget1").Checked);
            Assert.True(Ctl<CheckBox>(frm, "chkB_purge").Checked);
            Assert.True(Ctl<RadioButton>(frm, "rdB_Groupe2").Checked);
            Assert.True(Ctl<CheckBox>(frm, "chkB_util_param").Checked);
            Assert.False(Ctl<CheckBox>(frm, "chkB_Guid_Build").Checked);
            Assert.True(Ctl<CheckBox>(frm, "chkB_Guid_Veget").Checked);
            Assert.Equal("0.25", Ctl<TextBox>(frm, "txtb_case4").Text);
        }
    }
}
