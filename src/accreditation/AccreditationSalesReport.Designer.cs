namespace RetailPOS.accreditation
{
    partial class AccreditationSalesReport
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbl_accred = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_Pos_days = new System.Windows.Forms.Label();
            this.lbl_Generated = new System.Windows.Forms.Label();
            this.lbl_Pos_Daysval = new System.Windows.Forms.Label();
            this.btn_Generated = new System.Windows.Forms.Button();
            this.lbl_Sent = new System.Windows.Forms.Label();
            this.btn_sent = new System.Windows.Forms.Button();
            this.lbl_Unsent = new System.Windows.Forms.Label();
            this.btn_Unsent = new System.Windows.Forms.Button();
            this.DGV_Zreadings = new System.Windows.Forms.DataGridView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_GALVOVEL = new System.Windows.Forms.TabPage();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.tabPage_Starmall_set = new System.Windows.Forms.TabPage();
            this.DGV_Department = new System.Windows.Forms.DataGridView();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeptcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtboxdeptcode = new System.Windows.Forms.TextBox();
            this.Starmall_save_dept = new System.Windows.Forms.Button();
            this.tabPage_SM_set = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_SM_directory = new System.Windows.Forms.TextBox();
            this.btn_SM_save = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txt_SM_outletno = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_SM_tradecode = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_SM_classcode = new System.Windows.Forms.TextBox();
            this.txt_SM_tenantno = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txt_SM_salestype = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txt_Starmall_Network = new System.Windows.Forms.TextBox();
            this.txt_Starmall_StallCode = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txt_Starmall_Local = new System.Windows.Forms.TextBox();
            this.tabPage_Starmall = new System.Windows.Forms.TabPage();
            this.label22 = new System.Windows.Forms.Label();
            this.btn_Starmall_sendToLocal = new System.Windows.Forms.Button();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.btn_Starmall_sendtonetwork = new System.Windows.Forms.Button();
            this.Btn_GALVOVEL_sendtoFTP = new System.Windows.Forms.Button();
            this.Btn_GALVOVEL_sendtolocalpath = new System.Windows.Forms.Button();
            this.txtbox_GALVOVEL_tenantid = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtbox_GALVOVEL_localpath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtbox_GALVOVEL_ftppassword = new System.Windows.Forms.TextBox();
            this.txtbox_GALVOVEL_ftpusername = new System.Windows.Forms.TextBox();
            this.txtbox_GALVOVEL_ftpaddress = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_SM_serialno = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_SM_machineno = new System.Windows.Forms.TextBox();
            this.bgw_sendftp = new System.ComponentModel.BackgroundWorker();
            this.btn_Starmall_save = new System.Windows.Forms.Button();
            this.btn_GALVOVEL_save = new System.Windows.Forms.Button();
            this.tabPage_SM = new System.Windows.Forms.TabPage();
            this.btn_refresh_sales_today = new System.Windows.Forms.Button();
            this.listBox4 = new System.Windows.Forms.ListBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.SM_Printsales = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tabPage_Lanvetor = new System.Windows.Forms.TabPage();
            this.tabPage_Lanvetor_set = new System.Windows.Forms.TabPage();
            this.label27 = new System.Windows.Forms.Label();
            this.txt_Lanvetor_AcctNo = new System.Windows.Forms.TextBox();
            this.listBox5 = new System.Windows.Forms.ListBox();
            this.Btn_FISHER_sendtolocalpath = new System.Windows.Forms.Button();
            this.btn_FISHER_save = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txtbox_FISHER_ftppassword = new System.Windows.Forms.TextBox();
            this.txtbox_FISHER_ftpusername = new System.Windows.Forms.TextBox();
            this.txtbox_FISHER_ftpaddress = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtbox_FISHER_localpath = new System.Windows.Forms.TextBox();
            this.Btn_FISHER_sendtoFTP = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.lblMacAddress = new System.Windows.Forms.Label();
            this.lblGALVOVELFtpSample = new System.Windows.Forms.Label();
            this.lblLanvetorFtpSample = new System.Windows.Forms.Label();
            this.tabPage_GreenField = new System.Windows.Forms.TabPage();
            this.listBox6 = new System.Windows.Forms.ListBox();
            this.dtpSelectedDate = new System.Windows.Forms.DateTimePicker();
            this.btnESC = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblNetworkPasswordTxt = new System.Windows.Forms.Label();
            this.lblNetworkUserNameTxt = new System.Windows.Forms.Label();
            this.txtbox_GREEN_networkpassword = new System.Windows.Forms.TextBox();
            this.txtbox_GREEN_networkusername = new System.Windows.Forms.TextBox();
            this.txtbox_GREEN_networkpath = new System.Windows.Forms.TextBox();
            this.txtbox_GREEN_terminal = new System.Windows.Forms.TextBox();
            this.txtbox_GREEN_Local = new System.Windows.Forms.TextBox();
            this.txtbox_GREEN_acctno = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.Btn_GREEN_sendtonetwork = new System.Windows.Forms.Button();
            this.Btn_GREEN_sendtolocalpath = new System.Windows.Forms.Button();
            this.label34 = new System.Windows.Forms.Label();
            this.btn_GREEN_save = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.bgw_sendtonetwork = new System.ComponentModel.BackgroundWorker();
            this.colReadCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage_Festivalmall = new System.Windows.Forms.TabPage();
            this.tabPage_AyalaLand = new System.Windows.Forms.TabPage();
            this.txtbox_FEST_salestype = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtbox_FEST_termno = new System.Windows.Forms.TextBox();
            this.txtbox_FEST_path = new System.Windows.Forms.TextBox();
            this.txtbox_FEST_tenantno = new System.Windows.Forms.TextBox();
            this.btn_FEST_send = new System.Windows.Forms.Button();
            this.label37 = new System.Windows.Forms.Label();
            this.btn_FEST_save = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.listBox7 = new System.Windows.Forms.ListBox();
            this.txtbox_AYALA_3letters = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtbox_AYALA_termno = new System.Windows.Forms.TextBox();
            this.txtbox_AYALA_path = new System.Windows.Forms.TextBox();
            this.txtbox_AYALA_tenantno = new System.Windows.Forms.TextBox();
            this.btn_AYALA_send = new System.Windows.Forms.Button();
            this.label45 = new System.Windows.Forms.Label();
            this.btn_AYALA_save = new System.Windows.Forms.Button();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.listBox8 = new System.Windows.Forms.ListBox();
            this.listBox10 = new System.Windows.Forms.ListBox();
            this.txtbox_AYALA_contractno = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.tabPage_Megaworld = new System.Windows.Forms.TabPage();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.txtbox_MEGA_tenantno = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.txtbox_MEGA_localdrivepath = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_SM_mallcode = new System.Windows.Forms.TextBox();
            this.btn_MEGA_save = new System.Windows.Forms.Button();
            this.btn_MEGA_send = new System.Windows.Forms.Button();
            this.txtbox_FEST_tenantname = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.txtBox_AYALA_tenantName = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.btnAyalaLandRange = new System.Windows.Forms.Button();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.chckBoxWConsolidated = new System.Windows.Forms.CheckBox();
            this.tabPage_farmers = new System.Windows.Forms.TabPage();
            this.flabel52 = new System.Windows.Forms.Label();
            this.farmersMacAddressLabel = new System.Windows.Forms.Label();
            this.flabel54 = new System.Windows.Forms.Label();
            this.flabel55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.farmersOutletNoTextBox = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.farmersOpenField2TextBox = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.farmersSalesTypeTextBox = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.farmersSerialNoTextBox = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.farmersMachineNoTextBox = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.farmersOpenField1TextBox = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.farmersContractNoTextBox = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.farmersMallCodeTextBox = new System.Windows.Forms.TextBox();
            this.farmersSaveButton = new System.Windows.Forms.Button();
            this.label67 = new System.Windows.Forms.Label();
            this.localPathTextBox = new System.Windows.Forms.TextBox();
            this.tabEverCom = new System.Windows.Forms.TabPage();
            this.evercomDebtorAccountCodeStaticLabel = new System.Windows.Forms.Label();
            this.evercomDebtorAccountCodeText = new System.Windows.Forms.TextBox();
            this.evercomProjectCodeStaticLabel = new System.Windows.Forms.Label();
            this.evercomProjectCodeText = new System.Windows.Forms.TextBox();
            this.evercomEntityCodeStaticLabel = new System.Windows.Forms.Label();
            this.evercomEntityCodeText = new System.Windows.Forms.TextBox();
            this.evercomLabelPath = new System.Windows.Forms.Label();
            this.everComSaveButton = new System.Windows.Forms.Button();
            this.evercompathstaticLabel = new System.Windows.Forms.Label();
            this.EverComPathtextBox = new System.Windows.Forms.TextBox();
            this.everComMacaddress = new System.Windows.Forms.Label();
            this.evercomfileformat = new System.Windows.Forms.Label();
            this.ShangriLaPlazaTabPage = new System.Windows.Forms.TabPage();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.ShangrilaNetworkPasswordTextbox = new System.Windows.Forms.TextBox();
            this.ShangrilaNetworkUsernameTextbox = new System.Windows.Forms.TextBox();
            this.ShangrilaNetworkPathTextbox = new System.Windows.Forms.TextBox();
            this.ShangrilaSalesDeptTextbox = new System.Windows.Forms.TextBox();
            this.ShangrilaLocalPathTextbox = new System.Windows.Forms.TextBox();
            this.ShangrilaTenantCodeTextbox = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.ShangrilaSendToNetworkButton = new System.Windows.Forms.Button();
            this.ShangrilaSendToLocalButton = new System.Windows.Forms.Button();
            this.label73 = new System.Windows.Forms.Label();
            this.ShangrilaSaveButton = new System.Windows.Forms.Button();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.listBox9 = new System.Windows.Forms.ListBox();
            this.label76 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.StarmallNetworkPasswordTextbox = new System.Windows.Forms.TextBox();
            this.StarmallNetworkUsernameTextbox = new System.Windows.Forms.TextBox();
            this.btnConsolidate = new System.Windows.Forms.Button();
            this.gbConsolidate = new System.Windows.Forms.GroupBox();
            this.lblMegaSalesType = new System.Windows.Forms.Label();
            this.txtbox_MEGA_salestype = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Zreadings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Department)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_GALVOVEL.SuspendLayout();
            this.tabPage_Starmall_set.SuspendLayout();
            this.tabPage_SM_set.SuspendLayout();
            this.tabPage_Starmall.SuspendLayout();
            this.tabPage_SM.SuspendLayout();
            this.tabPage_Lanvetor.SuspendLayout();
            this.tabPage_Lanvetor_set.SuspendLayout();
            this.tabPage_GreenField.SuspendLayout();
            this.tabPage_Festivalmall.SuspendLayout();
            this.tabPage_AyalaLand.SuspendLayout();
            this.tabPage_Megaworld.SuspendLayout();
            this.tabPage_farmers.SuspendLayout();
            this.tabEverCom.SuspendLayout();
            this.ShangriLaPlazaTabPage.SuspendLayout();
            this.gbConsolidate.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_accred
            // 
            this.lbl_accred.AutoSize = true;
            this.lbl_accred.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_accred.Location = new System.Drawing.Point(12, 9);
            this.lbl_accred.Name = "lbl_accred";
            this.lbl_accred.Size = new System.Drawing.Size(291, 39);
            this.lbl_accred.Text = "ACCREDITATION";
            this.lbl_accred.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbl_Pos_days);
            this.groupBox1.Controls.Add(this.lbl_Pos_Daysval);
            this.groupBox1.Controls.Add(this.btn_Generated);
            this.groupBox1.Controls.Add(this.lbl_Generated);
            this.groupBox1.Controls.Add(this.btn_sent);
            this.groupBox1.Controls.Add(this.lbl_Sent);
            this.groupBox1.Controls.Add(this.btn_Unsent);
            this.groupBox1.Controls.Add(this.lbl_Unsent);
            this.groupBox1.Location = new System.Drawing.Point(12, 55);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(330, 160);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Z-Readings";
            this.groupBox1.TabIndex = 1;
            // 
            // lbl_Pos_days
            // 
            this.lbl_Pos_days.AutoSize = true;
            this.lbl_Pos_days.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Pos_days.Location = new System.Drawing.Point(12, 24);
            this.lbl_Pos_days.Name = "lbl_Pos_days";
            this.lbl_Pos_days.Size = new System.Drawing.Size(150, 16);
            this.lbl_Pos_days.Text = "POS Days:";
            this.lbl_Pos_days.TabIndex = 0;
            // 
            // lbl_Generated
            // 
            this.lbl_Generated.AutoSize = true;
            this.lbl_Generated.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Generated.Location = new System.Drawing.Point(150, 56);
            this.lbl_Generated.Name = "lbl_Generated";
            this.lbl_Generated.Size = new System.Drawing.Size(150, 16);
            this.lbl_Generated.Text = "0";
            this.lbl_Generated.TabIndex = 1;
            // 
            // lbl_Pos_Daysval
            // 
            this.lbl_Pos_Daysval.AutoSize = true;
            this.lbl_Pos_Daysval.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Pos_Daysval.Location = new System.Drawing.Point(150, 24);
            this.lbl_Pos_Daysval.Name = "lbl_Pos_Daysval";
            this.lbl_Pos_Daysval.Size = new System.Drawing.Size(150, 16);
            this.lbl_Pos_Daysval.Text = "0";
            this.lbl_Pos_Daysval.TabIndex = 2;
            // 
            // btn_Generated
            // 
            this.btn_Generated.BackColor = System.Drawing.Color.Navy;
            this.btn_Generated.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Generated.ForeColor = System.Drawing.Color.White;
            this.btn_Generated.Location = new System.Drawing.Point(10, 48);
            this.btn_Generated.Name = "btn_Generated";
            this.btn_Generated.Size = new System.Drawing.Size(130, 32);
            this.btn_Generated.Text = "Generated";
            this.btn_Generated.UseVisualStyleBackColor = false;
            this.btn_Generated.TabIndex = 3;
            this.btn_Generated.Click += new System.EventHandler(this.btn_Generated_Click);
            // 
            // lbl_Sent
            // 
            this.lbl_Sent.AutoSize = true;
            this.lbl_Sent.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Sent.Location = new System.Drawing.Point(150, 92);
            this.lbl_Sent.Name = "lbl_Sent";
            this.lbl_Sent.Size = new System.Drawing.Size(150, 16);
            this.lbl_Sent.Text = "0";
            this.lbl_Sent.TabIndex = 4;
            // 
            // btn_sent
            // 
            this.btn_sent.BackColor = System.Drawing.Color.Navy;
            this.btn_sent.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_sent.ForeColor = System.Drawing.Color.White;
            this.btn_sent.Location = new System.Drawing.Point(10, 84);
            this.btn_sent.Name = "btn_sent";
            this.btn_sent.Size = new System.Drawing.Size(130, 32);
            this.btn_sent.Text = "Sent";
            this.btn_sent.UseVisualStyleBackColor = false;
            this.btn_sent.TabIndex = 5;
            this.btn_sent.Click += new System.EventHandler(this.btn_sent_Click);
            // 
            // lbl_Unsent
            // 
            this.lbl_Unsent.AutoSize = true;
            this.lbl_Unsent.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Unsent.Location = new System.Drawing.Point(150, 128);
            this.lbl_Unsent.Name = "lbl_Unsent";
            this.lbl_Unsent.Size = new System.Drawing.Size(150, 16);
            this.lbl_Unsent.Text = "0";
            this.lbl_Unsent.TabIndex = 6;
            // 
            // btn_Unsent
            // 
            this.btn_Unsent.BackColor = System.Drawing.Color.Navy;
            this.btn_Unsent.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Unsent.ForeColor = System.Drawing.Color.White;
            this.btn_Unsent.Location = new System.Drawing.Point(10, 120);
            this.btn_Unsent.Name = "btn_Unsent";
            this.btn_Unsent.Size = new System.Drawing.Size(130, 32);
            this.btn_Unsent.Text = "Unsent";
            this.btn_Unsent.UseVisualStyleBackColor = false;
            this.btn_Unsent.TabIndex = 7;
            this.btn_Unsent.Click += new System.EventHandler(this.btn_Unsent_Click);
            // 
            // DGV_Zreadings
            // 
            this.DGV_Zreadings.AllowUserToAddRows = false;
            this.DGV_Zreadings.AllowUserToDeleteRows = false;
            this.DGV_Zreadings.AllowUserToResizeRows = false;
            this.DGV_Zreadings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_Zreadings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colReadCount,
            this.colDay,
            this.colSent});
            this.DGV_Zreadings.Location = new System.Drawing.Point(12, 255);
            this.DGV_Zreadings.Name = "DGV_Zreadings";
            this.DGV_Zreadings.MultiSelect = false;
            this.DGV_Zreadings.ReadOnly = true;
            this.DGV_Zreadings.RowHeadersVisible = false;
            this.DGV_Zreadings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_Zreadings.Size = new System.Drawing.Size(330, 340);
            this.DGV_Zreadings.TabIndex = 2;
            this.DGV_Zreadings.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_Zreadings_CellClick);
            this.DGV_Zreadings.DataSourceChanged += new System.EventHandler(this.DGV_Zreadings_DataSourceChanged);
            this.DGV_Zreadings.SelectionChanged += new System.EventHandler(this.DGV_Zreadings_SelectionChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_GALVOVEL);
            this.tabControl1.Controls.Add(this.tabPage_Starmall_set);
            this.tabControl1.Controls.Add(this.tabPage_Starmall);
            this.tabControl1.Controls.Add(this.tabPage_SM);
            this.tabControl1.Controls.Add(this.tabPage_SM_set);
            this.tabControl1.Controls.Add(this.tabPage_Lanvetor);
            this.tabControl1.Controls.Add(this.tabPage_Lanvetor_set);
            this.tabControl1.Controls.Add(this.tabPage_GreenField);
            this.tabControl1.Controls.Add(this.tabPage_Festivalmall);
            this.tabControl1.Controls.Add(this.tabPage_AyalaLand);
            this.tabControl1.Controls.Add(this.tabPage_Megaworld);
            this.tabControl1.Controls.Add(this.tabPage_farmers);
            this.tabControl1.Controls.Add(this.tabEverCom);
            this.tabControl1.Controls.Add(this.ShangriLaPlazaTabPage);
            this.tabControl1.Location = new System.Drawing.Point(350, 55);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(680, 560);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage_GALVOVEL
            // 
            this.tabPage_GALVOVEL.Controls.Add(this.label23);
            this.tabPage_GALVOVEL.Controls.Add(this.txtbox_GALVOVEL_ftpaddress);
            this.tabPage_GALVOVEL.Controls.Add(this.lblGALVOVELFtpSample);
            this.tabPage_GALVOVEL.Controls.Add(this.label24);
            this.tabPage_GALVOVEL.Controls.Add(this.txtbox_GALVOVEL_ftpusername);
            this.tabPage_GALVOVEL.Controls.Add(this.label1);
            this.tabPage_GALVOVEL.Controls.Add(this.txtbox_GALVOVEL_ftppassword);
            this.tabPage_GALVOVEL.Controls.Add(this.label25);
            this.tabPage_GALVOVEL.Controls.Add(this.txtbox_GALVOVEL_tenantid);
            this.tabPage_GALVOVEL.Controls.Add(this.label26);
            this.tabPage_GALVOVEL.Controls.Add(this.txtbox_GALVOVEL_localpath);
            this.tabPage_GALVOVEL.Controls.Add(this.btn_GALVOVEL_save);
            this.tabPage_GALVOVEL.Controls.Add(this.Btn_GALVOVEL_sendtolocalpath);
            this.tabPage_GALVOVEL.Controls.Add(this.Btn_GALVOVEL_sendtoFTP);
            this.tabPage_GALVOVEL.Controls.Add(this.listBox1);
            this.tabPage_GALVOVEL.Location = new System.Drawing.Point(4, 25);
            this.tabPage_GALVOVEL.Name = "tabPage_GALVOVEL";
            this.tabPage_GALVOVEL.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_GALVOVEL.Size = new System.Drawing.Size(672, 531);
            this.tabPage_GALVOVEL.Text = "GALVOVEL";
            this.tabPage_GALVOVEL.UseVisualStyleBackColor = true;
            this.tabPage_GALVOVEL.TabIndex = 0;
            // 
            // listBox1
            // 
            this.listBox1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.Location = new System.Drawing.Point(10, 246);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(650, 300);
            this.listBox1.TabIndex = 0;
            // 
            // tabPage_Starmall_set
            // 
            this.tabPage_Starmall_set.Controls.Add(this.label20);
            this.tabPage_Starmall_set.Controls.Add(this.txt_Starmall_StallCode);
            this.tabPage_Starmall_set.Controls.Add(this.label21);
            this.tabPage_Starmall_set.Controls.Add(this.txt_Starmall_Local);
            this.tabPage_Starmall_set.Controls.Add(this.label19);
            this.tabPage_Starmall_set.Controls.Add(this.txt_Starmall_Network);
            this.tabPage_Starmall_set.Controls.Add(this.label76);
            this.tabPage_Starmall_set.Controls.Add(this.StarmallNetworkUsernameTextbox);
            this.tabPage_Starmall_set.Controls.Add(this.label77);
            this.tabPage_Starmall_set.Controls.Add(this.StarmallNetworkPasswordTextbox);
            this.tabPage_Starmall_set.Controls.Add(this.btn_Starmall_save);
            this.tabPage_Starmall_set.Controls.Add(this.DGV_Department);
            this.tabPage_Starmall_set.Controls.Add(this.txtboxdeptcode);
            this.tabPage_Starmall_set.Controls.Add(this.Starmall_save_dept);
            this.tabPage_Starmall_set.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Starmall_set.Name = "tabPage_Starmall_set";
            this.tabPage_Starmall_set.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Starmall_set.Size = new System.Drawing.Size(672, 531);
            this.tabPage_Starmall_set.Text = "Starmall Setting";
            this.tabPage_Starmall_set.UseVisualStyleBackColor = true;
            this.tabPage_Starmall_set.TabIndex = 1;
            // 
            // DGV_Department
            // 
            this.DGV_Department.AllowUserToAddRows = false;
            this.DGV_Department.AllowUserToDeleteRows = false;
            this.DGV_Department.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_Department.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCode,
            this.colname,
            this.colDeptcode});
            this.DGV_Department.Location = new System.Drawing.Point(10, 222);
            this.DGV_Department.Name = "DGV_Department";
            this.DGV_Department.MultiSelect = false;
            this.DGV_Department.ReadOnly = true;
            this.DGV_Department.RowHeadersVisible = false;
            this.DGV_Department.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_Department.Size = new System.Drawing.Size(450, 250);
            this.DGV_Department.TabIndex = 0;
            // 
            // colCode
            // 
            this.colCode.DataPropertyName = "code";
            this.colCode.HeaderText = "Code";
            this.colCode.ReadOnly = true;
            this.colCode.Width = 100;
            this.colCode.Name = "colCode";
            // 
            // colname
            // 
            this.colname.DataPropertyName = "name";
            this.colname.HeaderText = "Department";
            this.colname.ReadOnly = true;
            this.colname.Width = 200;
            this.colname.Name = "colname";
            // 
            // colDeptcode
            // 
            this.colDeptcode.DataPropertyName = "DeptCode";
            this.colDeptcode.HeaderText = "Mall Dept. Code";
            this.colDeptcode.ReadOnly = true;
            this.colDeptcode.Width = 120;
            this.colDeptcode.Name = "colDeptcode";
            // 
            // txtboxdeptcode
            // 
            this.txtboxdeptcode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtboxdeptcode.Location = new System.Drawing.Point(470, 222);
            this.txtboxdeptcode.Name = "txtboxdeptcode";
            this.txtboxdeptcode.Size = new System.Drawing.Size(180, 22);
            this.txtboxdeptcode.TabIndex = 1;
            // 
            // Starmall_save_dept
            // 
            this.Starmall_save_dept.BackColor = System.Drawing.Color.Navy;
            this.Starmall_save_dept.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Starmall_save_dept.ForeColor = System.Drawing.Color.White;
            this.Starmall_save_dept.Location = new System.Drawing.Point(470, 252);
            this.Starmall_save_dept.Name = "Starmall_save_dept";
            this.Starmall_save_dept.Size = new System.Drawing.Size(130, 45);
            this.Starmall_save_dept.Text = "Save\r\nDept. Code";
            this.Starmall_save_dept.UseVisualStyleBackColor = false;
            this.Starmall_save_dept.TabIndex = 2;
            this.Starmall_save_dept.Click += new System.EventHandler(this.Starmall_save_dept_Click);
            // 
            // tabPage_SM_set
            // 
            this.tabPage_SM_set.Controls.Add(this.label2);
            this.tabPage_SM_set.Controls.Add(this.txt_SM_directory);
            this.tabPage_SM_set.Controls.Add(this.label3);
            this.tabPage_SM_set.Controls.Add(this.txt_SM_mallcode);
            this.tabPage_SM_set.Controls.Add(this.label14);
            this.tabPage_SM_set.Controls.Add(this.txt_SM_tenantno);
            this.tabPage_SM_set.Controls.Add(this.label15);
            this.tabPage_SM_set.Controls.Add(this.txt_SM_classcode);
            this.tabPage_SM_set.Controls.Add(this.label16);
            this.tabPage_SM_set.Controls.Add(this.txt_SM_tradecode);
            this.tabPage_SM_set.Controls.Add(this.label17);
            this.tabPage_SM_set.Controls.Add(this.txt_SM_outletno);
            this.tabPage_SM_set.Controls.Add(this.label18);
            this.tabPage_SM_set.Controls.Add(this.txt_SM_salestype);
            this.tabPage_SM_set.Controls.Add(this.label7);
            this.tabPage_SM_set.Controls.Add(this.txt_SM_machineno);
            this.tabPage_SM_set.Controls.Add(this.label6);
            this.tabPage_SM_set.Controls.Add(this.txt_SM_serialno);
            this.tabPage_SM_set.Controls.Add(this.lblMacAddress);
            this.tabPage_SM_set.Controls.Add(this.btn_SM_save);
            this.tabPage_SM_set.Location = new System.Drawing.Point(4, 25);
            this.tabPage_SM_set.Name = "tabPage_SM_set";
            this.tabPage_SM_set.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_SM_set.Size = new System.Drawing.Size(672, 531);
            this.tabPage_SM_set.Text = "SM Settings";
            this.tabPage_SM_set.UseVisualStyleBackColor = true;
            this.tabPage_SM_set.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(10, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 16);
            this.label2.Text = "Local Path:";
            this.label2.TabIndex = 0;
            // 
            // txt_SM_directory
            // 
            this.txt_SM_directory.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_SM_directory.Location = new System.Drawing.Point(160, 12);
            this.txt_SM_directory.Name = "txt_SM_directory";
            this.txt_SM_directory.Size = new System.Drawing.Size(220, 22);
            this.txt_SM_directory.TabIndex = 1;
            this.txt_SM_directory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_SM_directory_KeyPress);
            // 
            // btn_SM_save
            // 
            this.btn_SM_save.BackColor = System.Drawing.Color.Navy;
            this.btn_SM_save.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SM_save.ForeColor = System.Drawing.Color.White;
            this.btn_SM_save.Location = new System.Drawing.Point(10, 317);
            this.btn_SM_save.Name = "btn_SM_save";
            this.btn_SM_save.Size = new System.Drawing.Size(130, 45);
            this.btn_SM_save.Text = "Save";
            this.btn_SM_save.UseVisualStyleBackColor = false;
            this.btn_SM_save.TabIndex = 2;
            this.btn_SM_save.Click += new System.EventHandler(this.btn_SM_save_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(10, 75);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(150, 16);
            this.label14.Text = "Tenant No.:";
            this.label14.TabIndex = 3;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(10, 165);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(150, 16);
            this.label17.Text = "Outlet No.:";
            this.label17.TabIndex = 4;
            // 
            // txt_SM_outletno
            // 
            this.txt_SM_outletno.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_SM_outletno.Location = new System.Drawing.Point(160, 162);
            this.txt_SM_outletno.Name = "txt_SM_outletno";
            this.txt_SM_outletno.Size = new System.Drawing.Size(220, 22);
            this.txt_SM_outletno.TabIndex = 5;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(10, 135);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(150, 16);
            this.label16.Text = "Trade Code:";
            this.label16.TabIndex = 6;
            // 
            // txt_SM_tradecode
            // 
            this.txt_SM_tradecode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_SM_tradecode.Location = new System.Drawing.Point(160, 132);
            this.txt_SM_tradecode.Name = "txt_SM_tradecode";
            this.txt_SM_tradecode.Size = new System.Drawing.Size(220, 22);
            this.txt_SM_tradecode.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(10, 105);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(150, 16);
            this.label15.Text = "Class Code:";
            this.label15.TabIndex = 8;
            // 
            // txt_SM_classcode
            // 
            this.txt_SM_classcode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_SM_classcode.Location = new System.Drawing.Point(160, 102);
            this.txt_SM_classcode.Name = "txt_SM_classcode";
            this.txt_SM_classcode.Size = new System.Drawing.Size(220, 22);
            this.txt_SM_classcode.TabIndex = 9;
            // 
            // txt_SM_tenantno
            // 
            this.txt_SM_tenantno.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_SM_tenantno.Location = new System.Drawing.Point(160, 72);
            this.txt_SM_tenantno.Name = "txt_SM_tenantno";
            this.txt_SM_tenantno.Size = new System.Drawing.Size(220, 22);
            this.txt_SM_tenantno.TabIndex = 10;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(10, 195);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(150, 16);
            this.label18.Text = "Sales Type:";
            this.label18.TabIndex = 11;
            // 
            // txt_SM_salestype
            // 
            this.txt_SM_salestype.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_SM_salestype.Location = new System.Drawing.Point(160, 192);
            this.txt_SM_salestype.Name = "txt_SM_salestype";
            this.txt_SM_salestype.Size = new System.Drawing.Size(220, 22);
            this.txt_SM_salestype.TabIndex = 12;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(10, 75);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(150, 16);
            this.label19.Text = "Network Path:";
            this.label19.TabIndex = 3;
            // 
            // txt_Starmall_Network
            // 
            this.txt_Starmall_Network.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Starmall_Network.Location = new System.Drawing.Point(160, 72);
            this.txt_Starmall_Network.Name = "txt_Starmall_Network";
            this.txt_Starmall_Network.Size = new System.Drawing.Size(220, 22);
            this.txt_Starmall_Network.TabIndex = 4;
            this.txt_Starmall_Network.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Starmall_Network_KeyPress);
            // 
            // txt_Starmall_StallCode
            // 
            this.txt_Starmall_StallCode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Starmall_StallCode.Location = new System.Drawing.Point(160, 12);
            this.txt_Starmall_StallCode.Name = "txt_Starmall_StallCode";
            this.txt_Starmall_StallCode.Size = new System.Drawing.Size(220, 22);
            this.txt_Starmall_StallCode.TabIndex = 5;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(10, 15);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(150, 16);
            this.label20.Text = "Stall Code:";
            this.label20.TabIndex = 6;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(10, 45);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(150, 16);
            this.label21.Text = "Local Path:";
            this.label21.TabIndex = 7;
            // 
            // txt_Starmall_Local
            // 
            this.txt_Starmall_Local.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Starmall_Local.Location = new System.Drawing.Point(160, 42);
            this.txt_Starmall_Local.Name = "txt_Starmall_Local";
            this.txt_Starmall_Local.Size = new System.Drawing.Size(220, 22);
            this.txt_Starmall_Local.TabIndex = 8;
            this.txt_Starmall_Local.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Starmall_Local_KeyPress);
            // 
            // tabPage_Starmall
            // 
            this.tabPage_Starmall.Controls.Add(this.label22);
            this.tabPage_Starmall.Controls.Add(this.listBox3);
            this.tabPage_Starmall.Controls.Add(this.btn_Starmall_sendToLocal);
            this.tabPage_Starmall.Controls.Add(this.btn_Starmall_sendtonetwork);
            this.tabPage_Starmall.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Starmall.Name = "tabPage_Starmall";
            this.tabPage_Starmall.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Starmall.Size = new System.Drawing.Size(672, 531);
            this.tabPage_Starmall.Text = "Starmall";
            this.tabPage_Starmall.UseVisualStyleBackColor = true;
            this.tabPage_Starmall.TabIndex = 3;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(10, 12);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(150, 16);
            this.label22.Text = "Sales File:";
            this.label22.TabIndex = 0;
            // 
            // btn_Starmall_sendToLocal
            // 
            this.btn_Starmall_sendToLocal.BackColor = System.Drawing.Color.Navy;
            this.btn_Starmall_sendToLocal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Starmall_sendToLocal.ForeColor = System.Drawing.Color.White;
            this.btn_Starmall_sendToLocal.Location = new System.Drawing.Point(10, 430);
            this.btn_Starmall_sendToLocal.Name = "btn_Starmall_sendToLocal";
            this.btn_Starmall_sendToLocal.Size = new System.Drawing.Size(130, 45);
            this.btn_Starmall_sendToLocal.Text = "Send to\r\nLocal Path";
            this.btn_Starmall_sendToLocal.UseVisualStyleBackColor = false;
            this.btn_Starmall_sendToLocal.TabIndex = 1;
            this.btn_Starmall_sendToLocal.Click += new System.EventHandler(this.btn_Starmall_sendToLocal_Click);
            // 
            // listBox3
            // 
            this.listBox3.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox3.FormattingEnabled = true;
            this.listBox3.HorizontalScrollbar = true;
            this.listBox3.Location = new System.Drawing.Point(10, 35);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(650, 380);
            this.listBox3.TabIndex = 2;
            // 
            // btn_Starmall_sendtonetwork
            // 
            this.btn_Starmall_sendtonetwork.BackColor = System.Drawing.Color.Navy;
            this.btn_Starmall_sendtonetwork.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Starmall_sendtonetwork.ForeColor = System.Drawing.Color.White;
            this.btn_Starmall_sendtonetwork.Location = new System.Drawing.Point(150, 430);
            this.btn_Starmall_sendtonetwork.Name = "btn_Starmall_sendtonetwork";
            this.btn_Starmall_sendtonetwork.Size = new System.Drawing.Size(130, 45);
            this.btn_Starmall_sendtonetwork.Text = "Send to\r\nNetwork";
            this.btn_Starmall_sendtonetwork.UseVisualStyleBackColor = false;
            this.btn_Starmall_sendtonetwork.TabIndex = 3;
            this.btn_Starmall_sendtonetwork.Click += new System.EventHandler(this.btn_Starmall_sendtonetwork_Click);
            // 
            // Btn_GALVOVEL_sendtoFTP
            // 
            this.Btn_GALVOVEL_sendtoFTP.BackColor = System.Drawing.Color.Navy;
            this.Btn_GALVOVEL_sendtoFTP.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_GALVOVEL_sendtoFTP.ForeColor = System.Drawing.Color.White;
            this.Btn_GALVOVEL_sendtoFTP.Location = new System.Drawing.Point(290, 186);
            this.Btn_GALVOVEL_sendtoFTP.Name = "Btn_GALVOVEL_sendtoFTP";
            this.Btn_GALVOVEL_sendtoFTP.Size = new System.Drawing.Size(130, 45);
            this.Btn_GALVOVEL_sendtoFTP.Text = "Send to\r\nFTP";
            this.Btn_GALVOVEL_sendtoFTP.UseVisualStyleBackColor = false;
            this.Btn_GALVOVEL_sendtoFTP.TabIndex = 1;
            this.Btn_GALVOVEL_sendtoFTP.Click += new System.EventHandler(this.Btn_GALVOVEL_sendtoFTP_Click);
            // 
            // Btn_GALVOVEL_sendtolocalpath
            // 
            this.Btn_GALVOVEL_sendtolocalpath.BackColor = System.Drawing.Color.Navy;
            this.Btn_GALVOVEL_sendtolocalpath.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_GALVOVEL_sendtolocalpath.ForeColor = System.Drawing.Color.White;
            this.Btn_GALVOVEL_sendtolocalpath.Location = new System.Drawing.Point(150, 186);
            this.Btn_GALVOVEL_sendtolocalpath.Name = "Btn_GALVOVEL_sendtolocalpath";
            this.Btn_GALVOVEL_sendtolocalpath.Size = new System.Drawing.Size(130, 45);
            this.Btn_GALVOVEL_sendtolocalpath.Text = "Send to\r\nLocal Path";
            this.Btn_GALVOVEL_sendtolocalpath.UseVisualStyleBackColor = false;
            this.Btn_GALVOVEL_sendtolocalpath.TabIndex = 2;
            this.Btn_GALVOVEL_sendtolocalpath.Click += new System.EventHandler(this.Btn_GALVOVEL_sendtolocalpath_Click);
            // 
            // txtbox_GALVOVEL_tenantid
            // 
            this.txtbox_GALVOVEL_tenantid.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_GALVOVEL_tenantid.Location = new System.Drawing.Point(160, 116);
            this.txtbox_GALVOVEL_tenantid.Name = "txtbox_GALVOVEL_tenantid";
            this.txtbox_GALVOVEL_tenantid.Size = new System.Drawing.Size(220, 22);
            this.txtbox_GALVOVEL_tenantid.TabIndex = 3;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(10, 119);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(150, 16);
            this.label25.Text = "Tenant ID:";
            this.label25.TabIndex = 4;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(10, 149);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(150, 16);
            this.label26.Text = "Local Path:";
            this.label26.TabIndex = 5;
            // 
            // txtbox_GALVOVEL_localpath
            // 
            this.txtbox_GALVOVEL_localpath.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_GALVOVEL_localpath.Location = new System.Drawing.Point(160, 146);
            this.txtbox_GALVOVEL_localpath.Name = "txtbox_GALVOVEL_localpath";
            this.txtbox_GALVOVEL_localpath.Size = new System.Drawing.Size(220, 22);
            this.txtbox_GALVOVEL_localpath.TabIndex = 6;
            this.txtbox_GALVOVEL_localpath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox_GALVOVEL_localpath_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 16);
            this.label1.Text = "FTP Password:";
            this.label1.TabIndex = 7;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(10, 15);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(150, 16);
            this.label23.Text = "FTP Address:";
            this.label23.TabIndex = 8;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(10, 59);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(150, 16);
            this.label24.Text = "FTP Username:";
            this.label24.TabIndex = 9;
            // 
            // txtbox_GALVOVEL_ftppassword
            // 
            this.txtbox_GALVOVEL_ftppassword.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_GALVOVEL_ftppassword.Location = new System.Drawing.Point(160, 86);
            this.txtbox_GALVOVEL_ftppassword.Name = "txtbox_GALVOVEL_ftppassword";
            this.txtbox_GALVOVEL_ftppassword.Size = new System.Drawing.Size(220, 22);
            this.txtbox_GALVOVEL_ftppassword.TabIndex = 10;
            // 
            // txtbox_GALVOVEL_ftpusername
            // 
            this.txtbox_GALVOVEL_ftpusername.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_GALVOVEL_ftpusername.Location = new System.Drawing.Point(160, 56);
            this.txtbox_GALVOVEL_ftpusername.Name = "txtbox_GALVOVEL_ftpusername";
            this.txtbox_GALVOVEL_ftpusername.Size = new System.Drawing.Size(220, 22);
            this.txtbox_GALVOVEL_ftpusername.TabIndex = 11;
            // 
            // txtbox_GALVOVEL_ftpaddress
            // 
            this.txtbox_GALVOVEL_ftpaddress.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_GALVOVEL_ftpaddress.Location = new System.Drawing.Point(160, 12);
            this.txtbox_GALVOVEL_ftpaddress.Name = "txtbox_GALVOVEL_ftpaddress";
            this.txtbox_GALVOVEL_ftpaddress.Size = new System.Drawing.Size(220, 22);
            this.txtbox_GALVOVEL_ftpaddress.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(10, 255);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 16);
            this.label6.Text = "Serial No.:";
            this.label6.TabIndex = 13;
            // 
            // txt_SM_serialno
            // 
            this.txt_SM_serialno.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_SM_serialno.Location = new System.Drawing.Point(160, 252);
            this.txt_SM_serialno.Name = "txt_SM_serialno";
            this.txt_SM_serialno.Size = new System.Drawing.Size(220, 22);
            this.txt_SM_serialno.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(10, 225);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 16);
            this.label7.Text = "Machine No.:";
            this.label7.TabIndex = 15;
            // 
            // txt_SM_machineno
            // 
            this.txt_SM_machineno.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_SM_machineno.Location = new System.Drawing.Point(160, 222);
            this.txt_SM_machineno.Name = "txt_SM_machineno";
            this.txt_SM_machineno.Size = new System.Drawing.Size(220, 22);
            this.txt_SM_machineno.TabIndex = 16;
            // 
            // bgw_sendftp
            // 
            this.bgw_sendftp.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_sendftp_DoWork);
            this.bgw_sendftp.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgw_sendftp_RunWorkerCompleted);
            // 
            // btn_Starmall_save
            // 
            this.btn_Starmall_save.BackColor = System.Drawing.Color.Navy;
            this.btn_Starmall_save.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Starmall_save.ForeColor = System.Drawing.Color.White;
            this.btn_Starmall_save.Location = new System.Drawing.Point(10, 167);
            this.btn_Starmall_save.Name = "btn_Starmall_save";
            this.btn_Starmall_save.Size = new System.Drawing.Size(130, 45);
            this.btn_Starmall_save.Text = "Save";
            this.btn_Starmall_save.UseVisualStyleBackColor = false;
            this.btn_Starmall_save.TabIndex = 9;
            this.btn_Starmall_save.Click += new System.EventHandler(this.btn_Starmall_save_Click);
            // 
            // btn_GALVOVEL_save
            // 
            this.btn_GALVOVEL_save.BackColor = System.Drawing.Color.Navy;
            this.btn_GALVOVEL_save.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_GALVOVEL_save.ForeColor = System.Drawing.Color.White;
            this.btn_GALVOVEL_save.Location = new System.Drawing.Point(10, 186);
            this.btn_GALVOVEL_save.Name = "btn_GALVOVEL_save";
            this.btn_GALVOVEL_save.Size = new System.Drawing.Size(130, 45);
            this.btn_GALVOVEL_save.Text = "Save";
            this.btn_GALVOVEL_save.UseVisualStyleBackColor = false;
            this.btn_GALVOVEL_save.TabIndex = 13;
            this.btn_GALVOVEL_save.Click += new System.EventHandler(this.btn_GALVOVEL_save_Click);
            // 
            // tabPage_SM
            // 
            this.tabPage_SM.Controls.Add(this.label11);
            this.tabPage_SM.Controls.Add(this.label12);
            this.tabPage_SM.Controls.Add(this.listBox4);
            this.tabPage_SM.Controls.Add(this.listBox2);
            this.tabPage_SM.Controls.Add(this.btn_refresh_sales_today);
            this.tabPage_SM.Controls.Add(this.SM_Printsales);
            this.tabPage_SM.Location = new System.Drawing.Point(4, 25);
            this.tabPage_SM.Name = "tabPage_SM";
            this.tabPage_SM.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_SM.Size = new System.Drawing.Size(672, 531);
            this.tabPage_SM.Text = "SM";
            this.tabPage_SM.UseVisualStyleBackColor = true;
            this.tabPage_SM.TabIndex = 4;
            // 
            // btn_refresh_sales_today
            // 
            this.btn_refresh_sales_today.BackColor = System.Drawing.Color.Navy;
            this.btn_refresh_sales_today.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_refresh_sales_today.ForeColor = System.Drawing.Color.White;
            this.btn_refresh_sales_today.Location = new System.Drawing.Point(10, 465);
            this.btn_refresh_sales_today.Name = "btn_refresh_sales_today";
            this.btn_refresh_sales_today.Size = new System.Drawing.Size(130, 45);
            this.btn_refresh_sales_today.Text = "Today's\r\nSales";
            this.btn_refresh_sales_today.UseVisualStyleBackColor = false;
            this.btn_refresh_sales_today.TabIndex = 0;
            this.btn_refresh_sales_today.Click += new System.EventHandler(this.btn_refresh_sales_today_Click);
            // 
            // listBox4
            // 
            this.listBox4.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox4.FormattingEnabled = true;
            this.listBox4.HorizontalScrollbar = true;
            this.listBox4.Items.AddRange(new object[] {
            "Mall code",
            "Tenant no.",
            "Class code",
            "Trade code",
            "Outlet no.",
            "New GT",
            "Old GT",
            "Sales type",
            "Net sales",
            "Regular disc.",
            "Employee disc.",
            "Senior disc.",
            "VIP disc.",
            "PWD disc.",
            "GPC disc.",
            "Discount 1",
            "Discount 2",
            "Discount 3",
            "Discount 4",
            "Discount 5",
            "Discount 6",
            "VAT",
            "Local tax",
            "Other tax",
            "Adj (+)",
            "Adj (-)",
            "Non-VAT adj (+)",
            "Non-VAT adj (-)",
            "Daily sales",
            "Void",
            "Refund",
            "Total sales",
            "Non-VAT sales",
            "Non-cash",
            "Cash",
            "Gift cheque",
            "Debit card",
            "Other tender",
            "MasterCard",
            "Visa",
            "Amex",
            "Diners",
            "JCB",
            "Other card",
            "Service charge",
            "Other charge",
            "First trans. no.",
            "Last trans. no.",
            "No. of trans.",
            "Beginning OR",
            "Ending OR",
            "Cash count",
            "GC count",
            "Debit count",
            "Other tender count",
            "MC count",
            "Visa count",
            "Amex count",
            "Diners count",
            "JCB count",
            "Other card count",
            "Machine no.",
            "Serial no.",
            "Z counter",
            "Time",
            "Date"});
            this.listBox4.Location = new System.Drawing.Point(10, 55);
            this.listBox4.Name = "listBox4";
            this.listBox4.Size = new System.Drawing.Size(200, 400);
            this.listBox4.TabIndex = 1;
            this.listBox4.SelectedIndexChanged += new System.EventHandler(this.listBox4_SelectedIndexChanged);
            // 
            // listBox2
            // 
            this.listBox2.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox2.FormattingEnabled = true;
            this.listBox2.HorizontalScrollbar = true;
            this.listBox2.Location = new System.Drawing.Point(215, 55);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(445, 400);
            this.listBox2.TabIndex = 2;
            this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
            // 
            // SM_Printsales
            // 
            this.SM_Printsales.BackColor = System.Drawing.Color.Navy;
            this.SM_Printsales.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SM_Printsales.ForeColor = System.Drawing.Color.White;
            this.SM_Printsales.Location = new System.Drawing.Point(150, 465);
            this.SM_Printsales.Name = "SM_Printsales";
            this.SM_Printsales.Size = new System.Drawing.Size(130, 45);
            this.SM_Printsales.Text = "Print\r\nSales";
            this.SM_Printsales.UseVisualStyleBackColor = false;
            this.SM_Printsales.TabIndex = 3;
            this.SM_Printsales.Click += new System.EventHandler(this.SM_Printsales_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(10, 12);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(150, 16);
            this.label11.Text = "File Format:   MMddyyyy.txt";
            this.label11.TabIndex = 4;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(10, 32);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(150, 16);
            this.label12.Text = "Sales Report:";
            this.label12.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(350, 640);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(150, 16);
            this.label13.Text = "";
            this.label13.TabIndex = 4;
            // 
            // tabPage_Lanvetor
            // 
            this.tabPage_Lanvetor.Controls.Add(this.listBox5);
            this.tabPage_Lanvetor.Controls.Add(this.Btn_FISHER_sendtolocalpath);
            this.tabPage_Lanvetor.Controls.Add(this.Btn_FISHER_sendtoFTP);
            this.tabPage_Lanvetor.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Lanvetor.Name = "tabPage_Lanvetor";
            this.tabPage_Lanvetor.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Lanvetor.Size = new System.Drawing.Size(672, 531);
            this.tabPage_Lanvetor.Text = "LANVETOR";
            this.tabPage_Lanvetor.UseVisualStyleBackColor = true;
            this.tabPage_Lanvetor.TabIndex = 5;
            // 
            // tabPage_Lanvetor_set
            // 
            this.tabPage_Lanvetor_set.Controls.Add(this.label27);
            this.tabPage_Lanvetor_set.Controls.Add(this.txt_Lanvetor_AcctNo);
            this.tabPage_Lanvetor_set.Controls.Add(this.label28);
            this.tabPage_Lanvetor_set.Controls.Add(this.txtbox_FISHER_localpath);
            this.tabPage_Lanvetor_set.Controls.Add(this.label29);
            this.tabPage_Lanvetor_set.Controls.Add(this.txtbox_FISHER_ftpaddress);
            this.tabPage_Lanvetor_set.Controls.Add(this.lblLanvetorFtpSample);
            this.tabPage_Lanvetor_set.Controls.Add(this.label30);
            this.tabPage_Lanvetor_set.Controls.Add(this.txtbox_FISHER_ftpusername);
            this.tabPage_Lanvetor_set.Controls.Add(this.label31);
            this.tabPage_Lanvetor_set.Controls.Add(this.txtbox_FISHER_ftppassword);
            this.tabPage_Lanvetor_set.Controls.Add(this.btn_FISHER_save);
            this.tabPage_Lanvetor_set.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Lanvetor_set.Name = "tabPage_Lanvetor_set";
            this.tabPage_Lanvetor_set.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Lanvetor_set.Size = new System.Drawing.Size(672, 531);
            this.tabPage_Lanvetor_set.Text = "LANVETOR Settings";
            this.tabPage_Lanvetor_set.UseVisualStyleBackColor = true;
            this.tabPage_Lanvetor_set.TabIndex = 6;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(10, 15);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(150, 16);
            this.label27.Text = "Account No.:";
            this.label27.TabIndex = 0;
            // 
            // txt_Lanvetor_AcctNo
            // 
            this.txt_Lanvetor_AcctNo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Lanvetor_AcctNo.Location = new System.Drawing.Point(160, 12);
            this.txt_Lanvetor_AcctNo.Name = "txt_Lanvetor_AcctNo";
            this.txt_Lanvetor_AcctNo.Size = new System.Drawing.Size(220, 22);
            this.txt_Lanvetor_AcctNo.TabIndex = 1;
            // 
            // listBox5
            // 
            this.listBox5.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox5.FormattingEnabled = true;
            this.listBox5.HorizontalScrollbar = true;
            this.listBox5.Location = new System.Drawing.Point(10, 12);
            this.listBox5.Name = "listBox5";
            this.listBox5.Size = new System.Drawing.Size(650, 400);
            this.listBox5.TabIndex = 0;
            // 
            // Btn_FISHER_sendtolocalpath
            // 
            this.Btn_FISHER_sendtolocalpath.BackColor = System.Drawing.Color.Navy;
            this.Btn_FISHER_sendtolocalpath.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_FISHER_sendtolocalpath.ForeColor = System.Drawing.Color.White;
            this.Btn_FISHER_sendtolocalpath.Location = new System.Drawing.Point(10, 430);
            this.Btn_FISHER_sendtolocalpath.Name = "Btn_FISHER_sendtolocalpath";
            this.Btn_FISHER_sendtolocalpath.Size = new System.Drawing.Size(130, 45);
            this.Btn_FISHER_sendtolocalpath.Text = "Send to\r\nLocal Path";
            this.Btn_FISHER_sendtolocalpath.UseVisualStyleBackColor = false;
            this.Btn_FISHER_sendtolocalpath.TabIndex = 1;
            this.Btn_FISHER_sendtolocalpath.Click += new System.EventHandler(this.Btn_FISHER_sendtolocalpath_Click);
            // 
            // btn_FISHER_save
            // 
            this.btn_FISHER_save.BackColor = System.Drawing.Color.Navy;
            this.btn_FISHER_save.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_FISHER_save.ForeColor = System.Drawing.Color.White;
            this.btn_FISHER_save.Location = new System.Drawing.Point(10, 181);
            this.btn_FISHER_save.Name = "btn_FISHER_save";
            this.btn_FISHER_save.Size = new System.Drawing.Size(130, 45);
            this.btn_FISHER_save.Text = "Save";
            this.btn_FISHER_save.UseVisualStyleBackColor = false;
            this.btn_FISHER_save.TabIndex = 2;
            this.btn_FISHER_save.Click += new System.EventHandler(this.btn_LANVETOR_save_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(10, 75);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(150, 16);
            this.label29.Text = "FTP Address:";
            this.label29.TabIndex = 3;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(10, 119);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(150, 16);
            this.label30.Text = "FTP Username:";
            this.label30.TabIndex = 4;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(10, 149);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(150, 16);
            this.label31.Text = "FTP Password:";
            this.label31.TabIndex = 5;
            // 
            // txtbox_FISHER_ftppassword
            // 
            this.txtbox_FISHER_ftppassword.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_FISHER_ftppassword.Location = new System.Drawing.Point(160, 146);
            this.txtbox_FISHER_ftppassword.Name = "txtbox_FISHER_ftppassword";
            this.txtbox_FISHER_ftppassword.Size = new System.Drawing.Size(220, 22);
            this.txtbox_FISHER_ftppassword.TabIndex = 6;
            // 
            // txtbox_FISHER_ftpusername
            // 
            this.txtbox_FISHER_ftpusername.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_FISHER_ftpusername.Location = new System.Drawing.Point(160, 116);
            this.txtbox_FISHER_ftpusername.Name = "txtbox_FISHER_ftpusername";
            this.txtbox_FISHER_ftpusername.Size = new System.Drawing.Size(220, 22);
            this.txtbox_FISHER_ftpusername.TabIndex = 7;
            // 
            // txtbox_FISHER_ftpaddress
            // 
            this.txtbox_FISHER_ftpaddress.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_FISHER_ftpaddress.Location = new System.Drawing.Point(160, 72);
            this.txtbox_FISHER_ftpaddress.Name = "txtbox_FISHER_ftpaddress";
            this.txtbox_FISHER_ftpaddress.Size = new System.Drawing.Size(220, 22);
            this.txtbox_FISHER_ftpaddress.TabIndex = 8;
            this.txtbox_FISHER_ftpaddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox_FISHER_ftpaddress_KeyPress);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(10, 45);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(150, 16);
            this.label28.Text = "Local Path:";
            this.label28.TabIndex = 9;
            // 
            // txtbox_FISHER_localpath
            // 
            this.txtbox_FISHER_localpath.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_FISHER_localpath.Location = new System.Drawing.Point(160, 42);
            this.txtbox_FISHER_localpath.Name = "txtbox_FISHER_localpath";
            this.txtbox_FISHER_localpath.Size = new System.Drawing.Size(220, 22);
            this.txtbox_FISHER_localpath.TabIndex = 10;
            this.txtbox_FISHER_localpath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox_FISHER_localpath_KeyPress);
            // 
            // Btn_FISHER_sendtoFTP
            // 
            this.Btn_FISHER_sendtoFTP.BackColor = System.Drawing.Color.Navy;
            this.Btn_FISHER_sendtoFTP.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_FISHER_sendtoFTP.ForeColor = System.Drawing.Color.White;
            this.Btn_FISHER_sendtoFTP.Location = new System.Drawing.Point(150, 430);
            this.Btn_FISHER_sendtoFTP.Name = "Btn_FISHER_sendtoFTP";
            this.Btn_FISHER_sendtoFTP.Size = new System.Drawing.Size(130, 45);
            this.Btn_FISHER_sendtoFTP.Text = "Send to\r\nFTP";
            this.Btn_FISHER_sendtoFTP.UseVisualStyleBackColor = false;
            this.Btn_FISHER_sendtoFTP.TabIndex = 2;
            this.Btn_FISHER_sendtoFTP.Click += new System.EventHandler(this.Btn_FISHER_sendtoFTP_Click);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(350, 658);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(150, 16);
            this.label32.Text = "";
            this.label32.TabIndex = 5;
            // 
            // lblMacAddress
            // 
            this.lblMacAddress.AutoSize = true;
            this.lblMacAddress.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMacAddress.Location = new System.Drawing.Point(10, 285);
            this.lblMacAddress.Name = "lblMacAddress";
            this.lblMacAddress.Size = new System.Drawing.Size(150, 16);
            this.lblMacAddress.Text = "MAC ADDRESS:";
            this.lblMacAddress.TabIndex = 17;
            // 
            // lblGALVOVELFtpSample
            // 
            this.lblGALVOVELFtpSample.AutoSize = true;
            this.lblGALVOVELFtpSample.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGALVOVELFtpSample.Location = new System.Drawing.Point(160, 36);
            this.lblGALVOVELFtpSample.Name = "lblGALVOVELFtpSample";
            this.lblGALVOVELFtpSample.Size = new System.Drawing.Size(150, 16);
            this.lblGALVOVELFtpSample.Text = "e.g. 192.168.1.10/sales";
            this.lblGALVOVELFtpSample.TabIndex = 14;
            // 
            // lblLanvetorFtpSample
            // 
            this.lblLanvetorFtpSample.AutoSize = true;
            this.lblLanvetorFtpSample.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLanvetorFtpSample.Location = new System.Drawing.Point(160, 96);
            this.lblLanvetorFtpSample.Name = "lblLanvetorFtpSample";
            this.lblLanvetorFtpSample.Size = new System.Drawing.Size(150, 16);
            this.lblLanvetorFtpSample.Text = "e.g. 192.168.1.10/sales";
            this.lblLanvetorFtpSample.TabIndex = 11;
            // 
            // tabPage_GreenField
            // 
            this.tabPage_GreenField.Controls.Add(this.label39);
            this.tabPage_GreenField.Controls.Add(this.label8);
            this.tabPage_GreenField.Controls.Add(this.txtbox_GREEN_acctno);
            this.tabPage_GreenField.Controls.Add(this.label9);
            this.tabPage_GreenField.Controls.Add(this.txtbox_GREEN_terminal);
            this.tabPage_GreenField.Controls.Add(this.label10);
            this.tabPage_GreenField.Controls.Add(this.txtbox_GREEN_Local);
            this.tabPage_GreenField.Controls.Add(this.label40);
            this.tabPage_GreenField.Controls.Add(this.label4);
            this.tabPage_GreenField.Controls.Add(this.txtbox_GREEN_networkpath);
            this.tabPage_GreenField.Controls.Add(this.label41);
            this.tabPage_GreenField.Controls.Add(this.lblNetworkUserNameTxt);
            this.tabPage_GreenField.Controls.Add(this.txtbox_GREEN_networkusername);
            this.tabPage_GreenField.Controls.Add(this.lblNetworkPasswordTxt);
            this.tabPage_GreenField.Controls.Add(this.txtbox_GREEN_networkpassword);
            this.tabPage_GreenField.Controls.Add(this.btn_GREEN_save);
            this.tabPage_GreenField.Controls.Add(this.label33);
            this.tabPage_GreenField.Controls.Add(this.Btn_GREEN_sendtolocalpath);
            this.tabPage_GreenField.Controls.Add(this.label34);
            this.tabPage_GreenField.Controls.Add(this.Btn_GREEN_sendtonetwork);
            this.tabPage_GreenField.Controls.Add(this.label35);
            this.tabPage_GreenField.Controls.Add(this.label36);
            this.tabPage_GreenField.Controls.Add(this.listBox6);
            this.tabPage_GreenField.Location = new System.Drawing.Point(4, 25);
            this.tabPage_GreenField.Name = "tabPage_GreenField";
            this.tabPage_GreenField.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_GreenField.Size = new System.Drawing.Size(672, 531);
            this.tabPage_GreenField.Text = "GreenField";
            this.tabPage_GreenField.UseVisualStyleBackColor = true;
            this.tabPage_GreenField.TabIndex = 7;
            // 
            // listBox6
            // 
            this.listBox6.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox6.FormattingEnabled = true;
            this.listBox6.HorizontalScrollbar = true;
            this.listBox6.Location = new System.Drawing.Point(10, 342);
            this.listBox6.Name = "listBox6";
            this.listBox6.Size = new System.Drawing.Size(650, 200);
            this.listBox6.TabIndex = 0;
            // 
            // dtpSelectedDate
            // 
            this.dtpSelectedDate.CustomFormat = "yyyy-MM-dd";
            this.dtpSelectedDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpSelectedDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSelectedDate.Location = new System.Drawing.Point(12, 225);
            this.dtpSelectedDate.Name = "dtpSelectedDate";
            this.dtpSelectedDate.Size = new System.Drawing.Size(330, 22);
            this.dtpSelectedDate.TabIndex = 6;
            this.dtpSelectedDate.ValueChanged += new System.EventHandler(this.dtpSelectedDate_ValueChanged);
            // 
            // btnESC
            // 
            this.btnESC.BackColor = System.Drawing.Color.Navy;
            this.btnESC.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnESC.ForeColor = System.Drawing.Color.White;
            this.btnESC.Location = new System.Drawing.Point(12, 605);
            this.btnESC.Name = "btnESC";
            this.btnESC.Size = new System.Drawing.Size(130, 50);
            this.btnESC.Text = "ESC\r\nClose";
            this.btnESC.UseVisualStyleBackColor = false;
            this.btnESC.TabIndex = 7;
            this.btnESC.Click += new System.EventHandler(this.btnESC_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(350, 622);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 16);
            this.label5.Text = "";
            this.label5.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(10, 37);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 16);
            this.label8.Text = "Account No.:";
            this.label8.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(10, 67);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(150, 16);
            this.label9.Text = "Terminal No.:";
            this.label9.TabIndex = 2;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new System.Drawing.Point(10, 12);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(150, 16);
            this.label39.Text = "Settings";
            this.label39.TabIndex = 3;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new System.Drawing.Point(160, 162);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(150, 16);
            this.label41.Text = "e.g. \\\\server\\share";
            this.label41.TabIndex = 4;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.Location = new System.Drawing.Point(160, 118);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(150, 16);
            this.label40.Text = "e.g. /home/pos/sales/";
            this.label40.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(10, 141);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 16);
            this.label4.Text = "Network Path:";
            this.label4.TabIndex = 6;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(10, 97);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(150, 16);
            this.label10.Text = "Local Path:";
            this.label10.TabIndex = 7;
            // 
            // lblNetworkPasswordTxt
            // 
            this.lblNetworkPasswordTxt.AutoSize = true;
            this.lblNetworkPasswordTxt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNetworkPasswordTxt.Location = new System.Drawing.Point(10, 215);
            this.lblNetworkPasswordTxt.Name = "lblNetworkPasswordTxt";
            this.lblNetworkPasswordTxt.Size = new System.Drawing.Size(150, 16);
            this.lblNetworkPasswordTxt.Text = "Network Password:";
            this.lblNetworkPasswordTxt.TabIndex = 8;
            // 
            // lblNetworkUserNameTxt
            // 
            this.lblNetworkUserNameTxt.AutoSize = true;
            this.lblNetworkUserNameTxt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNetworkUserNameTxt.Location = new System.Drawing.Point(10, 185);
            this.lblNetworkUserNameTxt.Name = "lblNetworkUserNameTxt";
            this.lblNetworkUserNameTxt.Size = new System.Drawing.Size(150, 16);
            this.lblNetworkUserNameTxt.Text = "Network Username:";
            this.lblNetworkUserNameTxt.TabIndex = 9;
            // 
            // txtbox_GREEN_networkpassword
            // 
            this.txtbox_GREEN_networkpassword.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_GREEN_networkpassword.Location = new System.Drawing.Point(160, 212);
            this.txtbox_GREEN_networkpassword.Name = "txtbox_GREEN_networkpassword";
            this.txtbox_GREEN_networkpassword.Size = new System.Drawing.Size(220, 22);
            this.txtbox_GREEN_networkpassword.TabIndex = 10;
            // 
            // txtbox_GREEN_networkusername
            // 
            this.txtbox_GREEN_networkusername.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_GREEN_networkusername.Location = new System.Drawing.Point(160, 182);
            this.txtbox_GREEN_networkusername.Name = "txtbox_GREEN_networkusername";
            this.txtbox_GREEN_networkusername.Size = new System.Drawing.Size(220, 22);
            this.txtbox_GREEN_networkusername.TabIndex = 11;
            // 
            // txtbox_GREEN_networkpath
            // 
            this.txtbox_GREEN_networkpath.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_GREEN_networkpath.Location = new System.Drawing.Point(160, 138);
            this.txtbox_GREEN_networkpath.Name = "txtbox_GREEN_networkpath";
            this.txtbox_GREEN_networkpath.Size = new System.Drawing.Size(220, 22);
            this.txtbox_GREEN_networkpath.TabIndex = 12;
            this.txtbox_GREEN_networkpath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox_GREEN_Network_KeyPress);
            // 
            // txtbox_GREEN_terminal
            // 
            this.txtbox_GREEN_terminal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_GREEN_terminal.Location = new System.Drawing.Point(160, 64);
            this.txtbox_GREEN_terminal.Name = "txtbox_GREEN_terminal";
            this.txtbox_GREEN_terminal.Size = new System.Drawing.Size(220, 22);
            this.txtbox_GREEN_terminal.TabIndex = 13;
            // 
            // txtbox_GREEN_Local
            // 
            this.txtbox_GREEN_Local.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_GREEN_Local.Location = new System.Drawing.Point(160, 94);
            this.txtbox_GREEN_Local.Name = "txtbox_GREEN_Local";
            this.txtbox_GREEN_Local.Size = new System.Drawing.Size(220, 22);
            this.txtbox_GREEN_Local.TabIndex = 14;
            this.txtbox_GREEN_Local.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox_GREEN_FTPLocal_KeyPress);
            // 
            // txtbox_GREEN_acctno
            // 
            this.txtbox_GREEN_acctno.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_GREEN_acctno.Location = new System.Drawing.Point(160, 34);
            this.txtbox_GREEN_acctno.Name = "txtbox_GREEN_acctno";
            this.txtbox_GREEN_acctno.Size = new System.Drawing.Size(220, 22);
            this.txtbox_GREEN_acctno.TabIndex = 15;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(10, 297);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(150, 16);
            this.label33.Text = "Save";
            this.label33.TabIndex = 16;
            // 
            // Btn_GREEN_sendtonetwork
            // 
            this.Btn_GREEN_sendtonetwork.BackColor = System.Drawing.Color.Navy;
            this.Btn_GREEN_sendtonetwork.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_GREEN_sendtonetwork.ForeColor = System.Drawing.Color.White;
            this.Btn_GREEN_sendtonetwork.Location = new System.Drawing.Point(290, 247);
            this.Btn_GREEN_sendtonetwork.Name = "Btn_GREEN_sendtonetwork";
            this.Btn_GREEN_sendtonetwork.Size = new System.Drawing.Size(130, 45);
            this.Btn_GREEN_sendtonetwork.Text = "Send to\r\nNetwork";
            this.Btn_GREEN_sendtonetwork.UseVisualStyleBackColor = false;
            this.Btn_GREEN_sendtonetwork.TabIndex = 17;
            this.Btn_GREEN_sendtonetwork.Click += new System.EventHandler(this.Btn_GREEN_sendtonetwork_Click);
            // 
            // Btn_GREEN_sendtolocalpath
            // 
            this.Btn_GREEN_sendtolocalpath.BackColor = System.Drawing.Color.Navy;
            this.Btn_GREEN_sendtolocalpath.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_GREEN_sendtolocalpath.ForeColor = System.Drawing.Color.White;
            this.Btn_GREEN_sendtolocalpath.Location = new System.Drawing.Point(150, 247);
            this.Btn_GREEN_sendtolocalpath.Name = "Btn_GREEN_sendtolocalpath";
            this.Btn_GREEN_sendtolocalpath.Size = new System.Drawing.Size(130, 45);
            this.Btn_GREEN_sendtolocalpath.Text = "Send to\r\nLocal Path";
            this.Btn_GREEN_sendtolocalpath.UseVisualStyleBackColor = false;
            this.Btn_GREEN_sendtolocalpath.TabIndex = 18;
            this.Btn_GREEN_sendtolocalpath.Click += new System.EventHandler(this.Btn_GREEN_sendtolocalpath_Click);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(150, 297);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(150, 16);
            this.label34.Text = "Local";
            this.label34.TabIndex = 19;
            // 
            // btn_GREEN_save
            // 
            this.btn_GREEN_save.BackColor = System.Drawing.Color.Navy;
            this.btn_GREEN_save.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_GREEN_save.ForeColor = System.Drawing.Color.White;
            this.btn_GREEN_save.Location = new System.Drawing.Point(10, 247);
            this.btn_GREEN_save.Name = "btn_GREEN_save";
            this.btn_GREEN_save.Size = new System.Drawing.Size(130, 45);
            this.btn_GREEN_save.Text = "Save";
            this.btn_GREEN_save.UseVisualStyleBackColor = false;
            this.btn_GREEN_save.TabIndex = 20;
            this.btn_GREEN_save.Click += new System.EventHandler(this.btn_GREEN_save_Click);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(290, 297);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(150, 16);
            this.label35.Text = "Network";
            this.label35.TabIndex = 21;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(10, 322);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(150, 16);
            this.label36.Text = "Sales File:";
            this.label36.TabIndex = 22;
            // 
            // bgw_sendtonetwork
            // 
            this.bgw_sendtonetwork.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_sendtonetwork_DoWork);
            this.bgw_sendtonetwork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgw_sendtonetwork_RunWorkerCompleted);
            // 
            // colReadCount
            // 
            this.colReadCount.DataPropertyName = "readcount";
            this.colReadCount.HeaderText = "Count";
            this.colReadCount.ReadOnly = true;
            this.colReadCount.Width = 60;
            this.colReadCount.Name = "colReadCount";
            // 
            // colDay
            // 
            this.colDay.DataPropertyName = "day";
            this.colDay.HeaderText = "Reading Date";
            this.colDay.ReadOnly = true;
            this.colDay.Width = 180;
            this.colDay.Name = "colDay";
            // 
            // colSent
            // 
            this.colSent.DataPropertyName = "sent";
            this.colSent.HeaderText = "Sent";
            this.colSent.ReadOnly = true;
            this.colSent.Width = 60;
            this.colSent.Name = "colSent";
            // 
            // tabPage_Festivalmall
            // 
            this.tabPage_Festivalmall.Controls.Add(this.label37);
            this.tabPage_Festivalmall.Controls.Add(this.txtbox_FEST_tenantno);
            this.tabPage_Festivalmall.Controls.Add(this.label62);
            this.tabPage_Festivalmall.Controls.Add(this.txtbox_FEST_tenantname);
            this.tabPage_Festivalmall.Controls.Add(this.label38);
            this.tabPage_Festivalmall.Controls.Add(this.txtbox_FEST_termno);
            this.tabPage_Festivalmall.Controls.Add(this.label42);
            this.tabPage_Festivalmall.Controls.Add(this.txtbox_FEST_path);
            this.tabPage_Festivalmall.Controls.Add(this.label43);
            this.tabPage_Festivalmall.Controls.Add(this.txtbox_FEST_salestype);
            this.tabPage_Festivalmall.Controls.Add(this.btn_FEST_save);
            this.tabPage_Festivalmall.Controls.Add(this.btn_FEST_send);
            this.tabPage_Festivalmall.Controls.Add(this.listBox7);
            this.tabPage_Festivalmall.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Festivalmall.Name = "tabPage_Festivalmall";
            this.tabPage_Festivalmall.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Festivalmall.Size = new System.Drawing.Size(672, 531);
            this.tabPage_Festivalmall.Text = "Festival Mall";
            this.tabPage_Festivalmall.UseVisualStyleBackColor = true;
            this.tabPage_Festivalmall.TabIndex = 8;
            // 
            // tabPage_AyalaLand
            // 
            this.tabPage_AyalaLand.Controls.Add(this.label45);
            this.tabPage_AyalaLand.Controls.Add(this.txtbox_AYALA_tenantno);
            this.tabPage_AyalaLand.Controls.Add(this.label52);
            this.tabPage_AyalaLand.Controls.Add(this.txtBox_AYALA_tenantName);
            this.tabPage_AyalaLand.Controls.Add(this.label46);
            this.tabPage_AyalaLand.Controls.Add(this.txtbox_AYALA_termno);
            this.tabPage_AyalaLand.Controls.Add(this.label47);
            this.tabPage_AyalaLand.Controls.Add(this.txtbox_AYALA_path);
            this.tabPage_AyalaLand.Controls.Add(this.label44);
            this.tabPage_AyalaLand.Controls.Add(this.txtbox_AYALA_3letters);
            this.tabPage_AyalaLand.Controls.Add(this.label48);
            this.tabPage_AyalaLand.Controls.Add(this.txtbox_AYALA_contractno);
            this.tabPage_AyalaLand.Controls.Add(this.btn_AYALA_save);
            this.tabPage_AyalaLand.Controls.Add(this.btn_AYALA_send);
            this.tabPage_AyalaLand.Controls.Add(this.chckBoxWConsolidated);
            this.tabPage_AyalaLand.Controls.Add(this.label53);
            this.tabPage_AyalaLand.Controls.Add(this.label54);
            this.tabPage_AyalaLand.Controls.Add(this.dtpFrom);
            this.tabPage_AyalaLand.Controls.Add(this.label55);
            this.tabPage_AyalaLand.Controls.Add(this.dtpTo);
            this.tabPage_AyalaLand.Controls.Add(this.btnAyalaLandRange);
            this.tabPage_AyalaLand.Controls.Add(this.gbConsolidate);
            this.tabPage_AyalaLand.Controls.Add(this.listBox8);
            this.tabPage_AyalaLand.Location = new System.Drawing.Point(4, 25);
            this.tabPage_AyalaLand.Name = "tabPage_AyalaLand";
            this.tabPage_AyalaLand.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_AyalaLand.Size = new System.Drawing.Size(672, 531);
            this.tabPage_AyalaLand.Text = "Ayala Land";
            this.tabPage_AyalaLand.UseVisualStyleBackColor = true;
            this.tabPage_AyalaLand.TabIndex = 9;
            // 
            // txtbox_FEST_salestype
            // 
            this.txtbox_FEST_salestype.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_FEST_salestype.Location = new System.Drawing.Point(160, 132);
            this.txtbox_FEST_salestype.Name = "txtbox_FEST_salestype";
            this.txtbox_FEST_salestype.Size = new System.Drawing.Size(220, 22);
            this.txtbox_FEST_salestype.TabIndex = 0;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(10, 135);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(150, 16);
            this.label43.Text = "Sales Type:";
            this.label43.TabIndex = 1;
            // 
            // txtbox_FEST_termno
            // 
            this.txtbox_FEST_termno.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_FEST_termno.Location = new System.Drawing.Point(160, 72);
            this.txtbox_FEST_termno.Name = "txtbox_FEST_termno";
            this.txtbox_FEST_termno.Size = new System.Drawing.Size(220, 22);
            this.txtbox_FEST_termno.TabIndex = 2;
            // 
            // txtbox_FEST_path
            // 
            this.txtbox_FEST_path.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_FEST_path.Location = new System.Drawing.Point(160, 102);
            this.txtbox_FEST_path.Name = "txtbox_FEST_path";
            this.txtbox_FEST_path.Size = new System.Drawing.Size(220, 22);
            this.txtbox_FEST_path.TabIndex = 3;
            // 
            // txtbox_FEST_tenantno
            // 
            this.txtbox_FEST_tenantno.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_FEST_tenantno.Location = new System.Drawing.Point(160, 12);
            this.txtbox_FEST_tenantno.Name = "txtbox_FEST_tenantno";
            this.txtbox_FEST_tenantno.Size = new System.Drawing.Size(220, 22);
            this.txtbox_FEST_tenantno.TabIndex = 4;
            // 
            // btn_FEST_send
            // 
            this.btn_FEST_send.BackColor = System.Drawing.Color.Navy;
            this.btn_FEST_send.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_FEST_send.ForeColor = System.Drawing.Color.White;
            this.btn_FEST_send.Location = new System.Drawing.Point(150, 167);
            this.btn_FEST_send.Name = "btn_FEST_send";
            this.btn_FEST_send.Size = new System.Drawing.Size(130, 45);
            this.btn_FEST_send.Text = "Send to\r\nLocal Path";
            this.btn_FEST_send.UseVisualStyleBackColor = false;
            this.btn_FEST_send.TabIndex = 5;
            this.btn_FEST_send.Click += new System.EventHandler(this.btn_FEST_send_Click);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(10, 15);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(150, 16);
            this.label37.Text = "Tenant Code:";
            this.label37.TabIndex = 6;
            // 
            // btn_FEST_save
            // 
            this.btn_FEST_save.BackColor = System.Drawing.Color.Navy;
            this.btn_FEST_save.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_FEST_save.ForeColor = System.Drawing.Color.White;
            this.btn_FEST_save.Location = new System.Drawing.Point(10, 167);
            this.btn_FEST_save.Name = "btn_FEST_save";
            this.btn_FEST_save.Size = new System.Drawing.Size(130, 45);
            this.btn_FEST_save.Text = "Save";
            this.btn_FEST_save.UseVisualStyleBackColor = false;
            this.btn_FEST_save.TabIndex = 7;
            this.btn_FEST_save.Click += new System.EventHandler(this.btn_FEST_save_Click);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.Location = new System.Drawing.Point(10, 75);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(150, 16);
            this.label38.Text = "Terminal No.:";
            this.label38.TabIndex = 8;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(10, 105);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(150, 16);
            this.label42.Text = "Local Path:";
            this.label42.TabIndex = 9;
            // 
            // listBox7
            // 
            this.listBox7.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox7.FormattingEnabled = true;
            this.listBox7.HorizontalScrollbar = true;
            this.listBox7.Location = new System.Drawing.Point(10, 222);
            this.listBox7.Name = "listBox7";
            this.listBox7.Size = new System.Drawing.Size(650, 280);
            this.listBox7.TabIndex = 10;
            // 
            // txtbox_AYALA_3letters
            // 
            this.txtbox_AYALA_3letters.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_AYALA_3letters.Location = new System.Drawing.Point(160, 132);
            this.txtbox_AYALA_3letters.Name = "txtbox_AYALA_3letters";
            this.txtbox_AYALA_3letters.Size = new System.Drawing.Size(220, 22);
            this.txtbox_AYALA_3letters.TabIndex = 0;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.Location = new System.Drawing.Point(10, 135);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(150, 16);
            this.label44.Text = "3 Letters:";
            this.label44.TabIndex = 1;
            // 
            // txtbox_AYALA_termno
            // 
            this.txtbox_AYALA_termno.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_AYALA_termno.Location = new System.Drawing.Point(160, 72);
            this.txtbox_AYALA_termno.Name = "txtbox_AYALA_termno";
            this.txtbox_AYALA_termno.Size = new System.Drawing.Size(220, 22);
            this.txtbox_AYALA_termno.TabIndex = 2;
            // 
            // txtbox_AYALA_path
            // 
            this.txtbox_AYALA_path.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_AYALA_path.Location = new System.Drawing.Point(160, 102);
            this.txtbox_AYALA_path.Name = "txtbox_AYALA_path";
            this.txtbox_AYALA_path.Size = new System.Drawing.Size(220, 22);
            this.txtbox_AYALA_path.TabIndex = 3;
            // 
            // txtbox_AYALA_tenantno
            // 
            this.txtbox_AYALA_tenantno.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_AYALA_tenantno.Location = new System.Drawing.Point(160, 12);
            this.txtbox_AYALA_tenantno.Name = "txtbox_AYALA_tenantno";
            this.txtbox_AYALA_tenantno.Size = new System.Drawing.Size(220, 22);
            this.txtbox_AYALA_tenantno.TabIndex = 4;
            // 
            // btn_AYALA_send
            // 
            this.btn_AYALA_send.BackColor = System.Drawing.Color.Navy;
            this.btn_AYALA_send.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_AYALA_send.ForeColor = System.Drawing.Color.White;
            this.btn_AYALA_send.Location = new System.Drawing.Point(150, 197);
            this.btn_AYALA_send.Name = "btn_AYALA_send";
            this.btn_AYALA_send.Size = new System.Drawing.Size(130, 45);
            this.btn_AYALA_send.Text = "Send to\r\nLocal Path";
            this.btn_AYALA_send.UseVisualStyleBackColor = false;
            this.btn_AYALA_send.TabIndex = 5;
            this.btn_AYALA_send.Click += new System.EventHandler(this.btn_AYALA_send_Click);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.Location = new System.Drawing.Point(10, 15);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(150, 16);
            this.label45.Text = "Tenant Code:";
            this.label45.TabIndex = 6;
            // 
            // btn_AYALA_save
            // 
            this.btn_AYALA_save.BackColor = System.Drawing.Color.Navy;
            this.btn_AYALA_save.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_AYALA_save.ForeColor = System.Drawing.Color.White;
            this.btn_AYALA_save.Location = new System.Drawing.Point(10, 197);
            this.btn_AYALA_save.Name = "btn_AYALA_save";
            this.btn_AYALA_save.Size = new System.Drawing.Size(130, 45);
            this.btn_AYALA_save.Text = "Save";
            this.btn_AYALA_save.UseVisualStyleBackColor = false;
            this.btn_AYALA_save.TabIndex = 7;
            this.btn_AYALA_save.Click += new System.EventHandler(this.btn_AYALA_save_Click);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.Location = new System.Drawing.Point(10, 75);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(150, 16);
            this.label46.Text = "Terminal No.:";
            this.label46.TabIndex = 8;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.Location = new System.Drawing.Point(10, 105);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(150, 16);
            this.label47.Text = "Local Path:";
            this.label47.TabIndex = 9;
            // 
            // listBox8
            // 
            this.listBox8.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox8.FormattingEnabled = true;
            this.listBox8.HorizontalScrollbar = true;
            this.listBox8.Location = new System.Drawing.Point(320, 323);
            this.listBox8.Name = "listBox8";
            this.listBox8.Size = new System.Drawing.Size(340, 120);
            this.listBox8.TabIndex = 10;
            // 
            // txtbox_AYALA_contractno
            // 
            this.txtbox_AYALA_contractno.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_AYALA_contractno.Location = new System.Drawing.Point(160, 162);
            this.txtbox_AYALA_contractno.Name = "txtbox_AYALA_contractno";
            this.txtbox_AYALA_contractno.Size = new System.Drawing.Size(220, 22);
            this.txtbox_AYALA_contractno.TabIndex = 11;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.Location = new System.Drawing.Point(10, 165);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(150, 16);
            this.label48.Text = "Contract No.:";
            this.label48.TabIndex = 12;
            // 
            // tabPage_Megaworld
            // 
            this.tabPage_Megaworld.Controls.Add(this.label51);
            this.tabPage_Megaworld.Controls.Add(this.label49);
            this.tabPage_Megaworld.Controls.Add(this.txtbox_MEGA_tenantno);
            this.tabPage_Megaworld.Controls.Add(this.lblMegaSalesType);
            this.tabPage_Megaworld.Controls.Add(this.txtbox_MEGA_salestype);
            this.tabPage_Megaworld.Controls.Add(this.label61);
            this.tabPage_Megaworld.Controls.Add(this.txtbox_MEGA_localdrivepath);
            this.tabPage_Megaworld.Controls.Add(this.label59);
            this.tabPage_Megaworld.Controls.Add(this.label50);
            this.tabPage_Megaworld.Controls.Add(this.btn_MEGA_save);
            this.tabPage_Megaworld.Controls.Add(this.btn_MEGA_send);
            this.tabPage_Megaworld.Controls.Add(this.listBox10);
            this.tabPage_Megaworld.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Megaworld.Name = "tabPage_Megaworld";
            this.tabPage_Megaworld.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Megaworld.Size = new System.Drawing.Size(672, 531);
            this.tabPage_Megaworld.Text = "Megaworld";
            this.tabPage_Megaworld.UseVisualStyleBackColor = true;
            this.tabPage_Megaworld.TabIndex = 10;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(10, 37);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(150, 16);
            this.label49.Text = "Tenant No.:";
            this.label49.TabIndex = 0;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.Location = new System.Drawing.Point(10, 153);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(150, 16);
            this.label50.Text = "MAC ADDRESS:";
            this.label50.TabIndex = 1;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.Location = new System.Drawing.Point(10, 12);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(150, 16);
            this.label51.Text = "Megaworld Settings";
            this.label51.TabIndex = 2;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label59.Location = new System.Drawing.Point(10, 127);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(150, 16);
            this.label59.Text = "Files: daily, hourly and discount";
            this.label59.TabIndex = 3;
            // 
            // txtbox_MEGA_tenantno
            // 
            this.txtbox_MEGA_tenantno.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_MEGA_tenantno.Location = new System.Drawing.Point(160, 34);
            this.txtbox_MEGA_tenantno.Name = "txtbox_MEGA_tenantno";
            this.txtbox_MEGA_tenantno.Size = new System.Drawing.Size(220, 22);
            this.txtbox_MEGA_tenantno.TabIndex = 4;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label61.Location = new System.Drawing.Point(10, 97);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(150, 16);
            this.label61.Text = "Local Path:";
            this.label61.TabIndex = 5;
            // 
            // txtbox_MEGA_localdrivepath
            // 
            this.txtbox_MEGA_localdrivepath.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_MEGA_localdrivepath.Location = new System.Drawing.Point(160, 94);
            this.txtbox_MEGA_localdrivepath.Name = "txtbox_MEGA_localdrivepath";
            this.txtbox_MEGA_localdrivepath.Size = new System.Drawing.Size(220, 22);
            this.txtbox_MEGA_localdrivepath.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(10, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 16);
            this.label3.Text = "Mall Code:";
            this.label3.TabIndex = 18;
            // 
            // txt_SM_mallcode
            // 
            this.txt_SM_mallcode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_SM_mallcode.Location = new System.Drawing.Point(160, 42);
            this.txt_SM_mallcode.Name = "txt_SM_mallcode";
            this.txt_SM_mallcode.Size = new System.Drawing.Size(220, 22);
            this.txt_SM_mallcode.TabIndex = 19;
            // 
            // btn_MEGA_save
            // 
            this.btn_MEGA_save.BackColor = System.Drawing.Color.Navy;
            this.btn_MEGA_save.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_MEGA_save.ForeColor = System.Drawing.Color.White;
            this.btn_MEGA_save.Location = new System.Drawing.Point(10, 185);
            this.btn_MEGA_save.Name = "btn_MEGA_save";
            this.btn_MEGA_save.Size = new System.Drawing.Size(130, 45);
            this.btn_MEGA_save.Text = "Save";
            this.btn_MEGA_save.UseVisualStyleBackColor = false;
            this.btn_MEGA_save.TabIndex = 7;
            this.btn_MEGA_save.Click += new System.EventHandler(this.btn_MEGA_save_Click);
            // 
            // btn_MEGA_send
            // 
            this.btn_MEGA_send.BackColor = System.Drawing.Color.Navy;
            this.btn_MEGA_send.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_MEGA_send.ForeColor = System.Drawing.Color.White;
            this.btn_MEGA_send.Location = new System.Drawing.Point(150, 185);
            this.btn_MEGA_send.Name = "btn_MEGA_send";
            this.btn_MEGA_send.Size = new System.Drawing.Size(130, 45);
            this.btn_MEGA_send.Text = "Send to\r\nLocal Path";
            this.btn_MEGA_send.UseVisualStyleBackColor = false;
            this.btn_MEGA_send.TabIndex = 8;
            this.btn_MEGA_send.Click += new System.EventHandler(this.btn_MEGA_send_Click);
            // 
            // listBox10
            // 
            this.listBox10.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox10.FormattingEnabled = true;
            this.listBox10.HorizontalScrollbar = true;
            this.listBox10.Location = new System.Drawing.Point(10, 240);
            this.listBox10.Name = "listBox10";
            this.listBox10.Size = new System.Drawing.Size(650, 260);
            this.listBox10.TabIndex = 9;
            // 
            // txtbox_FEST_tenantname
            // 
            this.txtbox_FEST_tenantname.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_FEST_tenantname.Location = new System.Drawing.Point(160, 42);
            this.txtbox_FEST_tenantname.Name = "txtbox_FEST_tenantname";
            this.txtbox_FEST_tenantname.Size = new System.Drawing.Size(220, 22);
            this.txtbox_FEST_tenantname.TabIndex = 11;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label62.Location = new System.Drawing.Point(10, 45);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(150, 16);
            this.label62.Text = "Tenant Name:";
            this.label62.TabIndex = 12;
            // 
            // txtBox_AYALA_tenantName
            // 
            this.txtBox_AYALA_tenantName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox_AYALA_tenantName.Location = new System.Drawing.Point(160, 42);
            this.txtBox_AYALA_tenantName.Name = "txtBox_AYALA_tenantName";
            this.txtBox_AYALA_tenantName.Size = new System.Drawing.Size(220, 22);
            this.txtBox_AYALA_tenantName.TabIndex = 13;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.Location = new System.Drawing.Point(10, 45);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(150, 16);
            this.label52.Text = "Tenant Name:";
            this.label52.TabIndex = 14;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.Location = new System.Drawing.Point(10, 255);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(150, 16);
            this.label53.Text = "Date Range:";
            this.label53.TabIndex = 15;
            // 
            // btnAyalaLandRange
            // 
            this.btnAyalaLandRange.BackColor = System.Drawing.Color.Navy;
            this.btnAyalaLandRange.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAyalaLandRange.ForeColor = System.Drawing.Color.White;
            this.btnAyalaLandRange.Location = new System.Drawing.Point(430, 268);
            this.btnAyalaLandRange.Name = "btnAyalaLandRange";
            this.btnAyalaLandRange.Size = new System.Drawing.Size(130, 45);
            this.btnAyalaLandRange.Text = "Generate\r\nRange";
            this.btnAyalaLandRange.UseVisualStyleBackColor = false;
            this.btnAyalaLandRange.TabIndex = 16;
            this.btnAyalaLandRange.Click += new System.EventHandler(this.btnAyalaLandRange_Click);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label55.Location = new System.Drawing.Point(225, 281);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(150, 16);
            this.label55.Text = "To:";
            this.label55.TabIndex = 17;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label54.Location = new System.Drawing.Point(10, 281);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(150, 16);
            this.label54.Text = "From:";
            this.label54.TabIndex = 18;
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "yyyy-MM-dd";
            this.dtpTo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(260, 278);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(150, 22);
            this.dtpTo.TabIndex = 19;
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "yyyy-MM-dd";
            this.dtpFrom.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(60, 278);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(150, 22);
            this.dtpFrom.TabIndex = 20;
            // 
            // chckBoxWConsolidated
            // 
            this.chckBoxWConsolidated.AutoSize = true;
            this.chckBoxWConsolidated.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chckBoxWConsolidated.Location = new System.Drawing.Point(290, 210);
            this.chckBoxWConsolidated.Name = "chckBoxWConsolidated";
            this.chckBoxWConsolidated.Size = new System.Drawing.Size(120, 20);
            this.chckBoxWConsolidated.Text = "Print Summary";
            this.chckBoxWConsolidated.UseVisualStyleBackColor = true;
            this.chckBoxWConsolidated.TabIndex = 21;
            // 
            // tabPage_farmers
            // 
            this.tabPage_farmers.Controls.Add(this.flabel52);
            this.tabPage_farmers.Controls.Add(this.label67);
            this.tabPage_farmers.Controls.Add(this.localPathTextBox);
            this.tabPage_farmers.Controls.Add(this.label66);
            this.tabPage_farmers.Controls.Add(this.farmersMallCodeTextBox);
            this.tabPage_farmers.Controls.Add(this.label65);
            this.tabPage_farmers.Controls.Add(this.farmersContractNoTextBox);
            this.tabPage_farmers.Controls.Add(this.label64);
            this.tabPage_farmers.Controls.Add(this.farmersOpenField1TextBox);
            this.tabPage_farmers.Controls.Add(this.label57);
            this.tabPage_farmers.Controls.Add(this.farmersOpenField2TextBox);
            this.tabPage_farmers.Controls.Add(this.label56);
            this.tabPage_farmers.Controls.Add(this.farmersOutletNoTextBox);
            this.tabPage_farmers.Controls.Add(this.label58);
            this.tabPage_farmers.Controls.Add(this.farmersSalesTypeTextBox);
            this.tabPage_farmers.Controls.Add(this.label63);
            this.tabPage_farmers.Controls.Add(this.farmersMachineNoTextBox);
            this.tabPage_farmers.Controls.Add(this.label60);
            this.tabPage_farmers.Controls.Add(this.farmersSerialNoTextBox);
            this.tabPage_farmers.Controls.Add(this.farmersMacAddressLabel);
            this.tabPage_farmers.Controls.Add(this.flabel54);
            this.tabPage_farmers.Controls.Add(this.flabel55);
            this.tabPage_farmers.Controls.Add(this.farmersSaveButton);
            this.tabPage_farmers.Location = new System.Drawing.Point(4, 25);
            this.tabPage_farmers.Name = "tabPage_farmers";
            this.tabPage_farmers.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_farmers.Size = new System.Drawing.Size(672, 531);
            this.tabPage_farmers.Text = "Farmers";
            this.tabPage_farmers.UseVisualStyleBackColor = true;
            this.tabPage_farmers.TabIndex = 11;
            // 
            // flabel52
            // 
            this.flabel52.AutoSize = true;
            this.flabel52.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flabel52.Location = new System.Drawing.Point(10, 12);
            this.flabel52.Name = "flabel52";
            this.flabel52.Size = new System.Drawing.Size(150, 16);
            this.flabel52.Text = "Farmers Settings";
            this.flabel52.TabIndex = 0;
            // 
            // farmersMacAddressLabel
            // 
            this.farmersMacAddressLabel.AutoSize = true;
            this.farmersMacAddressLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.farmersMacAddressLabel.Location = new System.Drawing.Point(10, 307);
            this.farmersMacAddressLabel.Name = "farmersMacAddressLabel";
            this.farmersMacAddressLabel.Size = new System.Drawing.Size(150, 16);
            this.farmersMacAddressLabel.Text = "MAC ADDRESS:";
            this.farmersMacAddressLabel.TabIndex = 1;
            // 
            // flabel54
            // 
            this.flabel54.AutoSize = true;
            this.flabel54.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flabel54.Location = new System.Drawing.Point(10, 333);
            this.flabel54.Name = "flabel54";
            this.flabel54.Size = new System.Drawing.Size(150, 16);
            this.flabel54.Text = "File Format:";
            this.flabel54.TabIndex = 2;
            // 
            // flabel55
            // 
            this.flabel55.AutoSize = true;
            this.flabel55.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flabel55.Location = new System.Drawing.Point(160, 333);
            this.flabel55.Name = "flabel55";
            this.flabel55.Size = new System.Drawing.Size(150, 16);
            this.flabel55.Text = "MMddyyyy.txt";
            this.flabel55.TabIndex = 3;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label56.Location = new System.Drawing.Point(10, 187);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(150, 16);
            this.label56.Text = "Outlet No.:";
            this.label56.TabIndex = 4;
            // 
            // farmersOutletNoTextBox
            // 
            this.farmersOutletNoTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.farmersOutletNoTextBox.Location = new System.Drawing.Point(160, 184);
            this.farmersOutletNoTextBox.Name = "farmersOutletNoTextBox";
            this.farmersOutletNoTextBox.Size = new System.Drawing.Size(220, 22);
            this.farmersOutletNoTextBox.TabIndex = 5;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label57.Location = new System.Drawing.Point(10, 157);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(150, 16);
            this.label57.Text = "Open Field 2:";
            this.label57.TabIndex = 6;
            // 
            // farmersOpenField2TextBox
            // 
            this.farmersOpenField2TextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.farmersOpenField2TextBox.Location = new System.Drawing.Point(160, 154);
            this.farmersOpenField2TextBox.Name = "farmersOpenField2TextBox";
            this.farmersOpenField2TextBox.Size = new System.Drawing.Size(220, 22);
            this.farmersOpenField2TextBox.TabIndex = 7;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label58.Location = new System.Drawing.Point(10, 217);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(150, 16);
            this.label58.Text = "Sales Type:";
            this.label58.TabIndex = 8;
            // 
            // farmersSalesTypeTextBox
            // 
            this.farmersSalesTypeTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.farmersSalesTypeTextBox.Location = new System.Drawing.Point(160, 214);
            this.farmersSalesTypeTextBox.Name = "farmersSalesTypeTextBox";
            this.farmersSalesTypeTextBox.Size = new System.Drawing.Size(220, 22);
            this.farmersSalesTypeTextBox.TabIndex = 9;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label60.Location = new System.Drawing.Point(10, 277);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(150, 16);
            this.label60.Text = "Serial No.:";
            this.label60.TabIndex = 10;
            // 
            // farmersSerialNoTextBox
            // 
            this.farmersSerialNoTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.farmersSerialNoTextBox.Location = new System.Drawing.Point(160, 274);
            this.farmersSerialNoTextBox.Name = "farmersSerialNoTextBox";
            this.farmersSerialNoTextBox.Size = new System.Drawing.Size(220, 22);
            this.farmersSerialNoTextBox.TabIndex = 11;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label63.Location = new System.Drawing.Point(10, 247);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(150, 16);
            this.label63.Text = "Machine No.:";
            this.label63.TabIndex = 12;
            // 
            // farmersMachineNoTextBox
            // 
            this.farmersMachineNoTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.farmersMachineNoTextBox.Location = new System.Drawing.Point(160, 244);
            this.farmersMachineNoTextBox.Name = "farmersMachineNoTextBox";
            this.farmersMachineNoTextBox.Size = new System.Drawing.Size(220, 22);
            this.farmersMachineNoTextBox.TabIndex = 13;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.Location = new System.Drawing.Point(10, 127);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(150, 16);
            this.label64.Text = "Open Field 1:";
            this.label64.TabIndex = 14;
            // 
            // farmersOpenField1TextBox
            // 
            this.farmersOpenField1TextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.farmersOpenField1TextBox.Location = new System.Drawing.Point(160, 124);
            this.farmersOpenField1TextBox.Name = "farmersOpenField1TextBox";
            this.farmersOpenField1TextBox.Size = new System.Drawing.Size(220, 22);
            this.farmersOpenField1TextBox.TabIndex = 15;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.Location = new System.Drawing.Point(10, 97);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(150, 16);
            this.label65.Text = "Contract No.:";
            this.label65.TabIndex = 16;
            // 
            // farmersContractNoTextBox
            // 
            this.farmersContractNoTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.farmersContractNoTextBox.Location = new System.Drawing.Point(160, 94);
            this.farmersContractNoTextBox.Name = "farmersContractNoTextBox";
            this.farmersContractNoTextBox.Size = new System.Drawing.Size(220, 22);
            this.farmersContractNoTextBox.TabIndex = 17;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label66.Location = new System.Drawing.Point(10, 67);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(150, 16);
            this.label66.Text = "Mall Code:";
            this.label66.TabIndex = 18;
            // 
            // farmersMallCodeTextBox
            // 
            this.farmersMallCodeTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.farmersMallCodeTextBox.Location = new System.Drawing.Point(160, 64);
            this.farmersMallCodeTextBox.Name = "farmersMallCodeTextBox";
            this.farmersMallCodeTextBox.Size = new System.Drawing.Size(220, 22);
            this.farmersMallCodeTextBox.TabIndex = 19;
            // 
            // farmersSaveButton
            // 
            this.farmersSaveButton.BackColor = System.Drawing.Color.Navy;
            this.farmersSaveButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.farmersSaveButton.ForeColor = System.Drawing.Color.White;
            this.farmersSaveButton.Location = new System.Drawing.Point(10, 365);
            this.farmersSaveButton.Name = "farmersSaveButton";
            this.farmersSaveButton.Size = new System.Drawing.Size(130, 45);
            this.farmersSaveButton.Text = "Save";
            this.farmersSaveButton.UseVisualStyleBackColor = false;
            this.farmersSaveButton.TabIndex = 20;
            this.farmersSaveButton.Click += new System.EventHandler(this.farmersSaveButton_Click);
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label67.Location = new System.Drawing.Point(10, 37);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(150, 16);
            this.label67.Text = "Local Path:";
            this.label67.TabIndex = 21;
            // 
            // localPathTextBox
            // 
            this.localPathTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.localPathTextBox.Location = new System.Drawing.Point(160, 34);
            this.localPathTextBox.Name = "localPathTextBox";
            this.localPathTextBox.Size = new System.Drawing.Size(220, 22);
            this.localPathTextBox.TabIndex = 22;
            // 
            // tabEverCom
            // 
            this.tabEverCom.Controls.Add(this.evercompathstaticLabel);
            this.tabEverCom.Controls.Add(this.EverComPathtextBox);
            this.tabEverCom.Controls.Add(this.evercomEntityCodeStaticLabel);
            this.tabEverCom.Controls.Add(this.evercomEntityCodeText);
            this.tabEverCom.Controls.Add(this.evercomProjectCodeStaticLabel);
            this.tabEverCom.Controls.Add(this.evercomProjectCodeText);
            this.tabEverCom.Controls.Add(this.evercomDebtorAccountCodeStaticLabel);
            this.tabEverCom.Controls.Add(this.evercomDebtorAccountCodeText);
            this.tabEverCom.Controls.Add(this.evercomLabelPath);
            this.tabEverCom.Controls.Add(this.evercomfileformat);
            this.tabEverCom.Controls.Add(this.everComMacaddress);
            this.tabEverCom.Controls.Add(this.everComSaveButton);
            this.tabEverCom.Location = new System.Drawing.Point(4, 25);
            this.tabEverCom.Name = "tabEverCom";
            this.tabEverCom.Padding = new System.Windows.Forms.Padding(3);
            this.tabEverCom.Size = new System.Drawing.Size(672, 531);
            this.tabEverCom.Text = "EverCom";
            this.tabEverCom.UseVisualStyleBackColor = true;
            this.tabEverCom.TabIndex = 12;
            // 
            // evercomDebtorAccountCodeStaticLabel
            // 
            this.evercomDebtorAccountCodeStaticLabel.AutoSize = true;
            this.evercomDebtorAccountCodeStaticLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evercomDebtorAccountCodeStaticLabel.Location = new System.Drawing.Point(10, 105);
            this.evercomDebtorAccountCodeStaticLabel.Name = "evercomDebtorAccountCodeStaticLabel";
            this.evercomDebtorAccountCodeStaticLabel.Size = new System.Drawing.Size(150, 16);
            this.evercomDebtorAccountCodeStaticLabel.Text = "Debtor Account Code:";
            this.evercomDebtorAccountCodeStaticLabel.TabIndex = 0;
            // 
            // evercomDebtorAccountCodeText
            // 
            this.evercomDebtorAccountCodeText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evercomDebtorAccountCodeText.Location = new System.Drawing.Point(160, 102);
            this.evercomDebtorAccountCodeText.Name = "evercomDebtorAccountCodeText";
            this.evercomDebtorAccountCodeText.Size = new System.Drawing.Size(220, 22);
            this.evercomDebtorAccountCodeText.TabIndex = 1;
            // 
            // evercomProjectCodeStaticLabel
            // 
            this.evercomProjectCodeStaticLabel.AutoSize = true;
            this.evercomProjectCodeStaticLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evercomProjectCodeStaticLabel.Location = new System.Drawing.Point(10, 75);
            this.evercomProjectCodeStaticLabel.Name = "evercomProjectCodeStaticLabel";
            this.evercomProjectCodeStaticLabel.Size = new System.Drawing.Size(150, 16);
            this.evercomProjectCodeStaticLabel.Text = "Project Code:";
            this.evercomProjectCodeStaticLabel.TabIndex = 2;
            // 
            // evercomProjectCodeText
            // 
            this.evercomProjectCodeText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evercomProjectCodeText.Location = new System.Drawing.Point(160, 72);
            this.evercomProjectCodeText.Name = "evercomProjectCodeText";
            this.evercomProjectCodeText.Size = new System.Drawing.Size(220, 22);
            this.evercomProjectCodeText.TabIndex = 3;
            // 
            // evercomEntityCodeStaticLabel
            // 
            this.evercomEntityCodeStaticLabel.AutoSize = true;
            this.evercomEntityCodeStaticLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evercomEntityCodeStaticLabel.Location = new System.Drawing.Point(10, 45);
            this.evercomEntityCodeStaticLabel.Name = "evercomEntityCodeStaticLabel";
            this.evercomEntityCodeStaticLabel.Size = new System.Drawing.Size(150, 16);
            this.evercomEntityCodeStaticLabel.Text = "Entity Code:";
            this.evercomEntityCodeStaticLabel.TabIndex = 4;
            // 
            // evercomEntityCodeText
            // 
            this.evercomEntityCodeText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evercomEntityCodeText.Location = new System.Drawing.Point(160, 42);
            this.evercomEntityCodeText.Name = "evercomEntityCodeText";
            this.evercomEntityCodeText.Size = new System.Drawing.Size(220, 22);
            this.evercomEntityCodeText.TabIndex = 5;
            // 
            // evercomLabelPath
            // 
            this.evercomLabelPath.AutoSize = true;
            this.evercomLabelPath.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evercomLabelPath.Location = new System.Drawing.Point(160, 126);
            this.evercomLabelPath.Name = "evercomLabelPath";
            this.evercomLabelPath.Size = new System.Drawing.Size(150, 16);
            this.evercomLabelPath.Text = "e.g. /home/pos/sales/";
            this.evercomLabelPath.TabIndex = 6;
            // 
            // everComSaveButton
            // 
            this.everComSaveButton.BackColor = System.Drawing.Color.Navy;
            this.everComSaveButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.everComSaveButton.ForeColor = System.Drawing.Color.White;
            this.everComSaveButton.Location = new System.Drawing.Point(10, 207);
            this.everComSaveButton.Name = "everComSaveButton";
            this.everComSaveButton.Size = new System.Drawing.Size(130, 45);
            this.everComSaveButton.Text = "Save";
            this.everComSaveButton.UseVisualStyleBackColor = false;
            this.everComSaveButton.TabIndex = 7;
            this.everComSaveButton.Click += new System.EventHandler(this.everComSaveButton_Click);
            // 
            // evercompathstaticLabel
            // 
            this.evercompathstaticLabel.AutoSize = true;
            this.evercompathstaticLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evercompathstaticLabel.Location = new System.Drawing.Point(10, 15);
            this.evercompathstaticLabel.Name = "evercompathstaticLabel";
            this.evercompathstaticLabel.Size = new System.Drawing.Size(150, 16);
            this.evercompathstaticLabel.Text = "Local Path:";
            this.evercompathstaticLabel.TabIndex = 8;
            // 
            // EverComPathtextBox
            // 
            this.EverComPathtextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EverComPathtextBox.Location = new System.Drawing.Point(160, 12);
            this.EverComPathtextBox.Name = "EverComPathtextBox";
            this.EverComPathtextBox.Size = new System.Drawing.Size(220, 22);
            this.EverComPathtextBox.TabIndex = 9;
            // 
            // everComMacaddress
            // 
            this.everComMacaddress.AutoSize = true;
            this.everComMacaddress.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.everComMacaddress.Location = new System.Drawing.Point(10, 175);
            this.everComMacaddress.Name = "everComMacaddress";
            this.everComMacaddress.Size = new System.Drawing.Size(150, 16);
            this.everComMacaddress.Text = "MAC ADDRESS:";
            this.everComMacaddress.TabIndex = 10;
            // 
            // evercomfileformat
            // 
            this.evercomfileformat.AutoSize = true;
            this.evercomfileformat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evercomfileformat.Location = new System.Drawing.Point(10, 149);
            this.evercomfileformat.Name = "evercomfileformat";
            this.evercomfileformat.Size = new System.Drawing.Size(150, 16);
            this.evercomfileformat.Text = "File Format: daily sales file";
            this.evercomfileformat.TabIndex = 11;
            // 
            // ShangriLaPlazaTabPage
            // 
            this.ShangriLaPlazaTabPage.Controls.Add(this.label68);
            this.ShangriLaPlazaTabPage.Controls.Add(this.ShangrilaTenantCodeTextbox);
            this.ShangriLaPlazaTabPage.Controls.Add(this.label69);
            this.ShangriLaPlazaTabPage.Controls.Add(this.ShangrilaSalesDeptTextbox);
            this.ShangriLaPlazaTabPage.Controls.Add(this.label70);
            this.ShangriLaPlazaTabPage.Controls.Add(this.ShangrilaLocalPathTextbox);
            this.ShangriLaPlazaTabPage.Controls.Add(this.label71);
            this.ShangriLaPlazaTabPage.Controls.Add(this.ShangrilaNetworkPathTextbox);
            this.ShangriLaPlazaTabPage.Controls.Add(this.label72);
            this.ShangriLaPlazaTabPage.Controls.Add(this.ShangrilaNetworkUsernameTextbox);
            this.ShangriLaPlazaTabPage.Controls.Add(this.label73);
            this.ShangriLaPlazaTabPage.Controls.Add(this.ShangrilaNetworkPasswordTextbox);
            this.ShangriLaPlazaTabPage.Controls.Add(this.ShangrilaSaveButton);
            this.ShangriLaPlazaTabPage.Controls.Add(this.ShangrilaSendToLocalButton);
            this.ShangriLaPlazaTabPage.Controls.Add(this.ShangrilaSendToNetworkButton);
            this.ShangriLaPlazaTabPage.Controls.Add(this.label74);
            this.ShangriLaPlazaTabPage.Controls.Add(this.label75);
            this.ShangriLaPlazaTabPage.Controls.Add(this.listBox9);
            this.ShangriLaPlazaTabPage.Location = new System.Drawing.Point(4, 25);
            this.ShangriLaPlazaTabPage.Name = "ShangriLaPlazaTabPage";
            this.ShangriLaPlazaTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ShangriLaPlazaTabPage.Size = new System.Drawing.Size(672, 531);
            this.ShangriLaPlazaTabPage.Text = "Shangri-La Plaza";
            this.ShangriLaPlazaTabPage.UseVisualStyleBackColor = true;
            this.ShangriLaPlazaTabPage.TabIndex = 13;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label68.Location = new System.Drawing.Point(10, 15);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(150, 16);
            this.label68.Text = "Tenant Code:";
            this.label68.TabIndex = 0;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label69.Location = new System.Drawing.Point(10, 45);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(150, 16);
            this.label69.Text = "Sales Dept.:";
            this.label69.TabIndex = 1;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label70.Location = new System.Drawing.Point(10, 75);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(150, 16);
            this.label70.Text = "Local Path:";
            this.label70.TabIndex = 2;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label71.Location = new System.Drawing.Point(10, 105);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(150, 16);
            this.label71.Text = "Network Path:";
            this.label71.TabIndex = 3;
            // 
            // ShangrilaNetworkPasswordTextbox
            // 
            this.ShangrilaNetworkPasswordTextbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShangrilaNetworkPasswordTextbox.Location = new System.Drawing.Point(160, 162);
            this.ShangrilaNetworkPasswordTextbox.Name = "ShangrilaNetworkPasswordTextbox";
            this.ShangrilaNetworkPasswordTextbox.Size = new System.Drawing.Size(220, 22);
            this.ShangrilaNetworkPasswordTextbox.TabIndex = 4;
            // 
            // ShangrilaNetworkUsernameTextbox
            // 
            this.ShangrilaNetworkUsernameTextbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShangrilaNetworkUsernameTextbox.Location = new System.Drawing.Point(160, 132);
            this.ShangrilaNetworkUsernameTextbox.Name = "ShangrilaNetworkUsernameTextbox";
            this.ShangrilaNetworkUsernameTextbox.Size = new System.Drawing.Size(220, 22);
            this.ShangrilaNetworkUsernameTextbox.TabIndex = 5;
            // 
            // ShangrilaNetworkPathTextbox
            // 
            this.ShangrilaNetworkPathTextbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShangrilaNetworkPathTextbox.Location = new System.Drawing.Point(160, 102);
            this.ShangrilaNetworkPathTextbox.Name = "ShangrilaNetworkPathTextbox";
            this.ShangrilaNetworkPathTextbox.Size = new System.Drawing.Size(220, 22);
            this.ShangrilaNetworkPathTextbox.TabIndex = 6;
            // 
            // ShangrilaSalesDeptTextbox
            // 
            this.ShangrilaSalesDeptTextbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShangrilaSalesDeptTextbox.Location = new System.Drawing.Point(160, 42);
            this.ShangrilaSalesDeptTextbox.Name = "ShangrilaSalesDeptTextbox";
            this.ShangrilaSalesDeptTextbox.Size = new System.Drawing.Size(220, 22);
            this.ShangrilaSalesDeptTextbox.TabIndex = 7;
            // 
            // ShangrilaLocalPathTextbox
            // 
            this.ShangrilaLocalPathTextbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShangrilaLocalPathTextbox.Location = new System.Drawing.Point(160, 72);
            this.ShangrilaLocalPathTextbox.Name = "ShangrilaLocalPathTextbox";
            this.ShangrilaLocalPathTextbox.Size = new System.Drawing.Size(220, 22);
            this.ShangrilaLocalPathTextbox.TabIndex = 8;
            // 
            // ShangrilaTenantCodeTextbox
            // 
            this.ShangrilaTenantCodeTextbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShangrilaTenantCodeTextbox.Location = new System.Drawing.Point(160, 12);
            this.ShangrilaTenantCodeTextbox.Name = "ShangrilaTenantCodeTextbox";
            this.ShangrilaTenantCodeTextbox.Size = new System.Drawing.Size(220, 22);
            this.ShangrilaTenantCodeTextbox.TabIndex = 9;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label72.Location = new System.Drawing.Point(10, 135);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(150, 16);
            this.label72.Text = "Network Username:";
            this.label72.TabIndex = 10;
            // 
            // ShangrilaSendToNetworkButton
            // 
            this.ShangrilaSendToNetworkButton.BackColor = System.Drawing.Color.Navy;
            this.ShangrilaSendToNetworkButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShangrilaSendToNetworkButton.ForeColor = System.Drawing.Color.White;
            this.ShangrilaSendToNetworkButton.Location = new System.Drawing.Point(290, 197);
            this.ShangrilaSendToNetworkButton.Name = "ShangrilaSendToNetworkButton";
            this.ShangrilaSendToNetworkButton.Size = new System.Drawing.Size(130, 45);
            this.ShangrilaSendToNetworkButton.Text = "Send to\r\nNetwork";
            this.ShangrilaSendToNetworkButton.UseVisualStyleBackColor = false;
            this.ShangrilaSendToNetworkButton.TabIndex = 11;
            this.ShangrilaSendToNetworkButton.Click += new System.EventHandler(this.ShangrilaSendToNetworkButton_Click);
            // 
            // ShangrilaSendToLocalButton
            // 
            this.ShangrilaSendToLocalButton.BackColor = System.Drawing.Color.Navy;
            this.ShangrilaSendToLocalButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShangrilaSendToLocalButton.ForeColor = System.Drawing.Color.White;
            this.ShangrilaSendToLocalButton.Location = new System.Drawing.Point(150, 197);
            this.ShangrilaSendToLocalButton.Name = "ShangrilaSendToLocalButton";
            this.ShangrilaSendToLocalButton.Size = new System.Drawing.Size(130, 45);
            this.ShangrilaSendToLocalButton.Text = "Send to\r\nLocal Path";
            this.ShangrilaSendToLocalButton.UseVisualStyleBackColor = false;
            this.ShangrilaSendToLocalButton.TabIndex = 12;
            this.ShangrilaSendToLocalButton.Click += new System.EventHandler(this.ShangrilaSendToLocalButton_Click);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label73.Location = new System.Drawing.Point(10, 165);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(150, 16);
            this.label73.Text = "Network Password:";
            this.label73.TabIndex = 13;
            // 
            // ShangrilaSaveButton
            // 
            this.ShangrilaSaveButton.BackColor = System.Drawing.Color.Navy;
            this.ShangrilaSaveButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShangrilaSaveButton.ForeColor = System.Drawing.Color.White;
            this.ShangrilaSaveButton.Location = new System.Drawing.Point(10, 197);
            this.ShangrilaSaveButton.Name = "ShangrilaSaveButton";
            this.ShangrilaSaveButton.Size = new System.Drawing.Size(130, 45);
            this.ShangrilaSaveButton.Text = "Save";
            this.ShangrilaSaveButton.UseVisualStyleBackColor = false;
            this.ShangrilaSaveButton.TabIndex = 14;
            this.ShangrilaSaveButton.Click += new System.EventHandler(this.ShangrilaSaveButton_Click);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label74.Location = new System.Drawing.Point(10, 252);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(150, 16);
            this.label74.Text = "Sales File:";
            this.label74.TabIndex = 15;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label75.Location = new System.Drawing.Point(160, 252);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(150, 16);
            this.label75.Text = "";
            this.label75.TabIndex = 16;
            // 
            // listBox9
            // 
            this.listBox9.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox9.FormattingEnabled = true;
            this.listBox9.HorizontalScrollbar = true;
            this.listBox9.Location = new System.Drawing.Point(10, 272);
            this.listBox9.Name = "listBox9";
            this.listBox9.Size = new System.Drawing.Size(650, 220);
            this.listBox9.TabIndex = 17;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label76.Location = new System.Drawing.Point(10, 105);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(150, 16);
            this.label76.Text = "Network Username:";
            this.label76.TabIndex = 10;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label77.Location = new System.Drawing.Point(10, 135);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(150, 16);
            this.label77.Text = "Network Password:";
            this.label77.TabIndex = 11;
            // 
            // StarmallNetworkPasswordTextbox
            // 
            this.StarmallNetworkPasswordTextbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StarmallNetworkPasswordTextbox.Location = new System.Drawing.Point(160, 132);
            this.StarmallNetworkPasswordTextbox.Name = "StarmallNetworkPasswordTextbox";
            this.StarmallNetworkPasswordTextbox.Size = new System.Drawing.Size(220, 22);
            this.StarmallNetworkPasswordTextbox.TabIndex = 12;
            // 
            // StarmallNetworkUsernameTextbox
            // 
            this.StarmallNetworkUsernameTextbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StarmallNetworkUsernameTextbox.Location = new System.Drawing.Point(160, 102);
            this.StarmallNetworkUsernameTextbox.Name = "StarmallNetworkUsernameTextbox";
            this.StarmallNetworkUsernameTextbox.Size = new System.Drawing.Size(220, 22);
            this.StarmallNetworkUsernameTextbox.TabIndex = 13;
            // 
            // btnConsolidate
            // 
            this.btnConsolidate.BackColor = System.Drawing.Color.Navy;
            this.btnConsolidate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsolidate.ForeColor = System.Drawing.Color.White;
            this.btnConsolidate.Location = new System.Drawing.Point(10, 20);
            this.btnConsolidate.Name = "btnConsolidate";
            this.btnConsolidate.Size = new System.Drawing.Size(130, 45);
            this.btnConsolidate.Text = "Consolidate";
            this.btnConsolidate.UseVisualStyleBackColor = false;
            this.btnConsolidate.TabIndex = 0;
            this.btnConsolidate.Click += new System.EventHandler(this.btnConsolidate_Click);
            // 
            // gbConsolidate
            // 
            this.gbConsolidate.Controls.Add(this.btnConsolidate);
            this.gbConsolidate.Location = new System.Drawing.Point(10, 323);
            this.gbConsolidate.Name = "gbConsolidate";
            this.gbConsolidate.Size = new System.Drawing.Size(300, 75);
            this.gbConsolidate.TabStop = false;
            this.gbConsolidate.Text = "Branch Consolidation";
            this.gbConsolidate.Visible = false;
            this.gbConsolidate.TabIndex = 22;
            // 
            // lblMegaSalesType
            // 
            this.lblMegaSalesType.AutoSize = true;
            this.lblMegaSalesType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMegaSalesType.Location = new System.Drawing.Point(10, 67);
            this.lblMegaSalesType.Name = "lblMegaSalesType";
            this.lblMegaSalesType.Size = new System.Drawing.Size(150, 16);
            this.lblMegaSalesType.Text = "Sales Type:";
            this.lblMegaSalesType.TabIndex = 9;
            // 
            // txtbox_MEGA_salestype
            // 
            this.txtbox_MEGA_salestype.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_MEGA_salestype.Location = new System.Drawing.Point(160, 64);
            this.txtbox_MEGA_salestype.Name = "txtbox_MEGA_salestype";
            this.txtbox_MEGA_salestype.Size = new System.Drawing.Size(220, 22);
            this.txtbox_MEGA_salestype.TabIndex = 10;
            // 
            // AccreditationSalesReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1040, 670);
            this.Controls.Add(this.lbl_accred);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dtpSelectedDate);
            this.Controls.Add(this.DGV_Zreadings);
            this.Controls.Add(this.btnESC);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label32);
            this.KeyPreview = true;
            this.Name = "AccreditationSalesReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Accreditation Sales Report";
            this.Load += new System.EventHandler(this.AccreditationSalesReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AccreditationSalesReport_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Zreadings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Department)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage_GALVOVEL.ResumeLayout(false);
            this.tabPage_GALVOVEL.PerformLayout();
            this.tabPage_Starmall_set.ResumeLayout(false);
            this.tabPage_Starmall_set.PerformLayout();
            this.tabPage_SM_set.ResumeLayout(false);
            this.tabPage_SM_set.PerformLayout();
            this.tabPage_Starmall.ResumeLayout(false);
            this.tabPage_Starmall.PerformLayout();
            this.tabPage_SM.ResumeLayout(false);
            this.tabPage_SM.PerformLayout();
            this.tabPage_Lanvetor.ResumeLayout(false);
            this.tabPage_Lanvetor.PerformLayout();
            this.tabPage_Lanvetor_set.ResumeLayout(false);
            this.tabPage_Lanvetor_set.PerformLayout();
            this.tabPage_GreenField.ResumeLayout(false);
            this.tabPage_GreenField.PerformLayout();
            this.tabPage_Festivalmall.ResumeLayout(false);
            this.tabPage_Festivalmall.PerformLayout();
            this.tabPage_AyalaLand.ResumeLayout(false);
            this.tabPage_AyalaLand.PerformLayout();
            this.tabPage_Megaworld.ResumeLayout(false);
            this.tabPage_Megaworld.PerformLayout();
            this.tabPage_farmers.ResumeLayout(false);
            this.tabPage_farmers.PerformLayout();
            this.tabEverCom.ResumeLayout(false);
            this.tabEverCom.PerformLayout();
            this.ShangriLaPlazaTabPage.ResumeLayout(false);
            this.ShangriLaPlazaTabPage.PerformLayout();
            this.gbConsolidate.ResumeLayout(false);
            this.gbConsolidate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
