/*
 * Shows a fixed list of status categories in a drop-down and fills the list box with the species
 * names returned for the selected category. When the form loads it fills the combo and selects the
 * first entry. That selection raises the selection-change handler, so the list box already holds
 * names before the user touches anything. getSpecies turns each item's Value into a SQL
 * restriction string and passes it with the table and column names to the form's sqlControl
 * instance. It then splits the pipe-delimited reply and keeps the first comma field of each
 * record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CWHR.customControls;

namespace CWHR.Forms
{
    public class statusSpecLists : Form
    {
        /// <summary>
        /// One query helper per form, reused by each getSpecies call.
        /// </summary>
        sqlControl query = new sqlControl() { };
        private ListBox listBox1;
        private ComboBox comboBox1;

        public statusSpecLists()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region CustomMethods

        /// <summary>
        /// The Text is what the drop-down shows. getSpecies pastes every Value except INTROD and
        /// NATIVE into the restriction as a column name, so any new entry added here must name a
        /// column of species2.
        /// </summary>
        void populateCombo()
        {
            comboBox1.Items.Add(new ComboboxItem() { Text = "Federal Endangered", Value = "FED_END" });
            comboBox1.Items.Add(new ComboboxItem() { Text = "Federal Threatened", Value = "FED_THR" });
            comboBox1.Items.Add(new ComboboxItem() { Text = "California Endangered", Value = "CAL_END" });
            comboBox1.Items.Add(new ComboboxItem() { Text = "California Threatened", Value = "CAL_THR" });
            comboBox1.Items.Add(new ComboboxItem() { Text = "California Fully Protected", Value = "CAL_FU_PRO" });
            comboBox1.Items.Add(new ComboboxItem() { Text = "California Protected", Value = "CAL_PRO" });
            comboBox1.Items.Add(new ComboboxItem() { Text = "California Species of Special Concern", Value = "CAL_SSC" });
            comboBox1.Items.Add(new ComboboxItem() { Text = "Federal Proposed Endangered", Value = "FED_PR_END" });
            comboBox1.Items.Add(new ComboboxItem() { Text = "Federal Proposed Threatened", Value = "FED_PR_THR" });
            comboBox1.Items.Add(new ComboboxItem() { Text = "Federal Candidate", Value = "FED_CAN" });
            comboBox1.Items.Add(new ComboboxItem() { Text = "BLM Sensitive", Value = "BLM_SEN" });
            comboBox1.Items.Add(new ComboboxItem() { Text = "USFS Sensitive", Value = "FS_SEN" });
            comboBox1.Items.Add(new ComboboxItem() { Text = "CDF Sensitive", Value = "CDF_SEN" });
            comboBox1.Items.Add(new ComboboxItem() { Text = "Harvest", Value = "HARVEST" });
            comboBox1.Items.Add(new ComboboxItem() { Text = "Native", Value = "NATIVE" });
            comboBox1.Items.Add(new ComboboxItem() { Text = "Introduced", Value = "INTROD" });
        }

        void getSpecies(ComboboxItem selItem)
        {
            // Clearing first keeps names from the previous category out of the new list, and the
            // list stays empty if the query returns null.
            listBox1.Items.Clear();

            String restrict = null;
            // INTROD and NATIVE are matched as values of the INTRO column; every other Value is
            // tested as its own column. For example, CAL_THR gives "CAL_THR IS NOT NULL AND
            // CAL_THR != ''", and NATIVE gives "INTRO = 'NATIVE'".
            if ((String)selItem.Value == "INTROD" | (String)selItem.Value == "NATIVE")
            {
                restrict = "INTRO = '" + selItem.Value + "'";
            }
            else
            {
                restrict = selItem.Value + " IS NOT NULL AND " + selItem.Value + " != ''";
            }

            String result = query.sqlDispatch("whereClauseQuery", "species2", "name", restrict, "name");

            if (result != null)
            {
                // Empty pieces, such as the one after a trailing pipe, are skipped, and only the
                // text before the first comma is listed. For example, "Elk,12|" adds just "Elk".
                foreach (String value in result.Split('|'))
                {
                    if (value != "")
                    {
                        listBox1.Items.Add(value.Split(',')[0]);
                    }
                }
            }
        }

        #endregion

        #region ControlEvents
        
        //-------------------------//
        // Controls event handling //
        //-------------------------//

        // Load
        // ------------------------
        private void statusSpecLists_Load(object sender, EventArgs e)
        {
            populateCombo();

            // This must follow populateCombo, because index 0 needs an item to exist. Setting it
            // raises SelectedIndexChanged, which loads the first category at once.
            comboBox1.SelectedIndex = 0;
        }
        
        // combo box selects for lists
        // --------
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast holds because populateCombo adds only ComboboxItem objects.
            getSpecies((ComboboxItem)((ComboBox)sender).SelectedItem);
        }
        #endregion

        #region ComponentDesigner

        private IContainer components = null;

        /// <summary>
        /// Builds the two controls and the fixed-size window, and wires the Load and
        /// SelectedIndexChanged handlers that drive the form.
        /// </summary>
        private  void InitializeComponent() {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(11, 39);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(330, 264);
            this.listBox1.TabIndex = 0;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(12, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(204, 21);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 315);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.listBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "statusSpecLists";
            this.ShowIcon = false;
            this.Text = "Special Status Species Lists";
            this.Load += new System.EventHandler(this.statusSpecLists_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
