/*
 * Main window of the application: a maximized MDI container whose menu items pass control to
 * appControl. Each module item calls appControl.openForm with a form key and "single", while the
 * Citation and About items show their own dialogs modally. Hovering a top-level menu item puts a
 * short label in the status bar through appControl.statusBarSetTooltip, and leaving the item
 * clears that label with an empty string. Closing the window, including through File > Exit, runs
 * appControl.Parent_FormClosing, which the constructor attaches.
 */
using System;
using System.Windows.Forms;
namespace CWHR
{
    public partial class parentMain : Form
    {

        /// <summary>
        /// Sets double buffer for drawing. Attaches a form closing checker to application closing procedure.
        /// </summary>
        public parentMain()
        {
            // InitializeComponent must run first because it creates tooltipParent and the menu
            // items that the following lines and the event handlers use.
            InitializeComponent();
            DoubleBuffered = true;

            // Because the handler hangs on FormClosing itself, the window's close box and the Exit
            // item both pass through appControl.Parent_FormClosing.
            FormClosing += appControl.Parent_FormClosing;
            // Clears the designer placeholder text "Tooltip" so the status bar starts empty until
            // a menu item is hovered.
            tooltipParent.Text = "";


            // The window title takes its version from strings.version, so changing that value
            // updates the title without editing this line.
            Text = "California Wildlife Habitat Relationships - Version " + strings.version;


        }


        /// <summary>
        /// Called whenever the "species Info" button is pressed. Opens species information form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void speciesInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the key differs between the module items that follow; each one passes "single"
            // as the second argument to appControl.openForm.
            appControl.openForm("specInfo", "single");
        }


        private void elementInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            appControl.openForm("elemInfo", "single");
        }

        private void habitatInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            appControl.openForm("habInfo", "single");
        }

        private void singleConditionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            appControl.openForm("singleConditionQuery", "single");
        }

        private void twoConditionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            appControl.openForm("twoConditionQuery", "single");
        }

        private void configureHabitatDataFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            appControl.openForm("bioViewConfig", "single");
        }

        private void createEditHabitatDataFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            appControl.openForm("bioViewCreate", "single");
        }

        private void citationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once ShowDialog returns, so each click builds a
            // new citation form rather than reusing an earlier one.
            using (Forms.citation c = new Forms.citation())
            {
                c.ShowDialog();
            }
        }

        private void UserManToolStripMenuItem_Click(object sender, EventArgs e)
        {
            appControl.openForm("UserMan", "single");
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so Exit follows the same closing path as the window's
            // close box.
            Close();
        }

        /// <summary>
        /// Default Methods for mouse hovering on main menu items
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void speciesInfoToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // The Enter and Leave handlers below keep the status bar in step with the pointer:
            // each Enter writes a label, and each Leave writes "" back.
            appControl.statusBarSetTooltip("Species Information");
        }

        private void speciesInfoToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            // Resetting to an empty string matches the blank state the constructor sets, so no
            // label lingers after the pointer moves away.
            appControl.statusBarSetTooltip("");
        }

        private void singleConditionToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            appControl.statusBarSetTooltip("Single Condition Query");
        }

        private void singleConditionToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            appControl.statusBarSetTooltip("");
        }

        private void twoConditionToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            appControl.statusBarSetTooltip("");
        }

        private void twoConditionToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            appControl.statusBarSetTooltip("Two Condition Query");
        }

        private void elementInfoToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            appControl.statusBarSetTooltip("");
        }

        private void elementInfoToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            appControl.statusBarSetTooltip("Element Information");
        }

        private void habitatInfoToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            appControl.statusBarSetTooltip("");
        }

        private void habitatInfoToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            appControl.statusBarSetTooltip("Habitat Information");
        }

        private void bioViewToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            appControl.statusBarSetTooltip("");
        }

        private void bioViewToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            appControl.statusBarSetTooltip("BioView");
        }

        private void windowToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            appControl.statusBarSetTooltip("");
        }

        private void windowToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            appControl.statusBarSetTooltip("Window");
        }

        private void helpToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            appControl.statusBarSetTooltip("");
        }

        private void helpToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            appControl.statusBarSetTooltip("Help");
        }

        private void aboutCWHRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally like the citation dialog, so the main window waits until About is
            // closed, and the using block then disposes it.
            using (Forms.About c = new Forms.About())
            {
                c.ShowDialog();
            }
        }
    }
}
