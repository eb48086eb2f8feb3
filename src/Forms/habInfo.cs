/*
 * Builds a three-level tree in the constructor: a root, fixed group nodes, and category nodes from
 * the categories table, plus an Other Habitats node for codes the table lacks. Each HABCODES row
 * then becomes a leaf under its category, with its split fields kept in Tag. Selecting a leaf
 * shows its name and code, then runs a second query for the stages of its seral type and pairs
 * each stage with a definition from strings.getStageDef.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace CWHR.Forms
{
    // Browses the habitats under the groups of the query forms' habitat tree and shows the code
    // and the size/canopy stages, with their definitions, of the chosen one.
    public class habInfo : Form
    {
        sqlControl query = new sqlControl();
        private TreeView habTreeView;
        private Label habName;
        private Label habCode;
        private ListView stageList;
        private ColumnHeader stageCol;
        private ColumnHeader defCol;

        private IContainer components = null;

        // Group, HAB_SELECT code and category name, as in the query forms' habitat tree.
        private static readonly string[,] categories = {
            { "Tree Habitats", "TCO", "Conifer Types" }, { "Tree Habitats", "THW", "Hardwood Types" },
            { "Aquatic Habitats", "ARI", "Riparian Types" }, { "Aquatic Habitats", "AMA", "Marine Types" }, { "Aquatic Habitats", "AAL", "Other Aquatic Types" },
            { "Desert Habitats", "DTR", "Desert Tree Types" }, { "Desert Habitats", "DSH", "Desert Shrub Types" },
            { "Shrub Habitats", "SCH", "Chaparral Types" }, { "Shrub Habitats", "SST", "Scrub Types" },
            { "Ag Habitats", "AGR", "Grassland Types" }, { "Ag Habitats", "ACR", "Cropland Types" } };

        public habInfo()
        {
            InitializeComponent();
            buildHabitatTree();
        }

        // Dispose (clean up) any resources being used
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void buildHabitatTree()
        {
            TreeNode allNode = habTreeView.Nodes.Add("All Habitats");
            // Maps each HAB_SELECT code to its category node, so each row can be filed by its
            // second field.
            Dictionary<string, TreeNode> nodes = new Dictionary<string, TreeNode>();
            for (int i = 0; i < categories.GetLength(0); i++)
            {
                // Table rows that share a group reuse the group node found by its key, so each
                // group appears once, in first-seen order: Tree, Aquatic, Desert, Shrub, Ag.
                TreeNode group = allNode.Nodes[categories[i, 0]] ?? allNode.Nodes.Add(categories[i, 0], categories[i, 0]);
                // The eleven codes give eleven category nodes across the five groups.
                nodes[categories[i, 1]] = group.Nodes.Add(categories[i, 2]);
            }
            // A category code not listed files the habitat under "Other Habitats", as in the
            // query forms.
            TreeNode other = allNode.Nodes.Add("Other Habitats");

            // Fields come back in request order: index 0 is the name, 1 the HAB_SELECT code, 2 the
            // habitat code and 3 the seral type. A null result is treated as no rows.
            string options = query.sqlDispatch("whereClauseQuery", "HABCODES", "HAB_NAME|HAB_SELECT|HAB_CODE|SERAL_TYPE", "", "HAB_NAME");
            foreach (string line in (options ?? "").Split('|'))
            {
                // Skips the empty string that an empty or null result splits into.
                if (line != "")
                {
                    string[] values = line.Split(',');
                    TreeNode node;
                    // Example: a row with THW goes under Hardwood Types, and a row whose code is
                    // not in the table goes under Other Habitats.
                    if (!nodes.TryGetValue(values[1], out node))
                    {
                        node = other;
                    }
                    // The tag keeps the habitat's fields for habTreeView_AfterSelect.
                    node.Nodes.Add(new TreeNode(Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(values[0].ToLower())) { Tag = values });
                }
            }
            // Expanding only the root shows the groups and leaves the categories collapsed.
            allNode.Expand();
        }

        private void habTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Root, group and category nodes carry no Tag, so selecting one of them changes
            // nothing.
            string[] values = e.Node.Tag as string[];
            if (values != null)
            {
                habName.Text = e.Node.Text;
                habCode.Text = "Habitat Code: " + values[2];
                // The previous habitat's stages are removed before the new ones are listed.
                stageList.Items.Clear();

                // The stages of seral type n are the filled cells of HABSTAGE column TYPEn; type 0
                // has none.
                string stages = null;
                // Example: seral type 3 queries column TYPE3 with the condition TYPE3 IS NOT NULL
                // AND TYPE3 != ''.
                if (values[3] != "0")
                {
                    stages = query.sqlDispatch("whereClauseQuery", "HABSTAGE", "TYPE" + values[3], "TYPE" + values[3] + " IS NOT NULL AND TYPE" + values[3] + " != ''", "");
                }
                foreach (string stage in (stages ?? "").Split('|'))
                {
                    if (stage != "")
                    {
                        // Only the first field is used. Each " -" is turned back into a comma, and
                        // the restored name is the key passed to strings.getStageDef.
                        string name = stage.Split(',')[0].Replace(" -", ",");
                        string definition = strings.getStageDef(name);
                        // The definition is also the tooltip, so a definition cut off by the
                        // column width can be read whole on hover.
                        stageList.Items.Add(new ListViewItem(new string[] { name, definition }) { ToolTipText = definition });
                    }
                }
                // The placeholder appears when no query ran (type 0) or the query returned null. A
                // non-null but empty result leaves the list empty.
                if (stages == null)
                {
                    stageList.Items.Add("No Stages Defined");
                }
            }
        }

        private void InitializeComponent()
        {
            this.habTreeView = new System.Windows.Forms.TreeView();
            this.habName = new System.Windows.Forms.Label();
            this.habCode = new System.Windows.Forms.Label();
            this.stageList = new System.Windows.Forms.ListView();
            this.stageCol = new System.Windows.Forms.ColumnHeader();
            this.defCol = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // habTreeView
            // 
            this.habTreeView.HideSelection = false;
            this.habTreeView.Location = new System.Drawing.Point(12, 12);
            this.habTreeView.Name = "habTreeView";
            this.habTreeView.Size = new System.Drawing.Size(260, 380);
            this.habTreeView.TabIndex = 0;
            this.habTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.habTreeView_AfterSelect);
            // 
            // habName
            // 
            this.habName.AutoSize = true;
            this.habName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.habName.Location = new System.Drawing.Point(285, 12);
            this.habName.Name = "habName";
            this.habName.Size = new System.Drawing.Size(0, 20);
            this.habName.TabIndex = 1;
            // 
            // habCode
            // 
            this.habCode.AutoSize = true;
            this.habCode.ForeColor = System.Drawing.Color.Maroon;
            this.habCode.Location = new System.Drawing.Point(286, 40);
            this.habCode.Name = "habCode";
            this.habCode.Size = new System.Drawing.Size(0, 13);
            this.habCode.TabIndex = 2;
            // 
            // stageList
            // 
            this.stageList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.stageCol,
            this.defCol});
            this.stageList.FullRowSelect = true;
            this.stageList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.stageList.Location = new System.Drawing.Point(289, 62);
            this.stageList.MultiSelect = false;
            this.stageList.Name = "stageList";
            this.stageList.ShowItemToolTips = true;
            this.stageList.Size = new System.Drawing.Size(500, 330);
            this.stageList.TabIndex = 3;
            this.stageList.UseCompatibleStateImageBehavior = false;
            this.stageList.View = System.Windows.Forms.View.Details;
            // 
            // stageCol
            // 
            this.stageCol.Text = "Size/Canopy Stage";
            this.stageCol.Width = 180;
            // 
            // defCol
            // 
            this.defCol.Text = "Definition";
            this.defCol.Width = 800;
            // 
            // habInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(801, 404);
            this.Controls.Add(this.habTreeView);
            this.Controls.Add(this.habName);
            this.Controls.Add(this.habCode);
            this.Controls.Add(this.stageList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "habInfo";
            this.ShowIcon = false;
            this.Text = "Habitat Information";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
