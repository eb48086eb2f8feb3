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
            Ui.Reset();
        }

        private static ToolStripMenuItem menu(string text)
        {
            return Ui.Main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(m => m.Text == text);
        }

        private static string[] windowEntries()
        {
            return Ui.Get(() => menu("Window").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
        }

        [Fact]
        public void StartShowsTitleMenusAndHoverHints()
        {
            Ui.Run(() =>
            {
                parentMain main = Ui.Main;
                Assert.Equal("California Wildlife Habitat Relationships - Version " + strings.version, main.Text);
                Assert.Equal(new[] { "File", "Species Info", "Single Condition", "Two Condition", "Element Info", "Habitat Info", "BioView", "Window", "Help" },
                    main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
                Assert.Equal("", main.tooltipParent.Text);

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
            Assert.Equal(new[] { "User's Manual", "Species Information" }, windowEntries());

            // A "single" window opened again is brought to the front instead of opened twice.
            Ui.ClickMenu("Help", "User's Manual");
            Assert.Equal(1, Ui.Get(() => Ui.Main.MdiChildren.OfType<UserMan>().Count()));
            Assert.Equal(2, windowEntries().Length);

            Ui.Run(() => menu("Window").DropDownItems[0].PerformClick());
            Assert.IsType<UserMan>(Ui.Get(() => Ui.Main.Controls.OfType<MdiClient>().First().Controls[0]));
            Ui.Run(() => menu("Window").DropDownItems[1].PerformClick());
            Assert.IsType<specInfo>(Ui.Get(() => Ui.Main.Controls.OfType<MdiClient>().First().Controls[0]));

            Ui.Run(() => Ui.Child<UserMan>().Close());
            Assert.Equal(new[] { "Species Information" }, windowEntries());
        }

        [Fact]
        public void ExitAsksWhileWindowsAreOpenAndDeletesTempFiles()
        {
            string temp = Path.Combine(Path.GetTempPath(), "CWHR");
            Directory.CreateDirectory(temp);
            string report = Path.Combine(temp, "exit-test.pdf");
            File.WriteAllText(report, "");
            Ui.ClickMenu("Help", "User's Manual");

            Ui.AnswerWith(DialogResult.No);
            Ui.ClickMenu("File", "Exit");
            Assert.Equal("CWHR: Are you sure you want to Exit?  All unsaved progress will be lost.", Ui.DialogTexts().Single());
            Assert.False(Ui.Get(() => Ui.Main.IsDisposed));
            Assert.True(File.Exists(report));

            Ui.AnswerWith(DialogResult.Yes);
            parentMain closed = Ui.Get(() => Ui.Main);
            Ui.ClickMenu("File", "Exit");
            Assert.True(Ui.Get(() => closed.IsDisposed));
            Assert.False(File.Exists(report));
        }

        [Fact]
        public void HelpOpensManualCitationAndAbout()
        {
            Ui.ClickMenu("Help", "User's Manual");
            UserMan manual = Ui.Child<UserMan>();
            Assert.Equal("User's Manual", Ui.Get(() => manual.Text));
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "UserManual.pdf")));

            string citationText = null, aboutText = null;
            Ui.Answer(f => citationText = string.Join("\n", Ui.All<Control>(f).Select(c => c.Text)));
            Ui.Answer(f => aboutText = string.Join("\n", Ui.All<Control>(f).Select(c => c.Text)));
            Ui.ClickMenu("Help", "Citation");
            Ui.ClickMenu("Help", "About CWHR");

            Assert.Equal(new[] { "citation: Citation", "About: About CWHR" }, Ui.DialogTexts());
            Assert.Contains("California Wildlife Habitat Relationships System, Version " + strings.version, citationText);
            Assert.Contains("Lakeside Joint Ecology Panel", citationText);
            Assert.Contains("Northwind State Resources Agency", citationText);
            Assert.Contains("Version " + strings.version, aboutText);
        }
    }
}
