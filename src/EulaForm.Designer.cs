namespace FLinkIpFinder
{
    using System.Windows.Forms;

    /// <summary>
    /// The license dialog of the F-Link IP Finder, which must be accepted before the main form opens.
    /// </summary>
    public partial class EulaForm : Form
    {
        /// <summary>
        /// Text box for the license text.
        /// </summary>
        private TextBox textBoxLicense;

        /// <summary>
        /// Button for accepting the license.
        /// </summary>
        private Button buttonAccept;

        /// <summary>
        /// Button for declining the license.
        /// </summary>
        private Button buttonDecline;

        /// <summary>
        /// Sets the form up.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxLicense = new System.Windows.Forms.TextBox();
            this.buttonAccept = new System.Windows.Forms.Button();
            this.buttonDecline = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxLicense
            // 
            this.textBoxLicense.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLicense.Location = new System.Drawing.Point(12, 12);
            this.textBoxLicense.Multiline = true;
            this.textBoxLicense.Name = "textBoxLicense";
            this.textBoxLicense.ReadOnly = true;
            this.textBoxLicense.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLicense.Size = new System.Drawing.Size(460, 209);
            this.textBoxLicense.TabIndex = 2;
            this.textBoxLicense.Text = "End user license agreement\r\n\r\n"
                + "This tool searches your local network for F-Link devices and pings hosts. "
                + "It is provided as it is, without any warranty. You use it at your own risk; "
                + "the authors are not liable for any damage that comes from its use.\r\n\r\n"
                + "Use it only on networks that you are allowed to search.\r\n\r\n"
                + "Click \"I accept\" to agree to these terms and open the tool, or \"I decline\" to quit.";
            // 
            // buttonAccept
            // 
            this.buttonAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAccept.Location = new System.Drawing.Point(316, 227);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(75, 23);
            this.buttonAccept.TabIndex = 0;
            this.buttonAccept.Text = "I accept";
            this.buttonAccept.UseVisualStyleBackColor = true;
            // 
            // buttonDecline
            // 
            this.buttonDecline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDecline.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonDecline.Location = new System.Drawing.Point(397, 227);
            this.buttonDecline.Name = "buttonDecline";
            this.buttonDecline.Size = new System.Drawing.Size(75, 23);
            this.buttonDecline.TabIndex = 1;
            this.buttonDecline.Text = "I decline";
            this.buttonDecline.UseVisualStyleBackColor = true;
            // 
            // EulaForm
            // 
            this.AcceptButton = this.buttonAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonDecline;
            this.ClientSize = new System.Drawing.Size(484, 262);
            this.Controls.Add(this.textBoxLicense);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.buttonDecline);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EulaForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "License Agreement";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
