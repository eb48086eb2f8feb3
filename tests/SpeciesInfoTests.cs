/*
 * Tests the Species Info window through the main menu by filtering and sorting its species list,
 * selecting a species to fill its detail labels, and opening the windows and reports its buttons
 * start. Each test works on a fresh sample database and reaches controls by name through the Ui
 * helpers. Those helpers run every step on the single UI thread and close and record each modal
 * dialog. Private fields and handlers are read or called by reflection where no public route
 * exists. Report tests read the written PDF back to count its pages.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CWHR.customControls;
using CWHR.Forms;
using PdfSharp.Pdf.IO;
using Xunit;

namespace CWHR.Tests
{
    public class SpeciesInfoTests
    {
        public SpeciesInfoTests()
        {
            // xUnit builds a new instance for every test, so this gives each test no open child
            // windows, an empty dialog log and a newly copied database.
            Ui.Reset();
        }

        // Opens Species Info and selects the species with id, as a user clicking it in the list.
        private static specInfo open(string id = null)
        {
            Ui.ClickMenu("Species Info");
            specInfo form = Ui.Child<specInfo>();
            if (id != null)
            {
                Ui.Run(() =>
                {
                    ListBox list = Ui.Find<ListBox>(form, "speciesList");
                    // First throws if no listed item has this id; setting SelectedItem raises the
                    // list's selection handling, which fills the detail labels.
                    list.SelectedItem = list.Items.Cast<listItem>().First(i => i.Value == id);
                });
            }
            return form;
        }

        /// <summary>
        /// Returns the shown texts in list order, so an assertion on it checks the sort order as
        /// well as the contents.
        /// </summary>
        private static string[] listed(specInfo form)
        {
            return Ui.Find<ListBox>(form, "speciesList").Items.Cast<listItem>().Select(i => i.Text).ToArray();
        }

        private static void click(Form form, string button)
        {
            Ui.Run(() => Ui.Find<Button>(form, button).PerformClick());
        }

        /// <summary>
        /// Reads a private Label field by reflection; on the status window the bold labels are the
        /// statuses that apply to the shown species or subspecies.
        /// </summary>
        private static bool bold(Form form, string label)
        {
            return Ui.Get(() => Ui.Field<Label>(form, label).Font.Bold);
        }

        [Fact]
        public void SpeciesListFiltersSortsAndShowsTheSelectedSpecies()
        {
            // A species with an empty common name: it is missing from the five names listed by
            // common name but appears as Nomen nudum once the list shows scientific names.
            Ui.Sql("INSERT INTO SPECIES2 (ID, NAME, SCI_NAME, MODEL) VALUES ('T900', '', 'Nomen nudum', 'True')");
            specInfo form = open();
            Ui.Run(() =>
            {
                // The starting order is by neither name nor id; the radio buttons below switch to
                // alphabetical orders.
                Assert.Equal(new[] { "CALIFORNIA TIGER SALAMANDER", "WESTERN POND TURTLE", "BALD EAGLE", "EUROPEAN STARLING", "MULE DEER" }, listed(form));

                // Each filter is emptied before the next is set, so every assertion sees one
                // filter alone; lower-case eagle still matches BALD EAGLE.
                Ui.Find<TextBox>(form, "tb_cName").Text = "eagle";
                Assert.Equal(new[] { "BALD EAGLE" }, listed(form));
                Ui.Find<TextBox>(form, "tb_cName").Text = "";
                Ui.Find<TextBox>(form, "tb_CWHRID").Text = "M0";
                Assert.Equal(new[] { "MULE DEER" }, listed(form));
                Ui.Find<TextBox>(form, "tb_CWHRID").Text = "";
                Ui.Find<TextBox>(form, "tb_TNCID").Text = "ABPBK";
                Assert.Equal(new[] { "EUROPEAN STARLING" }, listed(form));

                Ui.Find<RadioButton>(form, "radioButton2").Checked = true;
                Assert.Equal(new[] { "BALD EAGLE", "CALIFORNIA TIGER SALAMANDER", "EUROPEAN STARLING", "MULE DEER", "WESTERN POND TURTLE" }, listed(form));
                // radioButton3 lists scientific names, including the species with no common name,
                // and relabels the name search box to match.
                Ui.Find<RadioButton>(form, "radioButton3").Checked = true;
                Assert.Equal(new[] { "Ambystoma californiense", "Emys marmorata", "Haliaeetus leucocephalus", "Nomen nudum", "Odocoileus hemionus", "Sturnus vulgaris" }, listed(form));
                Assert.Equal("Scientific Name", Ui.Find<Label>(form, "search_cName").Text);
            });

            Ui.Run(() =>
            {
                ListBox list = Ui.Find<ListBox>(form, "speciesList");
                list.SelectedItem = list.Items.Cast<listItem>().First(i => i.Value == "M001");
                Assert.Equal(new[] { "MULE DEER", "Odocoileus hemionus", "M001", "AMALC02010" },
                    new[] { "cName", "sName", "cwhrID", "tncID" }.Select(n => Ui.Find<Label>(form, n).Text).ToArray());
                // label1 stays hidden for a modeled species; the R001 test below shows it.
                Assert.False(Ui.Find<Label>(form, "label1").Visible);
                Assert.True(Ui.Find<Button>(form, "but_print").Enabled);

                ContextMenuStrip copyMenu = Ui.Find<Label>(form, "cName").ContextMenuStrip;
                // SourceControl is normally set when the menu opens on a right-click, so it is set
                // by reflection here to tell the Copy item which label to copy.
                Ui.Call(copyMenu, "SetSourceControl", Ui.Find<Label>(form, "cName"));
                copyMenu.Items[0].PerformClick();
                // The clipboard can only be read on an STA thread, which is why this check runs
                // inside Ui.Run.
                Assert.Equal("MULE DEER", Clipboard.GetText());
            });
        }

        [Fact]
        public void NotModeledSpeciesDisablesTheButtons()
        {
            specInfo form = open("R001");
            Ui.Run(() =>
            {
                Assert.True(Ui.Find<Label>(form, "label1").Visible);
                Assert.Equal("WESTERN POND TURTLE", Ui.Find<Label>(form, "cName").Text);
                foreach (string button in new[] { "but_activityStatus", "but_Elements", "but_habSuitability", "but_lifeHistory", "but_locations", "but_print" })
                {
                    // The button name is the assertion message, so a failure names the button that
                    // stayed enabled.
                    Assert.False(Ui.Find<Button>(form, button).Enabled, button);
                }
            });
        }

        [Fact]
        public void ActivityStatusShowsSpeciesSubspeciesStatusesDefinitionsAndRangeMap()
        {
            click(open("A001"), "but_activityStatus");
            ActivityStatus status = Ui.Child<ActivityStatus>();
            Assert.Equal("Activity/Status Information for CALIFORNIA TIGER SALAMANDER", Ui.Get(() => status.Text));
            Assert.Equal(new[] { "Ambystoma californiense", "AMPHIBIA", "CAUDATA", "AMBYSTOMATIDAE", "NATIVE", "Local Migrator", "Nocturnal", "Aestivate" },
                Ui.Get(() => new[] { "SCINAME", "CLASS", "ORDER", "FAMILY", "ORIGIN", "MVMNT", "DAILY", "SEASACT" }.Select(n => Ui.Field<Label>(status, n).Text).ToArray()));

            // The first subspecies (ALL) is chosen at start; the other has its own statuses and range map.
            Assert.True(bold(status, "FT") && bold(status, "CT") && !bold(status, "FE"));
            // Tag holds the range map document id for the subspecies chosen at start; after the
            // switch below the button opens DocumentID=1003, so the button follows the chosen
            // subspecies.
            Assert.Equal("1002", Ui.Get(() => Ui.Field<Button>(status, "rangeMap").Tag));
            Ui.Run(() => Ui.Field<ComboBox>(status, "specialStatus").SelectedItem = "SANTA BARBARA COUNTY DPS");
            Assert.True(bold(status, "FE") && bold(status, "CT") && !bold(status, "FT"));

            // The handlers are private and called by reflection; each shows a definition in a
            // message box, which the watcher closes and records in order.
            Ui.Run(() => Ui.Call(status, "label_Click", Ui.Field<Label>(status, "FE"), EventArgs.Empty));
            Ui.Run(() => Ui.Call(status, "SEASACT_Click", Ui.Field<Label>(status, "SEASACT"), EventArgs.Empty));
            Assert.Equal(new[] { "Federal Endangered: Federally Listed Endangered", "Aestivate: Inactive during summer." }, Ui.DialogTexts());

            Ui.Run(() => Ui.Field<Button>(status, "rangeMap").PerformClick());
            Assert.Equal(appControl.documentServer + "FileHandler.ashx?DocumentID=1003&inline=1", Ui.Field<string>(Ui.Child<reportForm>(), "reportPath"));
        }

        [Fact]
        public void LifeHistoryOpensBothDocumentsOrWarnsWhenOneIsMissing()
        {
            // B002 lacks one of the two documents, so the window warns instead of opening.
            click(open("B002"), "but_lifeHistory");
            Assert.Equal(new[] { "CWHR: No Life History or Range Map!" }, Ui.DialogTexts());
            Assert.Null(Ui.Child<specLifeHistory>());

            click(open("A001"), "but_lifeHistory");
            specLifeHistory history = Ui.Child<specLifeHistory>();
            Assert.Equal("Life History and Range Map for CALIFORNIA TIGER SALAMANDER", Ui.Get(() => history.Text));
            Assert.Equal("A001", Ui.Get(() => Ui.Field<Label>(history, "CWHRID").Text));
        }

        [Fact]
        public void LocationsListByCategorySortAndShowSeasonDefinitions()
        {
            // Removing HR03 leaves M001 with no hydrologic location, and blanking the M261E name
            // leaves an ecoregion with no name.
            Ui.Sql("DELETE FROM LOCATION WHERE ID = 'M001' AND LOC_CODE = 'HR03'; UPDATE LOCNAMES SET LOC_NAME = '' WHERE LOC_CODE = 'M261E'");
            click(open("M001"), "but_locations");
            specLocationInfo locations = Ui.Child<specLocationInfo>();
            // A No Locations row has a single subitem, so the season part is read only when a
            // second subitem exists.
            Func<string[]> rows = () => Ui.Get(() => Ui.Find<ListView>(locations, "listView1").Items.Cast<ListViewItem>()
                .Select(i => i.Text + "/" + (i.SubItems.Count > 1 ? i.SubItems[1].Text : "")).ToArray());
            Assert.Equal(new[] { "SANTA BARBARA/Yearlong" }, rows());

            Ui.Run(() => Ui.Find<RadioButton>(locations, "r_forests").Checked = true);
            Assert.Equal(new[] { "LOS PADRES/Summer", "SIERRA/Winter" }, rows());
            // The rows start sorted ascending on column 0, so clicking it reverses them to
            // descending and adds a down arrow to its header.
            Ui.Run(() => Ui.Call(locations, "listView1_ColumnClick", null, new ColumnClickEventArgs(0)));
            Assert.Equal(new[] { "SIERRA/Winter", "LOS PADRES/Summer" }, rows());
            Assert.EndsWith("\u25BC", Ui.Get(() => Ui.Find<ListView>(locations, "listView1").Columns[0].Text));
            // Sorting on a new column starts ascending with an up arrow, and the arrow leaves the
            // column sorted before.
            Ui.Run(() => Ui.Call(locations, "listView1_ColumnClick", null, new ColumnClickEventArgs(1)));
            Assert.Equal(new[] { "LOS PADRES/Summer", "SIERRA/Winter" }, rows());
            Assert.EndsWith("\u25B2", Ui.Get(() => Ui.Find<ListView>(locations, "listView1").Columns[1].Text));
            Assert.DoesNotMatch("[\u25B2\u25BC]", Ui.Get(() => Ui.Find<ListView>(locations, "listView1").Columns[0].Text));

            Ui.Run(() =>
            {
                ListView list = Ui.Find<ListView>(locations, "listView1");
                list.Items[1].Selected = true;
                Ui.Call(locations, "listView1_DoubleClick", list, EventArgs.Empty);
            });
            // The double-clicked row's season, Winter, picks the definition that is shown.
            Assert.Equal(new[] { "Season Definition - Winter: Fall to Spring, Fall to Winter, Winter to Spring, or Winter only" }, Ui.DialogTexts());

            // The "No Locations" row has no season to define.
            Ui.Run(() =>
            {
                Ui.Find<RadioButton>(locations, "r_hydrologic").Checked = true;
                ListView list = Ui.Find<ListView>(locations, "listView1");
                list.Items[0].Selected = true;
                Ui.Call(locations, "listView1_DoubleClick", list, EventArgs.Empty);
            });
            Assert.Equal(new[] { "No Locations/" }, rows());
            // The count stays at the one dialog from the Winter row.
            Assert.Single(Ui.DialogTexts());

            // The only ecoregion has no name, so no row is listed.
            Ui.Run(() => Ui.Find<RadioButton>(locations, "r_ecoregions").Checked = true);
            Assert.Empty(rows());
        }

        // Ticks the report sections named, runs Generate Report and returns the report window.
        private static reportForm report(specInfo form, params string[] sections)
        {
            Ui.Run(() =>
            {
                foreach (CheckBox box in Ui.Find<GroupBox>(form, "groupBox1").Controls.OfType<CheckBox>())
                {
                    // Every check box in the group is set, so boxes left ticked by an earlier call
                    // are cleared when not named.
                    box.Checked = sections.Contains(box.Name);
                }
                Ui.Find<Button>(form, "but_print").PerformClick();
            });
            if (sections.Length > 0)
            {
                // With no section ticked nothing is written and only a warning shows; otherwise
                // the print button comes back on once the report work ends, so the wait is skipped
                // here.
                Ui.WaitFor(() => Ui.Find<Button>(form, "but_print").Enabled);
            }
            return Ui.Child<reportForm>();
        }

        [Fact]
        public void GenerateReportWritesTheTickedSectionsWithTheServerDocuments()
        {
            // A habitat row with no size or canopy code, which no stage of its seral type names.
            Ui.Sql("INSERT INTO HABITAT VALUES ('A001', 'VOW', 'Y', '', '', 'M', 'M', 'M')");
            specInfo form = open("A001");
            // With no section ticked no report window opens.
            Assert.Null(report(form));
            Assert.Equal(new[] { "CWHR: Please select one or more reports to generate" }, Ui.DialogTexts());

            reportForm full = report(form, "report_AS", "report_L", "report_H", "report_E", "report_LH", "report_R");
            Assert.Equal("Species Information Report", Ui.Get(() => full.Text));
            string fullPath = Ui.Field<string>(full, "reportPath");
            // Reports are written to a CWHR folder under the temporary directory.
            Assert.StartsWith(Path.Combine(Path.GetTempPath(), "CWHR"), fullPath);
            int fullPages = PdfReader.Open(fullPath, PdfDocumentOpenMode.Import).PageCount;

            string localPath = Ui.Field<string>(report(form, "report_AS", "report_L", "report_H", "report_E"), "reportPath");
            // Each run writes its own file rather than overwriting the last one.
            Assert.NotEqual(fullPath, localPath);
            // The life history document's page is imported and the range map drawn on a page of its own.
            Assert.Equal(fullPages - 2, PdfReader.Open(localPath, PdfDocumentOpenMode.Import).PageCount);
            // The first entry is the earlier warning; neither report run shows a dialog.
            Assert.Empty(Ui.DialogTexts().Skip(1));

            // A species whose record is gone by the time the report is written: the worker fails and no report opens.
            Ui.Sql("DELETE FROM SPECIES2 WHERE ID = 'A001'");
            // Windows are counted because Child would still return a report opened by an earlier
            // run.
            Func<int> reports = () => Ui.Get(() => Ui.Main.MdiChildren.OfType<reportForm>().Count());
            int before = reports();
            report(form, "report_AS");
            Assert.Equal(before, reports());
            Assert.Equal(new[] { "CWHR Error: Error writing to PDF." }, Ui.DialogTexts().Skip(1));
        }

        [Fact]
        public void FullSpeciesListOpensTheDocument()
        {
            // button1 opens the full species list document directly, with no report to generate.
            click(open(), "button1");
            reportForm list = Ui.Child<reportForm>();
            Assert.Equal("Full Species List", Ui.Get(() => list.Text));
            Assert.Equal(appControl.documentServer + "FileHandler.ashx?DocumentID=87155&inline=1", Ui.Field<string>(list, "reportPath"));
            // A document from the server offers neither Save PDF nor Save CSV.
            Assert.False(Ui.Get(() => Ui.Find<ToolStrip>(list, "toolStrip1").Items.Cast<ToolStripItem>().Any(i => i.Available)));
        }
    }
}
