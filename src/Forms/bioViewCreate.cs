/*
 * Edits a habitat data table in a grid and moves it to and from CSV files. The constructor and the
 * New button both call newFile, which resets the grid to the four fixed columns. openFile calls
 * newFile again before loading, so any extra columns in a file are appended after those four.
 * saveFile writes whatever columns and rows the grid holds. habPath holds the last opened or saved
 * path, and saveFile offers it as the default file name.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CWHR.Forms
{
    /// <summary>
    /// Makes a new habitat data file or opens an existing one, edits its rows and saves it as a CSV
    /// file with the headers that bioViewConfig preselects (HAB_CODE, SIZE, COVER, SELECTION).
    /// </summary>
    public class bioViewCreate : Form
    {
        private Button newButton;
        private Button openButton;
        private Button saveButton;
        /// <summary>
        /// Read-only display of the current file path. It is empty for a new table.
        /// </summary>
        private TextBox habPath;
        private DataGridView habTable;

        private IContainer components = null;

        public bioViewCreate()
        {
            InitializeComponent();
            // Runs here so the grid has its four columns before the form is first shown.
            newFile();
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

        /// <summary>
        /// Starts an empty file with the four columns that Run BioView reads.
        /// </summary>
        private void newFile()
        {
            habPath.Text = "";
            habTable.Rows.Clear();
            // Clearing the columns as well as the rows drops any extra columns added by a
            // previously opened file, so every new table starts with exactly the four headers.
            habTable.Columns.Clear();

            foreach (string header in new string[] { "HAB_CODE", "SIZE", "COVER", "SELECTION" })
            {
                // Each column's Name and header text are both the header string. openFile looks
                // columns up by this name, and saveFile writes it back out as the header.
                habTable.Columns.Add(header, header);
            }
        }

        /// <summary>
        /// Loads a CSV or text file with a header row. The four columns come first, and any other
        /// column of the file follows them, so that saving keeps it.
        /// </summary>
        private void openFile()
        {
            // filePath stays null when the dialog is cancelled, and in that case the current table
            // is left untouched.
            string filePath = null;
            using (OpenFileDialog openDialog = new OpenFileDialog())
            {
                openDialog.Filter = "CSV/Text File (*.csv; *.txt)|*.csv; *.txt|All Files|*.*";
                openDialog.RestoreDirectory = true;
                openDialog.Title = "Open Habitat Data File";

                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    filePath = openDialog.FileName;
                }
            }

            if (filePath != null)
            {
                try
                {
                    // The grid is reset before reading so the file's columns merge onto the four
                    // fixed ones. The same reset in the catch block means a failed read never
                    // leaves a half-loaded table.
                    newFile();

                    // The second argument tells the CSV reader that the first record is a header
                    // row.
                    using (var csv = new LumenWorks.Framework.IO.Csv.CsvReader(new StreamReader(filePath), true))
                    {
                        string[] headers = csv.GetFieldHeaders();
                        foreach (string header in headers)
                        {
                            // A header that matches a fixed column reuses it. For example, a file
                            // with HAB_CODE, SIZE, COVER, SELECTION, NOTES ends up with the fixed
                            // four followed by NOTES, and a file lacking some of the four still
                            // shows them, empty.
                            if (!habTable.Columns.Contains(header))
                            {
                                habTable.Columns.Add(header, header);
                            }
                        }

                        while (csv.ReadNextRecord())
                        {
                            // The row array is sized to the grid, not the file, and each field is
                            // placed at its header's column index; columns the file lacks stay
                            // null. Example: a file ordered COVER, HAB_CODE puts field 0 into
                            // column 2 and field 1 into column 0.
                            object[] row = new object[habTable.Columns.Count];
                            for (int i = 0; i < headers.Length; i++)
                            {
                                row[habTable.Columns[headers[i]].Index] = csv[i];
                            }
                            habTable.Rows.Add(row);
                        }
                    }

                    // The path is shown only after every record has loaded.
                    habPath.Text = filePath;
                }
                catch
                {
                    newFile();
                    // Any failure while opening or reading ends here, whatever its cause, with the
                    // grid reset to an empty new table.
                    MessageBox.Show("Invalid file type.  Please select a comma separated value file in CSV or TXT format.", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Writes the header row and every row of the grid. Fields holding a comma, a quote or a
        /// line break are quoted, with quotes doubled.
        /// </summary>
        private void saveFile()
        {
            // Commits the cell being edited so that its pending value is included in the output.
            habTable.EndEdit();

            using (SaveFileDialog saveDialog = new SaveFileDialog())
            {
                saveDialog.Filter = "CSV File (*.csv)|*.csv";
                saveDialog.Title = "Save Habitat Data File";
                // Starts from the last opened or saved path, which is empty for a new table.
                saveDialog.FileName = habPath.Text;

                // Cancelling writes nothing and leaves habPath as it was.
                if (saveDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                try
                {
                    using (StreamWriter sw = new StreamWriter(saveDialog.FileName))
                    {
                        // The header row follows the grid's column collection order, so the fixed
                        // four columns come first.
                        sw.WriteLine(string.Join(",", habTable.Columns.Cast<DataGridViewColumn>().Select(c => csvField(c.Name))));

                        foreach (DataGridViewRow row in habTable.Rows)
                        {
                            // The placeholder new row at the bottom of an editable grid is
                            // skipped, so it never becomes a trailing blank record.
                            if (!row.IsNewRow)
                            {
                                // Convert.ToString turns a null cell into an empty string, so
                                // empty cells become empty fields and csvField never receives null
                                // from here.
                                sw.WriteLine(string.Join(",", row.Cells.Cast<DataGridViewCell>().Select(c => csvField(Convert.ToString(c.Value)))));
                            }
                        }
                    }

                    // habPath changes only after the writer has closed without an error.
                    habPath.Text = saveDialog.FileName;
                }
                catch
                {
                    MessageBox.Show("Error saving csv to the following location:\n\n" + saveDialog.FileName +
                                    "\n\nPlease ensure that there is not an existing file by this name currently in use by another program.", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Quotes a field only when it holds a comma, a quote or a line break; any other value
        /// passes through unchanged. Example: Oak, live becomes "Oak, live", and say "hi" becomes
        /// "say ""hi""".
        /// </summary>
        private static string csvField(string value)
        {
            if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
            {
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            }

            return value;
        }

        /* events */
        private void newButton_Click(object sender, EventArgs e)
        {
            newFile();
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            openFile();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            saveFile();
        }

        private void InitializeComponent()
        {
            this.newButton = new System.Windows.Forms.Button();
            this.openButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.habPath = new System.Windows.Forms.TextBox();
            this.habTable = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.habTable)).BeginInit();
            this.SuspendLayout();
            // 
            // newButton
            // 
            this.newButton.Location = new System.Drawing.Point(12, 12);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(91, 25);
            this.newButton.TabIndex = 0;
            this.newButton.Text = "New";
            this.newButton.UseVisualStyleBackColor = true;
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            // 
            // openButton
            // 
            this.openButton.Location = new System.Drawing.Point(109, 12);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(91, 25);
            this.openButton.TabIndex = 1;
            this.openButton.Text = "Open";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(206, 12);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(91, 25);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // habPath
            // 
            this.habPath.Location = new System.Drawing.Point(303, 15);
            this.habPath.Name = "habPath";
            this.habPath.ReadOnly = true;
            this.habPath.Size = new System.Drawing.Size(346, 20);
            this.habPath.TabIndex = 3;
            // 
            // habTable
            // 
            this.habTable.AllowUserToResizeRows = false;
            this.habTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.habTable.Location = new System.Drawing.Point(12, 43);
            this.habTable.Name = "habTable";
            this.habTable.Size = new System.Drawing.Size(637, 340);
            this.habTable.TabIndex = 4;
            // 
            // bioViewCreate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(661, 395);
            this.Controls.Add(this.newButton);
            this.Controls.Add(this.openButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.habPath);
            this.Controls.Add(this.habTable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "bioViewCreate";
            this.ShowIcon = false;
            this.Text = "Create/Edit Habitat Data File";
            ((System.ComponentModel.ISupportInitialize)(this.habTable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
