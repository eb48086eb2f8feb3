/*
 * Checks five information windows against rows each test adds to the database. A test seeds tables
 * with Ui.Sql, opens a window from the main menu or through appControl.openForm, and compares the
 * labels, tree nodes or list rows it shows. The rows and node helpers turn a ListView or a
 * TreeView path into strings and nodes, so one assertion can compare whole rows. Most tests also
 * open a case with no data and expect the list to hold a single line of text such as "No Elements"
 * instead of rows.
 */
using System.Linq;
using System.Windows.Forms;
using CWHR.Forms;
using Xunit;

namespace CWHR.Tests
{
    // Element Info, Habitat Info and the species element, habitat suitability and potential exclusion windows.
    public class InfoWindowsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each [Fact], so Ui.Reset runs before every test in this
        /// class.
        /// </summary>
        public InfoWindowsTests()
        {
            Ui.Reset();
        }

        // The rows of a list window, each as its cells joined by "|".
        private static string[] rows(Form form, string list)
        {
            // Every subitem's Text is joined, empty ones included, so a missing value shows as two
            // bars in a row; cells "SNAGS", "essential", "preferred", "" give
            // "SNAGS|essential|preferred|".
            return Ui.Get(() => Ui.Find<ListView>(form, list).Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray());
        }

        /// <summary>
        /// Starts at the tree's first root node and goes down one level per path entry, picking the
        /// child whose Text equals it; First throws when no child matches, so a wrong path fails
        /// the test right here. The root itself is not named in the path.
        /// </summary>
        private static TreeNode node(Form form, string tree, params string[] path)
        {
            return Ui.Get(() => path.Aggregate(Ui.Find<TreeView>(form, tree).Nodes[0], (n, text) => n.Nodes.Cast<TreeNode>().First(c => c.Text == text)));
        }

        [Fact]
        public void ElementInfoShowsElementsUnderTheirCategory()
        {
            // TILOG's category text is one the window knows, so it is expected under "Dead
            // Vegetation" with its name in title case; TIOTHER's category matches no group, and
            // the assertion below expects it nowhere in the tree.
            Ui.Sql("INSERT INTO ELECODES VALUES ('TILOG', '2', 'TEST LOG', 'DEAD/DECADENT VEGETATIVE COVER', 'Fallen tree, firm, bark in place'), " +
                "('TIOTHER', '', 'TEST OTHER', 'NO SUCH CATEGORY', 'x')");
            Ui.ClickMenu("Element Info");
            elemInfo form = Ui.Child<elemInfo>();
            // The detail labels are read only after the node is selected; the expected texts show
            // the decay class and category with their label prefixes.
            Ui.Run(() => Ui.Find<TreeView>(form, "elemTreeView").SelectedNode = node(form, "elemTreeView", "Dead Vegetation", "Test Log"));

            Assert.Equal(new[] { "Test Log", "Category: Dead Vegetation", "Decay Class: 2", "Fallen tree, firm, bark in place" },
                Ui.Get(() => new[] { "elemName", "elemCategory", "elemDecay", "elemDefinition" }.Select(n => Ui.Find<Control>(form, n).Text).ToArray()));
            // Only the root's grandchildren are searched, that is, the element nodes under each
            // category node.
            Assert.DoesNotContain("Test Other", Ui.Get(() => Ui.Find<TreeView>(form, "elemTreeView").Nodes[0].Nodes.Cast<TreeNode>()
                .SelectMany(c => c.Nodes.Cast<TreeNode>()).Select(c => c.Text).ToArray()));
            // Opening the window also adds an "Element Information" entry to the main Window menu.
            Assert.Contains("Element Information", Ui.Get(() => Ui.Main.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
                .First(m => m.Text == "Window").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray()));
        }

