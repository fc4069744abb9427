namespace FLinkIpFinder.Tests
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// The ping tab, on the test LAN.
    /// </summary>
    public class PingTests : IDisposable
    {
        /// <summary>
        /// The main form, with the licence accepted and the ping tab selected.
        /// </summary>
        private readonly MainForm form;

        /// <summary>
        /// Opens the main form on the test LAN's PC and selects the ping tab.
        /// </summary>
        public PingTests()
        {
            Driver.AssertInTestLan();
            this.form = Driver.Open();
            var tabs = Driver.Find<TabControl>(this.form, "tabControlFunctions");
            tabs.SelectedTab = tabs.TabPages["tabPagePing"];
        }

        /// <summary>
        /// Closes the main form.
        /// </summary>
        public void Dispose()
        {
            this.form.Close();
        }

        /// <summary>
        /// A ping of the loopback address gives three answered rows.
        /// </summary>
        [Fact]
        public void PingOfLoopbackIsAnswered()
        {
            Assert.Equal(Enumerable.Repeat("127.0.0.1 Success", 3), this.Ping("127.0.0.1"));
        }

        /// <summary>
        /// A ping of an address where no host stands gives three rows with no reply.
        /// </summary>
        [Fact]
        public void PingOfAnAbsentHostHasNoReply()
        {
            Assert.Equal(Enumerable.Repeat("10.77.0.3 No reply", 3), this.Ping("10.77.0.3"));
        }

        /// <summary>
        /// An empty box does nothing; text that is no address gives its error.
        /// </summary>
        [Fact]
        public void PingOfNoAddress()
        {
            var text = new string[1];
            Driver.CloseMessageBox(text);

            Assert.Empty(this.Ping(string.Empty));
            Assert.Null(text[0]);

            this.Ping("no such host");
            Assert.Equal("Please enter a valid IP address to ping.", text[0]);
        }

        /// <summary>
        /// Pings the typed host.
        /// </summary>
        /// <param name="host">the typed host name or address.</param>
        /// <returns>The address and status of each row.</returns>
        private string[] Ping(string host)
        {
            Driver.Find<TextBox>(this.form, "textBoxIpAddress").Text = host;
            Driver.Find<Button>(this.form, "pingButton").PerformClick();
            return Driver.Find<ListView>(this.form, "listViewPingResults").Items.Cast<ListViewItem>()
                .Select(item => item.Text + " " + item.SubItems[4].Text).ToArray();
        }
    }
}
