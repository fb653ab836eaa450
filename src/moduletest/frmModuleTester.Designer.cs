namespace RetailPOS.moduletest
{
    partial class frmModuleTester
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmModuleTester));
            this.cblTestCases = new System.Windows.Forms.CheckedListBox();
            this.lbLogs = new System.Windows.Forms.ListBox();
            this.cbSelectAll = new System.Windows.Forms.CheckBox();
            this.cbSaveLogsOnly = new System.Windows.Forms.CheckBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblStatusTxt = new System.Windows.Forms.Label();
            this.lblPercent = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.bgwStartTest = new System.ComponentModel.BackgroundWorker();
            this.tmrElapseTime = new System.Windows.Forms.Timer(this.components);
            this.lblElapseTimeTxt = new System.Windows.Forms.Label();
            this.lblElapseTime = new System.Windows.Forms.Label();
            this.tmrTime = new System.Windows.Forms.Timer(this.components);
            this.cbPrintReceipt = new System.Windows.Forms.CheckBox();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.cbBranchid210 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cblTestCases
            // 
            this.cblTestCases.ColumnWidth = 150;
            this.cblTestCases.FormatString = "150";
            this.cblTestCases.FormattingEnabled = true;
            this.cblTestCases.Location = new System.Drawing.Point(12, 36);
            this.cblTestCases.MultiColumn = true;
            this.cblTestCases.Name = "cblTestCases";
            this.cblTestCases.Size = new System.Drawing.Size(300, 304);
            this.cblTestCases.TabIndex = 0;
            this.cblTestCases.TabStop = false;
            this.cblTestCases.SelectedIndexChanged += new System.EventHandler(this.cblTestCases_SelectedIndexChanged);
            // 
            // lbLogs
            // 
            this.lbLogs.FormattingEnabled = true;
            this.lbLogs.HorizontalScrollbar = true;
            this.lbLogs.Location = new System.Drawing.Point(319, 101);
            this.lbLogs.Name = "lbLogs";
            this.lbLogs.Size = new System.Drawing.Size(300, 212);
            this.lbLogs.TabIndex = 1;
            this.lbLogs.TabStop = false;
            // 
            // cbSelectAll
            // 
            this.cbSelectAll.AutoSize = true;
            this.cbSelectAll.Location = new System.Drawing.Point(13, 13);
            this.cbSelectAll.Name = "cbSelectAll";
            this.cbSelectAll.Size = new System.Drawing.Size(70, 17);
            this.cbSelectAll.TabIndex = 2;
            this.cbSelectAll.Text = "Select All";
            this.cbSelectAll.UseVisualStyleBackColor = true;
            this.cbSelectAll.CheckedChanged += new System.EventHandler(this.cbSelectAll_CheckedChanged);
            // 
            // cbSaveLogsOnly
            // 
            this.cbSaveLogsOnly.AutoSize = true;
            this.cbSaveLogsOnly.Location = new System.Drawing.Point(89, 12);
            this.cbSaveLogsOnly.Name = "cbSaveLogsOnly";
            this.cbSaveLogsOnly.Size = new System.Drawing.Size(119, 17);
            this.cbSaveLogsOnly.TabIndex = 3;
            this.cbSaveLogsOnly.Text = "Save error logs only";
            this.cbSaveLogsOnly.UseVisualStyleBackColor = true;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(497, 322);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(58, 23);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(561, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(58, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblStatusTxt
            // 
            this.lblStatusTxt.AutoSize = true;
            this.lblStatusTxt.Location = new System.Drawing.Point(316, 327);
            this.lblStatusTxt.Name = "lblStatusTxt";
            this.lblStatusTxt.Size = new System.Drawing.Size(40, 13);
            this.lblStatusTxt.TabIndex = 22;
            this.lblStatusTxt.Text = "Status:";
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = true;
            this.lblPercent.Location = new System.Drawing.Point(455, 327);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(24, 13);
            this.lblPercent.TabIndex = 23;
            this.lblPercent.Text = "0 %";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = System.Drawing.Color.Green;
            this.lblStatus.Location = new System.Drawing.Point(362, 327);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(37, 13);
            this.lblStatus.TabIndex = 24;
            this.lblStatus.Text = "Active";
            // 
            // bgwStartTest
            // 
            this.bgwStartTest.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwStartTest_DoWork);
            this.bgwStartTest.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwStartTest_RunWorkerCompleted);
            this.bgwStartTest.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwStartTest_ProgressChanged);
            // 
            // tmrElapseTime
            // 
            this.tmrElapseTime.Interval = 1000;
            this.tmrElapseTime.Tick += new System.EventHandler(this.tmrElapseTime_Tick);
            // 
            // lblElapseTimeTxt
            // 
            this.lblElapseTimeTxt.AutoSize = true;
            this.lblElapseTimeTxt.Location = new System.Drawing.Point(496, 13);
            this.lblElapseTimeTxt.Name = "lblElapseTimeTxt";
            this.lblElapseTimeTxt.Size = new System.Drawing.Size(68, 13);
            this.lblElapseTimeTxt.TabIndex = 25;
            this.lblElapseTimeTxt.Text = "Elapse Time:";
            // 
            // lblElapseTime
            // 
            this.lblElapseTime.AutoSize = true;
            this.lblElapseTime.Location = new System.Drawing.Point(570, 13);
            this.lblElapseTime.Name = "lblElapseTime";
            this.lblElapseTime.Size = new System.Drawing.Size(49, 13);
            this.lblElapseTime.TabIndex = 26;
            this.lblElapseTime.Text = "00:00:00";
            // 
            // tmrTime
            // 
            this.tmrTime.Interval = 1000;
            this.tmrTime.Tick += new System.EventHandler(this.tmrTime_Tick);
            // 
            // cbPrintReceipt
            // 
            this.cbPrintReceipt.AutoSize = true;
            this.cbPrintReceipt.Location = new System.Drawing.Point(225, 13);
            this.cbPrintReceipt.Name = "cbPrintReceipt";
            this.cbPrintReceipt.Size = new System.Drawing.Size(87, 17);
            this.cbPrintReceipt.TabIndex = 27;
            this.cbPrintReceipt.Text = "Print Receipt";
            this.cbPrintReceipt.UseVisualStyleBackColor = true;
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(318, 36);
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbDescription.Size = new System.Drawing.Size(299, 59);
            this.tbDescription.TabIndex = 29;
            // 
            // cbBranchid210
            // 
            this.cbBranchid210.AutoSize = true;
            this.cbBranchid210.Location = new System.Drawing.Point(318, 13);
            this.cbBranchid210.Name = "cbBranchid210";
            this.cbBranchid210.Size = new System.Drawing.Size(89, 17);
            this.cbBranchid210.TabIndex = 30;
            this.cbBranchid210.Text = "Branchid 210";
            this.cbBranchid210.UseVisualStyleBackColor = true;
            // 
            // frmModuleTester
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 356);
            this.Controls.Add(this.cbBranchid210);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.cbPrintReceipt);
            this.Controls.Add(this.lblElapseTime);
            this.Controls.Add(this.lblElapseTimeTxt);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblStatusTxt);
            this.Controls.Add(this.lblPercent);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.cbSaveLogsOnly);
            this.Controls.Add(this.cbSelectAll);
            this.Controls.Add(this.lbLogs);
            this.Controls.Add(this.cblTestCases);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmModuleTester";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Module Tester";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmModuleTester_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckedListBox cblTestCases;
        private System.Windows.Forms.ListBox lbLogs;
        private System.Windows.Forms.CheckBox cbSelectAll;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblStatusTxt;
        public System.Windows.Forms.Label lblPercent;
        public System.Windows.Forms.Label lblStatus;
        private System.ComponentModel.BackgroundWorker bgwStartTest;
        private System.Windows.Forms.CheckBox cbSaveLogsOnly;
        private System.Windows.Forms.Timer tmrElapseTime;
        private System.Windows.Forms.Label lblElapseTimeTxt;
        private System.Windows.Forms.Label lblElapseTime;
        private System.Windows.Forms.Timer tmrTime;
        private System.Windows.Forms.CheckBox cbPrintReceipt;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.CheckBox cbBranchid210;
    }
}