        [Fact]
        public void HabitatInfoShowsStagesWithDefinitionsOrNone()
        {
            // A seral type of the test's own, holding a stage whose definition an earlier duplicate key shadowed.
            Ui.Sql("ALTER TABLE HABSTAGE ADD COLUMN TYPE9 TEXT; UPDATE HABSTAGE SET TYPE9 = '3S Large Tree Sparse' WHERE rowid = 1; " +
                "INSERT INTO HABCODES VALUES ('TIJ', 'TEST JOSHUA TREE', 'DTR', 9), ('TIP', 'TEST PAVEMENT', 'ZZZ', 0)");
            // HABCODES' last value ties a habitat to a seral type: TIJ uses 9, the TYPE9 column
            // just added with only its first row filled, and TIP uses 0 with category code ZZZ.
            Ui.ClickMenu("Habitat Info");
            habInfo form = Ui.Child<habInfo>();
            TreeView tree = Ui.Get(() => Ui.Find<TreeView>(form, "habTreeView"));

            // The path follows TIJ's category code DTR down to the "Desert Tree Types" group under
            // "Desert Habitats".
            Ui.Run(() => tree.SelectedNode = node(form, "habTreeView", "Desert Habitats", "Desert Tree Types", "Test Joshua Tree"));
            Assert.Equal("Habitat Code: TIJ", Ui.Get(() => Ui.Find<Label>(form, "habCode").Text));
            // Single needs exactly one stage row: its first cell is the stage name, and a later
            // cell holds the size definition ending in "6.0 in. or greater".
            Assert.Matches("^3S Large Tree Sparse\\|.*6\\.0 in\\. or greater", rows(form, "stageList").Single());

            Ui.Run(() => tree.SelectedNode = node(form, "habTreeView", "Other Habitats", "Test Pavement"));
            // TIP falls under "Other Habitats", and since it has no stages the list holds only "No
            // Stages Defined".
            Assert.Equal(new[] { "No Stages Defined" }, rows(form, "stageList"));
        }

        [Fact]
        public void SpeciesElementsAreGroupedWithImportanceOrNone()
        {
            // ELEMENT values are species, element, decay class and three importance codes; TI98
            // gets no ELEMENT rows and serves as the empty case.
            Ui.Sql("INSERT INTO SPECIES2 (ID, NAME, SCI_NAME, TNC_ID, MODEL) VALUES ('TI01', 'TEST NEWT', 'Testus newtus', 'TNCTI01', 'True'), ('TI98', 'TEST TOAD', '', '', 'True'); " +
                "INSERT INTO ELEMENT VALUES ('TI01', 'SNAG', '3', 'E', 'P', NULL), ('TI01', 'PONDS', NULL, NULL, 'S', 'E')");
            // The "multi" mode and the species id are passed straight to appControl.openForm, and
            // the title is built from the species name.
            Ui.Run(() => appControl.openForm("specElementInfo", "multi", "TI01"));
            specElementInfo form = Ui.Child<specElementInfo>();

            Assert.Equal("Element Information for TEST NEWT", Ui.Get(() => form.Text));
            Assert.Equal(new[] { "TEST NEWT", "Testus newtus", "TI01", "TNCTI01" }, Ui.Get(() => new[] { "CNAME", "SCINAME", "CWHRID", "TNCID" }.Select(n => Ui.Find<Label>(form, n).Text).ToArray()));
            // Each category heading row comes before its elements. Importance codes map E to
            // essential, P to preferred and S to secondary, and NULL to an empty cell: PONDS with
            // NULL, NULL, S, E gives "PONDS AND VERNAL POOLS||secondary|essential".
            Assert.Equal(new[] { "AQUATIC ELEMENTS", "PONDS AND VERNAL POOLS||secondary|essential", "DEAD/DECADENT VEGETATIVE COVER", "SNAGS|essential|preferred|" },
                rows(form, "elemList"));
            // The importance legend label is expected to include the preferred definition from the
            // strings resource.
            Assert.Contains(strings.preferredImpotanceDef, Ui.Get(() => Ui.Find<Label>(form, "importanceDefs").Text));

            Ui.Run(() => appControl.openForm("specElementInfo", "multi", "TI98"));
            // TI98 has a species row but no elements, so its list holds only "No Elements".
            Assert.Equal(new[] { "No Elements" }, rows(Ui.Child<specElementInfo>(), "elemList"));
        }

