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
                    filePath = fd.FileName.ToString();
            }

            if (filePath != null)
            {
                try
                {
                    // Previous selections are cleared first so the loaded query replaces them
                    // rather than merging with them.
                    clearLists();
                    var xmlDoc = new XmlDocument();
                    // With no resolver, the document cannot load external DTDs or entities while
                    // it is parsed.
                    xmlDoc.XmlResolver = null;

                    xmlDoc.Load(filePath);

                    var root = xmlDoc.DocumentElement;
                    var xmlNode = root.GetElementsByTagName("LOC");
                    // If a tag is absent, the node is null and the InnerText read below throws.
                    // The catch then reports the file as invalid.
                    XmlNode n1 = xmlNode[0];

                    xmlNode = root.GetElementsByTagName("HAB");
                    XmlNode n2 = xmlNode[0];

                    xmlNode = root.GetElementsByTagName("HABTHRESH");
                    XmlNode n3 = xmlNode[0];

                    xmlNode = root.GetElementsByTagName("HABSTAGESTOGGLE");
                    XmlNode n4 = xmlNode[0];

                    xmlNode = root.GetElementsByTagName("HABSTAGES");
                    XmlNode n5 = xmlNode[0];

                    xmlNode = root.GetElementsByTagName("ELEM");
                    XmlNode n6 = xmlNode[0];

                    xmlNode = root.GetElementsByTagName("SPEC");
                    XmlNode n7 = xmlNode[0];

                    xmlNode = root.GetElementsByTagName("STAT");
                    XmlNode n8 = xmlNode[0];

                    xmlNode = root.GetElementsByTagName("OSTAT");
                    XmlNode n9 = xmlNode[0];

                    xmlNode = root.GetElementsByTagName("SEASH");
                    XmlNode n10 = xmlNode[0];

                    xmlNode = root.GetElementsByTagName("SEASL");
                    XmlNode n11 = xmlNode[0];

                    string locParams = n1.InnerText;
                    string habParams = n2.InnerText;
                    string habThreshParams = n3.InnerText;
                    string habStageToggleParams = n4.InnerText;
                    string habStageParams = n5.InnerText;
                    string elemParams = n6.InnerText;
                    string specParams = n7.InnerText;
                    string statParams = n8.InnerText;
                    string ostatParams = n9.InnerText;
                    string seashParams = n10.InnerText;
                    string seaslParams = n11.InnerText;


                    //location modeling query settings
                    if (locParams != "")
                    {
                        // Entries have the form "text,value" and are separated by '|'. A trailing
                        // separator produces an empty item, which is skipped.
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
                        foreach (TreeNode node in habTreeView.Nodes)
                        {
                            // Tags are compared as whole strings against the saved list, and every
                            // match is checked and made visible.
                            checkNodes(node, habParams.Split('|'));
                        }
                    }
                    if (habThreshParams != "")
                    {
                        string[] values = habThreshParams.Split('|');
                        int i = 0;
                        // Values are matched by position to the ComboBoxes in groupBox2's control
                        // order. The file must hold at least one index per box, and each index
                        // must be valid for its box.
                        foreach (ComboBox box in groupBox2.Controls.OfType<ComboBox>())
                        {
                            box.SelectedIndex = Convert.ToInt32(values[i]);
                            i++;
                        }
                    }
                    // An empty or non-boolean value throws here and is reported as an invalid
                    // file.
                    toggleStages.Checked = Convert.ToBoolean(habStageToggleParams);
                    if (habStageParams != "")
                    {
                        foreach (string item in habStageParams.Split('|'))
                        {
                            // Entries have the form "HABCODE-type1,type2,". For example, "X-1,2,"
                            // yields key X with the list [1, 2]. A repeated habitat code makes Add
                            // throw, which ends the load with the invalid-file message.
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
                        // Cast requires every control in the group box to be a CheckBox. Values
                        // are applied in control order, one per box.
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
                    MessageBox.Show("Invalid query file.  Unable to load query.", "CWHR", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
        }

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

            // The data source is detached before Items.Clear, because a bound ListBox does not
            // allow its items to be cleared directly.
            habitatsBox.DataSource = null;
            habitatsBox.Items.Clear();
            habStageDict.Clear();
        }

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

        private void checkStageNodes(TreeNode node, bool check, params string[] values)
        {
            if (!check)
            {
                // Habitat leaf tags have the form "h_CODE,SERAL". Only the part between "h_" and
                // the first comma is passed on, so "h_XYZ,abc" removes "XYZ". The stage tree is
                // cleared because it shows stages for a habitat that is no longer checked.
                if (node.Tag.ToString().Substring(0, 2) == "h_")
                {
                    removeFromHabitatsBox(node.Tag.ToString().Substring(2, node.Tag.ToString().Split(',')[0].ToString().Length - 2));
                    treeView3.Nodes.Clear();
                }
                if (node.Tag.ToString().Substring(0, 2) == "s_")
                {
                    if (habStageDict.ContainsKey(values[0]))
                    {
                        // Stage tags have the form "s_TYPE". The type is removed from the stage
                        // list of the habitat given in values[0].
                        habStageDict[values[0]].Remove(node.Tag.ToString().Substring(2, node.Tag.ToString().Length - 2));
                    }
                }
                // Unchecking any node also unchecks every ancestor up to the root, so a parent
                // never stays checked while one of its children is cleared. multiUncheck signals
                // the end by setting uncheckDone, which this loop waits for.
                while (!uncheckDone)
                {
                    multiUncheck(node);
                }
                // Reset the flag so the next uncheck walks the ancestors again instead of skipping
                // the loop.
                uncheckDone = false;
            }
            else
            {
                if (node.Tag.ToString().Substring(0, 2) == "h_")
                {
                    // Unlike removal, everything after "h_" is passed on, including the seral
                    // part: "h_XYZ,abc" passes "XYZ,abc".
                    addItemToHabBox(node.Text, node.Tag.ToString().Substring(2, node.Tag.ToString().Length - 2));
                }
                if (node.Tag.ToString().Substring(0, 2) == "s_")
                {
                    // Each stage type is kept at most once per habitat, and the habitat's list is
                    // created the first time one of its stages is checked.
                    if (habStageDict.ContainsKey(values[0]))
                    {
                        if (!habStageDict[values[0]].Contains(node.Tag.ToString().Substring(2, node.Tag.ToString().Length - 2)))
                        {
                            habStageDict[values[0]].Add(node.Tag.ToString().Substring(2, node.Tag.ToString().Length - 2));
                        }
                    }
                    else
                    {
                        habStageDict.Add(values[0], new List<string>());
                        habStageDict[values[0]].Add(node.Tag.ToString().Substring(2, node.Tag.ToString().Length - 2));
                    }
                }
            }

            foreach (TreeNode n in node.Nodes)
            {
                n.Checked = check;
                // Children of a node tagged "allnode" are stage nodes, so they inherit the
                // currently selected habitat as their key.
                if (node.Tag.ToString() == "allnode")
                {
                    checkStageNodes(n, check, new string[] { ((listItem)habitatsBox.SelectedItem).Value.ToString() });
                }
                else
                {
                    checkStageNodes(n, check);
                }
            }
        }

        private void multiUncheck(TreeNode node)
        {
            try
            {
                // At the root, Parent is null and this line throws. The catch treats that as
                // reaching the top of the tree, so the exception is the stopping condition of the
                // recursion.
                node.Parent.Checked = false;
                multiUncheck(node.Parent);
            }
            catch
            {
                uncheckDone = true;
            }
        }

        private void treeViewCheckHandler(TreeView sender, TreeViewEventArgs e)
        {
            // Changing Checked inside checkStageNodes raises further check events. The busy flag
            // makes those nested events return at once, and the cascade to child nodes is done
            // explicitly by the recursion instead.
            if (busy) return;
            busy = true;

            try
            {
                // Stage nodes in treeView3 belong to whichever habitat is selected in habitatsBox.
                // With nothing selected there is no key to file the stages under, so the event is
                // ignored.
                if (sender.Name == "treeView3")
                {
                    if ((listItem)habitatsBox.SelectedItem != null)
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
                return;
            }

            busy = false;
        }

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

            // Rows come back separated by '|' and fields by ','. The fields are, in order: name,
            // category code, habitat code and seral type.
            string options = query.sqlDispatch("whereClauseQuery", new[] { "HABCODES", "HAB_NAME|HAB_SELECT|HAB_CODE|SERAL_TYPE", "", "HAB_NAME" });
            foreach (string line in options.Split('|'))
            {
                if (line != "")
                {
                    string[] values = line.Split(',');
                    TreeNode node = null;
                    // A category code not listed here files the habitat under "Other Habitats", so
                    // every row always appears somewhere in the tree.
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
                    // The name is lowered first because ToTitleCase leaves words that are entirely
                    // upper case unchanged. For example, "MIXED CHAPARRAL" becomes "Mixed
                    // Chaparral".
                    childNode.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(values[0].ToLower());
                    // This tag format is what checkStageNodes and getNodes parse: the prefix "h_",
                    // then the code, then a comma and the seral type.
                    childNode.Tag = "h_" + values[2] + "," + values[3];
                    node.Nodes.Add(childNode);
                }
            }

            habTreeView.Nodes.Add(allNode);
            allNode.Expand();
        }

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
                    // Unlike the habitat tree, elements whose category is not one of those listed
                    // are left out of the tree.
                    if (node != null)
                    {
                        var childNode = new TreeNode();
                        childNode.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(values[0].ToLower());
                        childNode.Tag = "e_" + values[2] + "," + values[3];
                        // In the definition text, every " -" is shown as a comma in the tooltip.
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
            // Each box must hold at least one item, or setting index 0 throws.
            reproBox.SelectedIndex = 0;
            coverBox.SelectedIndex = 0;
            feedingBox.SelectedIndex = 0;
            reportType.SelectedIndex = 0;
        }

        private void getNodes(TreeNode node, string listView)
        {
            if (node.Checked)
            {
                if (listView == "hab")
                {
                    // Every checked node's tag is appended with a trailing '|', category nodes
                    // included. This is the same form that loadFile splits and matches.
                    selectedHabitats = selectedHabitats + node.Tag + "|";
                    if (node.Tag.ToString().Substring(0, 2) == "h_")
                    {
                        // Only habitat leaves are stored, as "Name,CODE". For example, tag
                        // "h_XYZ,abc" on node "Oak" stores "Oak,XYZ".
                        storedHabs.Add(node.Text + "," + node.Tag.ToString().Split(',')[0].Substring(2, node.Tag.ToString().Split(',')[0].Length - 2));
                    }
                }
                else if (listView == "elm")
                {
                    selectedElements = selectedElements + node.Tag + "|";
                    if (node.Tag.ToString().Substring(0, 2) == "e_")
                    {
                        // Only element leaves (prefix "e_") are stored, by their display text.
                        storedElems.Add(node.Text);
                    }
                }
            }

            foreach (TreeNode n in node.Nodes)
            {
                getNodes(n, listView);
            }
        }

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

        /// <summary>
        /// Ancestors are expanded upward from the node so that a node checked during loading is
        /// visible in the tree.
        /// </summary>
        private void expandAllParents(TreeNode node)
        {
            if (node.Parent != null)
            {
                node.Parent.Expand();
                expandAllParents(node.Parent);
            }
        }

        private void collapseAllNodes(TreeNode node)
        {
            // Leaves have nothing to collapse, so recursion stops at nodes without children.
            if (node.Nodes.Count > 0)
            {
                node.Collapse();

                foreach (TreeNode n in node.Nodes)
                {
                    collapseAllNodes(n);
                }
            }
        }
    }
}
