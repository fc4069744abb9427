namespace FLinkIpFinder
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The start of the F-Link IP Finder.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Runs the main form.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
