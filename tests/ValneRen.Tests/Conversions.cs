/*
 * End-to-end tests of the main form's FS9-to-FSX conversion and its combine button. Each test
 * writes tile files into the fresh program folder that Essai prepares, sets form controls, clicks
 * a button, then reads back the written .agn files and the status box. Group 1 tiles live under
 * buildings/ and group 2 tiles under vegetal/. Conversion writes to buildings/new_agn/ and
 * combining writes to merge/. FS9 tiles are given as XML in two shapes, told apart by their root
 * and element names.
 */
using System.Windows.Forms;
using Xunit;

namespace ValneRen.Tests
{
    public class Conversions : Essai
    {
        // <dalles FS9 stockées sous forme de leur XML (voir stubs/)>
        private static readonly string[] dalle_AgenT = {
            "<AutogenData>",
            "<vegetationList><vegetation><X>1</X><Y>2</Y><Width>3</Width><Depth>4</Depth></vegetation></vegetationList>",
            "<BuildingList><Building><Anchor><X>5</X><Y>6</Y></Anchor><Normal><X>0</X><Y>1</Y></Normal><Width>7</Width><Depth>8</Depth></Building></BuildingList>",
            "</AutogenData>" };
        /// <summary>
        /// This is the second FS9 shape, where rectangles are FS9AutogenRect elements. Its building
        /// has Anchor 50,60, Normal 1,0, Width 70 and Depth 80, values that reappear in that same
        /// order in the converted line.
        /// </summary>
        private static readonly string[] dalle_Annotator = {
            "<Annotator>",
            "<FS9AutogenRect><X>10</X><Y>20</Y><Width>30</Width><Depth>40</Depth></FS9AutogenRect>",
            "<Building><Anchor><X>50</X><Y>60</Y></Anchor><Normal><X>1</X><Y>0</Y></Normal><Width>70</Width><Depth>80</Depth></Building>",
            "</Annotator>" };
        /// <summary>
        /// These FSX lines serve as both input and expected output, so a tile whose AGN lines pass
        /// through unchanged keeps these exact strings.
        /// </summary>
        private const string building = "AGNGenericBuilding {11111111-1111-1111-1111-111111111111} 0.1 0.2 0.3 0.4 0.5 0.6";
        private const string vegetation = "AGNRectangularVegetation {22222222-2222-2222-2222-222222222222} 1 2 3 4";

        [Fact]
        public void Conversion_simple_convertit_les_dalles_FS9_du_groupe_1()
        {
            Frm_principal frm = Ouvrir();
            // This FSX tile has heights 0.50 0.30 0.15 0.05; only its height line is expected to
            // change.
            Ecrire(@"buildings/0301232313200.agn", "Location 03012323132", "Version 1091777331", "AGNBuildingHeight 0.50 0.30 0.15 0.05", building, vegetation);
            Ecrire(@"buildings/0301232313300.agn", dalle_AgenT);
            Ecrire(@"buildings/0301232313400.agn", dalle_Annotator);
            Ecrire(@"buildings/0301232313500.agn", "Location 03012323135", "Version 1091777331"); // sans ligne AGN
            // Imposing heights gives every converted tile that has a height line the values in the
            // height boxes; left at their start values, these print as 0.00.
            Ctl<RadioButton>(frm, "rdB_imposer").Checked = true;

            Cliquer(frm, "btn_FS92FSX");

            // The FSX tile is rewritten in new_agn with its object lines untouched.
            Assert.Equal(new[] { "Location 03012323132", "Version 1091777331", "AGNBuildingHeight 0.00 0.00 0.00 0.00", building, vegetation },
                         Lire(@"buildings/new_agn/0301232313200.agn"));
            // The first-shape tile drops its vegetation list, and its building comes out as Depth
            // 8, Width 7, the Normal reversed to 1 0, then Anchor Y 6 and X 5, under a generated
            // GUID. Location is the file name 0301232313300 without its last two digits.
            Assert.Equal(new[] { "Location 03012323133", "Version 1091777331", "AGNBuildingHeight 0.00 0.00 0.00 0.00",
                                 "AGNGenericBuilding {B0000000-0000-0000-0000-000000000001} 8 7 1 0 6 5" },
                         Lire(@"buildings/new_agn/0301232313300.agn"));
            // The second-shape tile keeps its building values in their own order, 50 60 1 0 70 80,
            // and no vegetation line is expected from its FS9AutogenRect.
            Assert.Equal(new[] { "Location 03012323134", "Version 1091777331", "AGNBuildingHeight 0.00 0.00 0.00 0.00",
                                 "AGNGenericBuilding {B0000000-0000-0000-0000-000000000001} 50 60 1 0 70 80" },
                         Lire(@"buildings/new_agn/0301232313400.agn"));
            // A tile without AGN lines gets no height line added, even with imposed heights.
            Assert.Equal(new[] { "Location 03012323135", "Version 1091777331" }, Lire(@"buildings/new_agn/0301232313500.agn"));
            // The status counts one tile for each FS9 shape, and both FSX tiles, including the one
            // without AGN lines.
            Assert.Contains("- 1 dalles FS9 de type AgenT\r\n- 1 dalles FS9 de type Annotator\r\n- 2 dalles FSX", Ctl<TextBox>(frm, "textBox_status").Text);
        }

