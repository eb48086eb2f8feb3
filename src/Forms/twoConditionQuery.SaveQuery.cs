/*
 * Saves both query conditions (C1 and C2) of this form to a text file the user picks. It reads the
 * current state of each condition's lists, trees, combo boxes, check boxes and stage dictionaries
 * into delimited strings, then writes each string as one tagged line. Nothing is written if the
 * save dialog is cancelled. The habitat and element tree selections go through getNodes, which is
 * called per root node after the matching selectedHabitats or selectedElements field is reset. Two
 * toggles that belong to no single condition are written once, inside the C1 block.
 */
using System;
using System.Windows.Forms;
using CWHR.Forms;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.Linq;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System.IO;
using CWHR.Properties;
using LumenWorks.Framework.IO.Csv;

namespace CWHR.Forms
{
    public partial class twoConditionQuery : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds every section string in memory first and opens the output file only at the end,
        /// so no file is created when the dialog is cancelled.
        /// </summary>
        private void saveFile()
        {
            // Stays null unless the user confirms the dialog, and the null check below then skips
            // all collection and writing.
            String path = null;
            // The using block disposes the dialog before any data is gathered; only the chosen
            // file name is kept from it.
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Two Condition Query Files (*.tcq)|*.tcq";
                // Makes the dialog restore the process's current directory when it closes, so a
                // folder picked here does not change relative paths used elsewhere.
                dlg.RestoreDirectory = true;
                dlg.Title = "Save Query File";

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    path = dlg.FileName;
                }
            }
            if (path != null)
            {
                string location_list_c1 = "";
                string habitatThreshList_c1 = "";
                string currentHabitatitemsc1 = ""; // keeps track of current habitat items checked(stage1, stage2, stage3, stage4, stage5)
                string habitatStageWeightsc1 = ""; // keeps track of the weights used (for each stage)
                string elementThreshSelectionsc1 = "";
                string spec_list_c1 = "";
                string stateChecksc1 = "";
                string ostateChecksc1 = "";
                string seasonHabChecksc1 = "";
                string seasonLoChecksc1 = "";

                string location_list_c2 = "";
                string habitatThreshList_c2 = "";
                string currentHabitatitemsc2 = ""; // keeps track of current habitat items checked(stage1, stage2, stage3, stage4, stage5)
                string habitatStageWeightsc2 = ""; // keeps track of the weights used (for each stage)
                string elementThreshSelectionsc2 = "";
                string spec_list_c2 = "";
                string stateChecksc2 = "";
                string ostateChecksc2 = "";
                string seasonHabChecksc2 = "";
                string seasonLoChecksc2 = "";

                // Each selected location becomes "Text,Value|", e.g. an item with Text "North" and
                // Value "7" adds "North,7|", so an empty list writes an empty tag.
                foreach (customControls.listItem item in loc_selectedList_C1.Items)
                {
                    location_list_c1 += item.Text + "," + item.Value + "|";
                }

                // The field is cleared before the tree walk, so the tag holds only what is
                // gathered during this save and nothing left over from an earlier call.
                selectedHabitatsC1 = "";
                foreach (TreeNode prime_node in habTreeViewC1.Nodes)
                {
                    getNodes(prime_node, "habC1");
                }
                // Records only the selected index of each combo box, in the order of the
                // container's Controls collection; a box with nothing selected writes "-1|".
                foreach (ComboBox cb in habSuitBoxC1.Controls.OfType<ComboBox>())
                {
                    habitatThreshList_c1 += cb.SelectedIndex.ToString() + "|";
                }

                // Same reset-then-walk pattern as the habitat tree, using the "elmC1" key for
                // getNodes.
                selectedElementsC1 = "";
                foreach (TreeNode prime_node in elemTreeViewC1.Nodes)
                {
                    getNodes(prime_node, "elmC1");
                }
                foreach (ComboBox cb in elemExludeThreshBoxC1.Controls.OfType<ComboBox>())
                {
                    elementThreshSelectionsc1 += cb.SelectedIndex.ToString() + "|";
                }

                foreach (customControls.listItem item in spec_selectedList_C1.Items)
                {
                    spec_list_c1 += item.Text + "," + item.Value + "|";
                }

                foreach (CheckBox box in ss_groupBox_C1.Controls.OfType<CheckBox>())
                {
                    // Concatenating a bool gives "True" or "False", so three boxes might give
                    // "True|False|True|", in the Controls order of the group box.
                    stateChecksc1 += box.Checked + "|";
                }

                foreach (CheckBox box in os_groupBox_C1.Controls.OfType<CheckBox>())
                {
                    ostateChecksc1 += box.Checked + "|";
                }

                foreach (CheckBox box in habitatSeasonBox_C1.Controls.OfType<CheckBox>())
                {
                    seasonHabChecksc1 += box.Checked + "|";
                }

                foreach (CheckBox box in locationSeasonBox_C1.Controls.OfType<CheckBox>())
                {
                    seasonLoChecksc1 += box.Checked + "|";
                }

                String tempValue;
                // Each stage key becomes "key-" followed by every value with a trailing comma,
                // then "|"; a key with values a and b gives "key-a,b,|", and a key with no values
                // gives "key-|".
                foreach (var key in habStageDictC1.Keys)
                {
                    tempValue = "";
                    currentHabitatitemsc1 += (key + "-");
                    foreach (var value in habStageDictC1[key])
                    {
                        tempValue = tempValue + value + ",";
                    }
                    currentHabitatitemsc1 += (tempValue + "|");
                }
                // Each NumericUpDown under a key is stored as six comma-separated fields, namely
                // name, value, X, Y, width and height, ending in "~". For example, a control named
                // w1 with value 2 at (10,20) sized 50x20 gives "w1,2,10,20,50,20~".
                foreach (var key in upDownDictC1.Keys)
                {
                    tempValue = "";
                    habitatStageWeightsc1 += (key + "-");
                    foreach (NumericUpDown nudv in upDownDictC1[key])
                    {
                        tempValue = tempValue + nudv.Name + "," + nudv.Value.ToString() + ","
                                    + nudv.Bounds.X.ToString() + "," + nudv.Bounds.Y.ToString()
                                    + "," + nudv.Bounds.Width.ToString() + "," + nudv.Bounds.Height.ToString() + "~";
                    }
                    habitatStageWeightsc1 += (tempValue + "|");
                }


                // Condition 2 repeats the condition 1 steps field for field, with the C2 controls
                // and dictionaries.
                foreach (customControls.listItem item in loc_selectedList_C2.Items)
                {
                    location_list_c2 += item.Text + "," + item.Value + "|";
                }

                // Reset before the C2 habitat tree walk, as for C1, so C2 output does not include
                // habitats from an earlier call.
                selectedHabitatsC2 = "";
                foreach (TreeNode prime_node in habTreeViewC2.Nodes)
                {
                    getNodes(prime_node, "habC2");
                }
                foreach (ComboBox cb in habSuitBoxC2.Controls.OfType<ComboBox>())
                {
                    habitatThreshList_c2 += cb.SelectedIndex.ToString() + "|";
                }

                selectedElementsC2 = "";
                foreach (TreeNode prime_node in elemTreeViewC2.Nodes)
                {
                    getNodes(prime_node, "elmC2");
                }
                foreach (ComboBox cb in elemExludeThreshBoxC2.Controls.OfType<ComboBox>())
                {
                    elementThreshSelectionsc2 += cb.SelectedIndex.ToString() + "|";
                }

                foreach (customControls.listItem item in spec_selectedList_C2.Items)
                {
                    spec_list_c2 += item.Text + "," + item.Value + "|";
                }

                foreach (CheckBox box in ss_groupBox_C2.Controls.OfType<CheckBox>())
                {
                    stateChecksc2 += box.Checked + "|";
                }

                foreach (CheckBox box in os_groupBox_C2.Controls.OfType<CheckBox>())
                {
                    ostateChecksc2 += box.Checked + "|";
                }

                foreach (CheckBox box in habitatSeasonBox_C2.Controls.OfType<CheckBox>())
                {
                    seasonHabChecksc2 += box.Checked + "|";
                }

                foreach (CheckBox box in locationSeasonBox_C2.Controls.OfType<CheckBox>())
                {
                    seasonLoChecksc2 += box.Checked + "|";
                }

                // Same "key-values,|" layout as habStageDictC1.
                foreach (var key in habStageDictC2.Keys)
                {
                    tempValue = "";
                    currentHabitatitemsc2 += (key + "-");
                    foreach (var value in habStageDictC2[key])
                    {
                        tempValue = tempValue + value + ",";
                    }
                    currentHabitatitemsc2 += (tempValue + "|");
                }
                // Same six-field "~"-terminated layout per control as upDownDictC1.
                foreach (var key in upDownDictC2.Keys)
                {
                    tempValue = "";
                    habitatStageWeightsc2 += (key + "-");
                    foreach (NumericUpDown nudv in upDownDictC2[key])
                    {
                        tempValue = tempValue + nudv.Name + "," + nudv.Value.ToString() + ","
                                    + nudv.Bounds.X.ToString() + "," + nudv.Bounds.Y.ToString()
                                    + "," + nudv.Bounds.Width.ToString() + "," + nudv.Bounds.Height.ToString() + "~";
                    }
                    habitatStageWeightsc2 += (tempValue + "|");
                }

                // These two check boxes apply to the whole query and not to one condition, so they
                // are read once here.
                String useStagesBox = toggleStages.Checked.ToString();
                String useWeightsBox = checkBox1.Checked.ToString();

                // This StreamWriter overload replaces any existing file at the path instead of
                // appending to it.
                using (StreamWriter outputFile = new StreamWriter(path))
                {
                    // Each section goes on its own line as <TAG>value</TAG>, between a <BEGIN>
                    // line and a </BEGIN> line.
                    outputFile.WriteLine("<BEGIN>");
                    outputFile.WriteLine("<LOCC1>" + location_list_c1 + "</LOCC1>");//location
                    outputFile.WriteLine("<HABC1>" + selectedHabitatsC1 + "</HABC1>");//habitat
                    outputFile.WriteLine("<HABTHRESHC1>" + habitatThreshList_c1 + "</HABTHRESHC1>");//suitability
                    // The stage toggle is written between the C1 threshold and C1 stage lines and
                    // has no C2 counterpart.
                    outputFile.WriteLine("<HABSTAGESTOGGLE>" + useStagesBox + "</HABSTAGESTOGGLE>");
                    outputFile.WriteLine("<HABSTAGESC1>" + currentHabitatitemsc1 + "</HABSTAGESC1>"); //habitat stages
                    outputFile.WriteLine("<HABSTAGEWEIGHTC1>" + habitatStageWeightsc1 + "</HABSTAGEWEIGHTC1>");//habitat stage weights
                    // The weight toggle likewise appears only once, after the C1 stage weights.
                    outputFile.WriteLine("<HABSTAGEWEIGHTTOGGLE>" + useWeightsBox + "</HABSTAGEWEIGHTTOGGLE>");
                    outputFile.WriteLine("<ELEMC1>" + selectedElementsC1 + "</ELEMC1>");//elements
                    outputFile.WriteLine("<ELEMTHRESHC1>" + elementThreshSelectionsc1 + "</ELEMTHRESHC1>");//element thresh.
                    outputFile.WriteLine("<SPECC1>" + spec_list_c1 + "</SPECC1>");//species
                    outputFile.WriteLine("<STATC1>" + stateChecksc1 + "</STATC1>");//status
                    outputFile.WriteLine("<OSTATC1>" + ostateChecksc1 + "</OSTATC1>");//origin
                    outputFile.WriteLine("<SEASHC1>" + seasonHabChecksc1 + "</SEASHC1>");//seasonHab
                    outputFile.WriteLine("<SEASLC1>" + seasonLoChecksc1 + "</SEASLC1>");//seasonLo

                    // The C2 block has the same tags as C1 with a C2 suffix, minus the two toggle
                    // lines.
                    outputFile.WriteLine("<LOCC2>" + location_list_c2 + "</LOCC2>");//location
                    outputFile.WriteLine("<HABC2>" + selectedHabitatsC2 + "</HABC2>");//habitat
                    outputFile.WriteLine("<HABTHRESHC2>" + habitatThreshList_c2 + "</HABTHRESHC2>");//suitability

                    outputFile.WriteLine("<HABSTAGESC2>" + currentHabitatitemsc2 + "</HABSTAGESC2>"); //habitat stages
                    outputFile.WriteLine("<HABSTAGEWEIGHTC2>" + habitatStageWeightsc2 + "</HABSTAGEWEIGHTC2>");//habitat stage weights

                    outputFile.WriteLine("<ELEMC2>" + selectedElementsC2 + "</ELEMC2>");//elements
                    outputFile.WriteLine("<ELEMTHRESHC2>" + elementThreshSelectionsc2 + "</ELEMTHRESHC2>");//element thresh.
                    outputFile.WriteLine("<SPECC2>" + spec_list_c2 + "</SPECC2>");//species
                    outputFile.WriteLine("<STATC2>" + stateChecksc2 + "</STATC2>");//status
                    outputFile.WriteLine("<OSTATC2>" + ostateChecksc2 + "</OSTATC2>");//origin
                    outputFile.WriteLine("<SEASHC2>" + seasonHabChecksc2 + "</SEASHC2>");//seasonHab
                    outputFile.WriteLine("<SEASLC2>" + seasonLoChecksc2 + "</SEASLC2>");//seasonLo

                    // Closing marker; disposing the writer at the end of the using block flushes
                    // all lines to disk.
                    outputFile.WriteLine("</BEGIN>");
                }
            }
        }
    }
}
