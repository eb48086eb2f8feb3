/*
 * Builds a two-level tree once, in the constructor. A root holds eight fixed category nodes keyed
 * by category name, and one child per ELECODES row is added under its category's node. Each
 * child's Tag keeps that row's split fields, and selecting a child fills the labels and the
 * definition box from them. The root and category nodes carry no Tag and leave the panel as it
 * was.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace CWHR.Forms
{
    // Browses the habitat elements under the categories of the query forms' element tree and
    // shows the name, category, decay class and definition of the chosen one.
    public class elemInfo : Form
    {
        /// <summary>
        /// Query helper, used only while the tree is built.
        /// </summary>
        sqlControl query = new sqlControl();
        private TreeView elemTreeView;
        private Label elemName;
        private Label elemCategory;
        private Label elemDecay;
        private TextBox elemDefinition;

        private IContainer components = null;

        public elemInfo()
        {
            InitializeComponent();
            buildElementTree();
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

        // The categories are keyed by their ELECODES.CAT_NAME and named as in the query forms'
        // element tree; as there, elements of any other category are left out.
        private void buildElementTree()
        {
            // Categories are added with their CAT_NAME as key, so ContainsKey can match a row's
            // second field.
            TreeNode allNode = elemTreeView.Nodes.Add("all", "All Elements");
            allNode.Nodes.Add("VEGETATIVE DIET ELEMENTS", "Vegetative Diet");
            allNode.Nodes.Add("ANIMAL DIET ELEMENTS", "Animal Diet");
            allNode.Nodes.Add("LIVE VEGETATIVE COVER", "Live Vegetation");
            allNode.Nodes.Add("DEAD/DECADENT VEGETATIVE COVER", "Dead Vegetation");
            allNode.Nodes.Add("HABITAT EDGE ELEMENTS", "Habitat Edge");
            allNode.Nodes.Add("PHYSICAL ELEMENTS", "Physical");
            allNode.Nodes.Add("AQUATIC ELEMENTS", "Aquatic");
            allNode.Nodes.Add("HUMAN ELEMENTS", "Human Made");

            // The result is read as records separated by '|' and fields separated by ',' in the
            // requested order. So index 0 is the name, 1 the category, 3 the decay class and 4 the
            // definition.
            string options = query.sqlDispatch("whereClauseQuery", "ELECODES", "ELEM_NAME|CAT_NAME|ELEM_CODE|DECAY|DEFINITION", "", "ELEM_NAME");
            // A null result is treated as empty. It yields one empty line, which is skipped, so
            // the tree then shows only the empty categories.
            foreach (string line in (options ?? "").Split('|'))
            {
                string[] values = line.Split(',');
                // The && short-circuits, so values[1] is read only for non-empty lines;
                // "".Split(',') has one element. Names are lower-cased before title-casing,
                // because ToTitleCase leaves all-capital words as they are; OAK WOODLAND becomes
                // Oak Woodland.
                if (line != "" && allNode.Nodes.ContainsKey(values[1]))
                {
                    // The tag keeps the element's fields for elemTreeView_AfterSelect.
                    allNode.Nodes[values[1]].Nodes.Add(new TreeNode(Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(values[0].ToLower())) { Tag = values });
                }
            }
            // Expanding only the root shows the categories while their elements stay collapsed.
            allNode.Expand();
        }

        private void elemTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Root and category nodes have no Tag, so the cast yields null and nothing is changed.
            string[] values = e.Node.Tag as string[];
            if (values != null)
            {
                elemName.Text = e.Node.Text;
                // Parent is the category node, so its display name is shown rather than its
                // CAT_NAME key.
                elemCategory.Text = "Category: " + e.Node.Parent.Text;
                // An empty DECAY field is shown as None.
                elemDecay.Text = "Decay Class: " + (values[3] == "" ? "None" : values[3]);
                // In the definition text, every " -" is shown as a comma again.
                elemDefinition.Text = values[4].Replace(" -", ",");
            }
        }

        private void InitializeComponent()
        {
            this.elemTreeView = new System.Windows.Forms.TreeView();
            this.elemName = new System.Windows.Forms.Label();
            this.elemCategory = new System.Windows.Forms.Label();
            this.elemDecay = new System.Windows.Forms.Label();
            this.elemDefinition = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // elemTreeView
            // 
            this.elemTreeView.HideSelection = false;
            this.elemTreeView.Location = new System.Drawing.Point(12, 12);
            this.elemTreeView.Name = "elemTreeView";
            this.elemTreeView.Size = new System.Drawing.Size(260, 380);
            this.elemTreeView.TabIndex = 0;
            this.elemTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.elemTreeView_AfterSelect);
            // 
            // elemName
            // 
            this.elemName.AutoSize = true;
            this.elemName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.elemName.Location = new System.Drawing.Point(285, 12);
            this.elemName.Name = "elemName";
            this.elemName.Size = new System.Drawing.Size(0, 20);
            this.elemName.TabIndex = 1;
            // 
            // elemCategory
            // 
            this.elemCategory.AutoSize = true;
            this.elemCategory.ForeColor = System.Drawing.Color.Maroon;
            this.elemCategory.Location = new System.Drawing.Point(286, 40);
            this.elemCategory.Name = "elemCategory";
            this.elemCategory.Size = new System.Drawing.Size(0, 13);
            this.elemCategory.TabIndex = 2;
            // 
            // elemDecay
            // 
            this.elemDecay.AutoSize = true;
            this.elemDecay.ForeColor = System.Drawing.Color.Maroon;
            this.elemDecay.Location = new System.Drawing.Point(286, 58);
            this.elemDecay.Name = "elemDecay";
            this.elemDecay.Size = new System.Drawing.Size(0, 13);
            this.elemDecay.TabIndex = 3;
            // 
            // elemDefinition
            // 
            this.elemDefinition.Location = new System.Drawing.Point(289, 80);
            this.elemDefinition.Multiline = true;
            this.elemDefinition.Name = "elemDefinition";
            this.elemDefinition.ReadOnly = true;
            this.elemDefinition.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.elemDefinition.Size = new System.Drawing.Size(300, 312);
            this.elemDefinition.TabIndex = 4;
            // 
            // elemInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 404);
            this.Controls.Add(this.elemTreeView);
            this.Controls.Add(this.elemName);
            this.Controls.Add(this.elemCategory);
            this.Controls.Add(this.elemDecay);
            this.Controls.Add(this.elemDefinition);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "elemInfo";
            this.ShowIcon = false;
            this.Text = "Element Information";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