        [Fact]
        public void Combiner_fusionne_les_dalles_communes_aux_deux_groupes()
        {
            Frm_principal frm = Ouvrir();
            // These three vegetation lines share one GUID. With vegetation GUID forcing on, they
            // are expected under E0000000-0000-0000-0000-000000000001, each keeping its own
            // values.
            string[] vegetation2 = {
                "AGNRectangularVegetation {33333333-3333-3333-3333-333333333333} 1 1 1 1",
                "AGNRectangularVegetation {33333333-3333-3333-3333-333333333333} 2 2 2 2",
                "AGNRectangularVegetation {33333333-3333-3333-3333-333333333333} 3 3 3 3" };
            // Tile 200 exists in both groups with different heights; group 2's 0.90 0.80 0.70 0.60
            // is expected because rdB_Groupe2 is checked below.
            Ecrire(@"buildings/0301232313200.agn", "Location 03012323132", "Version 1091777331", "AGNBuildingHeight 0.50 0.30 0.15 0.05", building, vegetation);
            Ecrire(@"vegetal/0301232313200.agn", "Location 03012323132", "Version 1091777331", "AGNBuildingHeight 0.90 0.80 0.70 0.60", building,
                   vegetation2[0], vegetation2[1], vegetation2[2]);
            // Tile 300 mixes shapes: first-shape FS9 in group 1 and second-shape FS9 in group 2,
            // so one merged tile draws on both.
            Ecrire(@"buildings/0301232313300.agn", dalle_AgenT);
            Ecrire(@"vegetal/0301232313300.agn", dalle_Annotator);
            // Tile 400 exists only in group 1, so it is not merged and is counted as the one
            // untreated tile.
            Ecrire(@"buildings/0301232313400.agn", "Location 03012323134", "Version 1091777331", "AGNBuildingHeight 0.50 0.30 0.15 0.05", building);
            Ecrire(@"buildings/0301232313500.agn", "Location 03012323135", "Version 1091777331", "AGNBuildingHeight 0.50 0.30 0.15 0.05", building);
            // Tile 500's group 2 side has no height line, which leaves nothing to take from the
            // chosen group.
            Ecrire(@"vegetal/0301232313500.agn", "Location 03012323135", "Version 1091777331", vegetation);
            Ecrire(@"buildings/txt/0301232313900.txt", "Location 03012323139", "Version 1091777331", building); // restes d'un passage précédent
            Ecrire(@"vegetal/txt/0301232313900.txt", "Location 03012323139", "Version 1091777331", vegetation);
            // Purging is expected to clear the txt leftovers of tile 900, so no
            // merge/0301232313900.agn appears.
            Ctl<CheckBox>(frm, "chkB_purge").Checked = true;
            Ctl<RadioButton>(frm, "rdB_Groupe2").Checked = true;
            // Using the parameters with vegetation GUID forcing replaces the GUID of every
            // vegetation line in the merge.
            Ctl<CheckBox>(frm, "chkB_util_param").Checked = true;
            Ctl<CheckBox>(frm, "chkB_Guid_Veget").Checked = true;

            Cliquer(frm, "btn_combine");

            // Buildings come from group 1 and vegetation from group 2, matching the start state of
            // chkB_build1 and chkB_veget2. Group 1's vegetation line and group 2's building line
            // are left out.
            Assert.Equal(new[] { "Location 03012323132", "Version 1091777331", "AGNBuildingHeight 0.90 0.80 0.70 0.60", building,
                                 "AGNRectangularVegetation {E0000000-0000-0000-0000-000000000001} 1 1 1 1",
                                 "AGNRectangularVegetation {E0000000-0000-0000-0000-000000000001} 2 2 2 2",
                                 "AGNRectangularVegetation {E0000000-0000-0000-0000-000000000001} 3 3 3 3" },
                         Lire(@"merge/0301232313200.agn"));
            // From tile 300, the group 1 building and the group 2 rectangle both become FSX lines,
            // the rectangle as forced-GUID vegetation 10 20 30 40. The height line falls back to
            // 0.00.
            Assert.Equal(new[] { "Location 03012323133", "Version 1091777331", "AGNBuildingHeight 0.00 0.00 0.00 0.00",
                                 "AGNGenericBuilding {B0000000-0000-0000-0000-000000000001} 8 7 1 0 6 5",
                                 "AGNRectangularVegetation {E0000000-0000-0000-0000-000000000001} 10 20 30 40" },
                         Lire(@"merge/0301232313300.agn"));
            Assert.Equal("AGNBuildingHeight 0.00 0.00 0.00 0.00", Lire(@"merge/0301232313500.agn")[2]); // pas de hauteur dans le groupe 2
            Assert.False(System.IO.File.Exists(System.IO.Path.Combine(dossier, @"merge/0301232313400.agn")));
            Assert.False(System.IO.File.Exists(System.IO.Path.Combine(dossier, @"merge/0301232313900.agn")));
            // Three tiles are combined (200, 300 and 500) and one is untreated (400); the purged
            // tile 900 counts in neither.
            Assert.Contains("Nombre de dalles combinés crées: 3\r\nNombre de dalles non traitées: 1", Ctl<TextBox>(frm, "textBox_status").Text);
        }

