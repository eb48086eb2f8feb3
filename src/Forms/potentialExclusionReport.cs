using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CWHR.Forms
{
    // The species that excluding an element in a query may remove: those with an ELEMENT row
    // for its code and decay class, with the reproduction, cover and feeding importance of each.
    public class potentialExclusionReport : Form
    {
        sqlControl query = new sqlControl();

        // Set by appControl after the constructor: elemID is the element tree's node key
        // "e_<ELEM_CODE>,<DECAY>" and elemName the node's text, the element's name.
        public string elemID;
        public string elemName;

        private Label elemLabel;
        private ListView specList;
        private ColumnHeader specCol;
        private ColumnHeader idCol;
        private ColumnHeader reproCol;
        private ColumnHeader coverCol;
        private ColumnHeader feedingCol;

        private IContainer components = null;

        public potentialExclusionReport()
        {
            InitializeComponent();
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

        private void potentialExclusionReport_Load(object sender, EventArgs e)
        {
            string[] elem = elemID.Substring(2).Split(',');
            this.Text = "Potential Exclusion Report for " + elemName;
            elemLabel.Text = "Species that excluding " + elemName + (elem[1] == "" ? "" : " (decay class " + elem[1] + ")") + " may remove:";

            // As in the query forms, an empty decay class matches rows whose DECAY is null or
            // empty, and species not modeled are never in a query's results.
            string species = query.sqlDispatch("whereClauseQueryMulti", "SPECIES2 s, ELEMENT e", "s.NAME, s.ID, e.REPRO, e.COVER, e.FEEDING",
                "s.ID = e.ID AND e.ELEM_CODE = @p0 AND (e.DECAY = @p1 OR (@p1 = '' AND e.DECAY IS NULL)) AND s.MODEL != 'False'", "s.NAME", elem[0], elem[1]);
            foreach (string row in (species ?? "").Split('|'))
            {
                if (row != "")
                {
                    string[] ar = row.Split(',');
                    specList.Items.Add(new ListViewItem(new string[] { ar[0], ar[1], strings.getElemImportanceString(ar[2]),
                        strings.getElemImportanceString(ar[3]), strings.getElemImportanceString(ar[4]) }));
                }
            }
            if (species == null)
            {
                specList.Items.Add("No Species");
            }
        }

        private void InitializeComponent()
        {
            this.elemLabel = new System.Windows.Forms.Label();
            this.specList = new System.Windows.Forms.ListView();
            this.specCol = new System.Windows.Forms.ColumnHeader();
            this.idCol = new System.Windows.Forms.ColumnHeader();
            this.reproCol = new System.Windows.Forms.ColumnHeader();
            this.coverCol = new System.Windows.Forms.ColumnHeader();
            this.feedingCol = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // elemLabel
            // 
            this.elemLabel.AutoSize = true;
            this.elemLabel.ForeColor = System.Drawing.Color.Maroon;
            this.elemLabel.Location = new System.Drawing.Point(12, 12);
            this.elemLabel.Name = "elemLabel";
            this.elemLabel.Size = new System.Drawing.Size(0, 13);
            this.elemLabel.TabIndex = 1;
            // 
            // specList
            // 
            this.specList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.specCol,
            this.idCol,
            this.reproCol,
            this.coverCol,
            this.feedingCol});
            this.specList.FullRowSelect = true;
            this.specList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.specList.Location = new System.Drawing.Point(12, 34);
            this.specList.MultiSelect = false;
            this.specList.Name = "specList";
            this.specList.Size = new System.Drawing.Size(559, 250);
            this.specList.TabIndex = 0;
            this.specList.UseCompatibleStateImageBehavior = false;
            this.specList.View = System.Windows.Forms.View.Details;
            // 
            // specCol
            // 
            this.specCol.Text = "Species";
            this.specCol.Width = 220;
            // 
            // idCol
            // 
            this.idCol.Text = "CWHR ID";
            this.idCol.Width = 65;
            // 
            // reproCol
            // 
            this.reproCol.Text = "Reproduction";
            this.reproCol.Width = 90;
            // 
            // coverCol
            // 
            this.coverCol.Text = "Cover";
            this.coverCol.Width = 80;
            // 
            // feedingCol
            // 
            this.feedingCol.Text = "Feeding";
            this.feedingCol.Width = 80;
            // 
            // potentialExclusionReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 296);
            this.Controls.Add(this.elemLabel);
            this.Controls.Add(this.specList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "potentialExclusionReport";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.potentialExclusionReport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
