namespace Medical
{
    partial class CallManagement
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rGxiws071E = new System.Windows.Forms.TabControl();
            this.JBaQEfCVTI = new System.Windows.Forms.TabPage();
            this.Mk5QCxs1HV = new System.Windows.Forms.TabPage();
            this.y0yQIMSW4L = new System.Windows.Forms.TabPage();
            this.uYr20sqEJg = new System.Windows.Forms.TabPage();
            this.mm = new System.Windows.Forms.TabPage();
            this.UUkmIAG0oo = new System.Windows.Forms.TabPage();
            this.eoZi1x7k3Q = new System.Windows.Forms.TabPage();
            this.NHMiTbhpwI = new System.Windows.Forms.TabPage();
            this.mw = new System.Windows.Forms.TabPage();
            this.np = new System.Windows.Forms.TabPage();
            this.U0PmRn8n37 = new System.Windows.Forms.TabPage();
            this.filterBar = new System.Windows.Forms.FlowLayoutPanel();
            this.patientLabel = new System.Windows.Forms.Label();
            this.j73QOv6OCX = new System.Windows.Forms.ComboBox();
            this.showButton = new System.Windows.Forms.Button();
            this.fJNQQBLM4d = new System.Windows.Forms.FlowLayoutPanel();
            this.fromLabel = new System.Windows.Forms.Label();
            this.qpkQbbFffh = new System.Windows.Forms.DateTimePicker();
            this.toLabel = new System.Windows.Forms.Label();
            this.WFWQKkYR3Q = new System.Windows.Forms.DateTimePicker();
            this.jG5Qgh4Fbp = new System.Windows.Forms.Button();
            this.Cm4Q20VV9F = new System.Windows.Forms.Button();
            this.MlqQfdVWg6 = new System.Windows.Forms.Button();
            this.orIQtxSyZ4 = new System.Windows.Forms.Label();
            this.rNlQFuUHvC = new System.Windows.Forms.TextBox();
            this.lwXQ96VjE2 = new System.Windows.Forms.Button();
            this.syLQs165bS = new System.Windows.Forms.Label();
            this.EcqQBDKDZt = new System.Windows.Forms.TextBox();
            this.sPmQyaDoRD = new System.Windows.Forms.Label();
            this.KTLQqoLCOJ = new System.Windows.Forms.DataGridView();
            this.detailPanel = new System.Windows.Forms.Panel();
            this.detailBar = new System.Windows.Forms.FlowLayoutPanel();
            this.callNoLabel = new System.Windows.Forms.Label();
            this.EYZQaFVTYT = new System.Windows.Forms.TextBox();
            this.runDateLabel = new System.Windows.Forms.Label();
            this.Wg0Q3ixYLj = new System.Windows.Forms.TextBox();
            this.milesLabel = new System.Windows.Forms.Label();
            this.nn = new System.Windows.Forms.TextBox();
            this.patientNameLabel = new System.Windows.Forms.Label();
            this.WGXQ6cwpWr = new System.Windows.Forms.TextBox();
            this.amountLabel = new System.Windows.Forms.Label();
            this.d7BQUTFnaX = new System.Windows.Forms.TextBox();
            this.findButton = new System.Windows.Forms.Button();
            this.subTabs = new System.Windows.Forms.TabControl();
            this.detailsTab = new System.Windows.Forms.TabPage();
            this.HNKQVRPfkX = new System.Windows.Forms.DataGridView();
            this.historyTab = new System.Windows.Forms.TabPage();
            this.s6wQLc6MFp = new System.Windows.Forms.DataGridView();
            this.AfqQnPTx3q = new System.Windows.Forms.DataGridView();
            this.buttonBar = new System.Windows.Forms.FlowLayoutPanel();
            this.UiRQxtIIij = new Glass.GlassButton();
            this.sHvQjyrSjt = new Glass.GlassButton();
            this.l64QXPURc6 = new Glass.GlassButton();
            this.pZvQDIL0SB = new System.Windows.Forms.Button();
            this.LxcQpvLMIi = new System.Windows.Forms.Button();
            this.mu = new System.Windows.Forms.Button();
            this.RZamP3ILgL = new System.Windows.Forms.Button();
            this.SwYmyc6lkt = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.lI3QcBgOOn = new System.Windows.Forms.Timer(this.components);
            this.Ex3mZMTXmQ = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.unpaidShowAllItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unpaidDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unpaidCloseItem = new System.Windows.Forms.ToolStripMenuItem();
            this.KW4mb60WrD = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.yr9m7fZq2I = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.moveToInHouseItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Sce2OHZHif = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.inHouseReportItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cy5mQJuHNJ = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.inProcessShowAllItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inProcessRunReportItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inProcessReportItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inProcessFindItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inProcessCloseItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DVsmcOTYLX = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.processDenialReportItem = new System.Windows.Forms.ToolStripMenuItem();
            this.denialReportItem = new System.Windows.Forms.ToolStripMenuItem();
            this.g6sm5gVW3Y = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.finalDenialShowAllItem = new System.Windows.Forms.ToolStripMenuItem();
            this.finalDenialRunReportItem = new System.Windows.Forms.ToolStripMenuItem();
            this.finalDenialCloseItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ml = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.partialRunReportItem = new System.Windows.Forms.ToolStripMenuItem();
            this.partialShowAllItem = new System.Windows.Forms.ToolStripMenuItem();
            this.partialRefreshItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullPaymentItem = new System.Windows.Forms.ToolStripMenuItem();
            this.partialDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.partialCloseItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OOkqJsOL3E = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.printListItem = new System.Windows.Forms.ToolStripMenuItem();
            this.JsRizAtZkB = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PDDm0mJems = new System.Windows.Forms.ToolStripMenuItem();
            this.allCloseItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mr = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.VuImvFWwWU = new System.Windows.Forms.ToolStripMenuItem();
            this.hENmCr9Tvh = new System.Windows.Forms.ToolStripMenuItem();
            this.US0qIFD69R = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tgkqxG32cD = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.eLgQYf359v = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editDenialItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteDenialItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MfjqcSSOhQ = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deletePaymentItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kM8QWgI7LA = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editHoldItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteHoldItem = new System.Windows.Forms.ToolStripMenuItem();
            this.qhr2g120Df = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.KTLQqoLCOJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HNKQVRPfkX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.s6wQLc6MFp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AfqQnPTx3q)).BeginInit();
            this.SuspendLayout();
            // tabs: one per payment stage; the calls grid below is shared by all of them
            this.rGxiws071E.Controls.AddRange(new System.Windows.Forms.Control[] { this.JBaQEfCVTI, this.Mk5QCxs1HV, this.y0yQIMSW4L, this.uYr20sqEJg,
                this.mm, this.UUkmIAG0oo, this.eoZi1x7k3Q, this.NHMiTbhpwI, this.mw, this.np, this.U0PmRn8n37 });
            this.rGxiws071E.Dock = System.Windows.Forms.DockStyle.Top;
            this.rGxiws071E.Height = 24;
            this.rGxiws071E.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
            this.JBaQEfCVTI.Text = "Unpaid";
            this.Mk5QCxs1HV.Text = "Hold";
            this.y0yQIMSW4L.Text = "Billing";
            this.uYr20sqEJg.Text = "In House";
            this.mm.Text = "In Process";
            this.UUkmIAG0oo.Text = "Process Denial";
            this.eoZi1x7k3Q.Text = "Final Denial";
            this.NHMiTbhpwI.Text = "Partially Paid";
            this.mw.Text = "Fully Paid";
            this.np.Text = "All Calls";
            this.U0PmRn8n37.Text = "Old Calls";
            // filter bar: patient, dates, cheque search
            this.filterBar.Controls.AddRange(new System.Windows.Forms.Control[] { this.patientLabel, this.j73QOv6OCX, this.showButton, this.fJNQQBLM4d,
                this.orIQtxSyZ4, this.rNlQFuUHvC, this.lwXQ96VjE2, this.syLQs165bS, this.EcqQBDKDZt, this.sPmQyaDoRD });
            this.filterBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.filterBar.Height = 34;
            this.patientLabel.AutoSize = true;
            this.patientLabel.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.patientLabel.Text = "Patient";
            this.j73QOv6OCX.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.j73QOv6OCX.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.j73QOv6OCX.Width = 180;
            this.j73QOv6OCX.SelectedIndexChanged += new System.EventHandler(this.pk);
            this.showButton.Text = "Show";
            this.showButton.Click += new System.EventHandler(this.xUHiqq1DYq);
            this.fJNQQBLM4d.AutoSize = true;
            this.fJNQQBLM4d.Controls.AddRange(new System.Windows.Forms.Control[] { this.fromLabel, this.qpkQbbFffh, this.toLabel, this.WFWQKkYR3Q,
                this.jG5Qgh4Fbp, this.Cm4Q20VV9F, this.MlqQfdVWg6 });
            this.fJNQQBLM4d.Margin = new System.Windows.Forms.Padding(0);
            this.fromLabel.AutoSize = true;
            this.fromLabel.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.fromLabel.Text = "From";
            this.qpkQbbFffh.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.qpkQbbFffh.Width = 100;
            this.toLabel.AutoSize = true;
            this.toLabel.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.toLabel.Text = "To";
            this.WFWQKkYR3Q.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.WFWQKkYR3Q.Width = 100;
            this.jG5Qgh4Fbp.Text = "Load";
            this.jG5Qgh4Fbp.Click += new System.EventHandler(this.COd12wM2T);
            this.Cm4Q20VV9F.Text = "Refresh";
            this.Cm4Q20VV9F.Click += new System.EventHandler(this.iTDT8T6fG);
            this.MlqQfdVWg6.Text = "Show";
            this.MlqQfdVWg6.Click += new System.EventHandler(this.PaymentReviewShow_Click);
            this.orIQtxSyZ4.AutoSize = true;
            this.orIQtxSyZ4.Margin = new System.Windows.Forms.Padding(12, 8, 0, 0);
            this.orIQtxSyZ4.Text = "Cheque No.";
            this.rNlQFuUHvC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ChequeNoTextBox_KeyDown);
            this.lwXQ96VjE2.Text = "Search";
            this.lwXQ96VjE2.Click += new System.EventHandler(this.SearchCheque_Click);
            this.syLQs165bS.AutoSize = true;
            this.syLQs165bS.Margin = new System.Windows.Forms.Padding(12, 8, 0, 0);
            this.syLQs165bS.Text = "Call No.";
            this.sPmQyaDoRD.AutoSize = true;
            // calls grid
            this.KTLQqoLCOJ.AllowUserToAddRows = false;
            this.KTLQqoLCOJ.AllowUserToDeleteRows = false;
            this.KTLQqoLCOJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.KTLQqoLCOJ.ReadOnly = true;
            this.KTLQqoLCOJ.RowHeadersVisible = false;
            this.KTLQqoLCOJ.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.KTLQqoLCOJ.SelectionChanged += new System.EventHandler(this.MuOiQsCJ0V);
            this.KTLQqoLCOJ.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.n9GiGAaB7N);
            this.KTLQqoLCOJ.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.V4Fi2oo42r);
            this.KTLQqoLCOJ.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CallsGrid_CellClick);
            this.KTLQqoLCOJ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pl);
            this.KTLQqoLCOJ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sSNigwNi1E);
            this.KTLQqoLCOJ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pm);
            // detail pane of the selected call: read-outs, comments, attachments and history
            this.detailPanel.Controls.Add(this.AfqQnPTx3q);
            this.detailPanel.Controls.Add(this.subTabs);
            this.detailPanel.Controls.Add(this.detailBar);
            this.detailPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.detailPanel.Height = 210;
            this.detailBar.Controls.AddRange(new System.Windows.Forms.Control[] { this.callNoLabel, this.EYZQaFVTYT, this.runDateLabel, this.Wg0Q3ixYLj,
                this.milesLabel, this.nn, this.patientNameLabel, this.WGXQ6cwpWr, this.amountLabel, this.d7BQUTFnaX, this.findButton });
            this.detailBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.detailBar.Height = 32;
            this.callNoLabel.AutoSize = true;
            this.callNoLabel.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.callNoLabel.Text = "Call No.";
            this.EYZQaFVTYT.ReadOnly = true;
            this.runDateLabel.AutoSize = true;
            this.runDateLabel.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.runDateLabel.Text = "Date";
            this.Wg0Q3ixYLj.ReadOnly = true;
            this.Wg0Q3ixYLj.Width = 180;
            this.milesLabel.AutoSize = true;
            this.milesLabel.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.milesLabel.Text = "Total Miles";
            this.nn.ReadOnly = true;
            this.nn.Width = 60;
            this.patientNameLabel.AutoSize = true;
            this.patientNameLabel.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.patientNameLabel.Text = "Patient";
            this.WGXQ6cwpWr.ReadOnly = true;
            this.WGXQ6cwpWr.Width = 160;
            this.amountLabel.AutoSize = true;
            this.amountLabel.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.amountLabel.Text = "Amount";
            this.findButton.Text = "Find";
            this.findButton.Click += new System.EventHandler(this.FindCallButton_Click);
            this.subTabs.Controls.Add(this.detailsTab);
            this.subTabs.Controls.Add(this.historyTab);
            this.subTabs.Dock = System.Windows.Forms.DockStyle.Left;
            this.subTabs.Width = 480;
            this.detailsTab.Controls.Add(this.HNKQVRPfkX);
            this.detailsTab.Text = "Comments";
            this.detailsTab.Enter += new System.EventHandler(this.DetailsTab_Enter);
            this.historyTab.Controls.Add(this.s6wQLc6MFp);
            this.historyTab.Text = "Attachments";
            this.historyTab.Enter += new System.EventHandler(this.HistoryTab_Enter);
            foreach (System.Windows.Forms.DataGridView grid in new System.Windows.Forms.DataGridView[] { this.HNKQVRPfkX, this.s6wQLc6MFp, this.AfqQnPTx3q })
            {
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
                grid.Dock = System.Windows.Forms.DockStyle.Fill;
                grid.MultiSelect = false;
                grid.ReadOnly = true;
                grid.RowHeadersVisible = false;
                grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            }
            this.HNKQVRPfkX.DoubleClick += new System.EventHandler(this.b3ei8I8qDe);
            this.HNKQVRPfkX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.k6si5ywR5H);
            this.s6wQLc6MFp.DoubleClick += new System.EventHandler(this.tb9i6F2RQu);
            this.s6wQLc6MFp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rmEiktKawW);
            this.AfqQnPTx3q.DoubleClick += new System.EventHandler(this.ouTidvoSrc);
            this.AfqQnPTx3q.MouseUp += new System.Windows.Forms.MouseEventHandler(this.hIViMapC51);
            // buttons of the shown tab
            this.buttonBar.Controls.AddRange(new System.Windows.Forms.Control[] { this.UiRQxtIIij, this.sHvQjyrSjt, this.l64QXPURc6, this.pZvQDIL0SB,
                this.LxcQpvLMIi, this.mu, this.RZamP3ILgL, this.SwYmyc6lkt, this.closeButton });
            this.buttonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonBar.Height = 36;
            foreach (System.Windows.Forms.Button button in new System.Windows.Forms.Button[] { this.UiRQxtIIij, this.sHvQjyrSjt, this.l64QXPURc6,
                this.pZvQDIL0SB, this.LxcQpvLMIi, this.mu, this.RZamP3ILgL, this.closeButton })
                button.Size = new System.Drawing.Size(150, 28);
            this.UiRQxtIIij.Click += new System.EventHandler(this.glassButton56_Click);
            this.sHvQjyrSjt.Text = "Run Report";
            this.sHvQjyrSjt.Click += new System.EventHandler(this.glassButton57_Click);
            this.l64QXPURc6.Click += new System.EventHandler(this.glassButton58_Click);
            this.pZvQDIL0SB.Text = "Report";
            this.pZvQDIL0SB.Click += new System.EventHandler(this.ReportButton_Click);
            this.LxcQpvLMIi.Text = "Print List";
            this.LxcQpvLMIi.Click += new System.EventHandler(this.PrintListButton_Click);
            this.mu.Text = "New Old Call";
            this.mu.Click += new System.EventHandler(this.NewOldCall_Click);
            this.RZamP3ILgL.Text = "Edit Old Call";
            this.RZamP3ILgL.Click += new System.EventHandler(this.EditOldCall_Click);
            this.SwYmyc6lkt.AutoSize = true;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            this.lI3QcBgOOn.Interval = 60000;
            this.lI3QcBgOOn.Tick += new System.EventHandler(this.RefreshTimer_Tick);
            // menus of the calls grid, one per tab, and of the three sub-grids
            this.Ex3mZMTXmQ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.unpaidShowAllItem, this.unpaidDeleteItem, this.unpaidCloseItem });
            this.Ex3mZMTXmQ.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenu_Opening);
            this.unpaidShowAllItem.Text = "Show All";
            this.unpaidShowAllItem.Click += new System.EventHandler(this.ARxZqas97D);
            this.unpaidDeleteItem.Text = "Delete";
            this.unpaidDeleteItem.Click += new System.EventHandler(this.hOjNBnDjv);
            this.unpaidCloseItem.Text = "Close";
            this.unpaidCloseItem.Click += new System.EventHandler(this.Mf0ZQY01vO);
            this.yr9m7fZq2I.Items.Add(this.moveToInHouseItem);
            this.moveToInHouseItem.Text = "Move To In House";
            this.moveToInHouseItem.Click += new System.EventHandler(this.MoveToInHouse_Click);
            this.Sce2OHZHif.Items.Add(this.inHouseReportItem);
            this.inHouseReportItem.Text = "Report";
            this.inHouseReportItem.Click += new System.EventHandler(this.ReportMenuItem_Click);
            this.cy5mQJuHNJ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.inProcessShowAllItem, this.inProcessRunReportItem,
                this.inProcessReportItem, this.inProcessFindItem, this.inProcessCloseItem });
            this.inProcessShowAllItem.Text = "Show All";
            this.inProcessShowAllItem.Click += new System.EventHandler(this.VU5ZZSsMI4);
            this.inProcessRunReportItem.Text = "Run Report";
            this.inProcessRunReportItem.Click += new System.EventHandler(this.gVbZm2dnHU);
            this.inProcessReportItem.Text = "In Process Report";
            this.inProcessReportItem.Click += new System.EventHandler(this.InProcessReport_Click);
            this.inProcessFindItem.Text = "Find Call";
            this.inProcessFindItem.Click += new System.EventHandler(this.DALZOdVwnA);
            this.inProcessCloseItem.Text = "Close";
            this.inProcessCloseItem.Click += new System.EventHandler(this.od);
            this.DVsmcOTYLX.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.processDenialReportItem, this.denialReportItem });
            this.processDenialReportItem.Text = "Process Denial Report";
            this.processDenialReportItem.Click += new System.EventHandler(this.ProcessDenialReport_Click);
            this.denialReportItem.Text = "Denial Report";
            this.denialReportItem.Click += new System.EventHandler(this.ShowDenialReport_Click);
            this.g6sm5gVW3Y.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.finalDenialShowAllItem, this.finalDenialRunReportItem, this.finalDenialCloseItem });
            this.finalDenialShowAllItem.Text = "Show All";
            this.finalDenialShowAllItem.Click += new System.EventHandler(this.kmYwe1sXG);
            this.finalDenialRunReportItem.Text = "Run Report";
            this.finalDenialRunReportItem.Click += new System.EventHandler(this.QpkzHCvf2);
            this.finalDenialCloseItem.Text = "Close";
            this.finalDenialCloseItem.Click += new System.EventHandler(this.vJKZ0yrlmY);
            this.ml.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.partialRunReportItem, this.partialShowAllItem, this.partialRefreshItem,
                this.fullPaymentItem, this.partialDeleteItem, this.partialCloseItem });
            this.partialRunReportItem.Text = "Run Report";
            this.partialRunReportItem.Click += new System.EventHandler(this.xR1AIlNKu);
            this.partialShowAllItem.Text = "Show All";
            this.partialShowAllItem.Click += new System.EventHandler(this.oc);
            this.partialRefreshItem.Text = "Refresh";
            this.partialRefreshItem.Click += new System.EventHandler(this.hnxr0ROx3);
            this.fullPaymentItem.Text = "Full Payment Received";
            this.fullPaymentItem.Click += new System.EventHandler(this.FullPaymentReceived_Click);
            this.partialDeleteItem.Text = "Delete";
            this.partialDeleteItem.Click += new System.EventHandler(this.ob);
            this.partialCloseItem.Text = "Close";
            this.partialCloseItem.Click += new System.EventHandler(this.OwGSplKTJ);
            this.OOkqJsOL3E.Items.Add(this.printListItem);
            this.printListItem.Text = "Print List";
            this.printListItem.Click += new System.EventHandler(this.PrintListMenuItem_Click);
            this.JsRizAtZkB.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.PDDm0mJems, this.allCloseItem });
            this.PDDm0mJems.Text = "Payment";
            this.allCloseItem.Text = "Close";
            this.allCloseItem.Click += new System.EventHandler(this.CgXHfCOUY);
            this.mr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.VuImvFWwWU, this.hENmCr9Tvh });
            this.VuImvFWwWU.Text = "Paid";
            this.hENmCr9Tvh.Text = "Denied";
            this.eLgQYf359v.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.editDenialItem, this.deleteDenialItem });
            this.editDenialItem.Text = "Edit";
            this.editDenialItem.Click += new System.EventHandler(this.EditDenialHistory_Click);
            this.deleteDenialItem.Text = "Delete";
            this.deleteDenialItem.Click += new System.EventHandler(this.DeleteDenialHistory_Click);
            this.MfjqcSSOhQ.Items.Add(this.deletePaymentItem);
            this.deletePaymentItem.Text = "Delete";
            this.deletePaymentItem.Click += new System.EventHandler(this.DeletePayment_Click);
            this.kM8QWgI7LA.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.editHoldItem, this.deleteHoldItem });
            this.editHoldItem.Text = "Edit";
            this.editHoldItem.Click += new System.EventHandler(this.EditHoldHistory_Click);
            this.deleteHoldItem.Text = "Delete";
            this.deleteHoldItem.Click += new System.EventHandler(this.DeleteHoldHistory_Click);
            // form
            this.ClientSize = new System.Drawing.Size(1100, 680);
            this.Controls.Add(this.KTLQqoLCOJ);
            this.Controls.Add(this.detailPanel);
            this.Controls.Add(this.buttonBar);
            this.Controls.Add(this.filterBar);
            this.Controls.Add(this.rGxiws071E);
            this.Name = "CallManagement";
            this.Text = "Call Management";
            this.Load += new System.EventHandler(this.CallManagement_Load);
            ((System.ComponentModel.ISupportInitialize)(this.KTLQqoLCOJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HNKQVRPfkX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.s6wQLc6MFp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AfqQnPTx3q)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl rGxiws071E;
        private System.Windows.Forms.TabPage JBaQEfCVTI, Mk5QCxs1HV, y0yQIMSW4L, uYr20sqEJg, mm, UUkmIAG0oo, eoZi1x7k3Q, NHMiTbhpwI, mw, np, U0PmRn8n37;
        private System.Windows.Forms.FlowLayoutPanel filterBar, fJNQQBLM4d, detailBar, buttonBar;
        private System.Windows.Forms.Label patientLabel, fromLabel, toLabel, orIQtxSyZ4, syLQs165bS, sPmQyaDoRD, callNoLabel, runDateLabel, milesLabel,
            patientNameLabel, amountLabel, SwYmyc6lkt;
        private System.Windows.Forms.ComboBox j73QOv6OCX;
        private System.Windows.Forms.Button showButton, jG5Qgh4Fbp, Cm4Q20VV9F, MlqQfdVWg6, lwXQ96VjE2, findButton, pZvQDIL0SB, LxcQpvLMIi, mu, RZamP3ILgL, closeButton;
        private System.Windows.Forms.DateTimePicker qpkQbbFffh, WFWQKkYR3Q;
        private System.Windows.Forms.TextBox rNlQFuUHvC, EcqQBDKDZt, EYZQaFVTYT, Wg0Q3ixYLj, nn, WGXQ6cwpWr, d7BQUTFnaX;
        private System.Windows.Forms.DataGridView KTLQqoLCOJ, HNKQVRPfkX, s6wQLc6MFp, AfqQnPTx3q;
        private System.Windows.Forms.Panel detailPanel;
        private System.Windows.Forms.TabControl subTabs;
        private System.Windows.Forms.TabPage detailsTab, historyTab;
        private Glass.GlassButton UiRQxtIIij, sHvQjyrSjt, l64QXPURc6;
        private System.Windows.Forms.Timer lI3QcBgOOn;
        private System.Windows.Forms.ContextMenuStrip Ex3mZMTXmQ, KW4mb60WrD, yr9m7fZq2I, Sce2OHZHif, cy5mQJuHNJ, DVsmcOTYLX, g6sm5gVW3Y, ml, OOkqJsOL3E,
            JsRizAtZkB, mr, US0qIFD69R, tgkqxG32cD, eLgQYf359v, MfjqcSSOhQ, kM8QWgI7LA, qhr2g120Df;
        private System.Windows.Forms.ToolStripMenuItem unpaidShowAllItem, unpaidDeleteItem, unpaidCloseItem, moveToInHouseItem, inHouseReportItem,
            inProcessShowAllItem, inProcessRunReportItem, inProcessReportItem, inProcessFindItem, inProcessCloseItem, processDenialReportItem,
            denialReportItem, finalDenialShowAllItem, finalDenialRunReportItem, finalDenialCloseItem, partialRunReportItem, partialShowAllItem,
            partialRefreshItem, fullPaymentItem, partialDeleteItem, partialCloseItem, printListItem, PDDm0mJems, allCloseItem, VuImvFWwWU, hENmCr9Tvh,
            editDenialItem, deleteDenialItem, deletePaymentItem, editHoldItem, deleteHoldItem;
    }
}
