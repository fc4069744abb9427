namespace FLinkIpFinder.Tests
{
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// The program's start, behind the licence dialog.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Accepting the licence leaves the main window open with its two tabs.
        /// </summary>
        [Fact]
        public void AcceptingTheLicenseOpensTheMainWindow()
        {
            string title = null;
            string[] tabs = null;
            Driver.AnswerLicense("buttonAccept");
            Driver.WhenOpen(
                form => form is MainForm && !Application.OpenForms.OfType<EulaForm>().Any(eula => eula.Visible),
                form =>
                {
                    title = form.Text;
                    tabs = Driver.Find<TabControl>(form, "tabControlFunctions").TabPages.Cast<TabPage>().Select(tab => tab.Text).ToArray();
                    form.Close();
                });

            Program.Main();

            Assert.Equal(new[] { "ARP List Search", "Ping" }, tabs);
            Assert.Matches(@"^Renriren F-Link IP Finder \d+\.\d+\.\d+\.\d+ \(.+\)$", title);
            Assert.Contains(System.IO.Path.GetDirectoryName(typeof(MainForm).Assembly.Location), title);
        }

        /// <summary>
        /// Declining the licence closes the main window, and the program ends.
        /// </summary>
        [Fact]
        public void DecliningTheLicenseEndsTheProgram()
        {
            var mainWindowShown = false;
            Driver.AnswerLicense("buttonDecline");
            var watch = Driver.WhenOpen(
                form => form is MainForm,
                form =>
                {
                    mainWindowShown = true;
                    form.Close();
                });

            Program.Main();
            watch.Dispose();

            Assert.False(mainWindowShown);
        }
    }
}
