namespace FLinkIpFinder.Tests
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Xunit;

    /// <summary>
    /// The ARP list search on the test LAN, and opening a found device in the browser.
    /// </summary>
    public class ArpSearchTests : IDisposable
    {
        /// <summary>
        /// The main form, with the licence accepted.
        /// </summary>
        private readonly MainForm form;

        /// <summary>
        /// Every text that the status label showed.
        /// </summary>
        private readonly List<string> statuses = new List<string>();

        /// <summary>
        /// How many devices the list held when the status last showed the search's progress.
        /// </summary>
        private int listedWhileSearching;

        /// <summary>
        /// Opens the main form on the test LAN's PC.
        /// </summary>
        public ArpSearchTests()
        {
            Driver.AssertInTestLan();
            this.form = Driver.Open();
            this.Status.TextChanged += (sender, e) =>
            {
                this.statuses.Add(this.Status.Text);
                if (this.Status.Text.StartsWith("Searching "))
                {
                    this.listedWhileSearching = this.Results.Items.Count;
                }
            };
        }

        /// <summary>
        /// Gets the search button.
        /// </summary>
        private Button SearchButton
        {
            get { return Driver.Find<Button>(this.form, "buttonSearch"); }
        }

        /// <summary>
        /// Gets the status label.
        /// </summary>
        private Label Status
        {
            get { return Driver.Find<Label>(this.form, "labelStatusValue"); }
        }

        /// <summary>
        /// Gets the list of found devices.
        /// </summary>
        private ListView Results
        {
            get { return Driver.Find<ListView>(this.form, "listViewIpMacResults"); }
        }

        /// <summary>
        /// Closes the main form.
        /// </summary>
        public void Dispose()
        {
            this.form.Close();
        }

        /// <summary>
        /// A search with an empty box lists the F-Link devices and no other host; each list that a
        /// progress report hands to the UI thread stays as it was handed on.
        /// </summary>
        [Fact]
        public void SearchForAllListsEveryDeviceAndNoOtherHost()
        {
            Process.Start("ip", "neigh flush dev eth0").WaitForExit();
            var handedOn = new List<KeyValuePair<List<string[]>, int>>();
            var worker = (BackgroundWorker)typeof(MainForm).GetField("backgroundWorker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.form);
            worker.ProgressChanged += (sender, e) =>
            {
                var list = (List<string[]>)e.UserState;
                handedOn.Add(new KeyValuePair<List<string[]>, int>(list, list.Count));
            };

            Assert.Equal(
                new[] { "10.77.0.12 8c-92-36-00-00-03", "10.77.0.5 8c-92-36-00-00-01", "10.77.0.9 8c-92-36-00-00-02" },
                this.Search(string.Empty));
            Assert.Contains("Searching 50%", this.statuses);
            Assert.Equal(3, this.listedWhileSearching);
            Assert.Equal("Ready", this.Status.Text);
            Assert.Contains(handedOn, report => report.Value < 3);
            Assert.All(handedOn, report => Assert.Equal(report.Value, report.Key.Count));
        }

        /// <summary>
        /// A search for one device typed as twelve hex digits rewrites the box and lists the device alone.
        /// </summary>
        [Fact]
        public void SearchForOneDeviceListsItAlone()
        {
            Assert.Equal(new[] { "10.77.0.9 8c-92-36-00-00-02" }, this.Search("8c9236000002"));
            Assert.Equal("8C:92:36:00:00:02", Driver.Find<TextBox>(this.form, "textBoxMacAddress").Text);
        }

        /// <summary>
        /// An address of another length gives its error, and the search is ready again.
        /// </summary>
        [Fact]
        public void WrongLengthGivesAnError()
        {
            var text = new string[1];
            Driver.CloseMessageBox(text);

            this.Search("8c:92:36:00");

            Assert.Equal("Please enter a valid MAC address (eg. 8C:92:36:01:00:0D).", text[0]);
            Assert.Equal("Ready", this.Status.Text);
        }

        /// <summary>
        /// Cancel stops a running search.
        /// </summary>
        [Fact]
        public void CancelStopsTheSearch()
        {
            this.SearchButton.PerformClick();
            Assert.Equal("Cancel", this.SearchButton.Text);
            this.SearchButton.PerformClick();
            Driver.PumpUntil(() => this.SearchButton.Text == "Search");

            Assert.DoesNotContain("Searching 93%", this.statuses);
            Assert.Equal("Ready", this.Status.Text);
        }

        /// <summary>
        /// Clicking a found device's address hands its page to the default browser.
        /// </summary>
        [Fact]
        public void ClickOnAFoundDeviceOpensItsPage()
        {
            var browser = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/browser.exe"));
            Registry.ClassesRoot.CreateSubKey(@"HTTP\shell\open\command").SetValue(null, browser);
            var log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("BROWSER_LOG", log);
            this.Search(string.Empty);

            this.Results.Items["10.77.0.5"].Selected = true;
            Driver.PumpUntil(() => File.ReadAllText(log).Length > 0);

            Assert.Equal("http://10.77.0.5\n", File.ReadAllText(log));
            Assert.Empty(this.Results.SelectedItems);
        }

        /// <summary>
        /// Where the browser fails to start, the address stays selected, and Ctrl+C copies it.
        /// </summary>
        [Fact]
        public void CtrlCCopiesTheSelectedAddress()
        {
            Registry.ClassesRoot.CreateSubKey(@"HTTP\shell\open\command").SetValue(null, "/nonexistent/browser.exe");
            var text = new string[1];
            this.Search(string.Empty);
            Driver.CloseMessageBox(text);

            this.Results.Items["10.77.0.9"].Selected = true;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(this.Results, new object[] { new KeyEventArgs(Keys.Control | Keys.C) });

            Assert.StartsWith("Start of default browser failed.", text[0]);
            Assert.Equal("10.77.0.9", Clipboard.GetText());
        }

        /// <summary>
        /// Searches for the address typed into the box, waiting until the search ends.
        /// </summary>
        /// <param name="macAddress">the typed address.</param>
        /// <returns>The listed IP and MAC addresses.</returns>
        private string[] Search(string macAddress)
        {
            Driver.Find<TextBox>(this.form, "textBoxMacAddress").Text = macAddress;
            this.SearchButton.PerformClick();
            Driver.PumpUntil(() => this.SearchButton.Text == "Search");
            return this.Results.Items.Cast<ListViewItem>().Select(item => item.Text + " " + item.SubItems[1].Text).ToArray();
        }
    }
}
