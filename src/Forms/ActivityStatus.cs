/*
 * Shows one species' activity and status record in a fixed-size window. The constructor builds the
 * controls and then calls setSpecies, which splits one pipe-delimited query row into the header
 * labels, the three activity labels and thirteen status labels. Status labels are bold and dark
 * when true and dimmed when false. The subspecies dropdown's selection re-queries the statuses and
 * looks up a matching document; a match enables the range-map button and stores the document ID in
 * its Tag. Clicks on value labels show definitions, and the shared context menu copies label text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CWHR.Forms
{
    public class ActivityStatus : Form
    {
        private Label lbl_class;
        private Label lbl_order;
        private Label lbl_family;
        private Label lbl_origin;
        private Label lbl_CWHR;
        private Label lbl_TNC;
        private Label CNAME;
        private Label SCINAME;
        private Label CLASS;
        private Label ORDER;
        private Label FAMILY;
        private Label ORIGIN;
        private Label CWHRID;
        private Label TNCID;
        private Label divider1;
        private Label label1;
        /// <summary>
        /// Lists subspecies names; changing the selection re-queries the status flags for that
        /// subspecies.
        /// </summary>
        private ComboBox specialStatus;
        private GroupBox gb_status;
        private GroupBox gb_activity;
        private Label label2;
        private Label label4;
        private Label label3;
        private Label SEASACT;
        private Label DAILY;
        private Label MVMNT;
        /// <summary>
        /// Shared by the name, taxonomy, ID and activity labels so each can copy its own text.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem copyToolStripMenuItem;
        /// <summary>
        /// The thirteen status labels have no values of their own; only their font and colour
        /// change to show on or off.
        /// </summary>
        private Label PE;
        private Label SC;
        private Label CF;
        private Label CT;
        private Label CE;
        private Label FT;
        private Label FE;
        private Label HA;
        private Label CD;
        private Label FS;
        private Label BM;
        private Label CA;
        private Label PT;
        /// <summary>
        /// Starts disabled and is enabled only by checkSubSpecModel once a document ID has been
        /// stored in its Tag.
        /// </summary>
        private Button rangeMap;

        /// <summary>
        /// Owns contextMenuStrip1, created with this container, so Dispose releases it along with
        /// the form.
        /// </summary>
        private IContainer components = null;

        // Dispose (clean up) any resources being used
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Build form controls, labels, buttons, etc
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbl_class = new System.Windows.Forms.Label();
            this.lbl_order = new System.Windows.Forms.Label();
            this.lbl_family = new System.Windows.Forms.Label();
            this.lbl_origin = new System.Windows.Forms.Label();
            this.lbl_CWHR = new System.Windows.Forms.Label();
            this.lbl_TNC = new System.Windows.Forms.Label();
            this.CNAME = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SCINAME = new System.Windows.Forms.Label();
            this.CLASS = new System.Windows.Forms.Label();
            this.ORDER = new System.Windows.Forms.Label();
            this.FAMILY = new System.Windows.Forms.Label();
            this.ORIGIN = new System.Windows.Forms.Label();
            this.CWHRID = new System.Windows.Forms.Label();
            this.TNCID = new System.Windows.Forms.Label();
            this.divider1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.specialStatus = new System.Windows.Forms.ComboBox();
            this.gb_status = new System.Windows.Forms.GroupBox();
            this.HA = new System.Windows.Forms.Label();
            this.CD = new System.Windows.Forms.Label();
            this.FS = new System.Windows.Forms.Label();
            this.BM = new System.Windows.Forms.Label();
            this.CA = new System.Windows.Forms.Label();
            this.PT = new System.Windows.Forms.Label();
            this.PE = new System.Windows.Forms.Label();
            this.SC = new System.Windows.Forms.Label();
            this.CF = new System.Windows.Forms.Label();
            this.CT = new System.Windows.Forms.Label();
            this.CE = new System.Windows.Forms.Label();
            this.FT = new System.Windows.Forms.Label();
            this.FE = new System.Windows.Forms.Label();
            this.gb_activity = new System.Windows.Forms.GroupBox();
            this.SEASACT = new System.Windows.Forms.Label();
            this.DAILY = new System.Windows.Forms.Label();
            this.MVMNT = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rangeMap = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.gb_status.SuspendLayout();
            this.gb_activity.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_class
            // 
            this.lbl_class.AutoSize = true;
            this.lbl_class.ForeColor = System.Drawing.Color.Maroon;
            this.lbl_class.Location = new System.Drawing.Point(18, 60);
            this.lbl_class.Name = "lbl_class";
            this.lbl_class.Size = new System.Drawing.Size(35, 13);
            this.lbl_class.TabIndex = 2;
            this.lbl_class.Text = "Class:";
            // 
            // lbl_order
            // 
            this.lbl_order.AutoSize = true;
            this.lbl_order.ForeColor = System.Drawing.Color.Maroon;
            this.lbl_order.Location = new System.Drawing.Point(18, 86);
            this.lbl_order.Name = "lbl_order";
            this.lbl_order.Size = new System.Drawing.Size(36, 13);
            this.lbl_order.TabIndex = 3;
            this.lbl_order.Text = "Order:";
            // 
            // lbl_family
            // 
            this.lbl_family.AutoSize = true;
            this.lbl_family.ForeColor = System.Drawing.Color.Maroon;
            this.lbl_family.Location = new System.Drawing.Point(18, 112);
            this.lbl_family.Name = "lbl_family";
            this.lbl_family.Size = new System.Drawing.Size(39, 13);
            this.lbl_family.TabIndex = 4;
            this.lbl_family.Text = "Family:";
            // 
            // lbl_origin
            // 
            this.lbl_origin.AutoSize = true;
            this.lbl_origin.ForeColor = System.Drawing.Color.Maroon;
            this.lbl_origin.Location = new System.Drawing.Point(18, 138);
            this.lbl_origin.Name = "lbl_origin";
            this.lbl_origin.Size = new System.Drawing.Size(37, 13);
            this.lbl_origin.TabIndex = 5;
            this.lbl_origin.Text = "Origin:";
            // 
            // lbl_CWHR
            // 
            this.lbl_CWHR.AutoSize = true;
            this.lbl_CWHR.ForeColor = System.Drawing.Color.Maroon;
            this.lbl_CWHR.Location = new System.Drawing.Point(432, 18);
            this.lbl_CWHR.Name = "lbl_CWHR";
            this.lbl_CWHR.Size = new System.Drawing.Size(98, 13);
            this.lbl_CWHR.TabIndex = 6;
            this.lbl_CWHR.Text = "CWHR ID Number:";
            // 
            // lbl_TNC
            // 
            this.lbl_TNC.AutoSize = true;
            this.lbl_TNC.ForeColor = System.Drawing.Color.Maroon;
            this.lbl_TNC.Location = new System.Drawing.Point(468, 33);
            this.lbl_TNC.Name = "lbl_TNC";
            this.lbl_TNC.Size = new System.Drawing.Size(62, 13);
            this.lbl_TNC.TabIndex = 7;
            this.lbl_TNC.Text = "CNDDB ID:";
            // 
            // CNAME
            // 
            this.CNAME.AutoSize = true;
            this.CNAME.ContextMenuStrip = this.contextMenuStrip1;
            this.CNAME.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.CNAME.Location = new System.Drawing.Point(12, 11);
            this.CNAME.Name = "CNAME";
            this.CNAME.Size = new System.Drawing.Size(127, 20);
            this.CNAME.TabIndex = 8;
            this.CNAME.Text = "COMMONNAME";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(103, 26);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // SCINAME
            // 
            this.SCINAME.AutoSize = true;
            this.SCINAME.ContextMenuStrip = this.contextMenuStrip1;
            this.SCINAME.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.SCINAME.Location = new System.Drawing.Point(13, 31);
            this.SCINAME.Name = "SCINAME";
            this.SCINAME.Size = new System.Drawing.Size(104, 15);
            this.SCINAME.TabIndex = 9;
            this.SCINAME.Text = "ScientificName";
            // 
            // CLASS
            // 
            this.CLASS.AutoSize = true;
            this.CLASS.ContextMenuStrip = this.contextMenuStrip1;
            this.CLASS.Location = new System.Drawing.Point(63, 60);
            this.CLASS.Name = "CLASS";
            this.CLASS.Size = new System.Drawing.Size(41, 13);
            this.CLASS.TabIndex = 10;
            this.CLASS.Text = "CLASS";
            // 
            // ORDER
            // 
            this.ORDER.AutoSize = true;
            this.ORDER.ContextMenuStrip = this.contextMenuStrip1;
            this.ORDER.Location = new System.Drawing.Point(63, 86);
            this.ORDER.Name = "ORDER";
            this.ORDER.Size = new System.Drawing.Size(46, 13);
            this.ORDER.TabIndex = 11;
            this.ORDER.Text = "ORDER";
            // 
            // FAMILY
            // 
            this.FAMILY.AutoSize = true;
            this.FAMILY.ContextMenuStrip = this.contextMenuStrip1;
            this.FAMILY.Location = new System.Drawing.Point(63, 112);
            this.FAMILY.Name = "FAMILY";
            this.FAMILY.Size = new System.Drawing.Size(45, 13);
            this.FAMILY.TabIndex = 12;
            this.FAMILY.Text = "FAMILY";
            // 
            // ORIGIN
            // 
            this.ORIGIN.AutoSize = true;
            this.ORIGIN.ContextMenuStrip = this.contextMenuStrip1;
            this.ORIGIN.Location = new System.Drawing.Point(63, 138);
            this.ORIGIN.Name = "ORIGIN";
            this.ORIGIN.Size = new System.Drawing.Size(45, 13);
            this.ORIGIN.TabIndex = 13;
            this.ORIGIN.Text = "ORIGIN";
            // 
            // CWHRID
            // 
            this.CWHRID.AutoSize = true;
            this.CWHRID.ContextMenuStrip = this.contextMenuStrip1;
            this.CWHRID.Location = new System.Drawing.Point(536, 18);
            this.CWHRID.Name = "CWHRID";
            this.CWHRID.Size = new System.Drawing.Size(52, 13);
            this.CWHRID.TabIndex = 14;
            this.CWHRID.Text = "CWHRID";
            // 
            // TNCID
            // 
            this.TNCID.AutoSize = true;
            this.TNCID.ContextMenuStrip = this.contextMenuStrip1;
            this.TNCID.Location = new System.Drawing.Point(536, 32);
            this.TNCID.Name = "TNCID";
            this.TNCID.Size = new System.Drawing.Size(76, 13);
            this.TNCID.TabIndex = 15;
            this.TNCID.Text = "TNCID123456";
            // 
            // divider1
            // 
            this.divider1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.divider1.Location = new System.Drawing.Point(11, 51);
            this.divider1.Name = "divider1";
            this.divider1.Size = new System.Drawing.Size(625, 2);
            this.divider1.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(230, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Special Status:";
            // 
            // specialStatus
            // 
            this.specialStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.specialStatus.FormattingEnabled = true;
            this.specialStatus.Location = new System.Drawing.Point(227, 77);
            this.specialStatus.Name = "specialStatus";
            this.specialStatus.Size = new System.Drawing.Size(211, 21);
            this.specialStatus.TabIndex = 19;
            this.specialStatus.SelectedIndexChanged += new System.EventHandler(this.specialStatus_SelectedIndexChanged);
            // 
            // gb_status
            // 
            this.gb_status.Controls.Add(this.HA);
            this.gb_status.Controls.Add(this.CD);
            this.gb_status.Controls.Add(this.FS);
            this.gb_status.Controls.Add(this.BM);
            this.gb_status.Controls.Add(this.CA);
            this.gb_status.Controls.Add(this.PT);
            this.gb_status.Controls.Add(this.PE);
            this.gb_status.Controls.Add(this.SC);
            this.gb_status.Controls.Add(this.CF);
            this.gb_status.Controls.Add(this.CT);
            this.gb_status.Controls.Add(this.CE);
            this.gb_status.Controls.Add(this.FT);
            this.gb_status.Controls.Add(this.FE);
            this.gb_status.Location = new System.Drawing.Point(227, 100);
            this.gb_status.Name = "gb_status";
            this.gb_status.Size = new System.Drawing.Size(408, 185);
            this.gb_status.TabIndex = 20;
            this.gb_status.TabStop = false;
            this.gb_status.Text = "Status";
            // 
            // HA
            // 
            this.HA.AutoSize = true;
            this.HA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HA.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.HA.Location = new System.Drawing.Point(226, 136);
            this.HA.Name = "HA";
            this.HA.Size = new System.Drawing.Size(44, 13);
            this.HA.TabIndex = 29;
            this.HA.Text = "Harvest";
            this.HA.Click += new System.EventHandler(this.label_Click);
            // 
            // CD
            // 
            this.CD.AutoSize = true;
            this.CD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CD.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.CD.Location = new System.Drawing.Point(226, 112);
            this.CD.Name = "CD";
            this.CD.Size = new System.Drawing.Size(74, 13);
            this.CD.TabIndex = 28;
            this.CD.Text = "CDF Sensitive";
            this.CD.Click += new System.EventHandler(this.label_Click);
            // 
            // FS
            // 
            this.FS.AutoSize = true;
            this.FS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FS.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.FS.Location = new System.Drawing.Point(226, 88);
            this.FS.Name = "FS";
            this.FS.Size = new System.Drawing.Size(81, 13);
            this.FS.TabIndex = 27;
            this.FS.Text = "USFS Sensitive";
            this.FS.Click += new System.EventHandler(this.label_Click);
            // 
            // BM
            // 
            this.BM.AutoSize = true;
            this.BM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BM.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.BM.Location = new System.Drawing.Point(226, 64);
            this.BM.Name = "BM";
            this.BM.Size = new System.Drawing.Size(75, 13);
            this.BM.TabIndex = 26;
            this.BM.Text = "BLM Sensitive";
            this.BM.Click += new System.EventHandler(this.label_Click);
            // 
            // CA
            // 
            this.CA.AutoSize = true;
            this.CA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CA.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.CA.Location = new System.Drawing.Point(226, 40);
            this.CA.Name = "CA";
            this.CA.Size = new System.Drawing.Size(93, 13);
            this.CA.TabIndex = 25;
            this.CA.Text = "Federal Candidate";
            this.CA.Click += new System.EventHandler(this.label_Click);
            // 
            // PT
            // 
            this.PT.AutoSize = true;
            this.PT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PT.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.PT.Location = new System.Drawing.Point(226, 16);
            this.PT.Name = "PT";
            this.PT.Size = new System.Drawing.Size(148, 13);
            this.PT.TabIndex = 24;
            this.PT.Text = "Federal Proposed Threatened";
            this.PT.Click += new System.EventHandler(this.label_Click);
            // 
            // PE
            // 
            this.PE.AutoSize = true;
            this.PE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PE.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.PE.Location = new System.Drawing.Point(10, 160);
            this.PE.Name = "PE";
            this.PE.Size = new System.Drawing.Size(151, 13);
            this.PE.TabIndex = 23;
            this.PE.Text = "Federal Proposed Endangered";
            this.PE.Click += new System.EventHandler(this.label_Click);
            // 
            // SC
            // 
            this.SC.AutoSize = true;
            this.SC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SC.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.SC.Location = new System.Drawing.Point(10, 136);
            this.SC.Name = "SC";
            this.SC.Size = new System.Drawing.Size(184, 13);
            this.SC.TabIndex = 22;
            this.SC.Text = "California Species of Special Concern";
            this.SC.Click += new System.EventHandler(this.label_Click);
            // 
            // CF
            // 
            this.CF.AutoSize = true;
            this.CF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CF.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.CF.Location = new System.Drawing.Point(10, 112);
            this.CF.Name = "CF";
            this.CF.Size = new System.Drawing.Size(123, 13);
            this.CF.TabIndex = 16;
            this.CF.Text = "California Fully Protected";
            this.CF.Click += new System.EventHandler(this.label_Click);
            // 
            // CT
            // 
            this.CT.AutoSize = true;
            this.CT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CT.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.CT.Location = new System.Drawing.Point(10, 88);
            this.CT.Name = "CT";
            this.CT.Size = new System.Drawing.Size(108, 13);
            this.CT.TabIndex = 15;
            this.CT.Text = "California Threatened";
            this.CT.Click += new System.EventHandler(this.label_Click);
            // 
            // CE
            // 
            this.CE.AutoSize = true;
            this.CE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CE.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.CE.Location = new System.Drawing.Point(10, 64);
            this.CE.Name = "CE";
            this.CE.Size = new System.Drawing.Size(111, 13);
            this.CE.TabIndex = 14;
            this.CE.Text = "California Endangered";
            this.CE.Click += new System.EventHandler(this.label_Click);
            // 
            // FT
            // 
            this.FT.AutoSize = true;
            this.FT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FT.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.FT.Location = new System.Drawing.Point(10, 40);
            this.FT.Name = "FT";
            this.FT.Size = new System.Drawing.Size(100, 13);
            this.FT.TabIndex = 13;
            this.FT.Text = "Federal Threatened";
            this.FT.Click += new System.EventHandler(this.label_Click);
            // 
            // FE
            // 
            this.FE.AutoSize = true;
            this.FE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FE.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.FE.Location = new System.Drawing.Point(10, 16);
            this.FE.Name = "FE";
            this.FE.Size = new System.Drawing.Size(103, 13);
            this.FE.TabIndex = 0;
            this.FE.Text = "Federal Endangered";
            this.FE.Click += new System.EventHandler(this.label_Click);
            // 
            // gb_activity
            // 
            this.gb_activity.Controls.Add(this.SEASACT);
            this.gb_activity.Controls.Add(this.DAILY);
            this.gb_activity.Controls.Add(this.MVMNT);
            this.gb_activity.Controls.Add(this.label4);
            this.gb_activity.Controls.Add(this.label3);
            this.gb_activity.Controls.Add(this.label2);
            this.gb_activity.Location = new System.Drawing.Point(13, 161);
            this.gb_activity.Name = "gb_activity";
            this.gb_activity.Size = new System.Drawing.Size(208, 124);
            this.gb_activity.TabIndex = 21;
            this.gb_activity.TabStop = false;
            this.gb_activity.Text = "Activity";
            // 
            // SEASACT
            // 
            this.SEASACT.AutoSize = true;
            this.SEASACT.ContextMenuStrip = this.contextMenuStrip1;
            this.SEASACT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SEASACT.Location = new System.Drawing.Point(117, 87);
            this.SEASACT.Name = "SEASACT";
            this.SEASACT.Size = new System.Drawing.Size(56, 13);
            this.SEASACT.TabIndex = 5;
            this.SEASACT.Text = "SEASACT";
            this.SEASACT.Click += new System.EventHandler(this.SEASACT_Click);
            // 
            // DAILY
            // 
            this.DAILY.AutoSize = true;
            this.DAILY.ContextMenuStrip = this.contextMenuStrip1;
            this.DAILY.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DAILY.Location = new System.Drawing.Point(117, 56);
            this.DAILY.Name = "DAILY";
            this.DAILY.Size = new System.Drawing.Size(38, 13);
            this.DAILY.TabIndex = 4;
            this.DAILY.Text = "DAILY";
            this.DAILY.Click += new System.EventHandler(this.SEASACT_Click);
            // 
            // MVMNT
            // 
            this.MVMNT.AutoSize = true;
            this.MVMNT.ContextMenuStrip = this.contextMenuStrip1;
            this.MVMNT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MVMNT.Location = new System.Drawing.Point(117, 27);
            this.MVMNT.Name = "MVMNT";
            this.MVMNT.Size = new System.Drawing.Size(47, 13);
            this.MVMNT.TabIndex = 3;
            this.MVMNT.Text = "MVMNT";
            this.MVMNT.Click += new System.EventHandler(this.SEASACT_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Maroon;
            this.label4.Location = new System.Drawing.Point(6, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Seasonal Activity:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Maroon;
            this.label3.Location = new System.Drawing.Point(6, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Daily Activity:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Maroon;
            this.label2.Location = new System.Drawing.Point(6, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Movement/Migration:";
            // 
            // rangeMap
            // 
            this.rangeMap.Enabled = false;
            this.rangeMap.Location = new System.Drawing.Point(444, 76);
            this.rangeMap.Name = "rangeMap";
            this.rangeMap.Size = new System.Drawing.Size(102, 23);
            this.rangeMap.TabIndex = 22;
            this.rangeMap.Text = "View Range Map";
            this.rangeMap.UseVisualStyleBackColor = true;
            this.rangeMap.Click += new System.EventHandler(this.rangeMap_Click);
            // 
            // ActivityStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(648, 299);
            this.Controls.Add(this.rangeMap);
            this.Controls.Add(this.gb_activity);
            this.Controls.Add(this.gb_status);
            this.Controls.Add(this.specialStatus);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.divider1);
            this.Controls.Add(this.TNCID);
            this.Controls.Add(this.CWHRID);
            this.Controls.Add(this.ORIGIN);
            this.Controls.Add(this.FAMILY);
            this.Controls.Add(this.ORDER);
            this.Controls.Add(this.CLASS);
            this.Controls.Add(this.SCINAME);
            this.Controls.Add(this.CNAME);
            this.Controls.Add(this.lbl_TNC);
            this.Controls.Add(this.lbl_CWHR);
            this.Controls.Add(this.lbl_origin);
            this.Controls.Add(this.lbl_family);
            this.Controls.Add(this.lbl_order);
            this.Controls.Add(this.lbl_class);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ActivityStatus";
            this.ShowIcon = false;
            this.Text = "Activity/Status Information";
            this.contextMenuStrip1.ResumeLayout(false);
            this.gb_status.ResumeLayout(false);
            this.gb_status.PerformLayout();
            this.gb_activity.ResumeLayout(false);
            this.gb_activity.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        /// Used only by setSpecies; the other handlers create their own sqlControl.
        /// </summary>
        sqlControl query = new sqlControl();

        // Constructor, build form and set species
        public ActivityStatus(string specIdPassed)
        {
            InitializeComponent();

            // Runs after InitializeComponent because it writes to the controls that method
            // creates.
            setSpecies(specIdPassed);
        }

        // Query db for species information
        private void setSpecies(string species)
        {
            CWHRID.Text = species;

            // The result is one row of at least 24 pipe-separated fields: indexes 0–7 are names,
            // IDs and taxonomy, 8–10 are activity codes and 11–23 are status flags.
            string line = query.sqlDispatch("getSpecActivity", new string[] { species });
            string[] content = line.Split('|');

            this.Text = "Activity/Status Information for " + content[0];
            CNAME.Text = content[0];
            SCINAME.Text = content[1];
            CWHRID.Text = content[2];
            TNCID.Text = content[3];
            CLASS.Text = content[4];
            ORDER.Text = content[5];
            FAMILY.Text = content[6];
            ORIGIN.Text = content[7];

            MVMNT.Text = strings.getMvmtString(content[8]);
            DAILY.Text = strings.getDailyString(content[9]);
            SEASACT.Text = strings.getSeasonalString(content[10]);

            // Convert.ToBoolean accepts "True" or "False" in any case; other text throws
            // FormatException. The flag order FE, FT, CE, CT, CF, SC, PE, PT, CA, BM, FS, CD, HA
            // must match the query's column order.
            toggleLables(FE, Convert.ToBoolean(content[11]));
            toggleLables(FT, Convert.ToBoolean(content[12]));
            toggleLables(CE, Convert.ToBoolean(content[13]));
            toggleLables(CT, Convert.ToBoolean(content[14]));
            toggleLables(CF, Convert.ToBoolean(content[15]));
            toggleLables(SC, Convert.ToBoolean(content[16]));
            toggleLables(PE, Convert.ToBoolean(content[17]));
            toggleLables(PT, Convert.ToBoolean(content[18]));
            toggleLables(CA, Convert.ToBoolean(content[19]));
            toggleLables(BM, Convert.ToBoolean(content[20]));
            toggleLables(FS, Convert.ToBoolean(content[21]));
            toggleLables(CD, Convert.ToBoolean(content[22]));
            toggleLables(HA, Convert.ToBoolean(content[23]));

            // set dropdown values
            String subspecies = query.sqlDispatch("whereClauseQuery", new String[] { "SUBS", "SUBSP_NAME", "ID = '" + species.Split(' ')[0].Replace("'", "''") + "'", "" });
            if (subspecies != null)
            {
                String[] rows = subspecies.Split('|');
                foreach (String row in rows)
                {
                    if (row != "")
                    {
                        // Each row may hold several comma-separated columns; only the first is
                        // kept as the subspecies name.
                        specialStatus.Items.Add(row.Split(',')[0]);
                    }
                }
                // Setting the index raises SelectedIndexChanged, so the status flags are
                // immediately replaced by those of the first subspecies, and the range-map lookup
                // runs.
                specialStatus.SelectedIndex = 0;
            }
            else
            {
                specialStatus.Enabled = false;
            }
        }
        //---------------------------------------------------------------

        // Toggle label styles based on species status
        private static void toggleLables(Label label, bool stat)
        {
            // True gives 7pt bold in the normal text colour. False restores 8.25pt regular in
            // ControlDark, which matches the dimmed colour set in the designer.
            if (stat == true)
            {
                label.Font = new Font("Microsoft Sans Serif", 7.0F, FontStyle.Bold);
                label.ForeColor = SystemColors.ControlText;
            }
            else
            {
                label.Font = new Font("Microsoft Sans Serif", 8.25F);
                label.ForeColor = SystemColors.ControlDark;
            }
        }
        //---------------------------------------------------------------

        // Query db for potential subspecies document name
        private void checkSubSpecModel(String cwhrID, String subSpec)
        {
            sqlControl tmpQuery = new sqlControl();
            // Spaces are removed from the subspecies name before the LIKE match. For example, "ssp
            // name" searches for Subject containing "sspname".
            String documents = tmpQuery.sqlDispatch("whereClauseQuery", new String[] { "docIDs", "DocumentID", "CWHRCode = '" + cwhrID.Replace("'", "''") + "' AND Subject LIKE '%" + subSpec.Replace(" ", "").Replace("'", "''") + "%'", "" });
            if (documents != null)
            {
                // Takes the first column of the first row. An empty or null result leaves the
                // button disabled.
                String docID = documents.Split('|')[0].Split(',')[0];
                if (docID != "")
                {
                    rangeMap.Enabled = true;
                    rangeMap.Tag = docID;
                }
                else
                {
                    rangeMap.Enabled = false;
                }
            }
            else
            {
                rangeMap.Enabled = false;
            }
        }
        //---------------------------------------------------------------

        // Copy value of right-clicked label to system clipboard
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            appControl aControl = new appControl();
            // The menu item, not the label, is the sender; appControl.copyLabelText works out
            // which label's text to return.
            Clipboard.SetText(aControl.copyLabelText((ToolStripMenuItem)sender));
        }
        //---------------------------------------------------------------

        // Query db for new species data based on subspecies dropdown
        private void specialStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            sqlControl tmpQuery = new sqlControl();
            // Returns 13 pipe-separated flags in the same order as indexes 11–23 of the species
            // row, so the content indexes here are shifted down by 11.
            string line = tmpQuery.sqlDispatch("getSpecStatus", new string[] { CWHRID.Text.Split(' ')[0], specialStatus.SelectedItem.ToString() });
            string[] content = line.Split('|');

            toggleLables(FE, Convert.ToBoolean(content[0]));
            toggleLables(FT, Convert.ToBoolean(content[1]));
            toggleLables(CE, Convert.ToBoolean(content[2]));
            toggleLables(CT, Convert.ToBoolean(content[3]));
            toggleLables(CF, Convert.ToBoolean(content[4]));
            toggleLables(SC, Convert.ToBoolean(content[5]));
            toggleLables(PE, Convert.ToBoolean(content[6]));
            toggleLables(PT, Convert.ToBoolean(content[7]));
            toggleLables(CA, Convert.ToBoolean(content[8]));
            toggleLables(BM, Convert.ToBoolean(content[9]));
            toggleLables(FS, Convert.ToBoolean(content[10]));
            toggleLables(CD, Convert.ToBoolean(content[11]));
            toggleLables(HA, Convert.ToBoolean(content[12]));

            // Runs for every selection change, so the button's state and Tag always follow the
            // current subspecies.
            checkSubSpecModel(CWHRID.Text.Split(' ')[0], specialStatus.SelectedItem.ToString());
        }
        //---------------------------------------------------------------

        // Launch message box with value tooltip
        private void SEASACT_Click(object sender, EventArgs e)
        {
            // Shared by MVMNT, DAILY and SEASACT; the displayed text is the lookup key for
            // activityDefinition.
            Label label = (Label)sender;

            if (label.Text != "")
            {
                // A message box appears only when a definition exists.
                if (strings.activityDefinition(label.Text) != "")
                {
                    MessageBox.Show(strings.activityDefinition(label.Text), label.Text);
                }
            }
        }
        //---------------------------------------------------------------

        // Launch message box with value tooltip
        private void label_Click(object sender, EventArgs e)
        {
            // Shared by all thirteen status labels; the label's caption is the key, and a null
            // result shows nothing.
            String line = strings.getStatusDef(((Label)sender).Text);

            if (line != null)
            {
                MessageBox.Show(line, ((Label)sender).Text);
            }
        }
        //---------------------------------------------------------------

        // Launch Range Map document
        private void rangeMap_Click(object sender, EventArgs e)
        {
            // Tag holds the document ID set by checkSubSpecModel. This handler can only run then,
            // because the button is disabled until that point.
            String[] pArray = new String[] { appControl.documentServer + "FileHandler.ashx?DocumentID=" + rangeMap.Tag.ToString() + "&inline=1", "Counties" };
            appControl.openForm("reportForm", "multi", pArray);
        }
        //---------------------------------------------------------------

    }
}
