namespace FLinkIpFinder
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The main form of the F-Link IpCode searcher.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Storage for the components.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Tab control for the different functiones.
        /// </summary>
        private TabControl tabControlFunctions;

        /// <summary>
        /// Tab page for ping.
        /// </summary>
        private TabPage tabPagePing;

        /// <summary>
        /// List view for the ping results.
        /// </summary>
        private ListView listViewPingResults;

        /// <summary>
        /// Column header for the IP address of the ping result.
        /// </summary>
        private ColumnHeader columnHeader1;

        /// <summary>
        /// Column header for the bytes of the ping result.
        /// </summary>
        private ColumnHeader columnHeader2;

        /// <summary>
        /// Column header for the time of the ping result.
        /// </summary>
        private ColumnHeader columnHeader3;

        /// <summary>
        /// Column header for the TTL of the ping result.
        /// </summary>
        private ColumnHeader columnHeader4;

        /// <summary>
        /// Column header for the status of the ping result.
        /// </summary>
        private ColumnHeader columnHeader5;

        /// <summary>
        /// Button for pinging.
        /// </summary>
        private Button pingButton;

        /// <summary>
        /// Text box for inserting a IP address for ping.
        /// </summary>
        private TextBox textBoxIpAddress;

        /// <summary>
        /// Label for the IP address.
        /// </summary>
        private Label labelIpAddress;

        /// <summary>
        /// Standard save file dialog.
        /// </summary>
        private SaveFileDialog saveFileDialog;

        /// <summary>
        /// Tab page for ARP list search.
        /// </summary>
        private TabPage tabPageArpListSearch;

        /// <summary>
        /// Label for the MAC address.
        /// </summary>
        private Label labelMacAddress;

        /// <summary>
        /// List view for the search result.
        /// </summary>
        private ListView listViewIpMacResults;

        /// <summary>
        /// Column header for the IP address of the search result.
        /// </summary>
        private ColumnHeader columnHeaderIp;

        /// <summary>
        /// Column header for the MAC address of the search result.
        /// </summary>
        private ColumnHeader columnHeaderMac;

        /// <summary>
        /// Button for the search of the MACs.
        /// </summary>
        private Button buttonSearch;

        /// <summary>
        /// Text box for inserting a MAC address for searching.
        /// </summary>
        private TextBox textBoxMacAddress;

        /// <summary>
        /// Background worker for the ARP search.
        /// </summary>
        private BackgroundWorker backgroundWorker;

        /// <summary>
        /// Label for the status value for ARP search.
        /// </summary>
        private Label labelStatus;

        /// <summary>
        /// Label for the status.
        /// </summary>
        private Label labelStatusValue;

        /// <summary>
        /// Sets the form up.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tabControlFunctions = new System.Windows.Forms.TabControl();
            this.tabPageArpListSearch = new System.Windows.Forms.TabPage();
            this.labelStatusValue = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.listViewIpMacResults = new System.Windows.Forms.ListView();
            this.columnHeaderIp = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMac = new System.Windows.Forms.ColumnHeader();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.textBoxMacAddress = new System.Windows.Forms.TextBox();
            this.labelMacAddress = new System.Windows.Forms.Label();
            this.tabPagePing = new System.Windows.Forms.TabPage();
            this.listViewPingResults = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.pingButton = new System.Windows.Forms.Button();
            this.textBoxIpAddress = new System.Windows.Forms.TextBox();
            this.labelIpAddress = new System.Windows.Forms.Label();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.tabControlFunctions.SuspendLayout();
            this.tabPageArpListSearch.SuspendLayout();
            this.tabPagePing.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlFunctions
            // 
            this.tabControlFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlFunctions.Controls.Add(this.tabPageArpListSearch);
            this.tabControlFunctions.Controls.Add(this.tabPagePing);
            this.tabControlFunctions.Location = new System.Drawing.Point(12, 12);
            this.tabControlFunctions.Name = "tabControlFunctions";
            this.tabControlFunctions.SelectedIndex = 0;
            this.tabControlFunctions.Size = new System.Drawing.Size(460, 238);
            this.tabControlFunctions.TabIndex = 1;
            // 
            // tabPageArpListSearch
            // 
            this.tabPageArpListSearch.Controls.Add(this.labelStatusValue);
            this.tabPageArpListSearch.Controls.Add(this.labelStatus);
            this.tabPageArpListSearch.Controls.Add(this.listViewIpMacResults);
            this.tabPageArpListSearch.Controls.Add(this.buttonSearch);
            this.tabPageArpListSearch.Controls.Add(this.textBoxMacAddress);
            this.tabPageArpListSearch.Controls.Add(this.labelMacAddress);
            this.tabPageArpListSearch.Location = new System.Drawing.Point(4, 22);
            this.tabPageArpListSearch.Name = "tabPageArpListSearch";
            this.tabPageArpListSearch.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageArpListSearch.Size = new System.Drawing.Size(452, 212);
            this.tabPageArpListSearch.TabIndex = 3;
            this.tabPageArpListSearch.Text = "ARP List Search";
            this.tabPageArpListSearch.UseVisualStyleBackColor = true;
            // 
            // labelStatusValue
            // 
            this.labelStatusValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelStatusValue.AutoSize = true;
            this.labelStatusValue.Location = new System.Drawing.Point(46, 196);
            this.labelStatusValue.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelStatusValue.Name = "labelStatusValue";
            this.labelStatusValue.Size = new System.Drawing.Size(45, 13);
            this.labelStatusValue.TabIndex = 5;
            this.labelStatusValue.Text = "<None>";
            this.labelStatusValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(6, 196);
            this.labelStatus.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(40, 13);
            this.labelStatus.TabIndex = 4;
            this.labelStatus.Text = "Status:";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewIpMacResults
            // 
            this.listViewIpMacResults.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewIpMacResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewIpMacResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderIp,
            this.columnHeaderMac});
            this.listViewIpMacResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewIpMacResults.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listViewIpMacResults.Location = new System.Drawing.Point(6, 33);
            this.listViewIpMacResults.MultiSelect = false;
            this.listViewIpMacResults.Name = "listViewIpMacResults";
            this.listViewIpMacResults.Size = new System.Drawing.Size(440, 160);
            this.listViewIpMacResults.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewIpMacResults.TabIndex = 3;
            this.listViewIpMacResults.UseCompatibleStateImageBehavior = false;
            this.listViewIpMacResults.View = System.Windows.Forms.View.Details;
            this.listViewIpMacResults.SelectedIndexChanged += new System.EventHandler(this.ListViewIpMacSelectedIndexChanged);
            this.listViewIpMacResults.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListViewIpMacKeyDown);
            // 
            // columnHeaderIp
            // 
            this.columnHeaderIp.Text = "IP address";
            this.columnHeaderIp.Width = 100;
            // 
            // columnHeaderMac
            // 
            this.columnHeaderMac.Text = "MAC address";
            this.columnHeaderMac.Width = 250;
            // 
            // buttonSearch
            // 
            this.buttonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSearch.Location = new System.Drawing.Point(371, 4);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(75, 23);
            this.buttonSearch.TabIndex = 2;
            this.buttonSearch.Text = "Search";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.ButtonSearchMacClick);
            // 
            // textBoxMacAddress
            // 
            this.textBoxMacAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMacAddress.Location = new System.Drawing.Point(84, 7);
            this.textBoxMacAddress.Name = "textBoxMacAddress";
            this.textBoxMacAddress.Size = new System.Drawing.Size(281, 20);
            this.textBoxMacAddress.TabIndex = 1;
            // 
            // labelMacAddress
            // 
            this.labelMacAddress.AutoSize = true;
            this.labelMacAddress.Location = new System.Drawing.Point(6, 10);
            this.labelMacAddress.Name = "labelMacAddress";
            this.labelMacAddress.Size = new System.Drawing.Size(73, 13);
            this.labelMacAddress.TabIndex = 0;
            this.labelMacAddress.Text = "MAC address:";
            // 
            // tabPagePing
            // 
            this.tabPagePing.Controls.Add(this.listViewPingResults);
            this.tabPagePing.Controls.Add(this.pingButton);
            this.tabPagePing.Controls.Add(this.textBoxIpAddress);
            this.tabPagePing.Controls.Add(this.labelIpAddress);
            this.tabPagePing.Location = new System.Drawing.Point(4, 22);
            this.tabPagePing.Name = "tabPagePing";
            this.tabPagePing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePing.Size = new System.Drawing.Size(452, 212);
            this.tabPagePing.TabIndex = 0;
            this.tabPagePing.Text = "Ping";
            this.tabPagePing.UseVisualStyleBackColor = true;
            // 
            // listViewPingResults
            // 
            this.listViewPingResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewPingResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listViewPingResults.Location = new System.Drawing.Point(6, 34);
            this.listViewPingResults.Name = "listViewPingResults";
            this.listViewPingResults.Size = new System.Drawing.Size(440, 172);
            this.listViewPingResults.TabIndex = 7;
            this.listViewPingResults.UseCompatibleStateImageBehavior = false;
            this.listViewPingResults.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "IP Address";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Bytes";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 50;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Time";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 50;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "TTL";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 50;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Status";
            this.columnHeader5.Width = 100;
            // 
            // pingButton
            // 
            this.pingButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pingButton.Location = new System.Drawing.Point(371, 5);
            this.pingButton.Name = "pingButton";
            this.pingButton.Size = new System.Drawing.Size(75, 23);
            this.pingButton.TabIndex = 6;
            this.pingButton.Text = "Ping";
            this.pingButton.UseVisualStyleBackColor = true;
            this.pingButton.Click += new System.EventHandler(this.PingButtonClick);
            // 
            // textBoxIpAddress
            // 
            this.textBoxIpAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxIpAddress.Location = new System.Drawing.Point(76, 7);
            this.textBoxIpAddress.Name = "textBoxIpAddress";
            this.textBoxIpAddress.Size = new System.Drawing.Size(289, 20);
            this.textBoxIpAddress.TabIndex = 5;
            // 
            // labelIpAddress
            // 
            this.labelIpAddress.AutoSize = true;
            this.labelIpAddress.Location = new System.Drawing.Point(7, 10);
            this.labelIpAddress.Name = "labelIpAddress";
            this.labelIpAddress.Size = new System.Drawing.Size(60, 13);
            this.labelIpAddress.TabIndex = 4;
            this.labelIpAddress.Text = "IP address:";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Title = "Save file as ...";
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerDoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorkerProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerRunWorkerCompleted);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 262);
            this.Controls.Add(this.tabControlFunctions);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Renriren F-Link IP Finder";
            this.Load += new System.EventHandler(this.MainFormLoad);
            this.tabControlFunctions.ResumeLayout(false);
            this.tabPageArpListSearch.ResumeLayout(false);
            this.tabPageArpListSearch.PerformLayout();
            this.tabPagePing.ResumeLayout(false);
            this.tabPagePing.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
