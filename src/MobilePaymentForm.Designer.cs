namespace RetailPOS
{
    partial class MobilePaymentForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mobilePaymentsDataGridView = new System.Windows.Forms.DataGridView();
            this.paymentWidColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paymentMethodNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.field1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.field2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.field3Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.field4Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.field5Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.field6Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsApiColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ApiWidColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addButton = new System.Windows.Forms.Button();
            this.field6Textbox = new System.Windows.Forms.TextBox();
            this.field6Label = new System.Windows.Forms.Label();
            this.field5Textbox = new System.Windows.Forms.TextBox();
            this.field5Label = new System.Windows.Forms.Label();
            this.field4Textbox = new System.Windows.Forms.TextBox();
            this.field4Label = new System.Windows.Forms.Label();
            this.field3Textbox = new System.Windows.Forms.TextBox();
            this.field3Label = new System.Windows.Forms.Label();
            this.field2Textbox = new System.Windows.Forms.TextBox();
            this.field2Label = new System.Windows.Forms.Label();
            this.deleteButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.field1Textbox = new System.Windows.Forms.TextBox();
            this.amountTextbox = new System.Windows.Forms.TextBox();
            this.field1Label = new System.Windows.Forms.Label();
            this.amountLabel = new System.Windows.Forms.Label();
            this.mobilePaymentInfoLabel = new System.Windows.Forms.Label();
            this.apiButton = new System.Windows.Forms.Button();
            this.paymentMethodLabel = new System.Windows.Forms.Label();
            this.paymentMethodValueLabel = new System.Windows.Forms.Label();
            this.paymentMethodListBox = new System.Windows.Forms.ListBox();
            this.previousButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.pageLabel = new System.Windows.Forms.Label();
            this.selectPaymentGroupBox = new System.Windows.Forms.GroupBox();
            this.mobilePaymentInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.totalAmountValueLabel = new System.Windows.Forms.Label();
            this.totalAmountLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.mobilePaymentsDataGridView)).BeginInit();
            this.selectPaymentGroupBox.SuspendLayout();
            this.mobilePaymentInfoGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mobilePaymentsDataGridView
            // 
            this.mobilePaymentsDataGridView.AllowUserToAddRows = false;
            this.mobilePaymentsDataGridView.AllowUserToDeleteRows = false;
            this.mobilePaymentsDataGridView.AllowUserToResizeColumns = false;
            this.mobilePaymentsDataGridView.AllowUserToResizeRows = false;
            this.mobilePaymentsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.mobilePaymentsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mobilePaymentsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.paymentWidColumn,
            this.paymentMethodNameColumn,
            this.amountColumn,
            this.field1Column,
            this.field2Column,
            this.field3Column,
            this.field4Column,
            this.field5Column,
            this.field6Column,
            this.IsApiColumn,
            this.ApiWidColumn});
            this.mobilePaymentsDataGridView.Location = new System.Drawing.Point(12, 266);
            this.mobilePaymentsDataGridView.Name = "mobilePaymentsDataGridView";
            this.mobilePaymentsDataGridView.ReadOnly = true;
            this.mobilePaymentsDataGridView.RowHeadersVisible = false;
            this.mobilePaymentsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mobilePaymentsDataGridView.Size = new System.Drawing.Size(485, 159);
            this.mobilePaymentsDataGridView.TabIndex = 137;
            this.mobilePaymentsDataGridView.TabStop = false;
            // 
            // paymentWidColumn
            // 
            this.paymentWidColumn.DataPropertyName = "MethodWid";
            this.paymentWidColumn.HeaderText = "Payment Wid";
            this.paymentWidColumn.Name = "paymentWidColumn";
            this.paymentWidColumn.ReadOnly = true;
            this.paymentWidColumn.Visible = false;
            // 
            // paymentMethodNameColumn
            // 
            this.paymentMethodNameColumn.DataPropertyName = "MethodName";
            this.paymentMethodNameColumn.HeaderText = "Payment Method";
            this.paymentMethodNameColumn.Name = "paymentMethodNameColumn";
            this.paymentMethodNameColumn.ReadOnly = true;
            // 
            // amountColumn
            // 
            this.amountColumn.DataPropertyName = "Amount";
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.amountColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.amountColumn.HeaderText = "Amount";
            this.amountColumn.Name = "amountColumn";
            this.amountColumn.ReadOnly = true;
            // 
            // field1Column
            // 
            this.field1Column.DataPropertyName = "Field1Value";
            this.field1Column.HeaderText = "Field 1";
            this.field1Column.Name = "field1Column";
            this.field1Column.ReadOnly = true;
            this.field1Column.Visible = false;
            // 
            // field2Column
            // 
            this.field2Column.DataPropertyName = "Field2Value";
            this.field2Column.HeaderText = "Field 2";
            this.field2Column.Name = "field2Column";
            this.field2Column.ReadOnly = true;
            this.field2Column.Visible = false;
            // 
            // field3Column
            // 
            this.field3Column.DataPropertyName = "Field3Value";
            this.field3Column.HeaderText = "Field 3";
            this.field3Column.Name = "field3Column";
            this.field3Column.ReadOnly = true;
            this.field3Column.Visible = false;
            // 
            // field4Column
            // 
            this.field4Column.DataPropertyName = "Field4Value";
            this.field4Column.HeaderText = "Field 4";
            this.field4Column.Name = "field4Column";
            this.field4Column.ReadOnly = true;
            this.field4Column.Visible = false;
            // 
            // field5Column
            // 
            this.field5Column.DataPropertyName = "Field5Value";
            this.field5Column.HeaderText = "Field 5";
            this.field5Column.Name = "field5Column";
            this.field5Column.ReadOnly = true;
            this.field5Column.Visible = false;
            // 
            // field6Column
            // 
            this.field6Column.DataPropertyName = "Field6Value";
            this.field6Column.HeaderText = "Field 6";
            this.field6Column.Name = "field6Column";
            this.field6Column.ReadOnly = true;
            this.field6Column.Visible = false;
            // 
            // IsApiColumn
            // 
            this.IsApiColumn.DataPropertyName = "MethodIsApi";
            this.IsApiColumn.HeaderText = "Is API?";
            this.IsApiColumn.Name = "IsApiColumn";
            this.IsApiColumn.ReadOnly = true;
            this.IsApiColumn.Visible = false;
            // 
            // ApiWidColumn
            // 
            this.ApiWidColumn.DataPropertyName = "MethodApiWid";
            this.ApiWidColumn.HeaderText = "Api Wid";
            this.ApiWidColumn.Name = "ApiWidColumn";
            this.ApiWidColumn.ReadOnly = true;
            this.ApiWidColumn.Visible = false;
            // 
            // addButton
            // 
            this.addButton.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addButton.Location = new System.Drawing.Point(449, 548);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(114, 38);
            this.addButton.TabIndex = 126;
            this.addButton.TabStop = false;
            this.addButton.Text = "Add (F4)";
            this.addButton.UseVisualStyleBackColor = false;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // field6Textbox
            // 
            this.field6Textbox.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.field6Textbox.Location = new System.Drawing.Point(223, 231);
            this.field6Textbox.MaxLength = 100;
            this.field6Textbox.Name = "field6Textbox";
            this.field6Textbox.Size = new System.Drawing.Size(274, 29);
            this.field6Textbox.TabIndex = 124;
            this.field6Textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // field6Label
            // 
            this.field6Label.AutoSize = true;
            this.field6Label.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.field6Label.Location = new System.Drawing.Point(15, 233);
            this.field6Label.Name = "field6Label";
            this.field6Label.Size = new System.Drawing.Size(68, 22);
            this.field6Label.TabIndex = 132;
            this.field6Label.Text = "Field 6";
            // 
            // field5Textbox
            // 
            this.field5Textbox.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.field5Textbox.Location = new System.Drawing.Point(223, 200);
            this.field5Textbox.MaxLength = 100;
            this.field5Textbox.Name = "field5Textbox";
            this.field5Textbox.Size = new System.Drawing.Size(274, 29);
            this.field5Textbox.TabIndex = 123;
            this.field5Textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // field5Label
            // 
            this.field5Label.AutoSize = true;
            this.field5Label.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.field5Label.Location = new System.Drawing.Point(15, 202);
            this.field5Label.Name = "field5Label";
            this.field5Label.Size = new System.Drawing.Size(68, 22);
            this.field5Label.TabIndex = 130;
            this.field5Label.Text = "Field 5";
            // 
            // field4Textbox
            // 
            this.field4Textbox.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.field4Textbox.Location = new System.Drawing.Point(223, 169);
            this.field4Textbox.MaxLength = 100;
            this.field4Textbox.Name = "field4Textbox";
            this.field4Textbox.Size = new System.Drawing.Size(274, 29);
            this.field4Textbox.TabIndex = 122;
            this.field4Textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // field4Label
            // 
            this.field4Label.AutoSize = true;
            this.field4Label.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.field4Label.Location = new System.Drawing.Point(15, 171);
            this.field4Label.Name = "field4Label";
            this.field4Label.Size = new System.Drawing.Size(68, 22);
            this.field4Label.TabIndex = 128;
            this.field4Label.Text = "Field 4";
            // 
            // field3Textbox
            // 
            this.field3Textbox.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.field3Textbox.Location = new System.Drawing.Point(223, 139);
            this.field3Textbox.MaxLength = 100;
            this.field3Textbox.Name = "field3Textbox";
            this.field3Textbox.Size = new System.Drawing.Size(274, 29);
            this.field3Textbox.TabIndex = 121;
            this.field3Textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // field3Label
            // 
            this.field3Label.AutoSize = true;
            this.field3Label.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.field3Label.Location = new System.Drawing.Point(15, 141);
            this.field3Label.Name = "field3Label";
            this.field3Label.Size = new System.Drawing.Size(68, 22);
            this.field3Label.TabIndex = 126;
            this.field3Label.Text = "Field 3";
            // 
            // field2Textbox
            // 
            this.field2Textbox.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.field2Textbox.Location = new System.Drawing.Point(223, 109);
            this.field2Textbox.MaxLength = 100;
            this.field2Textbox.Name = "field2Textbox";
            this.field2Textbox.Size = new System.Drawing.Size(274, 29);
            this.field2Textbox.TabIndex = 120;
            this.field2Textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // field2Label
            // 
            this.field2Label.AutoSize = true;
            this.field2Label.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.field2Label.Location = new System.Drawing.Point(15, 111);
            this.field2Label.Name = "field2Label";
            this.field2Label.Size = new System.Drawing.Size(68, 22);
            this.field2Label.TabIndex = 124;
            this.field2Label.Text = "Field 2";
            // 
            // deleteButton
            // 
            this.deleteButton.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deleteButton.Location = new System.Drawing.Point(126, 548);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(120, 38);
            this.deleteButton.TabIndex = 125;
            this.deleteButton.TabStop = false;
            this.deleteButton.Text = "Delete (F7)";
            this.deleteButton.UseVisualStyleBackColor = false;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closeButton.Location = new System.Drawing.Point(569, 548);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(139, 38);
            this.closeButton.TabIndex = 127;
            this.closeButton.TabStop = false;
            this.closeButton.Text = "Close (ESC)";
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // field1Textbox
            // 
            this.field1Textbox.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.field1Textbox.Location = new System.Drawing.Point(223, 79);
            this.field1Textbox.MaxLength = 100;
            this.field1Textbox.Name = "field1Textbox";
            this.field1Textbox.Size = new System.Drawing.Size(274, 29);
            this.field1Textbox.TabIndex = 119;
            this.field1Textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // amountTextbox
            // 
            this.amountTextbox.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.amountTextbox.Location = new System.Drawing.Point(223, 49);
            this.amountTextbox.MaxLength = 10;
            this.amountTextbox.Name = "amountTextbox";
            this.amountTextbox.Size = new System.Drawing.Size(274, 29);
            this.amountTextbox.TabIndex = 118;
            this.amountTextbox.Tag = "num";
            this.amountTextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // field1Label
            // 
            this.field1Label.AutoSize = true;
            this.field1Label.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.field1Label.Location = new System.Drawing.Point(15, 81);
            this.field1Label.Name = "field1Label";
            this.field1Label.Size = new System.Drawing.Size(68, 22);
            this.field1Label.TabIndex = 117;
            this.field1Label.Text = "Field 1";
            // 
            // amountLabel
            // 
            this.amountLabel.AutoSize = true;
            this.amountLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.amountLabel.Location = new System.Drawing.Point(15, 51);
            this.amountLabel.Name = "amountLabel";
            this.amountLabel.Size = new System.Drawing.Size(80, 22);
            this.amountLabel.TabIndex = 116;
            this.amountLabel.Text = "Amount:";
            // 
            // mobilePaymentInfoLabel
            // 
            this.mobilePaymentInfoLabel.Font = new System.Drawing.Font("Arial", 24.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mobilePaymentInfoLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mobilePaymentInfoLabel.Location = new System.Drawing.Point(1, 6);
            this.mobilePaymentInfoLabel.Name = "mobilePaymentInfoLabel";
            this.mobilePaymentInfoLabel.Size = new System.Drawing.Size(775, 55);
            this.mobilePaymentInfoLabel.TabIndex = 115;
            this.mobilePaymentInfoLabel.Tag = "formTitle";
            this.mobilePaymentInfoLabel.Text = "MOBILE PAYMENT INFORMATION";
            this.mobilePaymentInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // apiButton
            // 
            this.apiButton.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.apiButton.Location = new System.Drawing.Point(252, 548);
            this.apiButton.Name = "apiButton";
            this.apiButton.Size = new System.Drawing.Size(191, 38);
            this.apiButton.TabIndex = 138;
            this.apiButton.TabStop = false;
            this.apiButton.Text = "Online Pay (F3)";
            this.apiButton.UseVisualStyleBackColor = false;
            this.apiButton.Click += new System.EventHandler(this.apiButton_Click);
            // 
            // paymentMethodLabel
            // 
            this.paymentMethodLabel.AutoSize = true;
            this.paymentMethodLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paymentMethodLabel.Location = new System.Drawing.Point(15, 23);
            this.paymentMethodLabel.Name = "paymentMethodLabel";
            this.paymentMethodLabel.Size = new System.Drawing.Size(157, 22);
            this.paymentMethodLabel.TabIndex = 139;
            this.paymentMethodLabel.Text = "Payment Method:";
            // 
            // paymentMethodValueLabel
            // 
            this.paymentMethodValueLabel.AutoSize = true;
            this.paymentMethodValueLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paymentMethodValueLabel.Location = new System.Drawing.Point(219, 23);
            this.paymentMethodValueLabel.Name = "paymentMethodValueLabel";
            this.paymentMethodValueLabel.Size = new System.Drawing.Size(186, 22);
            this.paymentMethodValueLabel.TabIndex = 140;
            this.paymentMethodValueLabel.Text = "PAYMENT METHOD";
            // 
            // paymentMethodListBox
            // 
            this.paymentMethodListBox.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paymentMethodListBox.FormattingEnabled = true;
            this.paymentMethodListBox.ItemHeight = 27;
            this.paymentMethodListBox.Items.AddRange(new object[] {
            "(1) PAYMENT METHOD 1",
            "(2) PAYMENT METHOD 2",
            "(3) PAYMENT METHOD 3",
            "(4) PAYMENT METHOD 4",
            "(5) PAYMENT METHOD 5",
            "(6) PAYMENT METHOD 6",
            "(7) PAYMENT METHOD 7",
            "(8) PAYMENT METHOD 8",
            "(9) PAYMENT METHOD 9",
            "(0) PAYMENT METHOD 10"});
            this.paymentMethodListBox.Location = new System.Drawing.Point(6, 27);
            this.paymentMethodListBox.Name = "paymentMethodListBox";
            this.paymentMethodListBox.Size = new System.Drawing.Size(286, 274);
            this.paymentMethodListBox.TabIndex = 141;
            this.paymentMethodListBox.TabStop = false;
            this.paymentMethodListBox.SelectedIndexChanged += new System.EventHandler(this.paymentMethodListBox_SelectedIndexChanged);
            this.paymentMethodListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.paymentMethodListBox_KeyDown);
            // 
            // previousButton
            // 
            this.previousButton.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.previousButton.Location = new System.Drawing.Point(56, 339);
            this.previousButton.Name = "previousButton";
            this.previousButton.Size = new System.Drawing.Size(90, 38);
            this.previousButton.TabIndex = 143;
            this.previousButton.TabStop = false;
            this.previousButton.Text = "<< (F1)";
            this.previousButton.UseVisualStyleBackColor = false;
            this.previousButton.Click += new System.EventHandler(this.previousButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nextButton.Location = new System.Drawing.Point(152, 339);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(98, 38);
            this.nextButton.TabIndex = 144;
            this.nextButton.TabStop = false;
            this.nextButton.Text = ">> (F2)";
            this.nextButton.UseVisualStyleBackColor = false;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // pageLabel
            // 
            this.pageLabel.AutoSize = true;
            this.pageLabel.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pageLabel.Location = new System.Drawing.Point(112, 304);
            this.pageLabel.Name = "pageLabel";
            this.pageLabel.Size = new System.Drawing.Size(71, 32);
            this.pageLabel.TabIndex = 145;
            this.pageLabel.Text = "(1/1)";
            // 
            // selectPaymentGroupBox
            // 
            this.selectPaymentGroupBox.Controls.Add(this.paymentMethodListBox);
            this.selectPaymentGroupBox.Controls.Add(this.pageLabel);
            this.selectPaymentGroupBox.Controls.Add(this.nextButton);
            this.selectPaymentGroupBox.Controls.Add(this.previousButton);
            this.selectPaymentGroupBox.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectPaymentGroupBox.Location = new System.Drawing.Point(8, 60);
            this.selectPaymentGroupBox.Name = "selectPaymentGroupBox";
            this.selectPaymentGroupBox.Size = new System.Drawing.Size(307, 388);
            this.selectPaymentGroupBox.TabIndex = 146;
            this.selectPaymentGroupBox.TabStop = false;
            this.selectPaymentGroupBox.Text = "Select Payment:";
            // 
            // mobilePaymentInfoGroupBox
            // 
            this.mobilePaymentInfoGroupBox.Controls.Add(this.totalAmountValueLabel);
            this.mobilePaymentInfoGroupBox.Controls.Add(this.paymentMethodLabel);
            this.mobilePaymentInfoGroupBox.Controls.Add(this.totalAmountLabel);
            this.mobilePaymentInfoGroupBox.Controls.Add(this.paymentMethodValueLabel);
            this.mobilePaymentInfoGroupBox.Controls.Add(this.amountLabel);
            this.mobilePaymentInfoGroupBox.Controls.Add(this.mobilePaymentsDataGridView);
            this.mobilePaymentInfoGroupBox.Controls.Add(this.field1Label);
            this.mobilePaymentInfoGroupBox.Controls.Add(this.amountTextbox);
            this.mobilePaymentInfoGroupBox.Controls.Add(this.field1Textbox);
            this.mobilePaymentInfoGroupBox.Controls.Add(this.field2Label);
            this.mobilePaymentInfoGroupBox.Controls.Add(this.field6Textbox);
            this.mobilePaymentInfoGroupBox.Controls.Add(this.field2Textbox);
            this.mobilePaymentInfoGroupBox.Controls.Add(this.field6Label);
            this.mobilePaymentInfoGroupBox.Controls.Add(this.field3Label);
            this.mobilePaymentInfoGroupBox.Controls.Add(this.field5Textbox);
            this.mobilePaymentInfoGroupBox.Controls.Add(this.field3Textbox);
            this.mobilePaymentInfoGroupBox.Controls.Add(this.field5Label);
            this.mobilePaymentInfoGroupBox.Controls.Add(this.field4Label);
            this.mobilePaymentInfoGroupBox.Controls.Add(this.field4Textbox);
            this.mobilePaymentInfoGroupBox.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mobilePaymentInfoGroupBox.Location = new System.Drawing.Point(321, 64);
            this.mobilePaymentInfoGroupBox.Name = "mobilePaymentInfoGroupBox";
            this.mobilePaymentInfoGroupBox.Size = new System.Drawing.Size(510, 478);
            this.mobilePaymentInfoGroupBox.TabIndex = 147;
            this.mobilePaymentInfoGroupBox.TabStop = false;
            this.mobilePaymentInfoGroupBox.Text = "Payment Information";
            // 
            // totalAmountValueLabel
            // 
            this.totalAmountValueLabel.Font = new System.Drawing.Font("Arial", 24.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalAmountValueLabel.Location = new System.Drawing.Point(262, 428);
            this.totalAmountValueLabel.Name = "totalAmountValueLabel";
            this.totalAmountValueLabel.Size = new System.Drawing.Size(226, 43);
            this.totalAmountValueLabel.TabIndex = 142;
            this.totalAmountValueLabel.Text = "0.00";
            this.totalAmountValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // totalAmountLabel
            // 
            this.totalAmountLabel.AutoSize = true;
            this.totalAmountLabel.Font = new System.Drawing.Font("Arial", 24.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalAmountLabel.Location = new System.Drawing.Point(10, 428);
            this.totalAmountLabel.Name = "totalAmountLabel";
            this.totalAmountLabel.Size = new System.Drawing.Size(211, 38);
            this.totalAmountLabel.TabIndex = 141;
            this.totalAmountLabel.Text = "Total Amount:";
            // 
            // MobilePaymentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(835, 596);
            this.Controls.Add(this.mobilePaymentInfoGroupBox);
            this.Controls.Add(this.selectPaymentGroupBox);
            this.Controls.Add(this.apiButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.mobilePaymentInfoLabel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "MobilePaymentForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mobile Payment Information";
            this.Load += new System.EventHandler(this.MobilePaymentForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MobilePaymentForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.mobilePaymentsDataGridView)).EndInit();
            this.selectPaymentGroupBox.ResumeLayout(false);
            this.selectPaymentGroupBox.PerformLayout();
            this.mobilePaymentInfoGroupBox.ResumeLayout(false);
            this.mobilePaymentInfoGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridView mobilePaymentsDataGridView;
        private System.Windows.Forms.Button addButton;
        public System.Windows.Forms.TextBox field6Textbox;
        private System.Windows.Forms.Label field6Label;
        public System.Windows.Forms.TextBox field5Textbox;
        private System.Windows.Forms.Label field5Label;
        public System.Windows.Forms.TextBox field4Textbox;
        private System.Windows.Forms.Label field4Label;
        public System.Windows.Forms.TextBox field3Textbox;
        private System.Windows.Forms.Label field3Label;
        public System.Windows.Forms.TextBox field2Textbox;
        private System.Windows.Forms.Label field2Label;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Button closeButton;
        public System.Windows.Forms.TextBox field1Textbox;
        public System.Windows.Forms.TextBox amountTextbox;
        private System.Windows.Forms.Label field1Label;
        private System.Windows.Forms.Label amountLabel;
        private System.Windows.Forms.Label mobilePaymentInfoLabel;
        private System.Windows.Forms.Button apiButton;
        private System.Windows.Forms.Label paymentMethodLabel;
        private System.Windows.Forms.Label paymentMethodValueLabel;
        private System.Windows.Forms.ListBox paymentMethodListBox;
        private System.Windows.Forms.Button previousButton;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.Label pageLabel;
        private System.Windows.Forms.GroupBox selectPaymentGroupBox;
        private System.Windows.Forms.GroupBox mobilePaymentInfoGroupBox;
        private System.Windows.Forms.Label totalAmountValueLabel;
        private System.Windows.Forms.Label totalAmountLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn paymentWidColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn paymentMethodNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn amountColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn field1Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn field2Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn field3Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn field4Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn field5Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn field6Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsApiColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ApiWidColumn;
    }
}
