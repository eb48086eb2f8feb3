/*
 * Event handlers for the single-condition query form: tree checks go to a shared helper, the
 * button runs the query, double-clicks move entries from an available list to its selected list,
 * and link labels open reference documents in a report form.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using LumenWorks.Framework.IO.Csv;
using System.Data.Common;

namespace CWHR.Forms
{
    public partial class singleConditionQuery : Form
    {
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // The sender is cast to TreeView, so this handler only works when attached to a
            // TreeView.
            treeViewCheckHandler((TreeView)sender, e);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The wait cursor is shown before the query starts, and the catch puts the default
            // cursor back and tells the user when startQuery throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                startQuery();
            }
            catch
            {
                Cursor = Cursors.Default;
                MessageBox.Show("Error running query.", "CWHR Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void specCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;
            // Pins the combo box to its first entry; setting SelectedIndex raises this event
            // again, but the index is then 0, so the check stops the repeat.
            if (c.SelectedIndex != 0)
            {
                c.SelectedIndex = 0;
            }
        }

        private void loc_availableList_DoubleClick(object sender, EventArgs e)
        {
            // The available list is passed first and the selected list second.
            addToList(loc_availableList, loc_selectedList);
        }

        private void spec_availableList_DoubleClick(object sender, EventArgs e)
        {
            addToList(spec_availableList, spec_selectedList);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each link label passes openForm the form name, the mode "multi" and a two-element
            // array: a URL built on appControl.documentServer and a label text.
            appControl.openForm("reportForm", "multi", new string[] { appControl.documentServer + "FileHandler.ashx?DocumentID=68628&inline=1" ,"Counties"});
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            appControl.openForm("reportForm", "multi", new string[] { appControl.documentServer + "FileHandler.ashx?DocumentID=68629&inline=1" ,"USDA Ecoregions (CIWTG Endorsed)"});
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            appControl.openForm("reportForm", "multi", new string[] { appControl.documentServer + "FileHandler.ashx?DocumentID=68630&inline=1" ,"Cal Water Hydrologic Regions"});
        }

        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            appControl.openForm("reportForm", "multi", new string[] { appControl.documentServer + "FileHandler.ashx?DocumentID=68631&inline=1" ,"USFS National Forests"});
        }

        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not during finalization;
            // the base call always runs afterward.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
