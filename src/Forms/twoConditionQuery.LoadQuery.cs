/*
 * Restores a saved two-condition query from an XML file into the form's controls, and keeps
 * habitat, stage and weight state in step while tree nodes are checked or unchecked. loadFile
 * takes a path from a file dialog and empties the form with clearLists. It then reads one tag per
 * setting and parses its pipe-delimited text into list items, checked tree nodes, combo indexes,
 * checkbox states, habStageDict entries and spin boxes held in upDownDict. Check changes go
 * through treeViewCheckHandler to handleUpDowns and checkNodes, which share those per-condition
 * dictionaries, while the busy flag keeps parent unchecks from cascading. Condition 1 and
 * condition 2 have separate controls and dictionaries, but the stage toggle and the weight toggle
 * are stored once and shared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.IO;
using System.Xml;

namespace CWHR.Forms
{
    public partial class twoConditionQuery : System.Windows.Forms.Form
    {
        #region Load Query File
        /// <summary>
        /// Loads a query file in three passes: pick the file, clear the form, then read every tag
        /// and push each value into its control. Any exception in the last two passes is caught by
        /// one handler, so a failure part way through leaves whatever was restored before it in
        /// place.
        /// </summary>
        private void loadFile()
        {
            // Stays null when the dialog is cancelled, which skips all loading and leaves the form
            // untouched.
            string fullPath = null;

            // The dialog is disposed as soon as the path is taken, before any parsing starts.
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.Filter = "Two Condition Query Files (*.tcq)|*.tcq";
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes, so relative paths used elsewhere keep working.
                fileDialog.RestoreDirectory = true;
                fileDialog.Title = "Load Query File";

                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    fullPath = fileDialog.FileName;
                }
            }

            // Clearing and loading happen only after a file has been chosen.
            if (fullPath != null)
            {
                try
                {
                    // The form is cleared before the XML is opened, so a file that fails to parse
                    // still leaves both conditions empty.
                    clearLists();

                    XmlDocument doc = new XmlDocument();
                    // With no resolver, external DTDs and entities that the file refers to are not
                    // fetched while it loads.
                    doc.XmlResolver = null;
                    // A malformed or unreadable file throws here, and the catch below reports it.
                    doc.Load(fullPath);
                    XmlElement root = doc.DocumentElement;

                    //Condition 1
                    XmlNodeList n_loc_c1 = root.GetElementsByTagName("LOCC1");
                    // GetElementsByTagName searches every depth under the root, and only the first
                    // match is used. If a tag is missing, the indexer returns null, reading
                    // InnerText then throws, and the load falls through to the warning message.
                    XmlNode loc_c1 = n_loc_c1[0];

                    XmlNodeList n_checkedHabNodes_c1 = root.GetElementsByTagName("HABC1");
                    XmlNode checkedHabNodes_c1 = n_checkedHabNodes_c1[0];

                    XmlNodeList n_habSuitCombo_c1 = root.GetElementsByTagName("HABTHRESHC1");
                    XmlNode habSuitCombo_c1 = n_habSuitCombo_c1[0];

                    // The stage toggle and the weight toggle have no C1 or C2 variants and are
                    // read only once for both conditions.
                    XmlNodeList n_stageToggle = root.GetElementsByTagName("HABSTAGESTOGGLE");
                    XmlNode stageToggle = n_stageToggle[0];

                    XmlNodeList n_habStage_c1 = root.GetElementsByTagName("HABSTAGESC1");
                    XmlNode habStage_c1 = n_habStage_c1[0];

                    XmlNodeList n_habStageWeight_c1 = root.GetElementsByTagName("HABSTAGEWEIGHTC1");
                    XmlNode habStageWeight_c1 = n_habStageWeight_c1[0];

                    XmlNodeList n_weightToggle = root.GetElementsByTagName("HABSTAGEWEIGHTTOGGLE");
                    XmlNode weightToggle = n_weightToggle[0];

                    XmlNodeList n_checkedElemNodes_c1 = root.GetElementsByTagName("ELEMC1");
                    XmlNode checkedElemNodes_c1 = n_checkedElemNodes_c1[0];

                    XmlNodeList n_elemSuitCombo_c1 = root.GetElementsByTagName("ELEMTHRESHC1");
                    XmlNode elemSuitCombo_c1 = n_elemSuitCombo_c1[0];

                    XmlNodeList n_spec_c1 = root.GetElementsByTagName("SPECC1");
                    XmlNode spec_c1 = n_spec_c1[0];

                    XmlNodeList n_ss_c1 = root.GetElementsByTagName("STATC1");
                    XmlNode ss_c1 = n_ss_c1[0];

                    XmlNodeList n_os_c1 = root.GetElementsByTagName("OSTATC1");
                    XmlNode os_c1 = n_os_c1[0];

                    XmlNodeList n_hs_c1 = root.GetElementsByTagName("SEASHC1");
                    XmlNode hs_c1 = n_hs_c1[0];

                    XmlNodeList n_ls_c1 = root.GetElementsByTagName("SEASLC1");
                    XmlNode ls_c1 = n_ls_c1[0];

                    //Condition 2
                    XmlNodeList n_loc_c2 = root.GetElementsByTagName("LOCC2");
                    XmlNode loc_c2 = n_loc_c2[0];

                    XmlNodeList n_checkedHabNodes_c2 = root.GetElementsByTagName("HABC2");
                    XmlNode checkedHabNodes_c2 = n_checkedHabNodes_c2[0];

                    XmlNodeList n_habSuitCombo_c2 = root.GetElementsByTagName("HABTHRESHC2");
                    XmlNode habSuitCombo_c2 = n_habSuitCombo_c2[0];

                    XmlNodeList n_habStage_c2 = root.GetElementsByTagName("HABSTAGESC2");
                    XmlNode habStage_c2 = n_habStage_c2[0];

                    XmlNodeList n_habStageWeight_c2 = root.GetElementsByTagName("HABSTAGEWEIGHTC2");
                    XmlNode habStageWeight_c2 = n_habStageWeight_c2[0];

                    XmlNodeList n_checkedElemNodes_c2 = root.GetElementsByTagName("ELEMC2");
                    XmlNode checkedElemNodes_c2 = n_checkedElemNodes_c2[0];

                    XmlNodeList n_elemSuitCombo_c2 = root.GetElementsByTagName("ELEMTHRESHC2");
                    XmlNode elemSuitCombo_c2 = n_elemSuitCombo_c2[0];

                    XmlNodeList n_spec_c2 = root.GetElementsByTagName("SPECC2");
                    XmlNode spec_c2 = n_spec_c2[0];

                    XmlNodeList n_ss_c2 = root.GetElementsByTagName("STATC2");
                    XmlNode ss_c2 = n_ss_c2[0];

                    XmlNodeList n_os_c2 = root.GetElementsByTagName("OSTATC2");
                    XmlNode os_c2 = n_os_c2[0];

                    XmlNodeList n_hs_c2 = root.GetElementsByTagName("SEASHC2");
                    XmlNode hs_c2 = n_hs_c2[0];

                    XmlNodeList n_ls_c2 = root.GetElementsByTagName("SEASLC2");
                    XmlNode ls_c2 = n_ls_c2[0];

                    //Get xml contents
                    string loc_c1_text = loc_c1.InnerText;
                    string checkedHabNodes_c1_text = checkedHabNodes_c1.InnerText;
                    string habSuitCombo_c1_text = habSuitCombo_c1.InnerText;
                    string stageToggle_text = stageToggle.InnerText;
                    string habStage_c1_text = habStage_c1.InnerText;
                    string habStageWeight_c1_text = habStageWeight_c1.InnerText;
                    string weightToggle_text = weightToggle.InnerText;
                    string checkedElemNodes_c1_text = checkedElemNodes_c1.InnerText;
                    string elemSuitCombo_c1_text = elemSuitCombo_c1.InnerText;
                    string spec_c1_text = spec_c1.InnerText;
                    string ss_c1_text = ss_c1.InnerText;
                    string os_c1_text = os_c1.InnerText;
                    string hs_c1_text = hs_c1.InnerText;
                    string ls_c1_text = ls_c1.InnerText;

                    string loc_c2_text = loc_c2.InnerText;
                    string checkedHabNodes_c2_text = checkedHabNodes_c2.InnerText;
                    string habSuitCombo_c2_text = habSuitCombo_c2.InnerText;
                    string habStage_c2_text = habStage_c2.InnerText;
                    string habStageWeight_c2_text = habStageWeight_c2.InnerText;
                    string checkedElemNodes_c2_text = checkedElemNodes_c2.InnerText;
                    string elemSuitCombo_c2_text = elemSuitCombo_c2.InnerText;
                    string spec_c2_text = spec_c2.InnerText;
                    string ss_c2_text = ss_c2.InnerText;
                    string os_c2_text = os_c2.InnerText;
                    string hs_c2_text = hs_c2.InnerText;
                    string ls_c2_text = ls_c2.InnerText;

                    //Condition 1
                    if (loc_c1_text != "")
                    {
                        // Location entries use the form "text,value|text,value|". A trailing pipe
                        // gives an empty item, which is skipped. For example, "Foo,12|Bar,7|" adds
                        // two list items whose Values are "12" and "7".
                        foreach (string item in loc_c1_text.Split('|'))
                        {
                            if (item != "")
                            {
                                // Text must not contain a comma: the first comma separates Text
                                // from Value, and an entry with no comma throws on parameters[1].
                                string[] parameters = item.Split(',');
                                customControls.listItem newItem = new customControls.listItem();
                                newItem.Text = parameters[0];
                                newItem.Value = parameters[1];
                                this.loc_selectedList_C1.Items.Add(newItem);
                            }
                        }
                    }

                    if (checkedHabNodes_c1_text != "")
                    {
                        foreach (string item in checkedHabNodes_c1_text.Split('|'))
                        {
                            if (item != "")
                            {
                                // The saved string is a node Name, matched by Find across all
                                // levels of the tree. Every node with that name is checked, and a
                                // name that matches nothing is ignored.
                                TreeNode[] nodes = habTreeViewC1.Nodes.Find(item, true);

                                foreach (TreeNode node in nodes)
                                {
                                    // Setting Checked raises the tree's check events, so whatever
                                    // is attached to them runs for each restored node, for example
                                    // adding a habitat to the habitats box.
                                    node.Checked = true;
                                    // Expanding the node's ancestors makes each restored check
                                    // visible in the tree.
                                    expandAllParents(node);
                                }
                            }
                        }
                    }

                    if (habSuitCombo_c1_text != "")
                    {
                        // Holds one SelectedIndex per combo, such as "2|0|1". The values are
                        // applied in the order of the group box's Controls collection, so saving
                        // and loading must list the combos in that same order.
                        string[] holder = habSuitCombo_c1_text.Split('|');
                        IEnumerable<ComboBox> habThreshCombos_c1 = habSuitBoxC1.Controls.OfType<ComboBox>();

                        int count = 0;
                        // OfType skips any control that is not a ComboBox. Having fewer stored
                        // values than combos throws IndexOutOfRange, and extra values are ignored.
                        foreach (ComboBox box in habThreshCombos_c1)
                        {
                            // An index outside the combo's item range, or text that is not a
                            // number, throws and aborts the rest of the load.
                            box.SelectedIndex = Convert.ToInt32(holder[count]);
                            count++;
                        }
                    }

                    // Convert.ToBoolean accepts only "True" or "False", in any case. Empty text
                    // throws, so this tag must always hold a value.
                    this.toggleStages.Checked = Convert.ToBoolean(stageToggle_text);

                    if (habStage_c1_text != "")
                    {
                        // Stage filters have the form "habitat-stage1,stage2,|habitat2-stage3,|".
                        // Each item becomes one habStageDictC1 entry whose key is the habitat and
                        // whose value is its list of stages.
                        foreach (string item in habStage_c1_text.Split('|'))
                        {
                            // Everything before the first '-' is the habitat key and the part
                            // after it is the stage list, so a habitat key that contains '-' is
                            // split in the wrong place.
                            string[] holder1 = item.Split('-');
                            // The empty item after a trailing pipe splits to a single empty string
                            // and is skipped here.
                            if (holder1[0] != "")
                            {
                                List<string> filterList = new List<string>();
                                // Empty names left by the trailing comma are dropped. For example,
                                // "stage1,stage2," gives the list [stage1, stage2].
                                foreach (string filter in holder1[1].Split(','))
                                {
                                    if (filter != "")
                                    {
                                        filterList.Add(filter);
                                    }
                                }

                                // Dictionary.Add throws if the same habitat appears twice, and the
                                // catch then ends the load.
                                habStageDictC1.Add(holder1[0], filterList);
                            }
                        }
                    }

                    if (habStageWeight_c1_text != "")
                    {
                        // Weight entries have the form
                        // "habitat-name,value,x,y,w,h~name,value,x,y,w,h~|". Each spec separated
                        // by '~' rebuilds one spin box for that habitat.
                        foreach (string item in habStageWeight_c1_text.Split('|'))
                        {
                            if (item != "")
                            {
                                string[] holder1 = item.Split('-');

                                // Unlike the stage filters, a repeated habitat here adds its spin
                                // boxes to the existing list instead of throwing.
                                if (!upDownDictC1.ContainsKey(holder1[0]))
                                {
                                    upDownDictC1.Add(holder1[0], new List<NumericUpDown>());
                                }

                                foreach (string updownitem in holder1[1].Split('~'))
                                {
                                    if (updownitem != "")
                                    {
                                        // The six fields are, in order: Name, Value, X, Y, Width,
                                        // Height. Fewer than six throws on the missing index.
                                        string[] holder2 = updownitem.Split(',');
                                        // Value is assigned while the default 0 to 100 range is
                                        // still in force, so a stored value outside that range
                                        // throws.
                                        NumericUpDown upDown = new NumericUpDown()
                                        {
                                            Name = holder2[0],
                                            Value = Convert.ToInt32(holder2[1]),
                                            Font = this.font
                                        };
                                        // For example, "s_A,3,240,41,35,20" places a spin box with
                                        // value 3 at x 240, y 41, with a size of 35 by 20.
                                        upDown.SetBounds(Convert.ToInt32(holder2[2]), Convert.ToInt32(holder2[3]), Convert.ToInt32(holder2[4]), Convert.ToInt32(holder2[5]));

                                        // These spin boxes are only stored in the dictionary, not
                                        // added to any tree. When their stage node is later
                                        // checked, handleUpDowns finds each one by Name, reuses
                                        // it, and keeps its value and bounds.
                                        upDownDictC1[holder1[0]].Add(upDown);
                                    }
                                }
                            }
                        }
                    }

                    // checkBox1 decides whether handleUpDowns enables the weight spin boxes it
                    // shows. As with the stage toggle, empty text here throws.
                    this.checkBox1.Checked = Convert.ToBoolean(weightToggle_text);

                    if (checkedElemNodes_c1_text != "")
                    {
                        foreach (string item in checkedElemNodes_c1_text.Split('|'))
                        {
                            if (item != "")
                            {
                                // Same name lookup as the habitat tree, applied to the element
                                // tree of condition 1.
                                TreeNode[] nodes = elemTreeViewC1.Nodes.Find(item, true);

                                foreach (TreeNode node in nodes)
                                {
                                    node.Checked = true;
                                    expandAllParents(node);
                                }
                            }
                        }
                    }

                    if (elemSuitCombo_c1_text != "")
                    {
                        string[] holder = elemSuitCombo_c1_text.Split('|');
                        // Threshold indexes for the element exclusion combos, applied in the
                        // group's control order the same way as the habitat thresholds.
                        IEnumerable<ComboBox> elemThreshCombos_c1 = elemExludeThreshBoxC1.Controls.OfType<ComboBox>();

                        int count = 0;
                        foreach (ComboBox box in elemThreshCombos_c1)
                        {
                            box.SelectedIndex = Convert.ToInt32(holder[count]);
                            count++;
                        }
                    }

                    if (spec_c1_text != "")
                    {
                        // Species entries use the same "text,value|" format as the location
                        // entries.
                        foreach (string item in spec_c1_text.Split('|'))
                        {
                            if (item != "")
                            {
                                string[] parameters = item.Split(',');
                                customControls.listItem newItem = new customControls.listItem();
                                newItem.Text = parameters[0];
                                newItem.Value = parameters[1];
                                this.spec_selectedList_C1.Items.Add(newItem);
                            }
                        }
                    }

                    if (ss_c1_text != "")
                    {
                        string[] holder = ss_c1_text.Split('|');
                        // Cast, unlike the OfType used for the combos, throws if the group
                        // contains any control that is not a CheckBox. Each stored "True" or
                        // "False" is matched to a checkbox by its position in Controls.
                        IEnumerable<CheckBox> checkBoxes = ss_groupBox_C1.Controls.Cast<CheckBox>();

                        int count = 0;
                        foreach (CheckBox item in checkBoxes)
                        {
                            item.Checked = Convert.ToBoolean(holder[count]);
                            count++;
                        }
                    }

                    if (os_c1_text != "")
                    {
                        string[] holder = os_c1_text.Split('|');
                        IEnumerable<CheckBox> checkBoxes = os_groupBox_C1.Controls.Cast<CheckBox>();

                        int count = 0;
                        foreach (CheckBox item in checkBoxes)
                        {
                            item.Checked = Convert.ToBoolean(holder[count]);
                            count++;
                        }
                    }

                    if (hs_c1_text != "")
                    {
                        string[] holder = hs_c1_text.Split('|');
                        IEnumerable<CheckBox> checkBoxes = habitatSeasonBox_C1.Controls.Cast<CheckBox>();

                        int count = 0;
                        foreach (CheckBox item in checkBoxes)
                        {
                            item.Checked = Convert.ToBoolean(holder[count]);
                            count++;
                        }
                    }

                    if (ls_c1_text != "")
                    {
                        string[] holder = ls_c1_text.Split('|');
                        IEnumerable<CheckBox> checkBoxes = locationSeasonBox_C1.Controls.Cast<CheckBox>();

                        int count = 0;
                        foreach (CheckBox item in checkBoxes)
                        {
                            item.Checked = Convert.ToBoolean(holder[count]);
                            count++;
                        }
                    }

                    //Condition 2
                    if (loc_c2_text != "")
                    {
                        // Condition 2 repeats the condition 1 parsing for every field except the
                        // two shared toggles, and writes into the C2 controls and dictionaries.
                        foreach (string item in loc_c2_text.Split('|'))
                        {
                            if (item != "")
                            {
                                string[] parameters = item.Split(',');
                                customControls.listItem newItem = new customControls.listItem();
                                newItem.Text = parameters[0];
                                newItem.Value = parameters[1];
                                this.loc_selectedList_C2.Items.Add(newItem);
                            }
                        }
                    }

                    if (checkedHabNodes_c2_text != "")
                    {
                        foreach (string item in checkedHabNodes_c2_text.Split('|'))
                        {
                            if (item != "")
                            {
                                TreeNode[] nodes = habTreeViewC2.Nodes.Find(item, true);

                                foreach (TreeNode node in nodes)
                                {
                                    node.Checked = true;
                                    expandAllParents(node);
                                }
                            }
                        }
                    }

                    if (habSuitCombo_c2_text != "")
                    {
                        string[] holder = habSuitCombo_c2_text.Split('|');
                        IEnumerable<ComboBox> habThreshCombos_c2 = habSuitBoxC2.Controls.OfType<ComboBox>();

                        int count = 0;
                        foreach (ComboBox box in habThreshCombos_c2)
                        {
                            box.SelectedIndex = Convert.ToInt32(holder[count]);
                            count++;
                        }
                    }

                    // Same "habitat-stage1,stage2,|" format as condition 1, with the results
                    // stored in habStageDictC2.
                    if (habStage_c2_text != "")
                    {
                        foreach (string item in habStage_c2_text.Split('|'))
                        {
                            string[] holder1 = item.Split('-');
                            if (holder1[0] != "")
                            {
                                List<string> filterList = new List<string>();
                                foreach (string filter in holder1[1].Split(','))
                                {
                                    if (filter != "")
                                    {
                                        filterList.Add(filter);
                                    }
                                }

                                habStageDictC2.Add(holder1[0], filterList);
                            }
                        }
                    }

                    if (habStageWeight_c2_text != "")
                    {
                        foreach (string item in habStageWeight_c2_text.Split('|'))
                        {
                            if (item != "")
                            {
                                string[] holder1 = item.Split('-');

                                // As for condition 1, spin boxes rebuilt here wait in upDownDictC2
                                // until their stage node is checked in habStageBoxC2.
                                if (!upDownDictC2.ContainsKey(holder1[0]))
                                {
                                    upDownDictC2.Add(holder1[0], new List<NumericUpDown>());
                                }

                                foreach (string updownitem in holder1[1].Split('~'))
                                {
                                    if (updownitem != "")
                                    {
                                        string[] holder2 = updownitem.Split(',');
                                        NumericUpDown upDown = new NumericUpDown()
                                        {
                                            Name = holder2[0],
                                            Value = Convert.ToInt32(holder2[1]),
                                            Font = this.font
                                        };
                                        upDown.SetBounds(Convert.ToInt32(holder2[2]), Convert.ToInt32(holder2[3]), Convert.ToInt32(holder2[4]), Convert.ToInt32(holder2[5]));

                                        upDownDictC2[holder1[0]].Add(upDown);
                                    }
                                }
                            }
                        }
                    }

                    if (checkedElemNodes_c2_text != "")
                    {
                        foreach (string item in checkedElemNodes_c2_text.Split('|'))
                        {
                            if (item != "")
                            {
                                TreeNode[] nodes = elemTreeViewC2.Nodes.Find(item, true);

                                foreach (TreeNode node in nodes)
                                {
                                    node.Checked = true;
                                    expandAllParents(node);
                                }
                            }
                        }
                    }

                    if (elemSuitCombo_c2_text != "")
                    {
                        string[] holder = elemSuitCombo_c2_text.Split('|');
                        IEnumerable<ComboBox> elemThreshCombos_c2 = elemExludeThreshBoxC2.Controls.OfType<ComboBox>();

                        int count = 0;
                        foreach (ComboBox box in elemThreshCombos_c2)
                        {
                            box.SelectedIndex = Convert.ToInt32(holder[count]);
                            count++;
                        }
                    }

                    if (spec_c2_text != "")
                    {
                        foreach (string item in spec_c2_text.Split('|'))
                        {
                            if (item != "")
                            {
                                string[] parameters = item.Split(',');
                                customControls.listItem newItem = new customControls.listItem();
                                newItem.Text = parameters[0];
                                newItem.Value = parameters[1];
                                this.spec_selectedList_C2.Items.Add(newItem);
                            }
                        }
                    }

                    if (ss_c2_text != "")
                    {
                        string[] holder = ss_c2_text.Split('|');
                        IEnumerable<CheckBox> checkBoxes = ss_groupBox_C2.Controls.Cast<CheckBox>();

                        int count = 0;
                        foreach (CheckBox item in checkBoxes)
                        {
                            item.Checked = Convert.ToBoolean(holder[count]);
                            count++;
                        }
                    }

                    if (os_c2_text != "")
                    {
                        string[] holder = os_c2_text.Split('|');
                        IEnumerable<CheckBox> checkBoxes = os_groupBox_C2.Controls.Cast<CheckBox>();

                        int count = 0;
                        foreach (CheckBox item in checkBoxes)
                        {
                            item.Checked = Convert.ToBoolean(holder[count]);
                            count++;
                        }
                    }

                    if (hs_c2_text != "")
                    {
                        string[] holder = hs_c2_text.Split('|');
                        IEnumerable<CheckBox> checkBoxes = habitatSeasonBox_C2.Controls.Cast<CheckBox>();

                        int count = 0;
                        foreach (CheckBox item in checkBoxes)
                        {
                            item.Checked = Convert.ToBoolean(holder[count]);
                            count++;
                        }
                    }

                    if (ls_c2_text != "")
                    {
                        string[] holder = ls_c2_text.Split('|');
                        IEnumerable<CheckBox> checkBoxes = locationSeasonBox_C2.Controls.Cast<CheckBox>();

                        int count = 0;
                        foreach (CheckBox item in checkBoxes)
                        {
                            item.Checked = Convert.ToBoolean(holder[count]);
                            count++;
                        }
                    }
                }
                catch
                {
                    // A bare catch takes every failure in the load, such as a missing tag, bad
                    // number, bad boolean, duplicate key or short entry, and shows this warning.
                    // Nothing is rolled back.
                    MessageBox.Show("Invalid query file.  Unable to load query.", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                }
            }

        }
        #endregion

        #region Misc. Methods
        /// <summary>
        /// Puts both conditions back to an empty state: clears the selected lists, unchecks and
        /// collapses the trees, and empties the habitats boxes, stage trees and both dictionaries.
        /// </summary>
        private void clearLists()
        {
            this.loc_selectedList_C1.Items.Clear();
            this.spec_selectedList_C1.Items.Clear();

            // Unchecking raises the tree's check events for each node that changes, so the check
            // handlers run during the clear.
            this.uncheckNodes(habTreeViewC1.Nodes);
            foreach (TreeNode node in habTreeViewC1.Nodes)
            {
                // After collapseAllNodes, each root is expanded again so that its first level of
                // children stays visible.
                collapseAllNodes(node);
                node.Expand();
            }

            this.uncheckNodes(elemTreeViewC1.Nodes);
            foreach (TreeNode node in elemTreeViewC1.Nodes)
            {
                collapseAllNodes(node);
                node.Expand();
            }

            // A ListBox refuses changes to Items while DataSource is set, so DataSource has to be
            // cleared before Items.Clear.
            this.habitatsBoxC1.DataSource = null;
            this.habitatsBoxC1.Items.Clear();
            // Both dictionaries are emptied so that loadFile can Add habitat keys without hitting
            // duplicates from the previous query.
            this.habStageDictC1.Clear();
            this.upDownDictC1.Clear();
            // The weight spin boxes were disposed with their habitats when uncheckNodes above
            // unchecked them; this only takes the controls off the tree.
            this.habStageBoxC1.Controls.Clear();

            // Clears condition 2 in the same order as condition 1.
            this.loc_selectedList_C2.Items.Clear();
            this.spec_selectedList_C2.Items.Clear();

            this.uncheckNodes(habTreeViewC2.Nodes);
            foreach (TreeNode node in habTreeViewC2.Nodes)
            {
                collapseAllNodes(node);
                node.Expand();
            }

            this.uncheckNodes(elemTreeViewC2.Nodes);
            foreach (TreeNode node in elemTreeViewC2.Nodes)
            {
                collapseAllNodes(node);
                node.Expand();
            }

            this.habitatsBoxC2.DataSource = null;
            this.habitatsBoxC2.Items.Clear();
            this.habStageDictC2.Clear();
            this.habStageBoxC2.Controls.Clear();
            this.upDownDictC2.Clear();
        }

        /// <summary>
        /// This method is like the checkNodes function that is called
        /// when checking and unchecking nodes. This simply goes down the
        /// tree structure and unchecks the checkboxes if it encounters
        /// any.
        /// </summary>
        /// <param name="nodes"></param>
        private void uncheckNodes(TreeNodeCollection nodes)
        {
            // Walks the whole subtree depth-first. An empty collection does nothing.
            foreach (TreeNode node in nodes)
            {
                // Only nodes that are currently checked are written to, so nodes already unchecked
                // are left untouched.
                if (node.Checked) node.Checked = false;
                if (node.Nodes.Count > 0)
                {
                    uncheckNodes(node.Nodes);
                }
            }
        }

        /// <summary>
        /// Returns the correct dictionary based off which additional 
        /// conditions graphical control is used.
        /// </summary>
        private Dictionary<string, List<string>> getDict()
        {
            // The choice depends on what getConControl returns for "habStage", not on the sender
            // of the event. Anything other than habStageBoxC1 selects the condition 2 dictionary.
            if (this.getConControl("habStage") == this.habStageBoxC1)
            {
                return this.habStageDictC1;
            }
            else
            {
                return this.habStageDictC2;
            }
        }
        #endregion

        #region Tree Node Checking
        /// <summary>
        /// Recursive method that checks or unchecks the child nodes of
        /// the node passed in, keeping the habitats box and the stage
        /// dictionary in step with the checked habitat and stage nodes.
        /// </summary>
        private void checkNodes(TreeNode node, bool check, object sender, params string[] values)
        {
            // Node Names carry a prefix: "h_" marks a habitat and "s_" marks a stage. Every node
            // that reaches here needs a Name at least two characters long, or Substring(0, 2)
            // throws.
            if (!check)
            {
                if (node.Name.Substring(0, 2) == "h_")
                {
                    // The name is cut at its first comma and the prefix is dropped. For example,
                    // "h_ABC,xyz" removes "ABC" from the habitats box that belongs to the sender's
                    // condition.
                    this.removeFromHabitatsBox(node.Name.Split(',')[0].ToString().Substring(2, (node.Name.Split(',')[0].ToString().Length - 2)), this.getConStageControl(sender));

                    // Only the stage tree of the sender's condition is emptied.
                    if (sender == this.habTreeViewC1) this.habStageBoxC1.Nodes.Clear();
                    else this.habStageBoxC2.Nodes.Clear();
                }

                //Remove stageName from dictionary if unchecked.
                if (node.Name.Substring(0, 2) == "s_")
                {
                    // values[0] is the habitat key. A stage node reached without one throws on
                    // values[0].
                    if (this.getDict().ContainsKey(values[0]))
                    {
                        // Takes the stage name out of that habitat's list. If the list becomes
                        // empty, the habitat key is removed too, so the dictionary holds only
                        // habitats that still have at least one stage.
                        this.getDict()[values[0]].Remove(node.Name.Substring(2, (node.Name.Length - 2)));
                        if (this.getDict()[values[0]].Count == 0)
                        {
                            this.getDict().Remove(values[0]);
                        }
                    }
                }

                // Clears the checks on the ancestors, because a parent no longer counts as fully
                // checked once one of its children is unchecked.
                multiUncheck(node);
            }
            else
            {
                if (node.Name.Substring(0, 2) == "h_")
                {
                    // When added, the value keeps everything after "h_", commas included. For
                    // example, "h_ABC,xyz" is added with the value "ABC,xyz".
                    this.addItemToHabBox(node.Text, node.Name.Substring(2, node.Name.Length - 2), this.getConStageControl(sender));
                }

                //Set dictionary to contain habitat and 
                //stage name when hab stage node is checked.
                if (node.Name.Substring(0, 2) == "s_")
                {
                    // A habitat's stage list grows without duplicates. The first stage checked for
                    // a habitat creates that habitat's entry.
                    if (getDict().ContainsKey(values[0]))
                    {
                        if (!getDict()[values[0]].Contains(
                            node.Name.Substring(2, (node.Name.Length - 2))))
                        {
                            getDict()[values[0]].Add(
                            node.Name.Substring(2, (node.Name.Length - 2)));
                        }
                    }
                    else
                    {
                        getDict().Add(values[0], new List<string>());
                        getDict()[values[0]].Add(
                            node.Name.Substring(2, (node.Name.Length - 2)));
                    }
                }
            }

            // Children are made to match the parent's check state and are then processed
            // explicitly, so checking one node also checks, and registers, its whole subtree.
            foreach (TreeNode cNode in node.Nodes)
            {
                // Writing Checked only when it differs avoids setting it again on children that
                // already match.
                if (cNode.Checked != check) cNode.Checked = check;

                // Only the direct children of "allnode" receive the habitat key. For example,
                // checking allnode while habitat "H1" is selected adds each child's stage to
                // habStageDict["H1"].
                if (node.Name == "allnode")
                {
                    checkNodes(cNode, check, sender, values[0]);
                }
                else
                {
                    // Below any node other than allnode, children get no values, so an "s_" node
                    // at that depth would throw on values[0].
                    checkNodes(cNode, check, sender);
                }
            }
        }

        /// <summary>
        /// Maps a tree to the habitats list box of its condition. sender must be a TreeView or the
        /// cast throws, and any tree other than habTreeViewC1 maps to habitatsBoxC2.
        /// </summary>
        private ListBox getConStageControl(object sender)
        {
            if ((TreeView)sender == this.habTreeViewC1)
            {
                return this.habitatsBoxC1;
            }
            else
            {
                return this.habitatsBoxC2;
            }
        }

        /// <summary>
        /// This method recursively moves up a tree unchecking the 
        /// parent nodes of the child node that is passed in. It will
        /// break when there is no parent node to uncheck.
        /// </summary>
        /// <param name="node"></param>
        private void multiUncheck(TreeNode node)
        {
            // Stops at the root, and also at the first ancestor that is already unchecked.
            if (node.Parent != null)
            {
                if (node.Parent.Checked)
                {
                    // treeViewCheckHandler does nothing while busy is true, so this uncheck is not
                    // passed to checkNodes. Otherwise checkNodes would uncheck every child of the
                    // parent, including siblings of the node.
                    busy = true;
                    node.Parent.Checked = false;
                    busy = false;
                    multiUncheck(node.Parent);
                }
            }
        }

        /// <summary>
        /// Shows or removes the weight spin box for a stage node in one of the two stage trees.
        /// Spin boxes are keyed by the habitat currently selected in that condition's habitats box,
        /// and a spin box matches a node when both have the same Name.
        /// </summary>
        private void handleUpDowns(TreeView sender, TreeNode node, bool check)
        {
            string currentHab = "";
            Dictionary<string, List<NumericUpDown>> currentUpDownDict = null;

            // Callers must pass habStageBoxC1 or habStageBoxC2 and have a habitat selected.
            // treeViewCheckHandler ensures both before calling.
            if (sender == habStageBoxC1)
            {
                currentHab = ((customControls.listItem)this.habitatsBoxC1.SelectedItem).Value;
                currentUpDownDict = this.upDownDictC1;
            }
            else if (sender == habStageBoxC2)
            {
                currentHab = ((customControls.listItem)this.habitatsBoxC2.SelectedItem).Value; 
                currentUpDownDict = this.upDownDictC2;
            }
            
            // Only stage nodes get spin boxes. Every other node passes through unchanged.
            if (node.Name.Substring(0, 2) == "s_")
            {
                if (!check)
                {
                    if (currentUpDownDict.ContainsKey(currentHab))
                    {
                        // Find returns null if no spin box has this name, in which case Remove
                        // does nothing and Dispose is skipped.
                        NumericUpDown upDown = currentUpDownDict[currentHab].Find(
                            delegate(NumericUpDown item) { return item.Name == node.Name; });

                        // The spin box is taken off the tree and out of the list before it is
                        // disposed, so neither one keeps a reference to a disposed control.
                        sender.Controls.Remove(upDown);
                        currentUpDownDict[currentHab].Remove(upDown);
                        if (upDown != null) upDown.Dispose();
                        // A habitat key is dropped once it has no spin boxes left, the same rule
                        // habStageDict follows.
                        if (currentUpDownDict[currentHab].Count == 0)
                        {
                            currentUpDownDict.Remove(currentHab);
                        }
                    }
                    // Strips the dot padding that was added when the node was checked. Any period
                    // that is part of the node's own text is removed as well.
                    node.Text = node.Text.Replace(".", "");
                }
                else
                {
                    // If this habitat already has spin boxes, an existing one with this name is
                    // reused, so values restored by loadFile or entered earlier survive an uncheck
                    // followed by a recheck.
                    if (currentUpDownDict.ContainsKey(currentHab))
                    {
                        NumericUpDown upDown = currentUpDownDict[currentHab].Find(
                            delegate(NumericUpDown item) { return item.Name == node.Name; });
                        if (upDown == null)
                        {
                            upDown = new NumericUpDown()
                                {
                                    Font = this.font
                                };
                            // New spin boxes sit near the tree's right edge, level with the node.
                            // For example, with a tree width of 300 and a node at Y 40 that is 30
                            // high, the bounds are (240, 41, 35, 20).
                            upDown.SetBounds(sender.Bounds.Width - 60, node.Bounds.Y + 1, 35, node.Bounds.Height - 10);
                            upDown.Name = node.Name;
                            upDown.Value = 1;

                            // A new spin box starts at a weight of 1.
                            currentUpDownDict[currentHab].Add(upDown);
                        }

                        // Adding the control to the tree is what makes a spin box that was rebuilt
                        // by loadFile appear.
                        sender.Controls.Add(upDown);
                        upDown.Show();
                    }
                    else
                    {
                        NumericUpDown upDown = new NumericUpDown()
                        {
                            Font = this.font
                        };
                        upDown.SetBounds(sender.Bounds.Width - 60, node.Bounds.Y + 1, 35, node.Bounds.Height - 10);
                        upDown.Name = node.Name;
                        upDown.Value = 1;
                        // This is the first spin box for the habitat, so the habitat's list is
                        // created here.
                        currentUpDownDict.Add(currentHab, new List<NumericUpDown>());
                        currentUpDownDict[currentHab].Add(upDown);
                        sender.Controls.Add(upDown);
                        upDown.Show();
                    }

                    // Looks the spin box up again so that all three paths above share the code
                    // that follows.
                    NumericUpDown thisUpDown = currentUpDownDict[currentHab].Find(
                        delegate(NumericUpDown item) { return item.Name == node.Name; });

                    // Weights can be edited only while checkBox1 is checked.
                    thisUpDown.Enabled = this.checkBox1.Checked;

                    // Appends dots until the text's measured width reaches the gap between the
                    // node and its spin box. For example, with a 120 px text and a 200 px gap,
                    // dots are added until the width is at least 200.
                    while (TextRenderer.MeasureText(node.Text, node.NodeFont).Width < (thisUpDown.Bounds.X - node.Bounds.X))
                    {
                        node.Text += ".";
                    }
                }
            }
        }

        /// <summary>
        /// Main method that detects which control the treeview
        /// handler was called from and simply passes off to the 
        /// checkNodes method with its specific arguments.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewCheckHandler(TreeView sender, TreeViewEventArgs e)
        {
            // busy is set by multiUncheck while it clears parent checks. Those changes are ignored
            // here so that they do not cascade back down.
            if (!busy)
            {
                // In the two stage trees, a check change counts only when a habitat is selected,
                // because both the spin box and the stage dictionary are keyed by that habitat.
                // With no selection, nothing is recorded.
                if (sender == this.habStageBoxC1)
                {
                    if (this.habitatsBoxC1.SelectedItem != null)
                    {
                        // The spin box is handled before checkNodes, which then updates the stage
                        // dictionary and the child nodes for the same habitat key.
                        handleUpDowns(sender, e.Node, e.Node.Checked);
                        checkNodes(e.Node, e.Node.Checked, sender, ((customControls.listItem)this.habitatsBoxC1.SelectedItem).Value);
                    }
                }
                else if (sender == this.habStageBoxC2)
                {
                    if (this.habitatsBoxC2.SelectedItem != null)
                    {
                        handleUpDowns(sender, e.Node, e.Node.Checked);
                        checkNodes(e.Node, e.Node.Checked, sender, ((customControls.listItem)this.habitatsBoxC2.SelectedItem).Value);
                    }
                }
                else
                {
                    // Habitat and element trees pass no habitat key, so only their "h_" nodes and
                    // their check cascade are handled.
                    checkNodes(e.Node, e.Node.Checked, sender);
                }
            }
        }
        #endregion
    }
}
