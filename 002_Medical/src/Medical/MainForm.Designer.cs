namespace Medical
{
    partial class MainForm
    {
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuRestore;
        private System.Windows.Forms.ToolStripMenuItem menuExit;
        private System.Windows.Forms.ToolStripMenuItem menuCalls;
        private System.Windows.Forms.ToolStripMenuItem menuCallManagement;
        private System.Windows.Forms.ToolStripMenuItem menuAddPatient;
        private System.Windows.Forms.ToolStripMenuItem menuOpenPatient;
        private System.Windows.Forms.ToolStripMenuItem menuAdminSettings;
        private System.Windows.Forms.ToolStripMenuItem menuReports;
        private System.Windows.Forms.ToolStripMenuItem menuDispatchLogSheet;
        private System.Windows.Forms.ToolStripMenuItem menuDenialReport;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuAbout;

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCalls = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCallManagement = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAddPatient = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpenPatient = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAdminSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReports = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDispatchLogSheet = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDenialReport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuFile, this.menuCalls, this.menuReports, this.menuHelp });
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuRestore, this.menuExit });
            this.menuFile.Text = "&File";
            this.menuRestore.Text = "&Restore database...";
            this.menuRestore.Click += new System.EventHandler(this.menuRestore_Click);
            this.menuExit.Text = "E&xit";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            this.menuCalls.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuCallManagement, this.menuAddPatient, this.menuOpenPatient, this.menuAdminSettings });
            this.menuCalls.Text = "&Office";
            this.menuCalls.DropDownOpening += new System.EventHandler(this.menuCalls_DropDownOpening);
            this.menuCallManagement.Text = "&Call management";
            this.menuCallManagement.Click += new System.EventHandler(this.menuCallManagement_Click);
            this.menuAddPatient.Text = "Add &patient";
            this.menuAddPatient.Click += new System.EventHandler(this.menuAddPatient_Click);
            this.menuOpenPatient.Text = "&Open patient";
            this.menuAdminSettings.Text = "&Admin settings";
            this.menuAdminSettings.Click += new System.EventHandler(this.menuAdminSettings_Click);
            this.menuReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuDispatchLogSheet, this.menuDenialReport });
            this.menuReports.Text = "&Reports";
            this.menuDispatchLogSheet.Text = "&Dispatch log sheet...";
            this.menuDispatchLogSheet.Click += new System.EventHandler(this.menuDispatchLogSheet_Click);
            this.menuDenialReport.Text = "D&enial report...";
            this.menuDenialReport.Click += new System.EventHandler(this.menuDenialReport_Click);
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuAbout });
            this.menuHelp.Text = "&Help";
            this.menuAbout.Text = "&About";
            this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
