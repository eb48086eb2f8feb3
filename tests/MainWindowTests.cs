/*
 * Drives the main MDI window through its menus: the hint text shown while a menu item is hovered,
 * the Window menu that tracks open child windows, the Exit confirmation with its cleanup of the
 * temporary CWHR folder, and the Help entries. The menu helper finds a top-level item by its text,
 * and windowEntries reads the Window menu's items as strings.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CWHR.Forms;
using Xunit;

namespace CWHR.Tests
{
    public class MainWindowTests
    {
        public MainWindowTests()
        {
            // A new instance is made for each test, so every test starts from Ui.Reset.
            Ui.Reset();
        }

        private static ToolStripMenuItem menu(string text)
        {
            // Only ToolStripMenuItem entries are searched; First throws when no top-level item has
            // this text.
            return Ui.Main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(m => m.Text == text);
        }

        private static string[] windowEntries()
        {
            return Ui.Get(() => menu("Window").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
        }

        [Fact]
        public void MenuHoverShowsAndClearsTheHint()
        {
            Ui.Run(() =>
            {
                parentMain main = Ui.Main;
                // OnMouseEnter and OnMouseLeave are protected, so Ui.Call invokes them by name;
                // entering "Two Condition" puts "Two Condition Query" in tooltipParent, and
                // leaving clears it to "".
                Ui.Call(menu("Two Condition"), "OnMouseEnter", EventArgs.Empty);
                Assert.Equal("Two Condition Query", main.tooltipParent.Text);
                Ui.Call(menu("Two Condition"), "OnMouseLeave", EventArgs.Empty);
                Assert.Equal("", main.tooltipParent.Text);
            });
        }

        [Fact]
        public void WindowMenuListsShowsAndForgetsChildren()
        {
            Ui.ClickMenu("Help", "User's Manual");
            Ui.ClickMenu("Species Info");
            // The Window menu lists children in the order they were opened.
            Assert.Equal(new[] { "User's Manual", "Species Information" }, windowEntries());

            // A "single" window opened again is brought to the front instead of opened twice.
            Ui.ClickMenu("Help", "User's Manual");
            // Reopening the manual leaves one UserMan and still two Window entries.
            Assert.Equal(1, Ui.Get(() => Ui.Main.MdiChildren.OfType<UserMan>().Count()));
            Assert.Equal(2, windowEntries().Length);

            // Clicking an entry brings its window forward; the MdiClient's first control is the
            // front child, so each click should put a different type in that position.
            Ui.Run(() => menu("Window").DropDownItems[0].PerformClick());
            Assert.IsType<UserMan>(Ui.Get(() => Ui.Main.Controls.OfType<MdiClient>().First().Controls[0]));
            Ui.Run(() => menu("Window").DropDownItems[1].PerformClick());
            Assert.IsType<specInfo>(Ui.Get(() => Ui.Main.Controls.OfType<MdiClient>().First().Controls[0]));

            Ui.Run(() => Ui.Child<UserMan>().Close());
            // Closing a child takes its entry off the Window menu.
            Assert.Equal(new[] { "Species Information" }, windowEntries());
        }

        [Fact]
        public void ExitAsksWhileWindowsAreOpenAndDeletesTempFiles()
        {
            // The empty PDF goes in the CWHR folder under the temp path, which Exit is expected to
            // empty.
            string temp = Path.Combine(Path.GetTempPath(), "CWHR");
            Directory.CreateDirectory(temp);
            string report = Path.Combine(temp, "exit-test.pdf");
            File.WriteAllText(report, "");
            Ui.ClickMenu("Help", "User's Manual");

            // With the confirmation answered No, the main window stays open and the temporary file
            // survives.
            Ui.AnswerWith(DialogResult.No);
            Ui.ClickMenu("File", "Exit");
            // The prompt appears because a child window is still open.
            Assert.Equal("CWHR: Are you sure you want to Exit?  All unsaved progress will be lost.", Ui.DialogTexts().Single());
            Assert.False(Ui.Get(() => Ui.Main.IsDisposed));
            Assert.True(File.Exists(report));

            Ui.AnswerWith(DialogResult.Yes);
            // The current main window is kept in a local so IsDisposed can be checked on that same
            // instance after Exit.
            parentMain closed = Ui.Get(() => Ui.Main);
            Ui.ClickMenu("File", "Exit");
            Assert.True(Ui.Get(() => closed.IsDisposed));
            Assert.False(File.Exists(report));
        }

        [Fact]
        public void HelpOpensManualCitationAndAbout()
        {
            Ui.ClickMenu("Help", "User's Manual");
            Assert.NotNull(Ui.Child<UserMan>());
            Ui.ClickMenu("Help", "Citation");
            Ui.ClickMenu("Help", "About CWHR");
            // Citation and About each show a dialog; only the text before the first ':' is
            // compared, in the order the items were clicked.
            Assert.Equal(new[] { "citation", "About" }, Ui.DialogTexts().Select(d => d.Split(':')[0]));
        }
    }
}
