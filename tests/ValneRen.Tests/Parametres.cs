/*
 * Tests of the options panel: its show and hide button, imposed heights, and building GUID
 * forcing. The last two are checked through the tile that the combine writes to merge/.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValneRen.Tests
{
    public class Parametres : Essai
    {
        [Fact]
        public void Le_bouton_options_ouvre_et_ferme_le_panneau()
        {
            Frm_principal frm = Ouvrir();
            // The panel toggle switches the form width from 508 to 939 pixels, and a second click
            // restores 508.
            Assert.Equal(508, frm.Width);

            Cliquer(frm, "btn_option1");
            Assert.Equal(939, frm.Width);

            Cliquer(frm, "btn_option1");
            Assert.Equal(508, frm.Width);
        }

        [Fact]
        public void Les_hauteurs_saisies_sont_imposees_a_la_dalle_suivante()
        {
            Frm_principal frm = Ouvrir();
            Ecrire(@"buildings/0301232313200.agn", "Location 03012323132", "Version 1091777331", "AGNBuildingHeight 0.50 0.30 0.15 0.05",
                   "AGNGenericBuilding {11111111-1111-1111-1111-111111111111} 0.1 0.2 0.3 0.4 0.5 0.6");
            Ecrire(@"vegetal/0301232313200.agn", "Location 03012323132", "Version 1091777331", "AGNBuildingHeight 0.90 0.80 0.70 0.60");
            // Imposed heights override both groups' height lines. Boxes 2 and 3 keep their start
            // value, which prints as 0.00.
            Ctl<RadioButton>(frm, "rdB_imposer").Checked = true;
            Ctl<TextBox>(frm, "txtb_case1").Text = "1.50";
            Ctl<TextBox>(frm, "txtb_case4").Text = "0.40";

            Cliquer(frm, "btn_combine");

            Assert.Equal("AGNBuildingHeight 1.50 0.00 0.00 0.40", Lire(@"merge/0301232313200.agn")[2]);
        }

        [Fact]
        public void Un_GUID_valide_par_Entree_passe_en_tete_de_liste_et_sert_au_forcage()
        {
            Frm_principal frm = Ouvrir();
            ComboBox liste = Ctl<ComboBox>(frm, "cbB_GUID_Building");
            Ecrire(@"buildings/0301232313200.agn", "Location 03012323132", "Version 1091777331", "AGNBuildingHeight 0.50 0.30 0.15 0.05",
                   "AGNGenericBuilding {11111111-1111-1111-1111-111111111111} 0.1 0.2 0.3 0.4 0.5 0.6");
            Ecrire(@"vegetal/0301232313200.agn", "Location 03012323132", "Version 1091777331", "AGNBuildingHeight 0.90 0.80 0.70 0.60");
            Ctl<CheckBox>(frm, "chkB_util_param").Checked = true;
            Ctl<CheckBox>(frm, "chkB_Guid_Build").Checked = true;

            liste.Text = "{12345678-ABCD-ABCD-ABCD-123456789ABC}";
            // OnKeyPress is protected, so it is invoked by reflection to simulate pressing Enter
            // in the combo box.
            typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                           .Invoke(liste, new object[] { new KeyPressEventArgs('\r') }); // touche Entrée

            // The accepted GUID is inserted ahead of the two entries already in the list.
            Assert.Equal(new[] { "{12345678-ABCD-ABCD-ABCD-123456789ABC}", "{B0000000-0000-0000-0000-000000000001}", "{B0000000-0000-0000-0000-000000000002}" },
                         liste.Items.Cast<string>());
            Cliquer(frm, "btn_combine");
            // With forcing on, the building line keeps its six values but takes the new GUID.
            Assert.Equal("AGNGenericBuilding {12345678-ABCD-ABCD-ABCD-123456789ABC} 0.1 0.2 0.3 0.4 0.5 0.6", Lire(@"merge/0301232313200.agn")[3]);

            frm.Close();
            Assert.Equal(new[] { "{12345678-ABCD-ABCD-ABCD-123456789ABC}", "{B0000000-0000-0000-0000-000000000001}", "{B0000000-0000-0000-0000-000000000002}" },
                         Lire("ValneRen.ini").Skip(32).Take(3));
        }
    }
}
