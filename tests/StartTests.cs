namespace FLinkIpFinder.Tests
{
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// The main window's start, behind the licence dialog.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Accepting the licence leaves the main window open with its two tabs.
        /// </summary>
        [Fact]
        public void AcceptingTheLicenseOpensTheMainWindow()
        {
            using (var form = Driver.Open("buttonAccept"))
            {
                Assert.True(form.Visible);
                Assert.Equal(
                    new[] { "ARP List Search", "Ping" },
                    Driver.Find<TabControl>(form, "tabControlFunctions").TabPages.Cast<TabPage>().Select(tab => tab.Text));
                Assert.Matches(@"^Renriren F-Link IP Finder \d+\.\d+\.\d+\.\d+ \(.+\)$", form.Text);
                Assert.Contains(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), form.Text);
            }
        }

        /// <summary>
        /// Declining the licence closes the main window.
        /// </summary>
        [Fact]
        public void DecliningTheLicenseClosesTheMainWindow()
        {
            var form = Driver.Open("buttonDecline");

            Assert.False(form.Visible);
            Assert.True(form.IsDisposed);
        }
    }
}
