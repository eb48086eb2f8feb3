/*
 * Static helpers shared by the MDI application. openForm creates child windows under the
 * parentMain window, tags each with an increasing formID and adds a matching entry to the Window
 * menu. Later, showForm and Child_FormClosed pair windows with menu entries again by comparing
 * those tags as strings. Other helpers fill list and combo boxes from pipe-separated, comma-split
 * strings, title-case text, set the parent's status tooltip, copy label text and probe the
 * configured document server. On exit, Parent_FormClosing asks the user to confirm and deletes the
 * files in the CWHR temp folder. Each method that needs the parent window finds it by scanning
 * Application.OpenForms.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Xml.Serialization;
using System.Data.SqlServerCe;

using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

using CWHR.Forms;
using CWHR.customControls;

namespace CWHR
{
    // Class managing all of the window handling
    class appControl
    {

        // Flag to warn when not using data from the selected location
        public static bool WarnHabitatNotInLocation = true;

        // Address of the document server that serves FileHandler.ashx?DocumentID=<id>, from App.config
        public static string documentServer = ConfigurationManager.AppSettings["documentServer"];

        // Show a form in the main window
        public static void openForm(String form, String type, params String[] values)
        {
            // Matching windows are counted only for "single" requests. Any other type value leaves
            // the count at zero, so a new window is opened even when one of that kind is already
            // open.
            int windowCount = 0;
            FormCollection fc = Application.OpenForms;
            parentMain parent = null;

            foreach (Form frm in fc)
            {
                // Form.ToString gives the full type name followed by ", Text: ...". Taking the
                // text before the first comma therefore yields a class name such as
                // CWHR.Forms.specInfo.
                string[] formType = (frm.ToString()).Split(',');

                // This is a substring test on the type name, so a "single" form string must be
                // part of the window's class name to find it.
                if (formType[0].Contains(form))
                {
                    if (type == "single")
                    {
                        windowCount++;

                        frm.BringToFront();
                    }
                }

                // The parent is found by exact type name, unlike the substring test used for the
                // requested form.
                if (formType[0] == "CWHR.parentMain")
                {
                    parent = (parentMain)frm;
                }
            }

            // A form name that matches no branch below leaves newMdiChild null.
            if (windowCount == 0)
            {
                Form newMdiChild = null;

                if (form == "specInfo")
                {
                    newMdiChild = new specInfo();

                    // The Tag gets formID before formID is incremented. addFormToWindowMenu puts
                    // the same number on the menu entry, which is what lets showForm and
                    // Child_FormClosed pair them.
                    newMdiChild.Tag = formID;
                    // Child_FormClosed removes the menu entry when the user closes this window.
                    newMdiChild.FormClosed += new FormClosedEventHandler(appControl.Child_FormClosed);
                    newMdiChild.MdiParent = parent;
                    // Any exception from Show is discarded, and execution still goes on to add the
                    // menu entry and advance formID.
                    try { newMdiChild.Show(); }
                    catch { }
                }
                else if (form == "elemInfo")
                {
                    newMdiChild = new elemInfo();

                    newMdiChild.Tag = formID;
                    newMdiChild.FormClosed += new FormClosedEventHandler(appControl.Child_FormClosed);
                    newMdiChild.MdiParent = parent;
                    try { newMdiChild.Show(); }
                    catch { }
                }
                else if (form == "habInfo")
                {
                    newMdiChild = new habInfo();

                    newMdiChild.Tag = formID;
                    newMdiChild.FormClosed += new FormClosedEventHandler(appControl.Child_FormClosed);
                    newMdiChild.MdiParent = parent;
                    try { newMdiChild.Show(); }
                    catch { }
                }
                else if (form == "ActivityStatus")
                {
                    // The caller must pass at least one value here, or values[0] throws.
                    newMdiChild = new ActivityStatus(values[0]);

                    newMdiChild.Tag = formID;
                    newMdiChild.FormClosed += new FormClosedEventHandler(appControl.Child_FormClosed);
                    newMdiChild.MdiParent = parent;
                    try { newMdiChild.Show(); }
                    catch { }
                }
                else if (form == "specLifeHistory")
                {
                    sqlControl sql = new sqlControl();

                    // A null code becomes empty, and single quotes are doubled so the code stays
                    // inside the SQL literal. For example, ab'c becomes ab''c.
                    String specCode = (values[0] ?? "").Replace("'", "''");

                    // Two lookups in docIDs for this code: one where the title contains "life
                    // history" and one where it contains "range map".
                    String docHist = sql.sqlDispatch("whereClauseQuery", "docIDs", "documentID", "CWHRCode = '" + specCode + "' AND title LIKE '%life history%'", "");
                    String docRange = sql.sqlDispatch("whereClauseQuery", "docIDs", "documentID", "CWHRCode = '" + specCode + "' AND title LIKE '%range map%'", "");

                    // Both documents must be found. Otherwise a warning is shown and the method
                    // returns before a menu entry is added or formID advances.
                    if (docRange != null && docHist != null)
                    {
                        newMdiChild = new specLifeHistory(values[0], docHist, docRange);

                        newMdiChild.Tag = formID;
                        newMdiChild.FormClosed += new FormClosedEventHandler(appControl.Child_FormClosed);
                        newMdiChild.MdiParent = parent;
                        try { newMdiChild.Show(); }
                        catch { }
                    }
                    else
                    {
                        MessageBox.Show("No Life History or Range Map!", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else if (form == "singleConditionQuery")
                {
                    newMdiChild = new singleConditionQuery();

                    newMdiChild.Tag = formID;
                    newMdiChild.FormClosed += new FormClosedEventHandler(appControl.Child_FormClosed);
                    newMdiChild.MdiParent = parent;
                    try { newMdiChild.Show(); }
                    catch { }
                }
                else if (form == "twoConditionQuery")
                {
                    newMdiChild = new twoConditionQuery();

                    newMdiChild.Tag = formID;
                    newMdiChild.FormClosed += new FormClosedEventHandler(appControl.Child_FormClosed);
                    newMdiChild.MdiParent = parent;
                    try { newMdiChild.Show(); }
                    catch { }
                }
                else if (form == "specElementInfo")
                {
                    newMdiChild = new specElementInfo();
                    newMdiChild.Tag = formID;
                    newMdiChild.FormClosed += new FormClosedEventHandler(appControl.Child_FormClosed);
                    newMdiChild.MdiParent = parent;
                    ((specElementInfo)newMdiChild).specID = values[0];
                    // specID is assigned just above, before Show, so it is already set when Show
                    // first raises the form's Load event.
                    try { newMdiChild.Show(); }
                    catch { }
                }
                else if (form == "specLocationInfo")
                {
                    newMdiChild = new specLocationInfo(values[0]);
                    newMdiChild.Tag = formID;
                    newMdiChild.FormClosed += new FormClosedEventHandler(appControl.Child_FormClosed);
                    newMdiChild.MdiParent = parent;
                    try { newMdiChild.Show(); }
                    catch { }
                }
                else if (form == "potentialExclusionReport")
                {
                    // This branch reads values[0] as elemID and values[1] as elemName, so it needs
                    // at least two values.
                    newMdiChild = new potentialExclusionReport();
                    newMdiChild.Tag = formID;
                    newMdiChild.FormClosed += new FormClosedEventHandler(appControl.Child_FormClosed);
                    newMdiChild.MdiParent = parent;
                    ((potentialExclusionReport)newMdiChild).elemID = values[0];
                    ((potentialExclusionReport)newMdiChild).elemName = values[1];
                    try { newMdiChild.Show(); }
                    catch { }
                }
                else if (form == "statusSpecLists")
                {
                    newMdiChild = new statusSpecLists();
                    newMdiChild.Tag = formID;
                    newMdiChild.FormClosed += new FormClosedEventHandler(appControl.Child_FormClosed);
                    newMdiChild.MdiParent = parent;
                    try { newMdiChild.Show(); }
                    catch { }
                }
                else if (form == "habitatSuitability")
                {
                    newMdiChild = new specHabSuitability(values[0]);
                    newMdiChild.Tag = formID;
                    newMdiChild.FormClosed += new FormClosedEventHandler(appControl.Child_FormClosed);
                    newMdiChild.MdiParent = parent;
                    try { newMdiChild.Show(); }
                    catch { }
                }
                else if (form == "reportForm")
                {
                    // Exactly three values pass the third one as a one-element array. Any other
                    // count passes an empty array, so ("a","b") gives new string[] { }.
                    if (values.Length == 3)
                    {
                        newMdiChild = new reportForm(values[0], values[1], new string[] { values[2] });
                    }
                    else
                    {
                        newMdiChild = new reportForm(values[0], values[1], new string[] { });
                    }

                    newMdiChild.Tag = formID;
                    newMdiChild.FormClosed += new FormClosedEventHandler(appControl.Child_FormClosed);
                    newMdiChild.MdiParent = parent;
                    try { newMdiChild.Show(); }
                    catch { }
                }
                else if (form == "UserMan")
                {
                    newMdiChild = new UserMan();

                    newMdiChild.Tag = formID;
                    newMdiChild.FormClosed += new FormClosedEventHandler(appControl.Child_FormClosed);
                    newMdiChild.MdiParent = parent;
                    try { newMdiChild.Show(); }
                    catch { }
                }
                else if (form == "bioViewConfig")
                {
                    newMdiChild = new bioViewConfig();

                    newMdiChild.Tag = formID;
                    newMdiChild.FormClosed += new FormClosedEventHandler(appControl.Child_FormClosed);
                    newMdiChild.MdiParent = parent;
                    try { newMdiChild.Show(); }
                    catch { }
                }
                else if (form == "bioViewCreate")
                {
                    newMdiChild = new bioViewCreate();

                    newMdiChild.Tag = formID;
                    newMdiChild.FormClosed += new FormClosedEventHandler(appControl.Child_FormClosed);
                    newMdiChild.MdiParent = parent;
                    try { newMdiChild.Show(); }
                    catch { }
                }

                // Runs for every branch that did not return, with the same formID the window's Tag
                // received.
                addFormToWindowMenu(newMdiChild, parent, formID);

                // The only place formID advances, so each window opened here gets a distinct
                // number.
                formID++;
            }
        }

        // method that adds form to window menu
        private static void addFormToWindowMenu(Form form, parentMain parent, int formID)
        {
            // Each top-level menu item is cast to ToolStripMenuItem, so all of them must be of
            // that type. The new entry shows the form's caption as it was when opened and carries
            // formID as its Tag.
            ToolStripItemCollection mms = parent.MainMenuStrip.Items;
            foreach (ToolStripMenuItem main in mms)
            {
                if (main.Name == "windowToolStripMenuItem")
                {
                    ToolStripMenuItem sub1 = new ToolStripMenuItem()
                    {
                        Text = form.Text,
                        Tag = formID
                    };

                    // Clicking the entry runs showForm, which looks up the window with the same
                    // Tag.
                    sub1.Click += new EventHandler(showForm);

                    main.DropDownItems.Add(sub1);
                }
            }
        }

        // method to show windows
        static void showForm(object sender, EventArgs e)
        {
            // parentMain is skipped by Name. Every other open form's Tag is read, so each other
            // open form must carry a Tag.
            ToolStripMenuItem sub = ((ToolStripMenuItem)sender);

            FormCollection fc = Application.OpenForms;

            foreach (Form frm in fc)
            {
                if (frm.Name != "parentMain")
                {
                    if (frm.Tag.ToString() == sub.Tag.ToString())
                    {
                        frm.BringToFront();
                    }
                }
            }
        }

        // Method to title case strings
        public static string TitleCaseString(String s)
        {
            // Null comes back unchanged.
            if (s == null) return s;

            // Splitting on single spaces turns runs of spaces into empty words. Those words are
            // skipped and later rejoined, so spacing is kept. For example, "hELLO  wORLD" splits
            // into "hELLO", "", "wORLD" and comes back as "Hello  World".
            String[] words = s.Split(' ');
            for (int i = 0; i < words.Length; i++)
            {
                if (words[i].Length == 0) continue;

                Char firstChar = Char.ToUpper(words[i][0]);
                String rest = "";
                if (words[i].Length > 1)
                {
                    rest = words[i].Substring(1).ToLower();
                }
                words[i] = firstChar + rest;
            }

            return String.Join(" ", words);
        }

        // Method for custom context menu to copy text
        public String copyLabelText(ToolStripMenuItem sender)
        {
            // The clicked item's Owner is the context strip, and SourceControl is the control it
            // was opened on, which must be a Label.
            ContextMenuStrip strip = (ContextMenuStrip)sender.Owner;
            Label sourceControl = (Label)strip.SourceControl;

            // Collapses runs of spaces and drops leading and trailing ones. Each kept word after
            // the first gets one space before it, using counter c. For example, " A  B " splits
            // into "", "A", "", "B", "" and returns "A B". A label with no non-space text returns
            // null.
            String[] arg = sourceControl.Text.Split(' ');
            String labelArg = null;

            int c = 0;

            foreach (String temp in arg)
            {
                if (temp != " " & temp != string.Empty & temp != "")
                {
                    if (c > 0)
                    {
                        labelArg = labelArg + " " + temp;
                    }
                    else
                    {
                        labelArg = labelArg + temp;
                    }

                    c++;
                }
            }

            return labelArg;
        }

        // Emulation of per-form status strips
        public static void statusBarSetTooltip(String tooltip)
        {

            // Finds the parent by type name and writes into its tooltipParent control, so
            // parentMain must be open.
            FormCollection fc = Application.OpenForms;
            parentMain parent = null;

            foreach (Form frm in fc)
            {
                string[] type = (frm.ToString()).Split(',');

                if (type[0] == "CWHR.parentMain")
                {
                    parent = (parentMain)frm;
                }
            }

            parent.tooltipParent.Text = tooltip;
        }

        // Method to populate a list with pipe|comma(value) delimited data
        public static void populateList(ListBox target, string data)
        {
            // Null data only clears the binding. Data looks like "Oak,12|Pine,7|", which gives two
            // items, Oak with Value 12 and Pine with Value 7, and the trailing empty piece is
            // skipped.
            if (data != null)
            {
                // Unbinding first makes the new list replace the old one.
                target.DataSource = null;

                List<listItem> tempList = new List<listItem>() { };
                foreach (String temp in data.Split('|'))
                {
                    if (temp.Length > 0)
                    {

                        // Entries with empty text are dropped. Every kept entry needs a comma,
                        // since tempArr[1] is read.
                        String[] tempArr = temp.Split(',');
                        if (tempArr[0] != "")
                        {
                            tempList.Add(new listItem { Text = tempArr[0], Value = tempArr[1] });
                        }
                    }
                }

                try
                {
                    target.BeginUpdate();

                    target.DataSource = tempList;
                }
                catch
                {
                    MessageBox.Show("error");
                }
                // EndUpdate pairs with the BeginUpdate inside the try and runs whether or not
                // binding threw.
                target.EndUpdate();

                // Set after binding so the list shows each item's Text property.
                target.DisplayMember = "Text";
            }
            else
            {
                target.DataSource = null;
            }


        }

        // Method to populate a combo box with pipe|comma(value) delimited data
        public static void populateComboBox(ComboBox target, string data)
        {
            // Works like populateList, except that entries with empty text are kept and binding
            // errors are ignored without a message.
            if (data != null)
            {
                target.DataSource = null;

                List<listItem> tempList = new List<listItem>() { };
                foreach (String temp in data.Split('|'))
                {
                    if (temp.Length > 0)
                    {
                        String[] tempArr = temp.Split(',');
                        // Each non-empty entry must contain a comma, since tempArr[1] is read.
                        tempList.Add(new listItem { Text = tempArr[0], Value = tempArr[1] });
                    }
                }

                try
                {
                    target.BeginUpdate();

                    target.DataSource = tempList;
                }
                catch
                {

                }
                target.EndUpdate();

                target.DisplayMember = "Text";
            }
            else
            {
                target.DataSource = null;
            }


        }

        // Method for checking internet connectivity
        public static bool CheckForInternetConnection()
        {
            // Returns true only if a read stream on documentServer opens. Any exception, including
            // a missing address setting, returns false. The using blocks dispose the stream and
            // client.
            try
            {
                using (var client = new WebClient())
                using (client.OpenRead(documentServer))
                    return true;
            }
            catch
            {
                return false;
            }
        }

        // Child Form closed event - if closed by user, remove from the window menu.
        public static void Child_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only a close by the user is handled here. Other close reasons leave the menu entry
            // in place.
            Form myChild = (Form)sender;
            if (e.CloseReason == CloseReason.UserClosing)
            {
                FormCollection fc = Application.OpenForms;
                parentMain parent = null;

                foreach (Form frm in fc)
                {

                    // The parent is found here by Name rather than by type name.
                    if (frm.Name == "parentMain")
                    {
                        parent = (parentMain)frm;
                    }

                }

                // find window menu strip
                ToolStripItemCollection mms = parent.MainMenuStrip.Items;
                // As in addFormToWindowMenu, each top-level item is cast to ToolStripMenuItem.
                foreach (ToolStripMenuItem main in mms)
                {
                    if (main.Name == "windowToolStripMenuItem")
                    {
                        ToolStripMenuItem entry = null;

                        // remove sub menu item from window menu
                        foreach (ToolStripMenuItem sub in main.DropDownItems)
                        {
                            // The matching entry is remembered and removed after the loop, because
                            // removing it while enumerating DropDownItems would break the foreach.
                            // Every entry in this menu is expected to carry a Tag.
                            if (sub.Tag.ToString() == myChild.Tag.ToString())
                            {
                                entry = sub;
                                myChild.Dispose();
                            }
                        }

                        main.DropDownItems.Remove(entry);
                    }
                }
            }
        }


        /// <summary>
        /// The next ID openForm hands out, shared by each window's Tag and its Window menu entry.
        /// It starts at 0.
        /// </summary>
        private static int formID = 0;

        // Confirm exit and clean up temp files
        public static void Parent_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The question is asked only when more than one form is open. Answering No cancels the
            // close and skips the temp cleanup.
            FormCollection fc = Application.OpenForms;
            int appCount = 0;

            foreach (Form frm in fc)
            {
                appCount++;
            }

            if (appCount > 1)
            {
                if (MessageBox.Show("Are you sure you want to Exit?  All unsaved progress will be lost.", "CWHR", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // clean up our temp files
            if (Directory.Exists(Path.GetTempPath() + "CWHR"))
            {
                string[] FilePaths = Directory.GetFiles(Path.GetTempPath() + "CWHR");

                foreach (String file in FilePaths)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    {

                    }
                }
            }
        }

        // keep track of temp files we've created so we can remove them later...
        public static List<String> tempFiles = new List<string>() { };

    }
}
