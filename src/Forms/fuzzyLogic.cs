/*
 * Shows a fixed explanatory text in a read-only scrolling box, with an OK button that closes the
 * dialog. The text is assembled once in the constructor and is not computed from any data. Its
 * formulas and examples therefore have to be edited here by hand whenever the computation they
 * describe changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CWHR.Forms
{
    // Explains how BioView's numeric mode turns size and cover values into class memberships and
    // weighted ratings (bioViewConfig.runBioViewNumericData).
    public class fuzzyLogic : Form
    {
        private TextBox fuzzyText;
        private Button okButton;

        private IContainer components = null;

        public fuzzyLogic()
        {
            InitializeComponent();

            // Each array entry becomes one line, and the empty strings make the blank lines
            // between headings and paragraphs. Long paragraphs are joined with + so each stays one
            // line that the box wraps. As a check of the stated formula with a = 0, b = 10, c =
            // 20, d = 30: x = 25 gives min(2.5, 0.5) = 0.5, and x = 35 gives a negative value,
            // which is kept at 0.
            fuzzyText.Text = string.Join(Environment.NewLine, new string[] {
                "Habitat data can give size and cover as class codes (Class Data) or as measured numbers (Numeric Values). " +
                "With numbers, BioView uses fuzzy logic: a value may belong in part to two neighbouring classes instead of wholly to one.",
                "",
                "Class memberships",
                "For each habitat, the fuzzy value table gives every size class (1 to 6) and cover class (0 to 6) four breakpoints a, b, c and d. " +
                "A value x between b and c belongs wholly to the class (membership 1). From a to b the membership rises from 0 to 1, from c to d it falls back to 0, " +
                "and outside a to d it is 0: membership = min((x - a) / (b - a), (d - x) / (d - c)), kept between 0 and 1. " +
                "A side of zero width (a = b or c = d) has slope 0, so such a class counts only between b and c. " +
                "Example with a = 0, b = 10, c = 20, d = 30: x = 5 belongs to the class at 0.5, and x = 15 at 1.",
                "A size that is not a number is taken as 0, and a cover that is not a number as 1. " +
                "In the aquatic habitats (RIV, MAR, EST, LAC) cover is a letter, O, M, S, G, R or B for classes 1 to 6 (blank or 0 for class 0), " +
                "and it belongs wholly to that one class.",
                "",
                "Weighted ratings",
                "The species' ratings for reproduction, cover and feeding are kept by size class and cover class " +
                "(cover codes S, P, M and D are cover classes 2 to 5, and a blank code is class 1). They score L = 33, M = 66 and H = 100, and any other code 1. " +
                "Each pair of a size class and a cover class in which the value has a membership above 0, and for which the species has a rating, " +
                "adds the score weighted by the size membership plus the cover membership, and the total is divided by the sum of those weights. " +
                "Example: size class 2 at 0.5 and cover class 3 at 1.0 with reproduction H give 100 x 1.5 / 1.5 = 100.",
                "The arithmetic mean and the geometric mean (the cube root of the product) of the three ratings follow. " +
                "A habitat patch with no rated class pair is left out of the results."
            });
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
        /// The OK button has TabIndex 0 and the text box 1, so focus starts on the button and Enter
        /// closes the dialog at once.
        /// </summary>
        private void InitializeComponent()
        {
            this.fuzzyText = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // fuzzyText
            // 
            this.fuzzyText.Location = new System.Drawing.Point(12, 12);
            this.fuzzyText.Multiline = true;
            this.fuzzyText.Name = "fuzzyText";
            this.fuzzyText.ReadOnly = true;
            this.fuzzyText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fuzzyText.Size = new System.Drawing.Size(540, 400);
            this.fuzzyText.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(477, 422);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            // 
            // fuzzyLogic
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(564, 457);
            this.Controls.Add(this.fuzzyText);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fuzzyLogic";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "What is Fuzzy Logic?";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
