/*
 * Shows, for one species, the header labels and one row per habitat record, with season,
 * size/canopy stage label, and reproduction, cover and feeding ratings. Everything is loaded in
 * the constructor from the id passed in, so the window is filled before it is shown and needs no
 * Load handler. The habitat join is read first. Stage labels are then fetched from HABSTAGE once
 * per seral type and kept in a dictionary for the remaining rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace CWHR.Forms
{
    // The habitats a species uses, with season, size/canopy stage and the reproduction, cover
    // and feeding ratings of each (the data of pdfPrinter's habitat section).
    public class specHabSuitability : Form
    {
        sqlControl query = new sqlControl();
        private Label divider1;
        private Label TNCID;
        private Label CWHRID;
        private Label SCINAME;
        private Label CNAME;
        private Label lbl_TNC;
        private Label lbl_CWHR;
        private ListView habList;
        private ColumnHeader habCol;
        private ColumnHeader seasCol;
        private ColumnHeader stageCol;
        private ColumnHeader reproCol;
        private ColumnHeader coverCol;
        private ColumnHeader feedingCol;

        private IContainer components = null;

        public specHabSuitability(string specIdPassed)
        {
            InitializeComponent();

            string[] spec = query.sqlDispatch("whereClauseQuery", "SPECIES2", "NAME|SCI_NAME|ID|TNC_ID", "ID = @p0", "", specIdPassed).Split(',');
            this.Text = "Habitat Suitability for " + spec[0];
            CNAME.Text = spec[0];
            SCINAME.Text = spec[1];
            CWHRID.Text = spec[2];
            TNCID.Text = spec[3];

            // Field positions used below: 0 name, 2 season, 3 size, 4 canopy, 5 to 7 ratings, 8
            // seral type. Rows are ordered by name, then size, then canopy descending.
            string habitats = query.sqlDispatch("whereClauseQueryMulti", "habitat h, habcodes hc",
                "hc.hab_name, hc.hab_code, h.hab_season, h.hab_size, h.hab_cc, h.repro, h.cover, h.feeding, hc.seral_type",
                "h.hab_code = hc.hab_code AND h.id = @p0", "hc.hab_name, h.hab_size, h.hab_cc DESC", specIdPassed);
            // The stage labels of each seral type, read once per type.
            Dictionary<string, string[]> stages = new Dictionary<string, string[]>();
            foreach (string row in (habitats ?? "").Split('|'))
            {
                if (row != "")
                {
                    string[] ar = row.Split(',');
                    // As in pdfPrinter, the stage label is the HABSTAGE TYPE<seral> entry that
                    // starts with the size and canopy codes, a blank standing for no canopy class.
                    string stage = "No Size or Stage Data";
                    // Seral type "0" keeps the default label and skips the HABSTAGE lookup.
                    if (ar[8] != "0")
                    {
                        if (!stages.ContainsKey(ar[8]))
                        {
                            // Splitting on both ',' and '|' flattens every returned row into one
                            // array of labels. A null result gives a single empty string, which no
                            // key matches.
                            stages[ar[8]] = (query.sqlDispatch("whereClauseQuery", "HABSTAGE", "TYPE" + ar[8], "TYPE" + ar[8] + " IS NOT NULL AND TYPE" + ar[8] + " != ''", "") ?? "").Split(',', '|');
                        }
                        // The key is the size code followed by the canopy code, or by a space when
                        // there is no canopy. For example, size 3 with canopy M gives "3M", and
                        // size 3 with no canopy gives "3 ". Only the first two characters of a
                        // label are compared, and FirstOrDefault gives null when no label matches.
                        stage = stages[ar[8]].FirstOrDefault(s => s.Length > 2 && s.Substring(0, 2) == ar[3] + (ar[4] == "" ? " " : ar[4]));
                    }
                    // Ratings go through getImportanceString here, while the element window uses
                    // getElemImportanceString.
                    habList.Items.Add(new ListViewItem(new string[] { ar[0], strings.getLocHabSeasString(ar[2]), stage,
                        strings.getImportanceString(ar[5]), strings.getImportanceString(ar[6]), strings.getImportanceString(ar[7]) }));
                }
            }
            if (habitats == null)
            {
                habList.Items.Add("No Habitats");
            }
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

        private void InitializeComponent()
        {
            this.divider1 = new System.Windows.Forms.Label();
            this.TNCID = new System.Windows.Forms.Label();
            this.CWHRID = new System.Windows.Forms.Label();
            this.SCINAME = new System.Windows.Forms.Label();
            this.CNAME = new System.Windows.Forms.Label();
            this.lbl_TNC = new System.Windows.Forms.Label();
            this.lbl_CWHR = new System.Windows.Forms.Label();
            this.habList = new System.Windows.Forms.ListView();
            this.habCol = new System.Windows.Forms.ColumnHeader();
            this.seasCol = new System.Windows.Forms.ColumnHeader();
            this.stageCol = new System.Windows.Forms.ColumnHeader();
            this.reproCol = new System.Windows.Forms.ColumnHeader();
            this.coverCol = new System.Windows.Forms.ColumnHeader();
            this.feedingCol = new System.Windows.Forms.ColumnHeader();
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
            // habList
            // 
            this.habList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.habCol,
            this.seasCol,
            this.stageCol,
            this.reproCol,
            this.coverCol,
            this.feedingCol});
            this.habList.FullRowSelect = true;
            this.habList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.habList.Location = new System.Drawing.Point(12, 63);
            this.habList.MultiSelect = false;
            this.habList.Name = "habList";
            this.habList.Size = new System.Drawing.Size(559, 300);
            this.habList.TabIndex = 0;
            this.habList.UseCompatibleStateImageBehavior = false;
            this.habList.View = System.Windows.Forms.View.Details;
            // 
            // habCol
            // 
            this.habCol.Text = "Habitat";
            this.habCol.Width = 160;
            // 
            // seasCol
            // 
            this.seasCol.Text = "Season";
            this.seasCol.Width = 65;
            // 
            // stageCol
            // 
            this.stageCol.Text = "Size/Canopy Stage";
            this.stageCol.Width = 170;
            // 
            // reproCol
            // 
            this.reproCol.Text = "Repro";
            this.reproCol.Width = 50;
            // 
            // coverCol
            // 
            this.coverCol.Text = "Cover";
            this.coverCol.Width = 50;
            // 
            // feedingCol
            // 
            this.feedingCol.Text = "Feeding";
            this.feedingCol.Width = 55;
            // 
            // specHabSuitability
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 375);
            this.Controls.Add(this.habList);
            this.Controls.Add(this.divider1);
            this.Controls.Add(this.TNCID);
            this.Controls.Add(this.CWHRID);
            this.Controls.Add(this.SCINAME);
            this.Controls.Add(this.CNAME);
            this.Controls.Add(this.lbl_TNC);
            this.Controls.Add(this.lbl_CWHR);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "specHabSuitability";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
