/*
 * Drives a Windows Forms tool with two tabs: one pings a host three times, the other scans the
 * local IPv4 subnet for devices whose MAC address, or MAC prefix, appears in the output of 'arp
 * -a'. The search button handler normalizes the typed MAC and hands it to the background worker.
 * The worker computes the subnet range from the first usable local address and mask, pings each
 * address in turn, rereads 'arp -a' at every step and reports copies of its growing match list.
 * Progress and completion handlers run on the UI thread and add new rows through
 * showArpValuesList, which uses _lastArpValueListCount to skip unchanged lists. The search button
 * caption doubles as state: 'Search' starts a scan, 'Cancel' requests cancellation, and the
 * completion handler resets it.
 */
namespace FLinkIpFinder
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.IO;
    using Microsoft.Win32;

    /// <summary>
    /// The main form of the F-Link IpCode searcher.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Storage for the last list obtained with the list of arp values.
        /// </summary>
        private int _lastArpValueListCount;

        /// <summary>
        /// The main form.
        /// </summary>
        public MainForm()
        {
            this.InitializeComponent();

            // The title combines the assembly version with the directory of the running assembly,
            // replacing the caption set by the designer.
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            var assemblyLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            this.Text = "Renriren F-Link IP Finder " + version + " (" + assemblyLocation + ")";
            this.labelStatus.Text = "Status:";
            this.labelStatusValue.Text = "Ready";
            // Zero matches an empty result list, so the first scan only redraws once its list
            // holds at least one entry; ButtonSearchMacClick resets it to zero before each scan
            // for the same reason.
            this._lastArpValueListCount = 0;
        }

        /// <summary>
        /// Gets or sets the text associated with this control.
        /// </summary>
        public sealed override string Text
        {
            // Sealing this pass-through override means the assignment to Text in the constructor
            // cannot dispatch to an override in a derived class.
            get { return base.Text; }

            set { base.Text = value; }
        }

        /// <summary>
        /// Event handler after form load.
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event arguments.</param>
        private void MainFormLoad(object sender, EventArgs e)
        {
            // The license dialog is modal; any result other than OK closes the main form right
            // after loading, so neither tab is usable without accepting.
            EulaForm eulaForm = new EulaForm();
            if (eulaForm.ShowDialog() != DialogResult.OK)
            {
                this.Close();
            }
            else
            {
                ToolTip tip = new ToolTip();
                tip.SetToolTip(this.textBoxMacAddress, "Enter the MAC address of a F-Link for searching in your network (eg. 8C:92:36:00:00:01).\nOtherwise the tool searches for all F-Link's in your network.");
                // A missing network is only reported here; the ping and search handlers check
                // availability again on their own.
                if (!NetworkInterface.GetIsNetworkAvailable())
                {
                    MessageBox.Show("There is no network connection available.", "NetworkTools", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Occurs when the ping button is clicked.
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event arguments.</param>
        private void PingButtonClick(object sender, EventArgs e)
        {
            try
            {
                // With no network or an empty box nothing is pinged, and only the focus reset at
                // the end runs.
                if (NetworkInterface.GetIsNetworkAvailable() && this.textBoxIpAddress != null && 0 < this.textBoxIpAddress.Text.Length)
                {
                    IPAddress ipAddress;
                    try
                    {
                        // Host names are resolved through DNS and the first listed address is
                        // used; when resolution throws SocketException the text is parsed as a
                        // literal address, and text that is neither ends in the FormatException
                        // message below.
                        ipAddress = Dns.GetHostEntry(this.textBoxIpAddress.Text).AddressList[0];
                    }
                    catch (SocketException)
                    {
                        ipAddress = IPAddress.Parse(this.textBoxIpAddress.Text);
                    }

                    this.listViewPingResults.Items.Clear();

                    // Three echo requests are sent one after another on the UI thread, each with a
                    // 100 ms timeout and its own disposed Ping instance.
                    for (int i = 0; i < 3; i++)
                    {
                        PingReply pingReply;
                        using (Ping ping = new Ping())
                        {
                            pingReply = ping.Send(ipAddress, 100);
                        }

                        if (pingReply != null && pingReply.Address != null)
                        {
                            ListViewItem item = new ListViewItem(pingReply.Address.ToString());
                            // The Bytes column shows the length of the echoed data buffer, and TTL
                            // stays empty when the reply carries no options.
                            item.SubItems.Add(pingReply.Buffer != null ? pingReply.Buffer.Count().ToString() : string.Empty);
                            item.SubItems.Add(pingReply.RoundtripTime.ToString());
                            item.SubItems.Add(pingReply.Options != null ? pingReply.Options.Ttl.ToString() : string.Empty);
                            item.SubItems.Add(pingReply.Status.ToString());

                            this.listViewPingResults.Items.Add(item);
                        }
                        else
                        {
                            // Without a reply address the row falls back to the target address and
                            // fills the three middle columns with empty text so the status lands
                            // in the fifth column.
                            ListViewItem item = new ListViewItem(ipAddress.ToString());
                            item.SubItems.Add(string.Empty);
                            item.SubItems.Add(string.Empty);
                            item.SubItems.Add(string.Empty);
                            item.SubItems.Add("No reply");
                            this.listViewPingResults.Items.Add(item);
                        }
                    }
                }
            }
            catch (FormatException)
            {
                MessageBox.Show("Please enter a valid IP address to ping.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (SocketException)
            {
                MessageBox.Show("Could not resolve host name.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (PingException ex)
            {
                MessageBox.Show("Ping fails.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentNullException)
            {
                MessageBox.Show("Please enter the host name or IP address to ping.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ping fails.\n " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Focus returns to the address box after success and after every caught error alike.
            this.textBoxIpAddress.Focus();
        }

        /// <summary>
        /// Occurs when the arp search button is clicked.
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event arguments.</param>
        private void ButtonSearchMacClick(object sender, EventArgs e)
        {
            var button = sender as Button;
            // The button caption is the scan state: 'Search' means idle, so a click starts a scan;
            // any other caption, set to 'Cancel' below, means a scan is running and the click only
            // requests cancellation.
            if (button != null && button.Text.Equals("Search"))
            {
                this.buttonSearch.Text = "Cancel";
                this.labelStatusValue.Text = "Searching";
                this._lastArpValueListCount = 0;
                try
                {
                    IPAddress mask;
                    // The mask is not used here; the worker calls LocalIpAddress again itself, so
                    // this call only stops the search when no local address exists before the
                    // worker starts.
                    var localIp = LocalIpAddress(out mask);
                    if (localIp != null)
                    {
                        this.listViewIpMacResults.Items.Clear();
                        this.listViewIpMacResults.Update();

                        // Normalization example: '8C.92.36.00.00.01' loses its dots to become the
                        // 12-character '8C9236000001', which is lowercased and dashed to
                        // '8c-92-36-00-00-01'; '8C:92:36:00:00:01' reaches the same 17-character
                        // form through the colon replacement alone.
                        var macAddress = this.textBoxMacAddress.Text.Replace(".", string.Empty);
                        macAddress = macAddress.Replace(':', '-').ToLower();

                        if (12 == macAddress.Length)
                        {
                            // Each insert index accounts for the dashes already added: after the
                            // first at 2, the next ones go at 5, 8, 11 and 14, giving five dashes
                            // and 17 characters.
                            macAddress = macAddress.Insert(2, "-");
                            macAddress = macAddress.Insert(5, "-");
                            macAddress = macAddress.Insert(8, "-");
                            macAddress = macAddress.Insert(11, "-");
                            macAddress = macAddress.Insert(14, "-");
                        }

                        if (17 == macAddress.Length)
                        {
                            // A full MAC is written back to the box in upper case with colons,
                            // while the worker searches with the dashed lower-case form.
                            this.textBoxMacAddress.Text = macAddress.Replace('-', ':').ToUpper();
                        }
                        else if (macAddress.Length == 0)
                        {
                            // An empty box searches by the three-byte prefix alone; the worker
                            // recognizes exactly this string and then scans the whole range
                            // instead of stopping at the first match.
                            macAddress = "8c-92-36";
                        }
                        else
                        {
                            // Any other length, such as a partial MAC, is routed to the
                            // ArgumentNullException handler below, which shows the valid-format
                            // message.
                            throw new ArgumentNullException();
                        }

                        // RunWorkerAsync returns at once; for this path the caption and status are
                        // reset in BackgroundWorkerRunWorkerCompleted, while the catch blocks
                        // below reset them for failures before the worker starts.
                        this.backgroundWorker.RunWorkerAsync(macAddress);
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        MessageBox.Show("Could not resolve the local ip address.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (SocketException)
                {
                    MessageBox.Show("Could not resolve host name.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.buttonSearch.Text = "Search";
                    this.labelStatusValue.Text = "Ready";
                }
                catch (PingException ex)
                {
                    MessageBox.Show("Ping fails. " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.buttonSearch.Text = "Search";
                    this.labelStatusValue.Text = "Ready";
                }
                catch (ArgumentNullException)
                {
                    MessageBox.Show("Please enter a valid MAC address (eg. 8C:92:36:01:00:0D).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.buttonSearch.Text = "Search";
                    this.labelStatusValue.Text = "Ready";
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Searching fails. " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.buttonSearch.Text = "Search";
                    this.labelStatusValue.Text = "Ready";
                }
            }
            else
            {
                // CancelAsync only sets CancellationPending; the worker notices it once per
                // address, and the completion handler restores the caption.
                this.backgroundWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Returns the local network IP address.
        /// </summary>
        /// <param name="mask">The network mask.</param>
        /// <returns>The local network IP address.</returns>
        private static IPAddress LocalIpAddress(out IPAddress mask)
        {
            // The mask starts as null so every return path leaves it assigned, including the early
            // return without a network.
            mask = null;
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                return null;
            }

            IPAddress result = null;
            var networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (var networkInterface in networkInterfaces)
            {
                if (OperationalStatus.Up == networkInterface.OperationalStatus)
                {
                    // Only running Ethernet and Wi-Fi adapters count; among their IPv4 unicast
                    // addresses the first non-loopback one in enumeration order wins, and the
                    // result == null test keeps later ones from replacing it or its mask.
                    if (networkInterface.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 || networkInterface.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                    {
                        foreach (var ip in networkInterface.GetIPProperties().UnicastAddresses.Where(ip => ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork))
                        {
                            if (!IPAddress.IsLoopback(ip.Address) && result == null)
                            {
                                result = ip.Address;
                                mask = ip.IPv4Mask;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the 'arp -a' result from command line.
        /// </summary>
        /// <returns>'arp -a' output string.</returns>
        private static string GetArpResult()
        {
            Process process = null;

            try
            {
                // The command runs without a window and without the shell so its standard output
                // can be redirected; ReadToEnd returns once arp closes the stream.
                var start = new ProcessStartInfo("arp", "-a");
                start.CreateNoWindow = true;
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;

                process = Process.Start(start);
                string result = process.StandardOutput.ReadToEnd();
                process.Close();

                return result;
            }
            catch (Exception ex)
            {
                // Any failure is wrapped with a fixed message; inside the worker it surfaces as
                // e.Error in the completion handler, which shows both the outer and inner
                // messages.
                throw new Exception("Error retrieving 'arp -a' results", ex);
            }
            finally
            {
                if (process != null)
                {
                    process.Close();
                }
            }
        }

        /// <summary>
        /// Occurs when the the list view selected index changes.
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event arguments.</param>
        private void ListViewIpMacSelectedIndexChanged(object sender, EventArgs e)
        {
            var process = new Process();
            try
            {
                if (1 == ((ListView)sender).SelectedItems.Count && 4 == ((ListView)sender).SelectedItems[0].Text.Split('.').Length)
                {
                    // GetDefaultBrowser returns an empty string when no HTTP handler is
                    // registered; Process.Start then throws for the missing file name and the
                    // catch below reports it.
                    process.StartInfo.FileName = GetDefaultBrowser();
                    process.StartInfo.Arguments = "http://" + ((ListView)sender).SelectedItems[0].Text;
                    // After the launch the selection is cleared, which raises this handler again
                    // with nothing selected so it does nothing, and lets the same row open the
                    // page again on a later click.
                    process.Start();
                }

                ((ListView)sender).SelectedItems.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Start of default browser failed.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                process.Close();
            }
        }

        /// <summary>
        /// Occurs when a key is down.
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event arguments.</param>
        private void ListViewIpMacKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+C copies the IP address of the one selected row, using the same four-part check
            // as the click handler; passing true keeps the text on the clipboard after the program
            // exits.
            if (e.KeyCode == System.Windows.Forms.Keys.C && e.Control)
            {
                if (1 == ((ListView)sender).SelectedItems.Count && 4 == ((ListView)sender).SelectedItems[0].Text.Split('.').Length)
                {
                    Clipboard.SetDataObject(((ListView)sender).SelectedItems[0].Text, true);
                }
            }
        }

        /// <summary>
        /// Occurs when the backgroundWorker begins...
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event arguments.</param>
        private void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var fLinkFound = false;
            var searchForAll = false;
            // The argument is either the dashed 17-character MAC or the bare prefix from
            // ButtonSearchMacClick.
            var macAddress = e.Argument as string;
            var arpValuesList = new List<String[]>();

            IPAddress ipAddressMask;
            // This runs on the worker thread, so any exception here or below is delivered to
            // BackgroundWorkerRunWorkerCompleted as e.Error.
            var ownIpByteAddress = LocalIpAddress(out ipAddressMask).GetAddressBytes();

            if (macAddress != null && macAddress.Equals("8c-92-36"))
            {
                searchForAll = true;
            }

            // The default device address, read from the setting DefaultDeviceIpAddress, is pinged
            // once with a very short timeout before the scan, so a device still at that address can
            // show up in the table.
            var ping = new Ping();
            // The address comes from the application settings; a missing key makes IPAddress.Parse
            // throw, ending the scan with an error.
            var defaultDeviceIpAddress = IPAddress.Parse(ConfigurationManager.AppSettings["DefaultDeviceIpAddress"]);
            ping.Send(defaultDeviceIpAddress, 2);

            // calculate the network range
            var maskBytes = ipAddressMask.GetAddressBytes();
            var networkBytes = new byte[ownIpByteAddress.Length];
            var broadcastBytes = new byte[ownIpByteAddress.Length];
            for (int i = 0; i < ownIpByteAddress.Length; i++)
            {
                networkBytes[i] = (byte)(ownIpByteAddress[i] & maskBytes[i]);
                broadcastBytes[i] = (byte)(ownIpByteAddress[i] | ~maskBytes[i]);
            }

            var networkIpAddress = new IPAddress(networkBytes);
            var broadcastIpAddress = new IPAddress(broadcastBytes);

            var networkAddress = BitConverter.ToInt32(
                new byte[] 
                { 
                    networkIpAddress.GetAddressBytes()[3], 
                    networkIpAddress.GetAddressBytes()[2], 
                    networkIpAddress.GetAddressBytes()[1], 
                    networkIpAddress.GetAddressBytes()[0] 
                }, 0);

            var broadcastAddress = BitConverter.ToInt32(
                new byte[] 
                { 
                    broadcastIpAddress.GetAddressBytes()[3], 
                    broadcastIpAddress.GetAddressBytes()[2], 
                    broadcastIpAddress.GetAddressBytes()[1], 
                    broadcastIpAddress.GetAddressBytes()[0] 
                }, 0);

            var ipAddressList = new List<IPAddress>();
            // The list includes the network and broadcast addresses themselves, so a /24 yields
            // 256 entries, and the same byte reversal turns each counter value back into address
            // bytes.
            for (int i = networkAddress; i <= broadcastAddress; i++)
            {
                byte[] ipAddress = BitConverter.GetBytes(i);
                ipAddressList.Add(new IPAddress(new byte[] { ipAddress[3], ipAddress[2], ipAddress[1], ipAddress[0] }));
            }

            Cursor.Current = Cursors.WaitCursor;

            for (int i = 0; i <= ipAddressList.Count - 1; i++)
            {
                // The ARP table is reread before each ping, so a host answering the ping of
                // iteration i-1 is first seen on iteration i, and entries cached before the scan
                // began are found on the first pass.
                string arpResult = GetArpResult();
                if (macAddress != null && arpResult.Contains(macAddress))
                {
                    // Lines are split on CRLF and tested with a substring match, so the prefix
                    // '8c-92-36' matches every entry containing those three bytes.
                    foreach (string line in Regex.Split(arpResult, "\r\n"))
                    {
                        if (line.Contains(macAddress))
                        {
                            var result = line.Trim();
                            result = Regex.Replace(result, " {2,}", " ");
                            var arpValues = result.Split(' ');
                            if (arpValues.Length == 3 && arpValuesList.Where(
                                    x => 
                                        x[0].Equals(arpValues[0]) && 
                                        x[1].Equals(arpValues[1]) && 
                                        x[2].Equals(arpValues[2])).ToList().Count == 0)
                            {
                                arpValuesList.Add(arpValues);
                            }

                            // The flag follows the last matching line and is true when that line's
                            // address differs from the configured default device address, so a
                            // device still at the default address does not end a single-MAC
                            // search.
                            fLinkFound = !defaultDeviceIpAddress.ToString().Equals(arpValues[0]);
                        }
                    }
                }

                // Integer division keeps the percentage between 0 and 99 during the loop; for 256
                // addresses, i = 128 reports 50. A copy of the list is passed each time, so the UI
                // thread never reads the list that this thread adds to.
                this.backgroundWorker.ReportProgress((i * 100) / ipAddressList.Count, arpValuesList.ToList());

                // A search for one full MAC stops once it is seen at a non-default address; the
                // prefix search goes through every address.
                if (!searchForAll && fLinkFound)
                {
                    break;
                }

                // Cancellation is only checked here, between the arp read and the next ping;
                // setting e.Cancel marks the run as cancelled for the completion handler.
                if (this.backgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }

                // The reply is not examined; the ping's effect shows up in the ARP table read on
                // the next iteration.
                ping.Send(ipAddressList[i], 100);
            }

            // The full list, not a copy, goes to the completion handler, which receives it as
            // e.Result on the UI thread.
            e.Result = arpValuesList;
        }

        /// <summary>
        /// Occurs when the progress has changed...
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event arguments.</param>
        private void BackgroundWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread; the percentage stays below 100 during the scan, and the
            // completion handler replaces the text with 'Ready'.
            this.labelStatusValue.Text = string.Format("Searching {0}%", e.ProgressPercentage);
            if (e.UserState != null)
            {
                // UserState holds the list copy made in BackgroundWorkerDoWork; showArpValuesList
                // ignores it when its count has not changed since the last call.
                var arpValuesList = e.UserState as List<String[]>;
                this.showArpValuesList(arpValuesList);
            }

            this.Update();
        }

        /// <summary>
        /// Occurs when the background worker is ready...
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event arguments.</param>
        private void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error and cancellation are checked first because reading e.Result after a failure or
            // cancellation throws; the inner message carries the arp failure wrapped by
            // GetArpResult.
            if (e.Error != null)
            {
                this.labelStatusValue.Text = "Error";
                var errorMessage = e.Error.Message;
                if (e.Error.InnerException != null)
                {
                    errorMessage = errorMessage + "\n" + e.Error.InnerException.Message;
                }

                MessageBox.Show("Searching fails.\n" + errorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.labelStatusValue.Text = "Ready";
            }
            else if (e.Cancelled)
            {
                this.labelStatusValue.Text = "Ready";
            }
            else
            {
                // On success the final list is passed once more, which adds nothing when its count
                // equals the last progress report.
                var arpValues = e.Result as List<String[]>;
                this.showArpValuesList(arpValues);
            }

            // These two lines run on every path, so the status ends as 'Ready' even after the
            // 'Error' text above.
            this.buttonSearch.Text = "Search";
            this.labelStatusValue.Text = "Ready";
        }

        /// <summary>
        /// Shows the list with the arp values.
        /// </summary>
        /// <param name="arpValuesList">The list with the arp values.</param>
        private void showArpValuesList(List<String[]> arpValuesList)
        {
            if (arpValuesList != null)
            {
                // Comparing counts is enough because the worker's list only grows; an unchanged
                // count means no new entries since the last call.
                if (!arpValuesList.Count.Equals(this._lastArpValueListCount))
                {
                    this._lastArpValueListCount = arpValuesList.Count;
                    foreach (var arpValues in arpValuesList)
                    {
                        // Rows are keyed by IP address through item.Name, so a second entry for
                        // the same address, such as one with another MAC or type, is not shown.
                        if (!this.listViewIpMacResults.Items.ContainsKey(arpValues[0]))
                        {
                            var item = this.listViewIpMacResults.Items.Add(arpValues[0]);
                            item.Name = arpValues[0];
                            // Turning off the item style lets the IP cell look like a blue
                            // underlined link while the MAC cell stays plain black.
                            item.UseItemStyleForSubItems = false;
                            item.ForeColor = Color.Blue;
                            item.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline);

                            var macAddressSubItem = item.SubItems.Add(arpValues[1]);
                            macAddressSubItem.ForeColor = Color.Black;
                            macAddressSubItem.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);

                            this.listViewIpMacResults.Update();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the executable path name of the default browser.
        /// </summary>
        /// <returns>The executable path name of the default browser. (Empty string if not found).</returns>
        private static string GetDefaultBrowser()
        {
            RegistryKey shellKey = null;
            try
            {
                // The default value of this key holds the command line of the registered HTTP
                // handler; it is opened read-only and closed in the finally block.
                shellKey = Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command", false);
                if (shellKey == null)
                {
                    return string.Empty;
                }

                // Example: the value "C:\Apps\Web.exe" -url "%1" becomes c:\apps\web.exe -url %1
                // after lowercasing and quote removal, then is cut just after the last .exe to
                // c:\apps\web.exe.
                var result = shellKey.GetValue(null).ToString().ToLower().Replace("\"", string.Empty);
                if (!result.EndsWith("exe"))
                {
                    result = result.Substring(0, result.LastIndexOf(".exe") + 4);
                }

                return result;
            }
            finally
            {
                if (shellKey != null)
                {
                    shellKey.Close();
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when called through Dispose rather than from a
            // finalizer, before the base form releases its own resources.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
