namespace FLinkIpFinder.Tests
{
    using System;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Drives the program's forms on the test's thread, as a user would.
    /// </summary>
    internal static class Driver
    {
        /// <summary>
        /// Acts on the first shown form that matches, from a timer that the running message loop
        /// (a modal dialog, or DoEvents) ticks.
        /// </summary>
        /// <param name="match">which form to act on.</param>
        /// <param name="act">what to do with it.</param>
        public static void WhenOpen(Func<Form, bool> match, Action<Form> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.Visible && match(open));
                if (form != null)
                {
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Closes the next message box and returns its text through the given cell.
        /// </summary>
        /// <param name="text">receives the text of the message box.</param>
        public static void CloseMessageBox(string[] text)
        {
            WhenOpen(
                form => form.GetType().Name == "MessageBoxForm",
                form =>
                {
                    text[0] = (string)form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                    form.Close();
                });
        }

        /// <summary>
        /// Shows the main form, which opens behind its licence dialog, and answers the dialog.
        /// </summary>
        /// <param name="buttonName">buttonAccept or buttonDecline.</param>
        /// <returns>The main form.</returns>
        public static MainForm Open(string buttonName = "buttonAccept")
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            WhenOpen(form => form is EulaForm, form => Find<Button>(form, buttonName).PerformClick());
            var mainForm = new MainForm();
            mainForm.Show();
            return mainForm;
        }

        /// <summary>
        /// Finds a control of a form by its name.
        /// </summary>
        /// <typeparam name="T">the control's type.</typeparam>
        /// <param name="form">the form.</param>
        /// <param name="name">the control's name.</param>
        /// <returns>The control.</returns>
        public static T Find<T>(Form form, string name)
            where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Pumps messages until the condition holds, failing after a minute.
        /// </summary>
        /// <param name="condition">the condition.</param>
        public static void PumpUntil(Func<bool> condition)
        {
            var end = DateTime.Now.AddMinutes(1);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Fails unless the test runs on the PC of the test LAN (stubs/testlan), so that no search
        /// or ping reaches this machine's real network.
        /// </summary>
        public static void AssertInTestLan()
        {
            var addresses = NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(networkInterface => networkInterface.GetIPProperties().UnicastAddresses)
                .Select(ip => ip.Address)
                .Where(address => address.AddressFamily == AddressFamily.InterNetwork && !System.Net.IPAddress.IsLoopback(address));
            Assert.Equal(new[] { "10.77.0.2" }, addresses.Select(address => address.ToString()));
        }
    }
}
