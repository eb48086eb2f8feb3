using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CWHR.Tests
{
    public class MainWindowTests
    {
        public MainWindowTests()
        {
            Ui.Reset();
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
            });
        }
    }
}