        [Fact]
        public void Combiner_accepte_une_dalle_vide_ou_sans_ligne_AGN()
        {
            Frm_principal frm = Ouvrir();
            Ecrire(@"buildings/0301232313200.agn", "Location 03012323132", "Version 1091777331");
            // A zero-byte group 1 file must not stop the combine.
            System.IO.File.WriteAllText(System.IO.Path.Combine(dossier, @"buildings/0301232313300.agn"), "");
            Ecrire(@"vegetal/0301232313200.agn", "Location 03012323132", "Version 1091777331", vegetation);
            Ecrire(@"vegetal/0301232313300.agn", "Location 03012323133", "Version 1091777331", vegetation);

            Cliquer(frm, "btn_combine");

            // Both merged tiles gain a 0.00 height line and take group 2's vegetation.
            Assert.Equal(new[] { "Location 03012323132", "Version 1091777331", "AGNBuildingHeight 0.00 0.00 0.00 0.00", vegetation }, Lire(@"merge/0301232313200.agn"));
            Assert.Equal(new[] { "Location 03012323133", "Version 1091777331", "AGNBuildingHeight 0.00 0.00 0.00 0.00", vegetation }, Lire(@"merge/0301232313300.agn"));
        }

        [Fact]
        public void Combiner_ne_prend_que_les_types_coches_meme_absents_des_dalles_FS9()
        {
            Frm_principal frm = Ouvrir();
            Ecrire(@"buildings/0301232313200.agn", "<AutogenData>", "<vegetationList></vegetationList>", "</AutogenData>"); // FS9 sans aucun élément
            Ecrire(@"vegetal/0301232313200.agn", "Location 03012323132", "Version 1091777331", vegetation);
            Ecrire(@"buildings/0301232313300.agn", "Location 03012323133", "Version 1091777331", "AGNBuildingHeight 0.50 0.30 0.15 0.05", building, vegetation);
            Ecrire(@"vegetal/0301232313300.agn", "Location 03012323133", "Version 1091777331", "AGNRectangularVegetation {33333333-3333-3333-3333-333333333333} 1 1 1 1");
            // With chkB_veget2 cleared and group 2's building box at its start value, group 2 adds
            // no line to either tile, as the expected output shows.
            Ctl<CheckBox>(frm, "chkB_veget1").Checked = true;
            Ctl<CheckBox>(frm, "chkB_veget2").Checked = false; // groupe 2: aucun type

            Cliquer(frm, "btn_combine");

            // The FS9 tile without elements still yields a merged tile of just Location, Version
            // and a 0.00 height line; group 2's vegetation is dropped.
            Assert.Equal(new[] { "Location 03012323132", "Version 1091777331", "AGNBuildingHeight 0.00 0.00 0.00 0.00" }, Lire(@"merge/0301232313200.agn"));
            // Tile 300 keeps group 1's heights, building and vegetation, and group 2's vegetation
            // line is ignored.
            Assert.Equal(new[] { "Location 03012323133", "Version 1091777331", "AGNBuildingHeight 0.50 0.30 0.15 0.05", building, vegetation },
                         Lire(@"merge/0301232313300.agn"));
        }
    }
}
