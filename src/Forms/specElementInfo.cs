/*
 * Shows, for one species, the header labels (common name, scientific name and both IDs) and a list
 * of the elements it uses, with the reproduction, cover and feeding importance of each. The
 * constructor only lays out the controls and fills the importance definitions. The data is read in
 * specElementInfo_Load, so specID must be set before the window is shown, because both queries
 * bind it as @p0. Query results arrive as strings with '|' between rows and ',' between fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CWHR.Forms
{
    // The elements a species uses, grouped by category, with the reproduction, cover and
    // feeding importance of each (the data of pdfPrinter's element section).
    public class specElementInfo : Form
    {
        sqlControl query = new sqlControl();

        // Set by appControl after the constructor, so the species loads when the window is shown.
        public string specID;

        private Label divider1;
        private Label TNCID;
        private Label CWHRID;
        private Label SCINAME;
        private Label CNAME;
        private Label lbl_TNC;
        private Label lbl_CWHR;
        private ListView elemList;
        private ColumnHeader elemCol;
        private ColumnHeader reproCol;
        private ColumnHeader coverCol;
        private ColumnHeader feedingCol;
        private Label importanceDefs;

        private IContainer components = null;

        public specElementInfo()
        {
            InitializeComponent();

            importanceDefs.Text = "Essential: " + strings.essentialImportanceDef + Environment.NewLine + Environment.NewLine +
                "Secondary: " + strings.secondaryImportanceDef + Environment.NewLine + Environment.NewLine +
                "Preferred: " + strings.preferredImpotanceDef;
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

        private void specElementInfo_Load(object sender, EventArgs e)
        {
            // Fields are read by position, so the column list and the indexes 0 to 3 below must
            // stay in the same order.
            string[] spec = query.sqlDispatch("whereClauseQuery", "SPECIES2", "NAME|SCI_NAME|ID|TNC_ID", "ID = @p0", "", specID).Split(',');
            this.Text = "Element Information for " + spec[0];
            CNAME.Text = spec[0];
            SCINAME.Text = spec[1];
            CWHRID.Text = spec[2];
            TNCID.Text = spec[3];

            // The join of pdfPrinter's element section: element rows match their code entry on
            // the decay class, NULL and empty being the same.
            string elements = query.sqlDispatch("whereClauseQueryMulti", "element e, elecodes ec", "ec.cat_name, ec.elem_name, e.repro, e.cover, e.feeding",
                "e.elem_code = ec.elem_code AND ((ec.decay = e.decay) OR ((ec.decay IS NULL or ec.decay = '') AND (e.decay IS NULL or e.decay = ''))) AND e.id = @p0",
                "ec.cat_name, ec.elem_name", specID);
            // The rows come sorted by category; each category starts with a bold heading row, as
            // in the report.
            string category = null;
            // A null result becomes an empty string, which splits into one empty row that the test
            // below skips. Empty rows from extra '|' separators are skipped the same way.
            foreach (string row in (elements ?? "").Split('|'))
            {
                if (row != "")
                {
                    string[] ar = row.Split(',');
                    // category starts null, so the first row always opens a heading. For example,
                    // rows Snag/large, Snag/small, Water/pool give heading Snag, two rows, heading
                    // Water, then one row.
                    if (ar[0] != category)
                    {
                        category = ar[0];
                        elemList.Items.Add(new ListViewItem(category) { Font = new Font(elemList.Font, FontStyle.Bold) });
                    }
                    elemList.Items.Add(new ListViewItem(new string[] { ar[1], strings.getElemImportanceString(ar[2]),
                        strings.getElemImportanceString(ar[3]), strings.getElemImportanceString(ar[4]) }));
                }
            }
            // Only a null result gets this row; a non-null result with no usable rows leaves the
            // list empty.
            if (elements == null)
            {
                elemList.Items.Add("No Elements");
            }
        }

        /// <summary>
        /// Besides the layout, this attaches specElementInfo_Load to Load at its end. Without that
        /// line the labels keep their designer text and the list stays empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.divider1 = new System.Windows.Forms.Label();
            this.TNCID = new System.Windows.Forms.Label();
            this.CWHRID = new System.Windows.Forms.Label();
            this.SCINAME = new System.Windows.Forms.Label();
            this.CNAME = new System.Windows.Forms.Label();
            this.lbl_TNC = new System.Windows.Forms.Label();
            this.lbl_CWHR = new System.Windows.Forms.Label();
            this.elemList = new System.Windows.Forms.ListView();
            this.elemCol = new System.Windows.Forms.ColumnHeader();
            this.reproCol = new System.Windows.Forms.ColumnHeader();
            this.coverCol = new System.Windows.Forms.ColumnHeader();
            this.feedingCol = new System.Windows.Forms.ColumnHeader();
            this.importanceDefs = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // divider1
            // 
            this.divider1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.divider1.Location = new System.Drawing.Point(11, 51);
            this.divider1.Name = "divider1";
            this.divider1.Size = new System.Drawing.Size(560, 2);
            this.divider1.TabIndex = 23;
            // 
            // TNCID
            // 
            this.TNCID.AutoSize = true;
            this.TNCID.Location = new System.Drawing.Point(495, 33);
            this.TNCID.Name = "TNCID";
            this.TNCID.Size = new System.Drawing.Size(76, 13);
            this.TNCID.TabIndex = 22;
            this.TNCID.Text = "TNCID123456";
            // 
            // CWHRID
            // 
            this.CWHRID.AutoSize = true;
            this.CWHRID.Location = new System.Drawing.Point(495, 19);
            this.CWHRID.Name = "CWHRID";
            this.CWHRID.Size = new System.Drawing.Size(52, 13);
            this.CWHRID.TabIndex = 21;
            this.CWHRID.Text = "CWHRID";
            // 
            // SCINAME
            // 
            this.SCINAME.AutoSize = true;
            this.SCINAME.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SCINAME.Location = new System.Drawing.Point(13, 31);
            this.SCINAME.Name = "SCINAME";
            this.SCINAME.Size = new System.Drawing.Size(104, 15);
            this.SCINAME.TabIndex = 20;
            this.SCINAME.Text = "ScientificName";
            // 
            // CNAME
            // 
            this.CNAME.AutoSize = true;
            this.CNAME.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.CNAME.Location = new System.Drawing.Point(12, 11);
            this.CNAME.Name = "CNAME";
            this.CNAME.Size = new System.Drawing.Size(127, 20);
            this.CNAME.TabIndex = 19;
            this.CNAME.Text = "COMMONNAME";
            // 
            // lbl_TNC
            // 
            this.lbl_TNC.AutoSize = true;
            this.lbl_TNC.ForeColor = System.Drawing.Color.Maroon;
            this.lbl_TNC.Location = new System.Drawing.Point(427, 33);
            this.lbl_TNC.Name = "lbl_TNC";
            this.lbl_TNC.Size = new System.Drawing.Size(62, 13);
            this.lbl_TNC.TabIndex = 18;
            this.lbl_TNC.Text = "CNDDB ID:";
            // 
            // lbl_CWHR
            // 
            this.lbl_CWHR.AutoSize = true;
            this.lbl_CWHR.ForeColor = System.Drawing.Color.Maroon;
            this.lbl_CWHR.Location = new System.Drawing.Point(391, 19);
            this.lbl_CWHR.Name = "lbl_CWHR";
            this.lbl_CWHR.Size = new System.Drawing.Size(98, 13);
            this.lbl_CWHR.TabIndex = 17;
            this.lbl_CWHR.Text = "CWHR ID Number:";
            // 
            // elemList
            // 
            this.elemList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.elemCol,
            this.reproCol,
            this.coverCol,
            this.feedingCol});
            this.elemList.FullRowSelect = true;
            this.elemList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.elemList.Location = new System.Drawing.Point(12, 63);
            this.elemList.MultiSelect = false;
            this.elemList.Name = "elemList";
            this.elemList.Size = new System.Drawing.Size(559, 250);
            this.elemList.TabIndex = 0;
            this.elemList.UseCompatibleStateImageBehavior = false;
            this.elemList.View = System.Windows.Forms.View.Details;
            // 
            // elemCol
            // 
            this.elemCol.Text = "Element";
            this.elemCol.Width = 250;
            // 
            // reproCol
            // 
            this.reproCol.Text = "Reproduction";
            this.reproCol.Width = 100;
            // 
            // coverCol
            // 
            this.coverCol.Text = "Cover";
            this.coverCol.Width = 90;
            // 
            // feedingCol
            // 
            this.feedingCol.Text = "Feeding";
            this.feedingCol.Width = 90;
            // 
            // importanceDefs
            // 
            this.importanceDefs.Location = new System.Drawing.Point(12, 322);
            this.importanceDefs.Name = "importanceDefs";
            this.importanceDefs.Size = new System.Drawing.Size(559, 130);
            this.importanceDefs.TabIndex = 24;
            // 
            // specElementInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 460);
            this.Controls.Add(this.elemList);
            this.Controls.Add(this.importanceDefs);
            this.Controls.Add(this.divider1);
            this.Controls.Add(this.TNCID);
            this.Controls.Add(this.CWHRID);
            this.Controls.Add(this.SCINAME);
            this.Controls.Add(this.CNAME);
            this.Controls.Add(this.lbl_TNC);
            this.Controls.Add(this.lbl_CWHR);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "specElementInfo";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.specElementInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
