/*
 * Builds the settings of a single-condition query in a form: locations, habitats with suitability
 * thresholds and optional habitat stages, habitat elements, species, and status and season check
 * boxes, with the lists and trees filled from the database through sqlControl. Checking habitat
 * leaves in habTreeView adds them to habitatsBox. Selecting one there lists its stages in
 * treeView3, and checked stages are kept in habStageDict under the habitat code. The ready, busy
 * and uncheckDone flags let handlers skip events raised by the form's own control changes.
 * saveFile writes the settings as tagged lines that loadFile parses back, pairing threshold and
 * check box values with controls by position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CWHR.customControls;

namespace CWHR.Forms
{
    public partial class singleConditionQuery : Form
    {
        /// <summary>
        /// Runs the database lookups; the tree, location and stage builders split its result into
        /// rows on '|' and fields on ','.
        /// </summary>
        sqlControl query = new sqlControl();
        private bool isAllCheck = true;
        /// <summary>
        /// False while habitatsBox is being re-bound or toggleStageTab is running, so getHabStages
        /// and a re-entered toggleStageTab skip their work during those changes.
        /// </summary>
        private bool ready = true;
        /// <summary>
        /// Set by treeViewCheckHandler around its work so that check events raised by
        /// checkStageNodes' own Checked assignments return at once instead of running the cascade
        /// again.
        /// </summary>
        private bool busy = false;
        /// <summary>
        /// Set by multiUncheck when its climb runs past the tree root, which ends checkStageNodes'
        /// uncheck loop; reset to false right after.
        /// </summary>
        private bool uncheckDone = false;
        private bool loaded = false;

        /// <summary>
        /// Chosen habitat stages: the key is the habitat code (listItem.Value in habitatsBox), the
        /// value its two-character stage codes such as "4M". Filled by checkStageNodes and
        /// loadFile, written by saveFile, and emptied per habitat by removeFromHabitatsBox.
        /// </summary>
        private Dictionary<string, List<string>> habStageDict = new Dictionary<string, List<string>>();

        /// <summary>
        /// Backing list for habitatsBox, kept sorted by Text; addItemToHabBox and
        /// removeFromHabitatsBox replace it with a new list and re-bind instead of editing it in
        /// place.
        /// </summary>
        List<listItem> habitatsBoxSource = new List<listItem>();

        List<string> storedLocs = new List<string>();
        /// <summary>
        /// getNodes appends "Text,CODE" for each checked habitat leaf and never clears it.
        /// </summary>
        List<string> storedHabs = new List<string>();
        /// <summary>
        /// getNodes appends the display text of each checked element leaf.
        /// </summary>
        List<string> storedElems = new List<string>();
        List<string> storedSpecs = new List<string>();
        List<string> storedStatus = new List<string>();
        List<string> storedLocSeas = new List<string>();
        List<string> storedHabSeas = new List<string>();

        /// <summary>
        /// Built by getNodes as the checked tree tags, each followed by '|', for example
        /// "cat_TCO|h_SMC,3|"; callers empty it before a walk.
        /// </summary>
        string selectedHabitats = "";
        string selectedElements = "";
        // The report type the combo box shows first; its change event is ignored until Load.
        string selectedReport = "Summary";
        string storedResults = "";
        string simpleQueryStored = "";
        string locQueryStored = "";
        string habQueryStored = "";
        string storedHabThresh = "";

        int storedLocCount = 0;
        int storedHabCount = 0;

        System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();

        // Set by generateReport for each run and shared by bw_DoWork and finished.
        string queryResults;
        string specHeader, locHeader, habHeader, elemHeader;
        string csvPath, savePath;
        List<PdfSharp.Drawing.XGraphics> pageList;
        bool detailOverride;
        List<string> csvLocs, csvHabs;

        /// <summary>
        /// Fills every list and tree once, on construction; whichever location radio button is
        /// checked after InitializeComponent decides which location type locationUpdate loads
        /// first.
        /// </summary>
        public singleConditionQuery()
        {
            InitializeComponent();

            // The stage tab stays disabled until toggleStageTab turns it on, which needs at least
            // one habitat chosen.
            tabPage4.Enabled = false;

            resetComboBoxes();// reset all of the CheckBoxes and such to unchecked
            locationUpdate();// update location list
            buildHabitatTree();
            buildElementTree();  // update the element lists
            // Only species rows whose MODEL is other than 'False' are listed (see listUpdate).
            listUpdate(spec_availableList, spec_selectedList, "SPECIES2", "NAME|ID", "");  // update the species list
        }

        /// <summary>
        /// Asks for a .scq file and replaces the current selections with the settings read from it;
        /// nothing changes if the dialog is cancelled.
        /// </summary>
        private void loadFile()
        {
            string filePath = null;

            using (var fd = new OpenFileDialog
            {
                Filter = "Single Condition Query files (*.scq)|*.scq"
            })
            {
                fd.RestoreDirectory = true;
                fd.Title = "Load Query File";
                if (fd.ShowDialog() == DialogResult.OK)
                    filePath = fd.FileName;
            }

            if (filePath != null)
            {
                try
                {
                    // Everything is cleared before parsing, so the file's selections replace the
                    // current ones rather than adding to them. A file that fails partway leaves
                    // only the settings applied before the failure.
                    clearLists();
                    var xmlDoc = new XmlDocument();
                    // With no resolver, references in the document to external resources such as
                    // DTDs are not fetched.
                    xmlDoc.XmlResolver = null;

                    xmlDoc.Load(filePath);

                    var root = xmlDoc.DocumentElement;
                    // Each tag is looked up anywhere under the root and only its first match is
                    // read; a missing tag gives a null node, whose InnerText throws below and ends
                    // in the warning message.
                    var nodeList = root.GetElementsByTagName("LOC");
                    XmlNode locNode = nodeList[0];

                    nodeList = root.GetElementsByTagName("HAB");
                    XmlNode habNode = nodeList[0];

                    nodeList = root.GetElementsByTagName("HABTHRESH");
                    XmlNode habThreshNode = nodeList[0];

                    nodeList = root.GetElementsByTagName("HABSTAGESTOGGLE");
                    XmlNode habStageToggleNode = nodeList[0];

                    nodeList = root.GetElementsByTagName("HABSTAGES");
                    XmlNode habStageNode = nodeList[0];

                    nodeList = root.GetElementsByTagName("ELEM");
                    XmlNode elemNode = nodeList[0];

                    nodeList = root.GetElementsByTagName("SPEC");
                    XmlNode specNode = nodeList[0];

                    nodeList = root.GetElementsByTagName("STAT");
                    XmlNode statNode = nodeList[0];

                    nodeList = root.GetElementsByTagName("OSTAT");
                    XmlNode ostatNode = nodeList[0];

                    nodeList = root.GetElementsByTagName("SEASH");
                    XmlNode seashNode = nodeList[0];

                    nodeList = root.GetElementsByTagName("SEASL");
                    XmlNode seaslNode = nodeList[0];

                    string locParams = locNode.InnerText;
                    string habParams = habNode.InnerText;
                    string habThreshParams = habThreshNode.InnerText;
                    string habStageToggleParams = habStageToggleNode.InnerText;
                    string habStageParams = habStageNode.InnerText;
                    string elemParams = elemNode.InnerText;
                    string specParams = specNode.InnerText;
                    string statParams = statNode.InnerText;
                    string ostatParams = ostatNode.InnerText;
                    string seashParams = seashNode.InnerText;
                    string seaslParams = seaslNode.InnerText;


                    //location modeling query settings
                    if (locParams != "")
                    {
                        // Entries are "Text,Value|" pairs as saveFile writes them; the trailing
                        // '|' leaves an empty last entry, which is skipped.
                        foreach (string item in locParams.Split('|'))
                        {
                            if (item != "")
                            {
                                string[] values = item.Split(',');
                                var myitem = new listItem();
                                myitem.Text = values[0];
                                myitem.Value = values[1];
                                loc_selectedList.Items.Add(myitem);
                            }
                        }
                    }
                    //habitat modeling query settings
                    if (habParams != "")
                    {
                        // Every tree node whose Tag matches a saved entry is checked and its
                        // ancestors expanded; category tags such as "cat_TCO" were saved too, so
                        // those nodes are rechecked as well.
                        foreach (TreeNode node in habTreeView.Nodes)
                        {
                            checkNodes(node, habParams.Split('|'));
                        }
                    }
                    if (habThreshParams != "")
                    {
                        // One selected index per combo box in groupBox2, matched by position in
                        // the order Controls returns them, which is the order saveFile wrote. The
                        // empty value after the final '|' is never read, while fewer values than
                        // boxes throws.
                        string[] values = habThreshParams.Split('|');
                        int i = 0;
                        foreach (ComboBox box in groupBox2.Controls.OfType<ComboBox>())
                        {
                            box.SelectedIndex = Convert.ToInt32(values[i]);
                            i++;
                        }
                    }
                    // saveFile stores bool.ToString(), "True" or "False", which Convert.ToBoolean
                    // parses; an empty tag throws and the load stops here.
                    toggleStages.Checked = Convert.ToBoolean(habStageToggleParams);
                    if (habStageParams != "")
                    {
                        foreach (string item in habStageParams.Split('|'))
                        {
                            // Trace of "SMC-4M,5D,": values[0] is "SMC" and values[1] is "4M,5D,",
                            // giving stages 4M and 5D once the empty piece from the trailing comma
                            // is dropped. The empty entry after the last '|' has values[0] == ""
                            // and is skipped.
                            string[] values = item.Split('-');
                            if (values[0] != "")
                            {
                                var typeList = new List<string>();
                                foreach (string type in values[1].Split(','))
                                {
                                    if (type != "")
                                    {
                                        typeList.Add(type);
                                    }
                                }
                                // Add throws if the same habitat code appears twice in the file,
                                // which also ends in the warning.
                                habStageDict.Add(values[0], typeList);
                            }
                        }
                    }
                    //habitat element modeling query setting
                    if (elemParams != "")
                    {
                        foreach (TreeNode node in elemTreeView.Nodes)
                        {
                            checkNodes(node, elemParams.Split('|'));
                        }
                    }
                    //species modeling query settings
                    if (specParams != "")
                    {
                        // Same "Text,Value|" format as the locations.
                        foreach (string item in specParams.Split('|'))
                        {
                            if (item != "")
                            {
                                string[] values = item.Split(',');
                                var myitem = new listItem();
                                myitem.Text = values[0];
                                myitem.Value = values[1];
                                spec_selectedList.Items.Add(myitem);
                            }
                        }
                    }
                    if (statParams != "")
                    {
                        string[] values = statParams.Split('|');
                        int i = 0;
                        // Check box states pair with controls by position, as the thresholds do;
                        // Cast needs every control in the group to be a CheckBox.
                        foreach (CheckBox checkbox in ss_groupBox.Controls.Cast<CheckBox>())
                        {
                            checkbox.Checked = Convert.ToBoolean(values[i]);
                            i++;
                        }
                    }
                    if (ostatParams != "")
                    {
                        string[] values = ostatParams.Split('|');
                        int i = 0;
                        foreach (CheckBox checkbox in os_groupBox.Controls.Cast<CheckBox>())
                        {
                            checkbox.Checked = Convert.ToBoolean(values[i]);
                            i++;
                        }
                    }
                    if (seashParams != "")
                    {
                        string[] values = seashParams.Split('|');
                        int i = 0;
                        foreach (CheckBox checkbox in habitatSeasonBox.Controls.Cast<CheckBox>())
                        {
                            checkbox.Checked = Convert.ToBoolean(values[i]);
                            i++;
                        }
                    }
                    if (seaslParams != "")
                    {
                        string[] values = seaslParams.Split('|');
                        int i = 0;
                        foreach (CheckBox checkbox in locationSeasonBox.Controls.Cast<CheckBox>())
                        {
                            checkbox.Checked = Convert.ToBoolean(values[i]);
                            i++;
                        }
                    }
                }
                catch
                {
                    // Any failure while reading or parsing lands here; selections already applied
                    // stay in place.
                    MessageBox.Show("Invalid query file.  Unable to load query.", "CWHR", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Returns the selection controls to an empty state: empties both selected lists, unchecks
        /// and collapses both trees, unbinds habitatsBox and drops all stored stages.
        /// </summary>
        private void clearLists()
        {
            loc_selectedList.Items.Clear();
            spec_selectedList.Items.Clear();

            uncheckNodes(habTreeView.Nodes);
            foreach (TreeNode node in habTreeView.Nodes)
            {
                collapseAllNodes(node);
            }

            uncheckNodes(elemTreeView.Nodes);
            foreach (TreeNode node in elemTreeView.Nodes)
            {
                collapseAllNodes(node);
            }

            // DataSource is set to null first because a bound ListBox does not allow its Items to
            // be cleared.
            habitatsBox.DataSource = null;
            habitatsBox.Items.Clear();
            habStageDict.Clear();
        }

        /// <summary>
        /// Depth-first walk that unchecks every node at or below the given collection; only nodes
        /// that are checked are assigned.
        /// </summary>
        private void uncheckNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked) node.Checked = false;
                if (node.Nodes.Count > 0)
                {
                    uncheckNodes(node.Nodes);
                }
            }
        }

        /// <summary>
        /// Applies a check or uncheck to a node and, recursively, to all its descendants, keeping
        /// habitatsBox and habStageDict in step. "h_CODE,SERAL" habitat leaves add or remove a
        /// habitatsBox entry, "s_XX" stage nodes add or remove XX in habStageDict under values[0],
        /// and other tags only cascade. values[0] is the habitat code and is read only for stage
        /// nodes.
        /// </summary>
        private void checkStageNodes(TreeNode node, bool check, params string[] values)
        {
            if (!check)
            {
                if (node.Tag.ToString().Substring(0, 2) == "h_")
                {
                    // Takes the text between "h_" and the first comma: "h_SMC,3" gives
                    // Substring(2, 5 - 2) = "SMC". The stage tree is cleared because it may be
                    // showing the removed habitat.
                    removeFromHabitatsBox(node.Tag.ToString().Substring(2, node.Tag.ToString().Split(',')[0].Length - 2));
                    treeView3.Nodes.Clear();
                }
                if (node.Tag.ToString().Substring(0, 2) == "s_")
                {
                    if (habStageDict.ContainsKey(values[0]))
                    {
                        // List.Remove does nothing if the stage was not stored.
                        habStageDict[values[0]].Remove(node.Tag.ToString().Substring(2, node.Tag.ToString().Length - 2));
                    }
                }
                // An unchecked node means its ancestors are no longer fully chosen, so all of them
                // are unchecked; multiUncheck climbs to the root in one call and sets uncheckDone,
                // so the loop body runs once.
                while (!uncheckDone)
                {
                    multiUncheck(node);
                }
                uncheckDone = false;
            }
            else
            {
                if (node.Tag.ToString().Substring(0, 2) == "h_")
                {
                    addItemToHabBox(node.Text, node.Tag.ToString().Substring(2, node.Tag.ToString().Length - 2));
                }
                if (node.Tag.ToString().Substring(0, 2) == "s_")
                {
                    if (habStageDict.ContainsKey(values[0]))
                    {
                        // A stage already stored for this habitat is not added twice.
                        if (!habStageDict[values[0]].Contains(node.Tag.ToString().Substring(2, node.Tag.ToString().Length - 2)))
                        {
                            habStageDict[values[0]].Add(node.Tag.ToString().Substring(2, node.Tag.ToString().Length - 2));
                        }
                    }
                    else
                    {
                        // The first stage chosen for a habitat creates its list.
                        habStageDict.Add(values[0], new List<string>());
                        habStageDict[values[0]].Add(node.Tag.ToString().Substring(2, node.Tag.ToString().Length - 2));
                    }
                }
            }

            // Children take the parent's new state. Stage nodes sit only under the "allnode" root
            // of treeView3, and its children receive the habitat selected in habitatsBox as
            // values[0]; other children get no values, which is enough because only stage nodes
            // read them.
            foreach (TreeNode n in node.Nodes)
            {
                n.Checked = check;
                if (node.Tag.ToString() == "allnode")
                {
                    checkStageNodes(n, check, new string[] { ((listItem)habitatsBox.SelectedItem).Value });
                }
                else
                {
                    checkStageNodes(n, check);
                }
            }
        }

        /// <summary>
        /// Unchecks the parent and recurses upward. At the root node.Parent is null, the assignment
        /// throws, and the catch marks the climb done; that exception is the only way the recursion
        /// stops.
        /// </summary>
        private void multiUncheck(TreeNode node)
        {
            try
            {
                node.Parent.Checked = false;
                multiUncheck(node.Parent);
            }
            catch
            {
                uncheckDone = true;
            }
        }

        /// <summary>
        /// Shared check handler for the trees; e.Node.Checked already holds the new state. For
        /// treeView3 it passes the habitat selected in habitatsBox and does nothing when none is
        /// selected.
        /// </summary>
        private void treeViewCheckHandler(TreeView sender, TreeViewEventArgs e)
        {
            // Re-entry guard: nested check events raised by checkStageNodes' own Checked
            // assignments return here.
            if (busy) return;
            busy = true;

            try
            {
                if (sender.Name == "treeView3")
                {
                    if (habitatsBox.SelectedItem != null)
                    {
                        checkStageNodes(e.Node, e.Node.Checked, new string[] { ((listItem)habitatsBox.SelectedItem).Value });
                    }
                }
                else
                {
                    checkStageNodes(e.Node, e.Node.Checked);
                }
            }
            catch
            {
                // Any exception from the cascade is swallowed after clearing busy, so one failure
                // does not leave the trees ignoring all later checks.
                busy = false;
                return;
            }

            busy = false;
        }

        /// <summary>
        /// Builds a fixed tree of habitat groups and categories under "All Habitats" and hangs each
        /// database habitat under the category matching its HAB_SELECT value.
        /// </summary>
        private void buildHabitatTree()
        {
            var allNode = new TreeNode();
            var treeHabitatsNode = new TreeNode();
            var tco = new TreeNode();
            var thw = new TreeNode();
            var aquaticHabitatsNode = new TreeNode();
            var ari = new TreeNode();
            var ama = new TreeNode();
            var aal = new TreeNode();
            var desertHabitatsNode = new TreeNode();
            var dtr = new TreeNode();
            var dsh = new TreeNode();
            var shrubHabitatsNode = new TreeNode();
            var sch = new TreeNode();
            var sst = new TreeNode();
            var ag = new TreeNode();
            var agr = new TreeNode();
            var acr = new TreeNode();
            var other = new TreeNode();

            allNode.Text = "All Habitats";
            allNode.Tag = "all";

            treeHabitatsNode.Text = "Tree Habitats";
            treeHabitatsNode.Tag = "treeHabs";
            tco.Text = "Conifer Types";
            tco.Tag = "cat_TCO";
            treeHabitatsNode.Nodes.Add(tco);
            thw.Text = "Hardwood Types";
            thw.Tag = "cat_THW";
            treeHabitatsNode.Nodes.Add(thw);
            allNode.Nodes.Add(treeHabitatsNode);

            aquaticHabitatsNode.Text = "Aquatic Habitats";
            aquaticHabitatsNode.Tag = "aquaticHabs";
            ari.Text = "Riparian Types";
            ari.Tag = "cat_ARI";
            aquaticHabitatsNode.Nodes.Add(ari);
            ama.Text = "Marine Types";
            ama.Tag = "cat_AMA";
            aquaticHabitatsNode.Nodes.Add(ama);
            aal.Text = "Other Aquatic Types";
            aal.Tag = "cat_AAL";
            aquaticHabitatsNode.Nodes.Add(aal);
            allNode.Nodes.Add(aquaticHabitatsNode);

            desertHabitatsNode.Text = "Desert Habitats";
            desertHabitatsNode.Tag = "desertHabs";
            dtr.Text = "Desert Tree Types";
            dtr.Tag = "cat_DTR";
            desertHabitatsNode.Nodes.Add(dtr);
            dsh.Text = "Desert Shrub Types";
            dsh.Tag = "cat_DSH";
            desertHabitatsNode.Nodes.Add(dsh);
            allNode.Nodes.Add(desertHabitatsNode);

            shrubHabitatsNode.Text = "Shrub Habitats";
            shrubHabitatsNode.Tag = "shrubHabs";
            sch.Text = "Chaparral Types";
            sch.Tag = "cat_SCH";
            shrubHabitatsNode.Nodes.Add(sch);
            sst.Text = "Scrub Types";
            sst.Tag = "cat_SST";
            shrubHabitatsNode.Nodes.Add(sst);
            allNode.Nodes.Add(shrubHabitatsNode);

            ag.Text = "Ag Habitats";
            ag.Tag = "agHabs";
            agr.Text = "Grassland Types";
            agr.Tag = "cat_AGR";
            ag.Nodes.Add(agr);
            acr.Text = "Cropland Types";
            acr.Tag = "cat_ACR";
            ag.Nodes.Add(acr);
            allNode.Nodes.Add(ag);

            other.Text = "Other Habitats";
            other.Tag = "otherHabs";
            allNode.Nodes.Add(other);

            // Rows are "HAB_NAME,HAB_SELECT,HAB_CODE,SERAL_TYPE", ordered by HAB_NAME.
            string options = query.sqlDispatch("whereClauseQuery", new[] { "HABCODES", "HAB_NAME|HAB_SELECT|HAB_CODE|SERAL_TYPE", "", "HAB_NAME" });
            foreach (string line in options.Split('|'))
            {
                if (line != "")
                {
                    string[] values = line.Split(',');
                    TreeNode node = null;
                    // HAB_SELECT picks the category node; any value outside the eleven listed
                    // codes puts the habitat under "Other Habitats".
                    if (values[1] == "TCO") node = tco;
                    else if (values[1] == "THW") node = thw;
                    else if (values[1] == "ARI") node = ari;
                    else if (values[1] == "AAL") node = aal;
                    else if (values[1] == "AMA") node = ama;
                    else if (values[1] == "DTR") node = dtr;
                    else if (values[1] == "DSH") node = dsh;
                    else if (values[1] == "SCH") node = sch;
                    else if (values[1] == "SST") node = sst;
                    else if (values[1] == "AGR") node = agr;
                    else if (values[1] == "ACR") node = acr;
                    else node = other;
                    var childNode = new TreeNode();
                    // Lower-casing first matters because ToTitleCase leaves words that are
                    // entirely upper case unchanged: "MIXED CHAPARRAL" becomes "Mixed Chaparral".
                    childNode.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(values[0].ToLower());
                    // The tag "h_CODE,SERAL" is what checkStageNodes, getNodes and addItemToHabBox
                    // take apart; the seral type becomes Value2 in habitatsBox and picks the stage
                    // column in getHabStages.
                    childNode.Tag = "h_" + values[2] + "," + values[3];
                    node.Nodes.Add(childNode);
                }
            }

            habTreeView.Nodes.Add(allNode);
            allNode.Expand();
        }

        /// <summary>
        /// Builds the element tree: eight fixed category nodes under "All Elements", with each
        /// element placed by its CAT_NAME.
        /// </summary>
        private void buildElementTree()
        {
            var allNode = new TreeNode();
            var vegDietNode = new TreeNode();
            var animalDietNode = new TreeNode();
            var liveNode = new TreeNode();
            var deadNode = new TreeNode();
            var edgeNode = new TreeNode();
            var physicalNode = new TreeNode();
            var aquaticNode = new TreeNode();
            var humanNode = new TreeNode();

            allNode.Text = "All Elements";
            allNode.Tag = "all";

            vegDietNode.Text = "Vegetative Diet";
            vegDietNode.Tag = "c_vegDiet";
            allNode.Nodes.Add(vegDietNode);

            animalDietNode.Text = "Animal Diet";
            animalDietNode.Tag = "c_animalDiet";
            allNode.Nodes.Add(animalDietNode);

            liveNode.Text = "Live Vegetation";
            liveNode.Tag = "c_liveVeg";
            allNode.Nodes.Add(liveNode);

            deadNode.Text = "Dead Vegetation";
            deadNode.Tag = "c_deadVeg";
            allNode.Nodes.Add(deadNode);

            edgeNode.Text = "Habitat Edge";
            edgeNode.Tag = "c_habitatEdge";
            allNode.Nodes.Add(edgeNode);

            physicalNode.Text = "Physical";
            physicalNode.Tag = "c_physical";
            allNode.Nodes.Add(physicalNode);

            aquaticNode.Text = "Aquatic";
            aquaticNode.Tag = "c_aquatic";
            allNode.Nodes.Add(aquaticNode);

            humanNode.Text = "Human Made";
            humanNode.Tag = "c_human";
            allNode.Nodes.Add(humanNode);

            string options = query.sqlDispatch("whereClauseQuery",
                new[] { "ELECODES", "ELEM_NAME|CAT_NAME|ELEM_CODE|DECAY|DEFINITION", "", "ELEM_NAME" });
            foreach (string line in options.Split('|'))
            {
                if (line != "")
                {
                    string[] values = line.Split(',');
                    TreeNode node = null;
                    if (values[1] == "VEGETATIVE DIET ELEMENTS") node = vegDietNode;
                    else if (values[1] == "ANIMAL DIET ELEMENTS") node = animalDietNode;
                    else if (values[1] == "LIVE VEGETATIVE COVER") node = liveNode;
                    else if (values[1] == "DEAD/DECADENT VEGETATIVE COVER") node = deadNode;
                    else if (values[1] == "HABITAT EDGE ELEMENTS") node = edgeNode;
                    else if (values[1] == "PHYSICAL ELEMENTS") node = physicalNode;
                    else if (values[1] == "AQUATIC ELEMENTS") node = aquaticNode;
                    else if (values[1] == "HUMAN ELEMENTS") node = humanNode;
                    // Elements whose CAT_NAME matches none of the eight categories are left out of
                    // the tree.
                    if (node != null)
                    {
                        var childNode = new TreeNode();
                        childNode.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(values[0].ToLower());
                        // The tag is "e_CODE,DECAY"; the DEFINITION column becomes the tooltip
                        // with each " -" turned into a comma.
                        childNode.Tag = "e_" + values[2] + "," + values[3];
                        childNode.ToolTipText = values[4].Replace(" -", ",");
                        node.Nodes.Add(childNode);
                    }
                }
            }

            elemTreeView.Nodes.Add(allNode);
            allNode.Expand();
        }

        private void resetComboBoxes()
        {
            reproBox.SelectedIndex = 0;
            coverBox.SelectedIndex = 0;
            feedingBox.SelectedIndex = 0;
            reportType.SelectedIndex = 0;
        }

        /// <summary>
        /// Depth-first walk that appends every checked node's tag, category and root nodes
        /// included, to selectedHabitats ("hab") or selectedElements ("elm"). Only habitat or
        /// element leaves also go to storedHabs or storedElems. Nothing is reset here, so callers
        /// must empty the strings first.
        /// </summary>
        private void getNodes(TreeNode node, string list)
        {
            if (node.Checked)
            {
                if (list == "hab")
                {
                    selectedHabitats = selectedHabitats + node.Tag + "|";
                    if (node.Tag.ToString().Substring(0, 2) == "h_")
                    {
                        // Stored as "Text,CODE": for tag "h_SMC,3" the part before the comma,
                        // "h_SMC", loses its prefix to give "SMC".
                        storedHabs.Add(node.Text + "," + node.Tag.ToString().Split(',')[0].Substring(2, node.Tag.ToString().Split(',')[0].Length - 2));
                    }
                }
                else if (list == "elm")
                {
                    selectedElements = selectedElements + node.Tag + "|";
                    if (node.Tag.ToString().Substring(0, 2) == "e_")
                    {
                        storedElems.Add(node.Text);
                    }
                }
            }

            foreach (TreeNode n in node.Nodes)
            {
                getNodes(n, list);
            }
        }

        /// <summary>
        /// Checks each node whose Tag appears in checkedList and opens its ancestors so it is
        /// visible; the walk continues through all descendants whether or not the node matched.
        /// </summary>
        private void checkNodes(TreeNode node, string[] checkedList)
        {
            if (checkedList.Contains(node.Tag))
            {
                node.Checked = true;
                expandAllParents(node);
            }

            foreach (TreeNode n in node.Nodes)
            {
                checkNodes(n, checkedList);
            }
        }

        private void expandAllParents(TreeNode node)
        {
            if (node.Parent != null)
            {
                node.Parent.Expand();
                expandAllParents(node.Parent);
            }
        }

        /// <summary>
        /// Collapses a node and every descendant that has children; leaves are left alone.
        /// </summary>
        private void collapseAllNodes(TreeNode node)
        {
            if (node.Nodes.Count > 0)
            {
                node.Collapse();

                foreach (TreeNode n in node.Nodes)
                {
                    collapseAllNodes(n);
                }
            }
        }

        /// <summary>
        /// Writes the query to a user-chosen .scq file as one tagged line per setting, bracketed
        /// by &lt;BEGIN&gt; and &lt;/BEGIN&gt;, in the form loadFile reads back.
        /// </summary>
        private void saveFile()
        {
            String path = null;
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Single Condition Query files (*.scq)|*.scq";
                dlg.RestoreDirectory = true;
                dlg.Title = "Save Query File";

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    path = dlg.FileName;
                }
            }
            // A cancelled dialog writes nothing.
            if (path != null)
            {
                string location_list = "";
                string habitatThreshList = "";
                string currentHabitatItems = "";
                string spec_list = "";
                string stateChecks = "";
                string ostateChecks = "";
                string seasonHabChecks = "";
                string seasonLoChecks = "";

                // Each location is written as "Text,Value|", the format loadFile splits.
                foreach (listItem item in loc_selectedList.Items)
                {
                    location_list += item.Text + "," + item.Value + "|";
                }

                // getNodes appends to selectedHabitats and selectedElements, so both are cleared
                // first.
                selectedHabitats = "";
                foreach (TreeNode prime_node in habTreeView.Nodes)
                {
                    getNodes(prime_node, "hab");
                }
                // Selected indexes are written in Controls order and loadFile restores them in
                // that order, so adding, removing or reordering these combo boxes would make older
                // files restore onto the wrong boxes.
                foreach (ComboBox cb in groupBox2.Controls.OfType<ComboBox>())
                {
                    habitatThreshList += cb.SelectedIndex.ToString() + "|";
                }

                selectedElements = "";
                foreach (TreeNode prime_node in elemTreeView.Nodes)
                {
                    getNodes(prime_node, "elm");
                }

                foreach (listItem item in spec_selectedList.Items)
                {
                    spec_list += item.Text + "," + item.Value + "|";
                }

                // bool.ToString() writes "True" or "False" for each box, followed by '|'.
                foreach (CheckBox box in ss_groupBox.Controls.OfType<CheckBox>())
                {
                    stateChecks += box.Checked + "|";
                }

                foreach (CheckBox box in os_groupBox.Controls.OfType<CheckBox>())
                {
                    ostateChecks += box.Checked + "|";
                }

                foreach (CheckBox box in habitatSeasonBox.Controls.OfType<CheckBox>())
                {
                    seasonHabChecks += box.Checked + "|";
                }

                foreach (CheckBox box in locationSeasonBox.Controls.OfType<CheckBox>())
                {
                    seasonLoChecks += box.Checked + "|";
                }

                // Each habitat becomes "CODE-" followed by its stages, each with a trailing
                // comma, and the entry ends with "|": "SMC-4M,5D,|".
                foreach (var key in habStageDict.Keys)
                {
                    currentHabitatItems += key + "-";
                    foreach (var value in habStageDict[key])
                    {
                        currentHabitatItems += value + ",";
                    }
                    currentHabitatItems += "|";
                }

                // StreamWriter(path) replaces any existing file at that path.
                using (StreamWriter outputFile = new StreamWriter(path))
                {
                    outputFile.WriteLine("<BEGIN>");
                    outputFile.WriteLine("<LOC>" + location_list + "</LOC>");//location
                    outputFile.WriteLine("<HAB>" + selectedHabitats + "</HAB>");//habitat
                    outputFile.WriteLine("<HABTHRESH>" + habitatThreshList + "</HABTHRESH>");//suitability
                    outputFile.WriteLine("<HABSTAGESTOGGLE>" + toggleStages.Checked + "</HABSTAGESTOGGLE>");
                    outputFile.WriteLine("<HABSTAGES>" + currentHabitatItems + "</HABSTAGES>"); //habitat stages
                    outputFile.WriteLine("<ELEM>" + selectedElements + "</ELEM>");//elements
                    outputFile.WriteLine("<SPEC>" + spec_list + "</SPEC>");//species
                    outputFile.WriteLine("<STAT>" + stateChecks + "</STAT>");//status
                    outputFile.WriteLine("<OSTAT>" + ostateChecks + "</OSTAT>");//origin
                    outputFile.WriteLine("<SEASH>" + seasonHabChecks + "</SEASH>");//seasonHab
                    outputFile.WriteLine("<SEASL>" + seasonLoChecks + "</SEASL>");//seasonLo
                    outputFile.WriteLine("</BEGIN>");
                }
            }
        }

        /// <summary>
        /// Reloads the available locations for the type chosen in locationOptBox, labelling each
        /// with a two-letter suffix for that type.
        /// </summary>
        private void locationUpdate()
        {
            string type = getLocationType();
            string locSuffix = "";
            if (type == "COUNTY") { locSuffix = "CO"; }
            if (type == "USDA ECOREGION") { locSuffix = "ER"; }
            if (type == "NATIONAL FOREST") { locSuffix = "NF"; }
            if (type == "HYDROLOGIC REGION") { locSuffix = "HR"; }

            // The type goes in as parameter @p0; rows come back as "LOC_NAME,LOC_CODE,CAT_NAME".
            string db = query.sqlDispatch("whereClauseQuery", "LOCNAMES", "LOC_NAME|LOC_CODE|CAT_NAME", "CAT_NAME = @p0", "", type);

            // Text is the name with the type suffix, Value the bare LOC_CODE that startQuery
            // matches against location.LOC_CODE and cohabs.LOC_CODE.
            loc_availableList.DataSource = null;
            List<listItem> locList = new List<listItem>();
            foreach (string loc in db.Split('|'))
            {
                if (loc.Length > 0)
                {
                    string[] values = loc.Split(',');
                    // Value2 holds CAT_NAME.
                    locList.Add(new listItem { Text = values[0] + " " + locSuffix, Value = values[1], Value2 = values[2] });
                }
            }

            loc_availableList.DataSource = locList;
            loc_availableList.DisplayMember = "Text";
            loc_selectedList.DisplayMember = "Text";
        }

        /// <summary>
        /// Maps the first checked radio button in locationOptBox to a database category name;
        /// returns null when none of the four is checked.
        /// </summary>
        private string getLocationType()
        {
            RadioButton rButton = locationOptBox.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked == true);
            string locationType = null;
            if (rButton == loc_counties) { locationType = "COUNTY"; }
            if (rButton == loc_ecoregions) { locationType = "USDA ECOREGION"; }
            if (rButton == loc_forrests) { locationType = "NATIONAL FOREST"; }
            if (rButton == loc_hydroregions) { locationType = "HYDROLOGIC REGION"; }
            return locationType;
        }

        /// <summary>
        /// Fills source with the rows of table whose MODEL is other than 'False', through
        /// appControl.populateList, and shows Text in both boxes.
        /// </summary>
        private void listUpdate(ListBox source, ListBox target, string table, string display, string orderby)
        {
            string db = query.sqlDispatch("whereClauseQuery", table, display, "MODEL != 'False'", orderby);
            appControl.populateList(source, db);
            source.DisplayMember = "Text";
            target.DisplayMember = "Text";
        }

        /// <summary>
        /// Keeps each check box group in step with its "All" box. The group is chosen by name
        /// prefix: "ss_" selects ss_allCheck, "h_" h_allCheck and "l_" l_allCheck.
        /// </summary>
        private void checkHandler(CheckBox sender)
        {
            CheckBox all = null;
            if (sender.Name.Substring(0, 3) == "ss_") { all = ss_allCheck; }
            if (sender.Name.Substring(0, 2) == "h_") { all = h_allCheck; }
            if (sender.Name.Substring(0, 2) == "l_") { all = l_allCheck; }

            if (sender.Name.Contains("allCheck"))
            {
                // isAllCheck is false only while this method itself clears an "All" box, so the
                // clear does not spread down and uncheck every member box.
                if (isAllCheck == true)
                {
                    // Every member takes the All box's new state. If those changes come back
                    // through this method, neither branch acts: a member that became checked fails
                    // sender.Checked == false, and one unchecked along with its All box fails
                    // all.Checked == true.
                    bool set = all.Checked;
                    if (sender == ss_allCheck)
                    {
                        ss_CP.Checked = ss_CD.Checked = ss_FS.Checked = ss_BM.Checked = ss_CA.Checked =
                        ss_PT.Checked = ss_PE.Checked = ss_SC.Checked = ss_CF.Checked = ss_CT.Checked =
                        ss_CE.Checked = ss_FT.Checked = ss_FE.Checked = set;
                    }
                    if (sender == h_allCheck)
                    {
                        h_migrants.Checked = h_winter.Checked = h_summer.Checked = h_yearlong.Checked = set;
                    }
                    if (sender == l_allCheck)
                    {
                        l_migrants.Checked = l_winter.Checked = l_summer.Checked = l_yearlong.Checked = set;
                    }
                }
            }
            // if an element is unchecked, make sure that the "All" button for that group is unchecked too
            else if (sender.Checked == false && all.Checked == true)
            {
                isAllCheck = false;
                all.Checked = false;
                isAllCheck = true;
            }
        }

        /// <summary>
        /// Copies the selected items into targetBox, skipping those it already holds.
        /// </summary>
        private void addToList(ListBox sourceBox, ListBox targetBox)
        {
            foreach (listItem item in sourceBox.SelectedItems)
            {
                addItem(item, targetBox);
            }
        }

        /// <summary>
        /// Copies every item, with the same duplicate check.
        /// </summary>
        private void addAllToList(ListBox sourceBox, ListBox targetBox)
        {
            foreach (listItem item in sourceBox.Items)
            {
                addItem(item, targetBox);
            }
        }

        // Adds the item unless the target already holds one of the same Text and Value.
        private void addItem(listItem item, ListBox targetBox)
        {
            foreach (listItem item2 in targetBox.Items)
            {
                if (item2.Text == item.Text && item2.Value == item.Value)
                {
                    return;
                }
            }
            targetBox.Items.Add(item);
        }

        private void removeFromList(ListBox sourceBox)
        {
            // Removes from the front of SelectedItems, which shrinks with each removal; a foreach
            // over SelectedItems would fail as the collection changes.
            while (sourceBox.SelectedItems.Count != 0)
            {
                sourceBox.Items.Remove(sourceBox.SelectedItems[0]);
            }
        }

        private void removeAllFromList(ListBox sourceBox)
        {
            sourceBox.Items.Clear();
        }

        /// <summary>
        /// Shows in treeView3 the stages of the habitat selected in habitatsBox (the HABSTAGE
        /// column TYPE + its seral type) and checks those already chosen for it.
        /// </summary>
        private void getHabStages(ListBox listBox)
        {
            // not while the box is being re-bound
            if (ready == true)
            {
                listItem listItem = (listItem)listBox.SelectedItem;
                treeView3.Nodes.Clear();
                if (listItem != null)
                {
                    // Value2 is the habitat's seral type; "0" or empty means the habitat has no
                    // stages, and a placeholder node without check boxes is shown instead.
                    if (listItem.Value2 != "0" && listItem.Value2 != "")
                    {
                        // The seral type names the column: Value2 "3" reads column TYPE3, taking
                        // rows where it is neither null nor empty.
                        string db = query.sqlDispatch("whereClauseQuery", "HABSTAGE", "TYPE" + listItem.Value2, "(TYPE" + listItem.Value2 + " IS NOT NULL AND TYPE" + listItem.Value2 + " != '')", "");

                        TreeNode allNode = new TreeNode() { Text = "All Habitat Stages", Tag = "allnode" };
                        foreach (string stage in db.Split('|'))
                        {
                            if (stage != "")
                            {
                                // The stage code is the first two characters of the stage text,
                                // size then canopy: "4M Small Tree Moderate" gives "4M".
                                allNode.Nodes.Add(new TreeNode()
                                {
                                    Text = stage.Split(',')[0],
                                    Tag = "s_" + stage.Split(',')[0].Substring(0, 2),
                                    ToolTipText = strings.getStageDef(stage.Split(',')[0])
                                });
                            }
                        }

                        treeView3.CheckBoxes = true;
                        treeView3.Nodes.Add(allNode);
                        allNode.ExpandAll();

                        // Checks the stages already stored for this habitat; a node tag "s_4M"
                        // minus its prefix is compared with the stored "4M".
                        if (habStageDict.ContainsKey(listItem.Value))
                        {
                            foreach (TreeNode node in allNode.Nodes)
                            {
                                if (habStageDict[listItem.Value].Contains(node.Tag.ToString().Substring(2)))
                                {
                                    node.Checked = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        treeView3.CheckBoxes = false;
                        treeView3.Nodes.Add("No Stages Defined");
                    }
                }
            }
        }

        /// <summary>
        /// Turns the stage tab on or off with the toggle box and clears any shown stages; turning
        /// it on while habitatsBox is empty is refused with a warning.
        /// </summary>
        private void toggleStageTab(CheckBox sender)
        {
            if (ready == true)
            {
                // Setting sender.Checked below raises the change event again; ready is false then,
                // so that nested call skips this body.
                ready = false;

                // warning popup if toggle on with no items in habitat box
                if (habitatsBoxSource.Count == 0 && sender.Checked == true)
                {
                    MessageBox.Show("Please select at least one habitat to enable habitat stage selection", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    sender.Checked = false;
                }

                tabPage4.Enabled = sender.Checked;
                // Clearing the selection and the stage tree means stages are shown only after a
                // habitat is picked again.
                habitatsBox.SelectedItem = null;
                treeView3.Nodes.Clear();
            }
            ready = true;
        }

        private void removeFromHabitatsBox(string code)
        {
            // The data source is swapped for a new list, because a bound ListBox does not show
            // changes made to its source list.
            ready = false; // keeps the stage box from loading on the selection change
            habitatsBox.DataSource = null;
            // Keeps every entry except the given code, in a new list.
            habitatsBoxSource = habitatsBoxSource.Where(x => x.Value != code).ToList();
            habitatsBox.DataSource = habitatsBoxSource;
            habitatsBox.DisplayMember = "Text";
            habitatsBox.SelectedItem = null;
            ready = true;

            // remove the habitat's stages with it
            habStageDict.Remove(code);
        }

        /// <summary>
        /// Adds a habitat to habitatsBox from its text and "CODE,SERAL" tag, keeping the list
        /// sorted by Text: the tag "SMC,3" gives Value "SMC" and Value2 "3".
        /// </summary>
        private void addItemToHabBox(string text, string tag)
        {
            // tag is "CODE,SERAL"; a habitat already in the box is not added again
            if (!habitatsBoxSource.Any(x => x.Value == tag.Split(',')[0]))
            {
                ready = false;
                habitatsBox.DataSource = null;
                habitatsBoxSource.Add(new listItem { Text = text, Value = tag.Split(',')[0], Value2 = tag.Split(',')[1] });
                // Sorting builds a new list, which is then bound; ready stays false while the box
                // is re-bound, as in removeFromHabitatsBox.
                habitatsBoxSource = habitatsBoxSource.OrderBy(x => x.Text).ToList();
                habitatsBox.DataSource = habitatsBoxSource;
                habitatsBox.DisplayMember = "Text";
                habitatsBox.SelectedItem = null;
                ready = true;
            }
        }
    }
}
