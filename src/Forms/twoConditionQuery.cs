/*
 * Builds two parallel sets of query conditions, C1 and C2, in one form, loading location, habitat,
 * element and species choices from the database through sqlControl. Every lookup returns rows
 * separated by '|' whose fields are separated by ','. The constructor fills the "available" lists,
 * and the add and remove helpers move items into per-condition "selected" ListBoxes. Chosen
 * habitats are kept in per-condition lists bound as DataSource, and the stages checked for each
 * habitat are stored in dictionaries keyed by habitat value. The ready flag stops getHabStages
 * from reacting to selection events while those bindings are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace CWHR.Forms
{
    public partial class twoConditionQuery : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Single database gateway for the form; each call shown passes "whereClauseQuery" with a
        /// table, a '|'-joined column list, a where clause and an order-by string.
        /// </summary>
        sqlControl query = new sqlControl();
        /// <summary>
        /// Normally true; checkHandler sets it false only while it unchecks an "All" box itself, so
        /// that box's own handler run skips the cascade that would uncheck every member.
        /// </summary>
        private bool isAllCheck = true;
        /// <summary>
        /// Re-entrancy guard: false while a habitat ListBox is rebound or the stages tab is
        /// toggled, so getHabStages ignores the SelectedIndexChanged events those steps raise.
        /// </summary>
        private bool ready = true;
        private bool busy = false;

        /// <summary>
        /// Habitat value mapped to the stage codes checked for it, where a code is a stage node's
        /// Name with the "s_" prefix removed; getHabStages re-checks nodes from it and
        /// removeFromHabitatsBox drops a habitat's entry.
        /// </summary>
        private Dictionary<string, List<string>> habStageDictC1 = new Dictionary<string, List<string>>();
        private Dictionary<string, List<string>> habStageDictC2 = new Dictionary<string, List<string>>();

        /// <summary>
        /// Habitat value mapped to the NumericUpDown weight boxes made for it;
        /// removeFromHabitatsBox disposes them when the habitat is removed.
        /// </summary>
        private Dictionary<string, List<NumericUpDown>> upDownDictC1 = new Dictionary<string, List<NumericUpDown>>();
        private Dictionary<string, List<NumericUpDown>> upDownDictC2 = new Dictionary<string, List<NumericUpDown>>();

        /// <summary>
        /// Backing lists bound to habitatsBoxC1/C2. Each add or remove assigns a new list and
        /// rebinds the box, instead of changing the bound list in place.
        /// </summary>
        List<customControls.listItem> habitatsBoxSourceC1 = new List<customControls.listItem>();
        List<customControls.listItem> habitatsBoxSourceC2 = new List<customControls.listItem>();

        List<string> storedLocsC1 = new List<string>();
        List<string> storedHabsC1 = new List<string>();
        List<string> storedElemsC1 = new List<string>();
        List<string> storedSpecsC1 = new List<string>();
        List<string> storedStatusC1 = new List<string>();
        List<string> storedLocSeasC1 = new List<string>();
        List<string> storedHabSeasC1 = new List<string>();

        List<string> storedLocsC2 = new List<string>();
        List<string> storedHabsC2 = new List<string>();
        List<string> storedElemsC2 = new List<string>();
        List<string> storedSpecsC2 = new List<string>();
        List<string> storedStatusC2 = new List<string>();
        List<string> storedLocSeasC2 = new List<string>();
        List<string> storedHabSeasC2 = new List<string>();      

        Font font = new Font("Microsoft Sans Serif", 7, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

        string selectedHabitatsC1 = "";
        string selectedElementsC1 = "";
        string selectedHabitatsC2 = "";
        string selectedElementsC2 = "";
        string storedResults = "";
        string simpleQueryStored = "";
        string locQueryStored = "";
        string habQueryStored = "";
        string storedHabThreshC1 = "";
        string storedElemThreshC1 = "";
        string storedHabThreshC2 = "";
        string storedElemThreshC2 = "";
        // The PDF and CSV of the report being built: set by the report generators, read by
        // bw_WorkerCompleted.
        string savePath = "";
        string csvPath = "";

        int storedLocCount = 0;
        int storedHabCount = 0;

        BackgroundWorker bw = new BackgroundWorker();


        /// <summary>
        /// Call order matters: the lists must exist before the tool tips and bindings are set, and
        /// locationUpdate reads whichever location radio button is checked at that moment.
        /// </summary>
        public twoConditionQuery()
        {
            InitializeComponent();

            // The habitat stage tab stays disabled until toggleStagesTab enables it.
            tabPage4.Enabled = false;
                       
            resetComboBoxes();// reset all of the CheckBoxes and such to unchecked
            locationUpdate();// update location list
            buildHabitatTree(habTreeViewC1);
            buildHabitatTree(habTreeViewC2);
            buildElementTree(elemTreeViewC1);  // update the element lists
            buildElementTree(elemTreeViewC2);
            // listUpdate sets DisplayMember only on the one target it is given, so the C2 species
            // list gets its DisplayMember on the next line.
            listUpdate(spec_availableList, spec_selectedList_C1, "SPECIES2", "NAME|ID", "");  // update the species list
            spec_selectedList_C2.DisplayMember = "Text";
            setToolTips();

        }

        /// <summary>
        /// Each status CheckBox in both condition groups gets a tool tip with the definition looked
        /// up by its caption text.
        /// </summary>
        private void setToolTips()
        {
            
            foreach (var c in ss_groupBox_C1.Controls.OfType<CheckBox>())
            {
                toolTip1.SetToolTip(c, strings.getStatusDef(c.Text));
            }           

            foreach (var c in ss_groupBox_C2.Controls.OfType<CheckBox>())
            {
                toolTip1.SetToolTip(c, strings.getStatusDef(c.Text));
            }
        }

        /// <summary>
        /// Loads locations of the selected type. Each row "name,code,category" becomes an item such
        /// as "Name,12,COUNTY" → Text "Name CO", Value "12", Value2 "COUNTY".
        /// </summary>
        private void locationUpdate()
        {
            string db = "";
            string type = getLocationType();
            string locSuffix = "";
            // With no radio button checked the type is null, so the suffix stays empty and the
            // where clause becomes CAT_NAME = ''.
            if (type == "COUNTY") { locSuffix = "CO"; }
            if (type == "USDA ECOREGION") { locSuffix = "ER"; }
            if (type == "NATIONAL FOREST") { locSuffix = "NF"; }
            if (type == "HYDROLOGIC REGION") { locSuffix = "HR"; }

            db = query.sqlDispatch("whereClauseQuery", new string[] { "LOCNAMES", "LOC_NAME|LOC_CODE|CAT_NAME", "CAT_NAME = '" + type + "'", "" });

            // The old binding is detached before the new list is built; DisplayMember is set again
            // after the new DataSource is assigned.
            loc_availableList.DataSource = null;
            List<customControls.listItem> locList = new List<customControls.listItem>();

            foreach (string loc in db.Split('|'))
            {
                // Skips empty pieces, such as the one a trailing '|' leaves after the split.
                if (loc.Length > 0) 
                {
                    string[] values = loc.Split(',');
                    locList.Add(new customControls.listItem { Text = values[0] + " " + locSuffix, Value = values[1], Value2 = values[2] });
                }
            }

            loc_availableList.DataSource = locList;
            loc_availableList.DisplayMember = "Text";
            loc_selectedList_C1.DisplayMember = "Text";
            loc_selectedList_C2.DisplayMember = "Text";

        }

        /// <summary>
        /// Fills source only with rows whose MODEL is not 'False'; target gets no items here, only
        /// its DisplayMember.
        /// </summary>
        private void listUpdate(ListBox source, ListBox target, string table, string display, string orderby)
        {
            string db = "";

            db = query.sqlDispatch("whereClauseQuery",
                    new string[] { table, display, "MODEL != 'False'", orderby });
            appControl.populateList(source, db);
            source.DisplayMember = "Text";
            target.DisplayMember = "Text";
        }
        
        /// <summary>
        /// Shared handler for the status (ss_), h_ and l_ check groups. The prefix and the last two
        /// characters pick the group's "All" box, e.g. "h_winter_C2" → h_allCheck_C2, so control
        /// names must keep this pattern.
        /// </summary>
        private void checkHandler(CheckBox sender)
        {
            CheckBox all = null;
            if (sender.Name.Substring(0, 3) == "ss_" && sender.Name.Substring(sender.Name.Length - 2, 2) == "C1")
            {
                all = ss_allCheck_C1;
            }
            if (sender.Name.Substring(0, 3) == "ss_" && sender.Name.Substring(sender.Name.Length - 2, 2) == "C2")
            {
                all = ss_allCheck_C2;
            }
            if (sender.Name.Substring(0, 2) == "h_" && sender.Name.Substring(sender.Name.Length - 2, 2) == "C1")
            {
                all = h_allCheck_C1;
            }
            if (sender.Name.Substring(0, 2) == "h_" && sender.Name.Substring(sender.Name.Length - 2, 2) == "C2")
            {
                all = h_allCheck_C2;
            }
            if (sender.Name.Substring(0, 2) == "l_" && sender.Name.Substring(sender.Name.Length - 2, 2) == "C1")
            {
                all = l_allCheck_C1;
            }
            if (sender.Name.Substring(0, 2) == "l_" && sender.Name.Substring(sender.Name.Length - 2, 2) == "C2")
            {
                all = l_allCheck_C2;
            }

            // When an "All" box changes, every member of its group is set to the All box's new
            // state.
            if (sender.Name.Contains("allCheck"))
            {
                if (isAllCheck == true)
                {
                    bool set = false;
                    if (all.Checked == true) { set = true; }

                    if (sender.Name == "ss_allCheck_C1")
                    {
                        ss_CP_C1.Checked = ss_CD_C1.Checked = ss_FS_C1.Checked = ss_BM_C1.Checked = ss_CA_C1.Checked =
                        ss_PT_C1.Checked = ss_PE_C1.Checked = ss_SC_C1.Checked = ss_CF_C1.Checked = ss_CT_C1.Checked =
                        ss_CE_C1.Checked = ss_FT_C1.Checked = ss_FE_C1.Checked = set; 
                    }

                    if (sender.Name == "ss_allCheck_C2")
                    {
                        ss_CP_C2.Checked = ss_CD_C2.Checked = ss_FS_C2.Checked = ss_BM_C2.Checked = ss_CA_C2.Checked =
                        ss_PT_C2.Checked = ss_PE_C2.Checked = ss_SC_C2.Checked = ss_CF_C2.Checked = ss_CT_C2.Checked =
                        ss_CE_C2.Checked = ss_FT_C2.Checked = ss_FE_C2.Checked = set; 
                    }

                    if (sender.Name == "h_allCheck_C1")
                    {
                        h_migrants_C1.Checked = h_winter_C1.Checked = h_summer_C1.Checked = h_yearlong_C1.Checked = set;
                    }

                    if (sender.Name == "h_allCheck_C2")
                    {
                        h_migrants_C2.Checked = h_winter_C2.Checked = h_summer_C2.Checked = h_yearlong_C2.Checked = set;
                    }

                    if (sender.Name == "l_allCheck_C1")
                    {
                        l_migrants_C1.Checked = l_winter_C1.Checked = l_summer_C1.Checked = l_yearlong_C1.Checked = set;
                    }

                    if (sender.Name == "l_allCheck_C2")
                    {
                        l_migrants_C2.Checked = l_winter_C2.Checked = l_summer_C2.Checked = l_yearlong_C2.Checked = set;
                    }
                }
            }

            // if an element is unchecked, make sure that the "All" button for that group is unchecked too
            else
            {
                // The All box is cleared with isAllCheck false, so its own change event leaves the
                // other members as they are.
                if (sender.Checked == false)
                {
                    if (all.Checked == true)
                    {
                        isAllCheck = false;
                        all.Checked = false;
                        isAllCheck = true;
                    }
                }
            }
        }
        /// <summary>
        /// Returns null when no location radio button is checked.
        /// </summary>
        private string getLocationType()
        {
            RadioButton rButton = locationOptBox.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked == true);
            string locationType = null;
            // use the checked rButton (the selected location type) to populate the available locations list
            if (rButton == loc_counties) { locationType = "COUNTY"; }
            if (rButton == loc_ecoregions) { locationType = "USDA ECOREGION"; }
            if (rButton == loc_forrests) { locationType = "NATIONAL FOREST"; }
            if (rButton == loc_hydroregions) { locationType = "HYDROLOGIC REGION"; }
            return locationType;
        }
        /// <summary>
        /// Copies the selected source items into the target, skipping any whose Text and Value both
        /// match an item already there.
        /// </summary>
        private void addToList(ListBox sourceBox, ListBox targetBox)
        {  
            foreach (customControls.listItem item in sourceBox.SelectedItems)
            {
                bool contained = false;                
                foreach (customControls.listItem item2 in targetBox.Items)
                {
                    if (item2.Text == item.Text && item2.Value == item.Value)
                    {
                        contained = true; 
                    }
                }               
                if (contained == false) { targetBox.Items.Add(item); }
            }
        }

        /// <summary>
        /// Same duplicate rule as addToList, but applied to every source item, selected or not.
        /// </summary>
        private void addAllToList(ListBox sourceBox, ListBox targetBox)
        {
            foreach (customControls.listItem item in sourceBox.Items)
            {
                // first, check to see if this item is already contained in the selected box
                // if it is, skip adding so we don't get duplicates.
                bool contained = false;

                foreach (customControls.listItem item2 in targetBox.Items)
                {
                    if (item2.Text == item.Text && item2.Value == item.Value)
                    {
                        contained = true;
                    }
                }
                // if the source to target check passes, add the item
                if (contained == false) { targetBox.Items.Add(item); }
            }
        }

        /// <summary>
        /// Always removes the first selected item, because each removal changes SelectedItems and a
        /// foreach over it would fail.
        /// </summary>
        private void removeFromList(ListBox sourceBox)
        {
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
        /// Rebuilds the stage tree for the habitat selected in listBox, under one "All Habitat
        /// Stages" root. Value2 picks the HABSTAGE column, e.g. Value2 "3" reads non-empty TYPE3
        /// values. It then re-checks stages already stored for that habitat.
        /// </summary>
        private void getHabStages(ListBox listBox)
        {
            // we need to make sure the method is not alled while the control is trying to re-load itself
            if (ready == true)
            {   
                customControls.listItem listItem = (customControls.listItem)listBox.SelectedItem;
                TreeView habStageBox = null;
                if (listBox == habitatsBoxC1) { habStageBox = habStageBoxC1; }
                else { habStageBox = habStageBoxC2; }
                if (listItem != null)
                {
                    if (listItem.Value2 != "0" && listItem.Value2 != "")
                    {
                        // Weight boxes are hidden and detached from the tree view, not disposed;
                        // disposal happens in removeFromHabitatsBox.
                        foreach (Control upDown in habStageBox.Controls.OfType<NumericUpDown>())
                        {
                            upDown.Hide();
                        }
                        habStageBox.Nodes.Clear();
                        habStageBox.Controls.Clear();                   

                        string db = query.sqlDispatch("whereClauseQuery", new string[] { "HABSTAGE", "TYPE" + listItem.Value2, "(TYPE" + listItem.Value2 + " IS NOT NULL AND TYPE" + listItem.Value2 + " != '')", "" });

                        TreeNode allNode = new TreeNode()
                        {
                            Text = "All Habitat Stages", Name = "allnode"
                        };
                    
                        foreach (string stage in db.Split('|'))
                        {
                            if (stage != "")
                            {
                                // Node names use the first two characters of the stage text, e.g.
                                // "AB text" → "s_AB", which matches a stored code "AB"; stage text
                                // must be at least two characters long.
                                TreeNode node = new TreeNode()
                                {
                                    Text = stage.Split(',')[0], 
                                    Name = "s_" + stage.Split(',')[0].Substring(0,2), 
                                    ToolTipText = strings.getStageDef(stage.Split(',')[0])
                                };
                                allNode.Nodes.Add(node);
                            }
                        }

                        habStageBox.CheckBoxes = true;
                        habStageBox.Nodes.Add(allNode);
                        allNode.ExpandAll();
                    }
                    else
                    {
                        // A Value2 of "0" or empty means the habitat has no stages, so a single
                        // placeholder node is shown without checkboxes.
                        habStageBox.Nodes.Clear();
                        habStageBox.Controls.Clear();
                        habStageBox.CheckBoxes = false;
                        habStageBox.Nodes.Add("No Stages Defined");
                    }

                    // set stages 
                    if (getDict().ContainsKey(listItem.Value))
                    {
                        foreach (string item in getDict()[listItem.Value])
                        {
                            foreach (TreeNode node in habStageBox.Nodes[0].Nodes)
                            {
                                if (node.Name.Substring(2, node.Name.Length - 2) == item)
                                {
                                    node.Checked = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With nothing selected the stage tree is left empty.
                    habStageBox.Nodes.Clear();
                }
            }

        }

        /// <summary>
        /// Enables the stage tab to match the toggle, with ready false for the whole step.
        /// Unchecking sender inside raises the event again, and the ready check makes that second
        /// call skip the body.
        /// </summary>
        private void toggleStagesTab(CheckBox sender)
        {
            if (ready == true)
            {
                ready = false;

                // warning popup if toggle on with no items in habitat box
                if (habitatsBoxSourceC1.Count == 0 && habitatsBoxSourceC2.Count == 0 && toggleStages.Checked == true)
                {
                    MessageBox.Show("Please select at least one habitat to enable habitat stage selection", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    sender.Checked = false;
                }

                tabPage4.Enabled = sender.Checked;

                if (sender.Checked == true)
                {
                    // clear selections (causes the box to repopulate with stages for the behavior to mimic original functionality)
                    habitatsBoxC1.SelectedItem = null;
                }
                else
                {
                    // Switching stages off clears both stage trees and their attached controls,
                    // and deselects both habitat lists.
                    habStageBoxC1.Nodes.Clear();
                    habStageBoxC1.Controls.Clear();
                    habitatsBoxC1.SelectedItem = null;

                    habStageBoxC2.Nodes.Clear();
                    habStageBoxC2.Controls.Clear();
                    habitatsBoxC2.SelectedItem = null;
                }
            }
            ready = true;
        }

        /// <summary>
        /// Removes the habitat whose value is the first '|' field of tag. It rebuilds the bound
        /// list without that habitat, then deletes its stored stages and disposes its weight boxes.
        /// </summary>
        private void removeFromHabitatsBox(string tag, ListBox habConBox)
        {
            List<customControls.listItem> newItemSource = new List<customControls.listItem>();
            List<customControls.listItem> itemSource = new List<customControls.listItem>();

            if (habConBox == habitatsBoxC1) { itemSource = habitatsBoxSourceC1; }
            else { itemSource = habitatsBoxSourceC2; }

            foreach (customControls.listItem item in itemSource)
            {
                if (item.Value != tag.Split('|')[0])
                {
                    newItemSource.Add(item);
                }
            }

            // Rebinding and clearing the selection both raise selection events, and ready false
            // stops getHabStages from building a tree for a stale item.
            ready = false; // set switch to 'not ready' to prevent stage box from loading with selectedIndexChange event
            habConBox.DataSource = null;
            if (habConBox == habitatsBoxC1)
            {
                habitatsBoxSourceC1 = newItemSource;
                habConBox.DataSource = habitatsBoxSourceC1;
            }
            else
            {
                habitatsBoxSourceC2 = newItemSource;
                habConBox.DataSource = habitatsBoxSourceC2;
            }
            habConBox.DisplayMember = "Text";
            habConBox.SelectedItem = null;
            ready = true;  // set switch back to 'ready'

            // remove stage name from storage dictionary if that habitat was removed from list, and dispose its weight spin boxes
            if (habConBox == habitatsBoxC1)
            {
                if (habStageDictC1.ContainsKey(tag.Split('|')[0])) { habStageDictC1.Remove(tag.Split('|')[0]); }
                if (upDownDictC1.ContainsKey(tag.Split('|')[0])) { upDownDictC1[tag.Split('|')[0]].ForEach(u => u.Dispose()); upDownDictC1.Remove(tag.Split('|')[0]); }
            }
            else
            {
                if (habStageDictC2.ContainsKey(tag.Split('|')[0])) { habStageDictC2.Remove(tag.Split('|')[0]); }
                if (upDownDictC2.ContainsKey(tag.Split('|')[0])) { upDownDictC2[tag.Split('|')[0]].ForEach(u => u.Dispose()); upDownDictC2.Remove(tag.Split('|')[0]); }
            }
        }

        /// <summary>
        /// Adds a habitat from a ',' tag of the form "value,type", e.g. "12,3" → Value "12", Value2
        /// "3". A habitat whose Value is already in the box is ignored.
        /// </summary>
        private void addItemToHabBox(string text, string tag, ListBox habConBox)
        {
            // check to see if the item is already contained in the box
            bool add = true;
            foreach (customControls.listItem item in habConBox.Items)
            {
                if (item.Value == tag.Split(',')[0])
                {
                    add = false;
                }
            }
            if (add == true)
            {
                // ready is false during the rebind for the same reason as in
                // removeFromHabitatsBox.
                ready = false;
                habConBox.DataSource = null;
                if (habConBox == habitatsBoxC1)
                {
                    habitatsBoxSourceC1.Add(new customControls.listItem { Text = text, Value = tag.Split(',')[0], Value2 = tag.Split(',')[1] });
                    // OrderBy returns a new sorted list, which becomes the stored source and is
                    // bound in place of the old one.
                    habitatsBoxSourceC1 = habitatsBoxSourceC1.OrderBy(x => x.Text).ToList();
                    habConBox.DataSource = habitatsBoxSourceC1;
                }
                else
                {
                    habitatsBoxSourceC2.Add(new customControls.listItem { Text = text, Value = tag.Split(',')[0], Value2 = tag.Split(',')[1] });
                    habitatsBoxSourceC2 = habitatsBoxSourceC2.OrderBy(x => x.Text).ToList();
                    habConBox.DataSource = habitatsBoxSourceC2;
                }                
                habConBox.DisplayMember = "Text";
                habConBox.SelectedItem = null;
                ready = true;
            }
        }              
    }
}
