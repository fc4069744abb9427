namespace FLinkIpFinder
{
    using System.Windows.Forms;

    /// <summary>
    /// The license dialog of the F-Link IP Finder, which must be accepted before the main form opens.
    /// </summary>
    public partial class EulaForm : Form
    {
        /// <summary>
        /// The license dialog.
        /// </summary>
        public EulaForm()
        {
            this.InitializeComponent();
        }
    }
}