        [Fact]
        public void HabitatSuitabilityShowsSeasonStageAndRatingsOrNone()
        {
            // HABITAT values are species, habitat code, season letter, size, canopy and three
            // ratings; the rows are inserted in the order VOW, URB, LAC.
            Ui.Sql("INSERT INTO SPECIES2 (ID, NAME, SCI_NAME, TNC_ID, MODEL) VALUES ('TI02', 'TEST VOLE', 'Testus volus', 'TNCTI02', 'True'), ('TI98', 'TEST TOAD', '', '', 'True'); " +
                "INSERT INTO HABITAT VALUES ('TI02', 'VOW', 'W', '4', 'P', 'H', 'M', 'L'), ('TI02', 'URB', 'Y', '', '', 'L', '', 'H'), ('TI02', 'LAC', 'S', '1', '', 'M', 'M', NULL)");
            Ui.Run(() => appControl.openForm("habitatSuitability", "multi", "TI02"));
            specHabSuitability form = Ui.Child<specHabSuitability>();

            Assert.Equal("Habitat Suitability for TEST VOLE", Ui.Get(() => form.Text));
            // Rows come sorted by habitat name rather than insert order. Season letters W, Y and S
            // become Winter, Yearlong and Summer. Size 4 with canopy P gives "4P Small Tree Open",
            // size 1 with no canopy gives "1 Limnetic", and an empty size gives "No Size or Stage
            // Data". Ratings H, M and L become high, med and low, while '' and NULL become empty.
            Assert.Equal(new[] { "LACUSTRINE|Summer|1 Limnetic|med|med|", "URBAN|Yearlong|No Size or Stage Data|low||high", "VALLEY OAK WOODLAND|Winter|4P Small Tree Open|high|med|low" },
                rows(form, "habList"));

            Ui.Run(() => appControl.openForm("habitatSuitability", "multi", "TI98"));
            Assert.Equal(new[] { "No Habitats" }, rows(Ui.Child<specHabSuitability>(), "habList"));
        }

        [Fact]
        public void PotentialExclusionListsModeledSpeciesWithTheElementOrNone()
        {
            // TI04's MODEL 'False' should keep it out of every report, and TI05's TILOG row has
            // decay class 1 rather than 2.
            Ui.Sql("INSERT INTO SPECIES2 (ID, NAME, MODEL) VALUES ('TI03', 'TEST WREN', 'True'), ('TI04', 'TEST LARK', 'False'), ('TI05', 'TEST OWL', 'True'); " +
                "INSERT INTO ELEMENT VALUES ('TI03', 'TILOG', '2', 'S', NULL, 'E'), ('TI04', 'TILOG', '2', 'E', 'E', 'E'), ('TI05', 'TILOG', '1', 'E', NULL, NULL), " +
                "('TI05', 'TIPOOL', NULL, 'P', 'E', NULL)");
            // The element argument puts the element code and the decay class on either side of the
            // comma, and the last argument becomes the title. Only TI03 matches TILOG with class
            // 2, and its codes S, NULL, E give "secondary||essential".
            Ui.Run(() => appControl.openForm("potentialExclusionReport", "multi", "e_TILOG,2", "Test Log"));
            potentialExclusionReport form = Ui.Child<potentialExclusionReport>();
            Assert.Equal("Potential Exclusion Report for Test Log", Ui.Get(() => form.Text));
            Assert.Equal(new[] { "TEST WREN|TI03|secondary||essential" }, rows(form, "specList"));

            // Nothing after the comma matches TIPOOL's NULL decay class, so TI05 is listed with P,
            // E, NULL shown as "preferred|essential|".
            Ui.Run(() => appControl.openForm("potentialExclusionReport", "multi", "e_TIPOOL,", "Test Pool"));
            Assert.Equal(new[] { "TEST OWL|TI05|preferred|essential|" }, rows(Ui.Child<potentialExclusionReport>(), "specList"));

            // No ELEMENT row uses TINONE, so the list holds only "No Species".
            Ui.Run(() => appControl.openForm("potentialExclusionReport", "multi", "e_TINONE,", "Test None"));
            Assert.Equal(new[] { "No Species" }, rows(Ui.Child<potentialExclusionReport>(), "specList"));
        }
    }
}
