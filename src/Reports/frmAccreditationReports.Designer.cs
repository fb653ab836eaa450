namespace RetailPOS.Reports
{
    partial class frmAccreditationReports
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblAccreditationTitle = new System.Windows.Forms.Label();
            this.dgvAccredDatesView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbActualData = new System.Windows.Forms.ListBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.cbDateGridFilter = new System.Windows.Forms.ComboBox();
            this.lblPosDaysS = new System.Windows.Forms.Label();
            this.lblPosDaysD = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbSendingType = new System.Windows.Forms.ComboBox();
            this.lblGenMethodS = new System.Windows.Forms.Label();
            this.dtpRangeFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpRangeTo = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.npcViewCount = new System.Windows.Forms.NumericUpDown();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.lblGenMethod = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAccredDatesView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.npcViewCount)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(574, 45);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(523, 351);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(574, 402);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(523, 73);
            this.panel1.TabIndex = 38;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Navy;
            this.btnSave.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(978, 486);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 57);
            this.btnSave.TabIndex = 40;
            this.btnSave.Text = "F2\r\nSave";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Navy;
            this.btnClose.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(437, 486);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 57);
            this.btnClose.TabIndex = 39;
            this.btnClose.Text = "Esc\r\nClose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblAccreditationTitle
            // 
            this.lblAccreditationTitle.AutoSize = true;
            this.lblAccreditationTitle.Font = new System.Drawing.Font("Arial", 25F);
            this.lblAccreditationTitle.Location = new System.Drawing.Point(10, 9);
            this.lblAccreditationTitle.Name = "lblAccreditationTitle";
            this.lblAccreditationTitle.Size = new System.Drawing.Size(291, 39);
            this.lblAccreditationTitle.TabIndex = 41;
            this.lblAccreditationTitle.Text = "ACCREDITATION";
            // 
            // dgvAccredDatesView
            // 
            this.dgvAccredDatesView.AllowUserToAddRows = false;
            this.dgvAccredDatesView.AllowUserToDeleteRows = false;
            this.dgvAccredDatesView.AllowUserToResizeColumns = false;
            this.dgvAccredDatesView.AllowUserToResizeRows = false;
            this.dgvAccredDatesView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgvAccredDatesView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAccredDatesView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.dgvAccredDatesView.Location = new System.Drawing.Point(13, 88);
            this.dgvAccredDatesView.MultiSelect = false;
            this.dgvAccredDatesView.Name = "dgvAccredDatesView";
            this.dgvAccredDatesView.ReadOnly = true;
            this.dgvAccredDatesView.RowHeadersVisible = false;
            this.dgvAccredDatesView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvAccredDatesView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAccredDatesView.Size = new System.Drawing.Size(272, 352);
            this.dgvAccredDatesView.TabIndex = 105;
            this.dgvAccredDatesView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAccredDatesView_CellClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "readcount";
            this.dataGridViewTextBoxColumn1.FillWeight = 12.69036F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Count";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "day";
            this.dataGridViewTextBoxColumn2.FillWeight = 222.2804F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Day";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.Width = 51;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "sent";
            this.dataGridViewTextBoxColumn3.FillWeight = 19.63803F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Sent";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.Width = 54;
            // 
            // lbActualData
            // 
            this.lbActualData.FormattingEnabled = true;
            this.lbActualData.HorizontalScrollbar = true;
            this.lbActualData.Items.AddRange(new object[] {
            "000000000000000000"});
            this.lbActualData.Location = new System.Drawing.Point(291, 150);
            this.lbActualData.Name = "lbActualData";
            this.lbActualData.Size = new System.Drawing.Size(261, 290);
            this.lbActualData.TabIndex = 108;
            // 
            // btnSend
            // 
            this.btnSend.BackColor = System.Drawing.Color.Navy;
            this.btnSend.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnSend.ForeColor = System.Drawing.Color.White;
            this.btnSend.Location = new System.Drawing.Point(295, 485);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(119, 57);
            this.btnSend.TabIndex = 110;
            this.btnSend.Text = "F1\r\nSend";
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // cbDateGridFilter
            // 
            this.cbDateGridFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateGridFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDateGridFilter.FormattingEnabled = true;
            this.cbDateGridFilter.Items.AddRange(new object[] {
            "Generated",
            "Sent",
            "Unsent"});
            this.cbDateGridFilter.Location = new System.Drawing.Point(12, 54);
            this.cbDateGridFilter.Name = "cbDateGridFilter";
            this.cbDateGridFilter.Size = new System.Drawing.Size(187, 28);
            this.cbDateGridFilter.TabIndex = 112;
            this.cbDateGridFilter.SelectedIndexChanged += new System.EventHandler(this.cbDateGridFilter_SelectedIndexChanged);
            // 
            // lblPosDaysS
            // 
            this.lblPosDaysS.AutoSize = true;
            this.lblPosDaysS.Font = new System.Drawing.Font("Arial", 15.75F);
            this.lblPosDaysS.Location = new System.Drawing.Point(299, 54);
            this.lblPosDaysS.Name = "lblPosDaysS";
            this.lblPosDaysS.Size = new System.Drawing.Size(115, 24);
            this.lblPosDaysS.TabIndex = 113;
            this.lblPosDaysS.Text = "POS Days:";
            // 
            // lblPosDaysD
            // 
            this.lblPosDaysD.AutoSize = true;
            this.lblPosDaysD.Font = new System.Drawing.Font("Arial", 15.75F);
            this.lblPosDaysD.Location = new System.Drawing.Point(420, 54);
            this.lblPosDaysD.Name = "lblPosDaysD";
            this.lblPosDaysD.Size = new System.Drawing.Size(22, 24);
            this.lblPosDaysD.TabIndex = 114;
            this.lblPosDaysD.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 15.75F);
            this.label3.Location = new System.Drawing.Point(299, 112);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(122, 24);
            this.label3.TabIndex = 117;
            this.label3.Text = "File Format:";
            // 
            // cbSendingType
            // 
            this.cbSendingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSendingType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSendingType.FormattingEnabled = true;
            this.cbSendingType.Location = new System.Drawing.Point(295, 451);
            this.cbSendingType.Name = "cbSendingType";
            this.cbSendingType.Size = new System.Drawing.Size(119, 28);
            this.cbSendingType.TabIndex = 118;
            // 
            // lblGenMethodS
            // 
            this.lblGenMethodS.AutoSize = true;
            this.lblGenMethodS.Font = new System.Drawing.Font("Arial", 15.75F);
            this.lblGenMethodS.Location = new System.Drawing.Point(299, 85);
            this.lblGenMethodS.Name = "lblGenMethodS";
            this.lblGenMethodS.Size = new System.Drawing.Size(85, 24);
            this.lblGenMethodS.TabIndex = 119;
            this.lblGenMethodS.Text = "Method:";
            // 
            // dtpRangeFrom
            // 
            this.dtpRangeFrom.CustomFormat = "MMMMMMMMM dd, yyyy";
            this.dtpRangeFrom.Font = new System.Drawing.Font("Arial", 12F);
            this.dtpRangeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRangeFrom.Location = new System.Drawing.Point(96, 449);
            this.dtpRangeFrom.Name = "dtpRangeFrom";
            this.dtpRangeFrom.Size = new System.Drawing.Size(189, 26);
            this.dtpRangeFrom.TabIndex = 120;
            // 
            // dtpRangeTo
            // 
            this.dtpRangeTo.CustomFormat = "MMMMMMMMM dd, yyyy";
            this.dtpRangeTo.Font = new System.Drawing.Font("Arial", 12F);
            this.dtpRangeTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRangeTo.Location = new System.Drawing.Point(96, 481);
            this.dtpRangeTo.Name = "dtpRangeTo";
            this.dtpRangeTo.Size = new System.Drawing.Size(189, 26);
            this.dtpRangeTo.TabIndex = 121;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 15.75F);
            this.label5.Location = new System.Drawing.Point(16, 452);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 24);
            this.label5.TabIndex = 122;
            this.label5.Text = "From:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 15.75F);
            this.label6.Location = new System.Drawing.Point(42, 484);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 24);
            this.label6.TabIndex = 123;
            this.label6.Text = "To:";
            // 
            // npcViewCount
            // 
            this.npcViewCount.Font = new System.Drawing.Font("Arial", 15.75F);
            this.npcViewCount.Location = new System.Drawing.Point(224, 52);
            this.npcViewCount.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.npcViewCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.npcViewCount.Name = "npcViewCount";
            this.npcViewCount.Size = new System.Drawing.Size(61, 32);
            this.npcViewCount.TabIndex = 124;
            this.npcViewCount.Tag = "num";
            this.npcViewCount.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.npcViewCount.ValueChanged += new System.EventHandler(this.npcViewCount_ValueChanged);
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.HorizontalScrollbar = true;
            this.listBox2.Items.AddRange(new object[] {
            "000000000000000000"});
            this.listBox2.Location = new System.Drawing.Point(291, 153);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(261, 134);
            this.listBox2.TabIndex = 109;
            this.listBox2.Visible = false;
            // 
            // lblGenMethod
            // 
            this.lblGenMethod.AutoSize = true;
            this.lblGenMethod.Font = new System.Drawing.Font("Arial", 15.75F);
            this.lblGenMethod.Location = new System.Drawing.Point(390, 85);
            this.lblGenMethod.Name = "lblGenMethod";
            this.lblGenMethod.Size = new System.Drawing.Size(22, 24);
            this.lblGenMethod.TabIndex = 125;
            this.lblGenMethod.Text = "0";
            // 
            // frmAccreditationReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 546);
            this.Controls.Add(this.lblGenMethod);
            this.Controls.Add(this.npcViewCount);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dtpRangeTo);
            this.Controls.Add(this.dtpRangeFrom);
            this.Controls.Add(this.lblGenMethodS);
            this.Controls.Add(this.cbSendingType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblPosDaysD);
            this.Controls.Add(this.lblPosDaysS);
            this.Controls.Add(this.cbDateGridFilter);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.lbActualData);
            this.Controls.Add(this.dgvAccredDatesView);
            this.Controls.Add(this.lblAccreditationTitle);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmAccreditationReports";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Sales Report";
            this.Load += new System.EventHandler(this.frmAccreditationReports_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAccreditationReports_KeyDown);
            this.Leave += new System.EventHandler(this.frmAccreditationReports_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAccredDatesView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.npcViewCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblAccreditationTitle;
        private System.Windows.Forms.DataGridView dgvAccredDatesView;
        private System.Windows.Forms.ListBox lbActualData;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.ComboBox cbDateGridFilter;
        private System.Windows.Forms.Label lblPosDaysS;
        private System.Windows.Forms.Label lblPosDaysD;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbSendingType;
        private System.Windows.Forms.Label lblGenMethodS;
        private System.Windows.Forms.DateTimePicker dtpRangeFrom;
        private System.Windows.Forms.DateTimePicker dtpRangeTo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown npcViewCount;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Label lblGenMethod;
    }
}
