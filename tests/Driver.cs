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
        /// (a modal dialog or Application.Run) ticks.
        /// </summary>
        /// <param name="match">which form to act on.</param>
        /// <param name="act">what to do with it.</param>
        /// <returns>The timer, which a test disposes when no form may come.</returns>
        public static IDisposable WhenOpen(Func<Form, bool> match, Action<Form> act)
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
            return timer;
        }

        /// <summary>
        /// Clicks a button of the licence dialog once it is open.
        /// </summary>
        /// <param name="buttonName">buttonAccept or buttonDecline.</param>
        public static void AnswerLicense(string buttonName)
        {
            WhenOpen(form => form is EulaForm, form => Find<Button>(form, buttonName).PerformClick());
        }

        /// <summary>
        /// Closes the next message box and returns its text through the given cell.
        /// </summary>
        /// <param name="text">receives the text of the message box.</param>
        /// <returns>The timer that waits for the message box.</returns>
        public static IDisposable CloseMessageBox(string[] text)
        {
            return WhenOpen(
                form => form.GetType().Name == "MessageBoxForm",
                form =>
                {
                    text[0] = (string)form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                    form.Close();
                });
        }

        /// <summary>
        /// Shows the main form, which opens behind its licence dialog, and accepts the licence.
        /// </summary>
        /// <returns>The shown main form.</returns>
        public static MainForm Open()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            AnswerLicense("buttonAccept");
            var mainForm = new MainForm();
            mainForm.Show();
            Assert.True(mainForm.Visible);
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
