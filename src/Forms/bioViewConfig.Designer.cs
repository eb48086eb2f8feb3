namespace CWHR.Forms
{
    partial class bioViewConfig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.csvTable = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.habCode = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.size = new System.Windows.Forms.ComboBox();
            this.selID = new System.Windows.Forms.ComboBox();
            this.cov = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.habPath = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.button2 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.spec_alphabetic = new System.Windows.Forms.RadioButton();
            this.spec_taxonomic = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.spec_addAllButton = new System.Windows.Forms.Button();
            this.spec_removeButton = new System.Windows.Forms.Button();
            this.spec_removeAllButton = new System.Windows.Forms.Button();
            this.spec_addButton = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.spec_selectedList = new System.Windows.Forms.ListBox();
            this.spec_availableList = new System.Windows.Forms.ListBox();
            this.button4 = new System.Windows.Forms.Button();
            this.runButton = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.csvTable)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.csvTable);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.habCode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.size);
            this.groupBox1.Controls.Add(this.selID);
            this.groupBox1.Controls.Add(this.cov);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(13, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(660, 269);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Column Selection";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Maroon;
            this.label5.Location = new System.Drawing.Point(9, 198);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(259, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Identify the column which contains the following data:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(499, 215);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 17);
            this.label4.TabIndex = 9;
            this.label4.Text = "Selection ID";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(376, 215);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 17);
            this.label3.TabIndex = 8;
            this.label3.Text = "Cover";
            // 
            // csvTable
            // 
            this.csvTable.AllowUserToAddRows = false;
            this.csvTable.AllowUserToDeleteRows = false;
            this.csvTable.AllowUserToResizeRows = false;
            this.csvTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.csvTable.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.csvTable.Location = new System.Drawing.Point(6, 19);
            this.csvTable.Name = "csvTable";
            this.csvTable.ReadOnly = true;
            this.csvTable.Size = new System.Drawing.Size(648, 171);
            this.csvTable.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(237, 215);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 17);
            this.label2.TabIndex = 7;
            this.label2.Text = "Size";
            // 
            // habCode
            // 
            this.habCode.FormattingEnabled = true;
            this.habCode.Location = new System.Drawing.Point(51, 236);
            this.habCode.Name = "habCode";
            this.habCode.Size = new System.Drawing.Size(121, 21);
            this.habCode.TabIndex = 2;
            this.habCode.Tag = "Habitat Code";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(60, 215);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "Habitat Code";
            // 
            // size
            // 
            this.size.FormattingEnabled = true;
            this.size.Location = new System.Drawing.Point(196, 236);
            this.size.Name = "size";
            this.size.Size = new System.Drawing.Size(121, 21);
            this.size.TabIndex = 3;
            this.size.Tag = "Size";
            // 
            // selID
            // 
            this.selID.FormattingEnabled = true;
            this.selID.Location = new System.Drawing.Point(486, 236);
            this.selID.Name = "selID";
            this.selID.Size = new System.Drawing.Size(121, 21);
            this.selID.TabIndex = 5;
            this.selID.Tag = "Selection ID";
            // 
            // cov
            // 
            this.cov.FormattingEnabled = true;
            this.cov.Location = new System.Drawing.Point(341, 236);
            this.cov.Name = "cov";
            this.cov.Size = new System.Drawing.Size(121, 21);
            this.cov.TabIndex = 4;
            this.cov.Tag = "Cover";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(582, 18);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(91, 25);
            this.button1.TabIndex = 1;
            this.button1.Text = "Browse";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // habPath
            // 
            this.habPath.BackColor = System.Drawing.SystemColors.Window;
            this.habPath.Location = new System.Drawing.Point(25, 21);
            this.habPath.Name = "habPath";
            this.habPath.ReadOnly = true;
            this.habPath.Size = new System.Drawing.Size(551, 20);
            this.habPath.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(26, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(135, 17);
            this.label6.TabIndex = 11;
            this.label6.Text = "Habitat Data File:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.radioButton2);
            this.groupBox2.Controls.Add(this.radioButton1);
            this.groupBox2.Location = new System.Drawing.Point(212, 324);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(262, 62);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Class Data or Numeric Values?";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(126, 37);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(133, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "(Fuzzy Logic Will Be Used)";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(143, 20);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(99, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Numeric Values";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(24, 20);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(76, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Class Data";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(582, 388);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(91, 25);
            this.button2.TabIndex = 13;
            this.button2.Text = "Next";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(696, 445);
            this.tabControl1.TabIndex = 14;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.linkLabel1);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.habPath);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(688, 419);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Configure Habitat Data File";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.progressBar1);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.button4);
            this.tabPage2.Controls.Add(this.runButton);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(688, 399);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Select Species";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(137, 362);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(410, 23);
            this.progressBar1.TabIndex = 51;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.spec_alphabetic);
            this.groupBox3.Controls.Add(this.spec_taxonomic);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.spec_addAllButton);
            this.groupBox3.Controls.Add(this.spec_removeButton);
            this.groupBox3.Controls.Add(this.spec_removeAllButton);
            this.groupBox3.Controls.Add(this.spec_addButton);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.spec_selectedList);
            this.groupBox3.Controls.Add(this.spec_availableList);
            this.groupBox3.Location = new System.Drawing.Point(25, 25);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(634, 320);
            this.groupBox3.TabIndex = 50;
            this.groupBox3.TabStop = false;
            // 
            // spec_alphabetic
            // 
            this.spec_alphabetic.AutoSize = true;
            this.spec_alphabetic.Location = new System.Drawing.Point(175, 293);
            this.spec_alphabetic.Name = "spec_alphabetic";
            this.spec_alphabetic.Size = new System.Drawing.Size(75, 17);
            this.spec_alphabetic.TabIndex = 47;
            this.spec_alphabetic.Text = "Alphabetic";
            this.spec_alphabetic.UseVisualStyleBackColor = true;
            // 
            // spec_taxonomic
            // 
            this.spec_taxonomic.AutoSize = true;
            this.spec_taxonomic.Checked = true;
            this.spec_taxonomic.Location = new System.Drawing.Point(79, 293);
            this.spec_taxonomic.Name = "spec_taxonomic";
            this.spec_taxonomic.Size = new System.Drawing.Size(77, 17);
            this.spec_taxonomic.TabIndex = 46;
            this.spec_taxonomic.TabStop = true;
            this.spec_taxonomic.Text = "Taxonomic";
            this.spec_taxonomic.UseVisualStyleBackColor = true;
            this.spec_taxonomic.CheckedChanged += new System.EventHandler(this.spec_taxonomic_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Maroon;
            this.label10.Location = new System.Drawing.Point(356, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 13);
            this.label10.TabIndex = 45;
            this.label10.Text = "Selected";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Maroon;
            this.label11.Location = new System.Drawing.Point(41, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 13);
            this.label11.TabIndex = 44;
            this.label11.Text = "Available";
            // 
            // spec_addAllButton
            // 
            this.spec_addAllButton.Location = new System.Drawing.Point(284, 175);
            this.spec_addAllButton.Name = "spec_addAllButton";
            this.spec_addAllButton.Size = new System.Drawing.Size(30, 30);
            this.spec_addAllButton.TabIndex = 43;
            this.spec_addAllButton.Text = ">>";
            this.spec_addAllButton.UseVisualStyleBackColor = true;
            this.spec_addAllButton.Click += new System.EventHandler(this.spec_addAllButton_Click);
            // 
            // spec_removeButton
            // 
            this.spec_removeButton.Location = new System.Drawing.Point(320, 139);
            this.spec_removeButton.Name = "spec_removeButton";
            this.spec_removeButton.Size = new System.Drawing.Size(30, 30);
            this.spec_removeButton.TabIndex = 42;
            this.spec_removeButton.Text = "<";
            this.spec_removeButton.UseVisualStyleBackColor = true;
            this.spec_removeButton.Click += new System.EventHandler(this.spec_removeButton_Click);
            // 
            // spec_removeAllButton
            // 
            this.spec_removeAllButton.Location = new System.Drawing.Point(320, 175);
            this.spec_removeAllButton.Name = "spec_removeAllButton";
            this.spec_removeAllButton.Size = new System.Drawing.Size(30, 30);
            this.spec_removeAllButton.TabIndex = 41;
            this.spec_removeAllButton.Text = "<<";
            this.spec_removeAllButton.UseVisualStyleBackColor = true;
            this.spec_removeAllButton.Click += new System.EventHandler(this.spec_removeAllButton_Click);
            // 
            // spec_addButton
            // 
            this.spec_addButton.Location = new System.Drawing.Point(284, 139);
            this.spec_addButton.Name = "spec_addButton";
            this.spec_addButton.Size = new System.Drawing.Size(30, 30);
            this.spec_addButton.TabIndex = 40;
            this.spec_addButton.Text = ">";
            this.spec_addButton.UseVisualStyleBackColor = true;
            this.spec_addButton.Click += new System.EventHandler(this.spec_addButton_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(249, 21);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(129, 20);
            this.label12.TabIndex = 39;
            this.label12.Text = "Select Species";
            // 
            // spec_selectedList
            // 
            this.spec_selectedList.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spec_selectedList.FormattingEnabled = true;
            this.spec_selectedList.ItemHeight = 12;
            this.spec_selectedList.Location = new System.Drawing.Point(356, 64);
            this.spec_selectedList.Name = "spec_selectedList";
            this.spec_selectedList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.spec_selectedList.Size = new System.Drawing.Size(237, 220);
            this.spec_selectedList.TabIndex = 38;
            this.spec_selectedList.Enter += new System.EventHandler(this.spec_selectedList_Enter);
            // 
            // spec_availableList
            // 
            this.spec_availableList.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spec_availableList.FormattingEnabled = true;
            this.spec_availableList.ItemHeight = 12;
            this.spec_availableList.Location = new System.Drawing.Point(41, 64);
            this.spec_availableList.Name = "spec_availableList";
            this.spec_availableList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.spec_availableList.Size = new System.Drawing.Size(237, 220);
            this.spec_availableList.TabIndex = 37;
            this.spec_availableList.Enter += new System.EventHandler(this.spec_availableList_Enter);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(12, 361);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(91, 25);
            this.button4.TabIndex = 49;
            this.button4.Text = "Back";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // runButton
            // 
            this.runButton.Location = new System.Drawing.Point(581, 361);
            this.runButton.Name = "runButton";
            this.runButton.Size = new System.Drawing.Size(91, 25);
            this.runButton.TabIndex = 48;
            this.runButton.Text = "Run";
            this.runButton.UseVisualStyleBackColor = true;
            this.runButton.Click += new System.EventHandler(this.runButton_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(288, 389);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(108, 13);
            this.linkLabel1.TabIndex = 14;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "What is Fuzzy Logic?";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // bioViewConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 469);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "bioViewConfig";
            this.ShowIcon = false;
            this.Text = "BioView";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.csvTable)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView csvTable;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox habCode;
        private System.Windows.Forms.ComboBox size;
        private System.Windows.Forms.ComboBox cov;
        private System.Windows.Forms.ComboBox selID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox habPath;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.RadioButton spec_alphabetic;
        private System.Windows.Forms.RadioButton spec_taxonomic;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button spec_addAllButton;
        private System.Windows.Forms.Button spec_removeButton;
        private System.Windows.Forms.Button spec_removeAllButton;
        private System.Windows.Forms.Button spec_addButton;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ListBox spec_selectedList;
        private System.Windows.Forms.ListBox spec_availableList;
        private System.Windows.Forms.Button runButton;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
