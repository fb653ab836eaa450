/*
 * Hosts the accreditation sales-report form, which shows settings tabs for the one mall keyword
 * held in cls_globalvariables.Accreditation and writes mall sales files. The load handler acts on
 * the public mode field. Mode 0 fills the matching tabs from the global accreditation values and
 * then sends any unsent readings. Mode 1 starts the FTP background worker and closes. Mode 2
 * writes the daily file, and for some keywords hourly or discount files, to the configured path
 * and closes. Two static helpers update the day's posxyzread rows: setSent marks them sent, and
 * incrementBatchNumber raises the batch of rows already sent and then calls setSent.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using RetailPOS.cls;
using RetailPOS.Enums;
using RetailPOS.fnc;
using RetailPOS.moduletest;

namespace RetailPOS.accreditation
{
    public partial class AccreditationSalesReport : BaseForm
    {
        /// <summary>
        /// Chooses what the load handler does: 0 shows the form, 1 starts the FTP worker and
        /// closes, and 2 only generates files and closes. Modes 1 and 2 reset it to 0 before
        /// closing, and any other value skips every branch and only applies layout and theme.
        /// </summary>
        public int mode = 0;
        public bool eod = false;
        /// <summary>
        /// The load handler sets this to 2 just before it starts bgw_sendftp in mode 1.
        /// </summary>
        public int ftpsendmode = 0;
        public bool autogenerate;

        /// <summary>
        /// Designer-style control fields follow. Each mall keyword has its own tab page, or a pair
        /// of pages. The load handler clears the tab control and adds back only the pages for the
        /// configured keyword, so the others stay hidden.
        /// </summary>
        private IContainer components;
        private Label lbl_accred;
        private GroupBox groupBox1;
        private Label lbl_Pos_days;
        private Label lbl_Generated;
        private Label lbl_Pos_Daysval;
        private Button btn_Generated;
        private Label lbl_Sent;
        private Button btn_sent;
        private Label lbl_Unsent;
        private Button btn_Unsent;
        private DataGridView DGV_Zreadings;
        private TabControl tabControl1;
        /// <summary>
        /// The GALVOVEL page holds FTP address, user, password, local path and tenant id boxes, all
        /// filled from the shared Accred_ values on load.
        /// </summary>
        private TabPage tabPage_GALVOVEL;
        private ListBox listBox1;
        /// <summary>
        /// The Starmall settings and sales pages are reused for VISTAMALL; the load handler only
        /// renames their tab text.
        /// </summary>
        private TabPage tabPage_Starmall_set;
        private DataGridView DGV_Department;
        private DataGridViewTextBoxColumn colCode;
        private DataGridViewTextBoxColumn colname;
        private DataGridViewTextBoxColumn colDeptcode;
        private TextBox txtboxdeptcode;
        private Button Starmall_save_dept;
        /// <summary>
        /// The SM settings page is reused for CATHAYLAND and holds the mall, tenant, class, trade,
        /// outlet, sales type, machine and serial values.
        /// </summary>
        private TabPage tabPage_SM_set;
        private Label label2;
        private TextBox txt_SM_directory;
        private Button btn_SM_save;
        private Label label14;
        private Label label17;
        private TextBox txt_SM_outletno;
        private Label label16;
        private TextBox txt_SM_tradecode;
        private Label label15;
        private TextBox txt_SM_classcode;
        private TextBox txt_SM_tenantno;
        private Label label18;
        private TextBox txt_SM_salestype;
        private Label label19;
        private TextBox txt_Starmall_Network;
        private TextBox txt_Starmall_StallCode;
        private Label label20;
        private Label label21;
        private TextBox txt_Starmall_Local;
        private TabPage tabPage_Starmall;
        private Label label22;
        private Button btn_Starmall_sendToLocal;
        private ListBox listBox3;
        private Button btn_Starmall_sendtonetwork;
        private Button Btn_GALVOVEL_sendtoFTP;
        private Button Btn_GALVOVEL_sendtolocalpath;
        private TextBox txtbox_GALVOVEL_tenantid;
        private Label label25;
        private Label label26;
        private TextBox txtbox_GALVOVEL_localpath;
        private Label label1;
        private Label label23;
        private Label label24;
        private TextBox txtbox_GALVOVEL_ftppassword;
        private TextBox txtbox_GALVOVEL_ftpusername;
        private TextBox txtbox_GALVOVEL_ftpaddress;
        private Label label6;
        private TextBox txt_SM_serialno;
        private Label label7;
        private TextBox txt_SM_machineno;
        /// <summary>
        /// Background worker for the FTP send. The load handler starts it only when it is not
        /// already running.
        /// </summary>
        private BackgroundWorker bgw_sendftp;
        private Button btn_Starmall_save;
        private Button btn_GALVOVEL_save;
        private TabPage tabPage_SM;
        private Button btn_refresh_sales_today;
        private ListBox listBox4;
        private ListBox listBox2;
        private Button SM_Printsales;
        private Label label11;
        private Label label12;
        private Label label13;
        private TabPage tabPage_Lanvetor;
        private TabPage tabPage_Lanvetor_set;
        private Label label27;
        private TextBox txt_Lanvetor_AcctNo;
        private ListBox listBox5;
        private Button Btn_FISHER_sendtolocalpath;
        private Button btn_FISHER_save;
        private Label label29;
        private Label label30;
        private Label label31;
        private TextBox txtbox_FISHER_ftppassword;
        private TextBox txtbox_FISHER_ftpusername;
        private TextBox txtbox_FISHER_ftpaddress;
        private Label label28;
        private TextBox txtbox_FISHER_localpath;
        private Button Btn_FISHER_sendtoFTP;
        private Label label32;
        private Label lblMacAddress;
        private Label lblGALVOVELFtpSample;
        private Label lblLanvetorFtpSample;
        private TabPage tabPage_GreenField;
        private ListBox listBox6;
        private DateTimePicker dtpSelectedDate;
        private Button btnESC;
        private Label label5;
        private Label label8;
        private Label label9;
        private Label label39;
        private Label label41;
        private Label label40;
        private Label label4;
        private Label label10;
        private Label lblNetworkPasswordTxt;
        private Label lblNetworkUserNameTxt;
        private TextBox txtbox_GREEN_networkpassword;
        private TextBox txtbox_GREEN_networkusername;
        private TextBox txtbox_GREEN_networkpath;
        private TextBox txtbox_GREEN_terminal;
        private TextBox txtbox_GREEN_Local;
        private TextBox txtbox_GREEN_acctno;
        private Label label33;
        private Button Btn_GREEN_sendtonetwork;
        private Button Btn_GREEN_sendtolocalpath;
        private Label label34;
        private Button btn_GREEN_save;
        private Label label35;
        private Label label36;
        /// <summary>
        /// Second background worker, named for sending to a network path; the load handler does not
        /// start it.
        /// </summary>
        private BackgroundWorker bgw_sendtonetwork;
        private DataGridViewTextBoxColumn colReadCount;
        private DataGridViewTextBoxColumn colDay;
        private DataGridViewTextBoxColumn colSent;
        private TabPage tabPage_Festivalmall;
        private TabPage tabPage_AyalaLand;
        private TextBox txtbox_FEST_salestype;
        private Label label43;
        private TextBox txtbox_FEST_termno;
        private TextBox txtbox_FEST_path;
        private TextBox txtbox_FEST_tenantno;
        private Button btn_FEST_send;
        private Label label37;
        private Button btn_FEST_save;
        private Label label38;
        private Label label42;
        private ListBox listBox7;
        private TextBox txtbox_AYALA_3letters;
        private Label label44;
        private TextBox txtbox_AYALA_termno;
        private TextBox txtbox_AYALA_path;
        private TextBox txtbox_AYALA_tenantno;
        private Button btn_AYALA_send;
        private Label label45;
        private Button btn_AYALA_save;
        private Label label46;
        private Label label47;
        private ListBox listBox8;
        private TextBox txtbox_AYALA_contractno;
        private Label label48;
        private TabPage tabPage_Megaworld;
        private Label label49;
        private Label label50;
        private Label label51;
        private Label label59;
        private TextBox txtbox_MEGA_tenantno;
        private Label label61;
        private TextBox txtbox_MEGA_localdrivepath;
        private Label label3;
        private TextBox txt_SM_mallcode;
        private Button btn_MEGA_save;
        private Button btn_MEGA_send;
        private TextBox txtbox_FEST_tenantname;
        private Label label62;
        private TextBox txtBox_AYALA_tenantName;
        private Label label52;
        private Label label53;
        private Button btnAyalaLandRange;
        private Label label55;
        private Label label54;
        private DateTimePicker dtpTo;
        private DateTimePicker dtpFrom;
        private CheckBox chckBoxWConsolidated;
        private TabPage tabPage_farmers;
        private Label flabel52;
        private Label farmersMacAddressLabel;
        private Label flabel54;
        private Label flabel55;
        private Label label56;
        private TextBox farmersOutletNoTextBox;
        private Label label57;
        private TextBox farmersOpenField2TextBox;
        private Label label58;
        private TextBox farmersSalesTypeTextBox;
        private Label label60;
        private TextBox farmersSerialNoTextBox;
        private Label label63;
        private TextBox farmersMachineNoTextBox;
        private Label label64;
        private TextBox farmersOpenField1TextBox;
        private Label label65;
        private TextBox farmersContractNoTextBox;
        private Label label66;
        private TextBox farmersMallCodeTextBox;
        private Button farmersSaveButton;
        private Label label67;
        private TextBox localPathTextBox;
        private TabPage tabEverCom;
        private Label evercomDebtorAccountCodeStaticLabel;
        private TextBox evercomDebtorAccountCodeText;
        private Label evercomProjectCodeStaticLabel;
        private TextBox evercomProjectCodeText;
        private Label evercomEntityCodeStaticLabel;
        private TextBox evercomEntityCodeText;
        private Label evercomLabelPath;
        private Button everComSaveButton;
        private Label evercompathstaticLabel;
        private TextBox EverComPathtextBox;
        private Label everComMacaddress;
        private Label evercomfileformat;
        private TabPage ShangriLaPlazaTabPage;
        private Label label68;
        private Label label69;
        private Label label70;
        private Label label71;
        private TextBox ShangrilaNetworkPasswordTextbox;
        private TextBox ShangrilaNetworkUsernameTextbox;
        private TextBox ShangrilaNetworkPathTextbox;
        private TextBox ShangrilaSalesDeptTextbox;
        private TextBox ShangrilaLocalPathTextbox;
        private TextBox ShangrilaTenantCodeTextbox;
        private Label label72;
        private Button ShangrilaSendToNetworkButton;
        private Button ShangrilaSendToLocalButton;
        private Label label73;
        private Button ShangrilaSaveButton;
        private Label label74;
        private Label label75;
        private ListBox listBox9;
        private ListBox listBox10;
        private Label label76;
        private Label label77;
        private TextBox StarmallNetworkPasswordTextbox;
        private TextBox StarmallNetworkUsernameTextbox;
        /// <summary>
        /// The consolidation controls sit in gbConsolidate, which is enabled and shown only for
        /// AYALALAND, and then only when ACCRED_Consolidate is set.
        /// </summary>
        private Button btnConsolidate;
        private GroupBox gbConsolidate;
        private Label lblMegaSalesType;
        private TextBox txtbox_MEGA_salestype;

        /// <summary>
        /// Win32 LogonUser returns nonzero on success and writes a logon token into phToken. The
        /// token is an open handle that must later be released with CloseHandle, declared below.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern int LogonUser(string lpszUsername, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, ref IntPtr phToken);
        /// <summary>
        /// Releases a handle such as the token returned by LogonUser; it returns false on failure,
        /// with the cause available through the last Win32 error because SetLastError is true.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// Runs when the form loads and branches on mode. In every mode it then applies full-screen
        /// resizing, the theme, grid styling and the keyboard handler, and it switches to the new
        /// UI layout when POSUIType is set.
        /// </summary>
        private void AccreditationSalesReport_Load(object sender, EventArgs e)
        {
            if (mode == 0) //visible
            {
                // Removes every designer-added tab so that only the configured keyword's pages
                // show. If no branch below matches, the tab control stays empty.
                tabControl1.TabPages.Clear();
                // Enum.GetName returns null when Accreditation is not a defined MallKeyword value.
                // No comparison below then matches, so no tab is added, but Send_All_Unsent still
                // runs.
                string accred = Enum.GetName(typeof(MallKeyword), cls_globalvariables.Accreditation);
                if (accred == "GALVOVEL")
                {
                    tabControl1.TabPages.Add(tabPage_GALVOVEL);
                    txtbox_GALVOVEL_ftpaddress.Text = cls_globalvariables.Accred_FTPAddress;
                    txtbox_GALVOVEL_ftpusername.Text = cls_globalvariables.Accred_FTPUsername;
                    txtbox_GALVOVEL_ftppassword.Text = cls_globalvariables.Accred_FTPPassword;
                    txtbox_GALVOVEL_localpath.Text = cls_globalvariables.Accred_LocalDrivePath;
                    txtbox_GALVOVEL_tenantid.Text = cls_globalvariables.Accred_TenantNoOrAccountNo;
                }
                else if (accred == "STARMALL" || accred == "VISTAMALL")
                {
                    // VISTAMALL shares the Starmall pages, and only the visible tab captions
                    // change. The renaming happens before the pages are added so they appear with
                    // the VistaMall text.
                    if (accred == "VISTAMALL")
                    {
                        tabPage_Starmall.Text = "VistaMall";
                        tabPage_Starmall_set.Text = "VistaMall Setting";
                    }
                    tabControl1.TabPages.Add(tabPage_Starmall_set);
                    tabControl1.TabPages.Add(tabPage_Starmall);
                    txt_Starmall_Local.Text = cls_globalvariables.Accred_LocalDrivePath;
                    txt_Starmall_Network.Text = cls_globalvariables.Accred_NetworkDrivePath;
                    txt_Starmall_StallCode.Text = cls_globalvariables.Accred_TenantNoOrAccountNo;
                    StarmallNetworkUsernameTextbox.Text = cls_globalvariables.Accred_NetworkUserName;
                    StarmallNetworkPasswordTextbox.Text = cls_globalvariables.Accred_NetworkPassword;
                    txtboxdeptcode.Text = cls_globalvariables.Accred_SalesDept;
                    // Loads the department grid on the Starmall settings page after the dept code
                    // box has been filled.
                    RefreshDGV_Dept();
                }
                else if (accred == "SM" || accred == "CATHAYLAND")
                {
                    tabControl1.TabPages.Add(tabPage_SM);
                    tabControl1.TabPages.Add(tabPage_SM_set);
                    // Selects the first entry of listBox4. This throws ArgumentOutOfRangeException
                    // if the list has no items, so the list must be filled before the form loads.
                    listBox4.SelectedIndex = 0;
                    if (accred == "CATHAYLAND")
                    {
                        tabPage_SM.Text = "CathayLand";
                        tabPage_SM_set.Text = "CathayLand Settings";
                        // CathayLand flag files are named from the date in MMddyyyy form with a Z
                        // prefix and a .flg extension. Only the label text changes here.
                        label11.Text = "Flag Format:   ZMMddyyyy.flg";
                    }
                    // Shows sample file formats for today. SM and CATHAYLAND each get their own
                    // formatter from accredFunc, and the result is bound directly as the list's
                    // data source.
                    listBox2.DataSource = accred == "SM" ? accredFunc.SalesFormat_SM(DateTime.Now) : accredFunc.SalesFormat_CathayLand(DateTime.Now);
                    txt_SM_directory.Text = cls_globalvariables.Accred_LocalDrivePath;
                    txt_SM_mallcode.Text = cls_globalvariables.Accred_MallCode;
                    txt_SM_tenantno.Text = cls_globalvariables.Accred_TenantNoOrAccountNo;
                    txt_SM_classcode.Text = cls_globalvariables.Accred_ClassCode;
                    txt_SM_tradecode.Text = cls_globalvariables.Accred_TradeCode;
                    txt_SM_outletno.Text = cls_globalvariables.Accred_OutletNumber;
                    txt_SM_salestype.Text = cls_globalvariables.Accred_SalesType;
                    txt_SM_machineno.Text = cls_globalvariables.Accred_MachineNumber;
                    txt_SM_serialno.Text = cls_globalvariables.Accred_SerialNumber;
                    // The machine's MAC address is shown beside the SM settings, formatted by
                    // cls_globalfunc.GetMacAddress.
                    lblMacAddress.Text = "MAC ADDRESS: " + cls_globalfunc.GetMacAddress();
                }
                else if (accred == "FARMERS")
                {
                    tabControl1.TabPages.Add(tabPage_farmers);
                    localPathTextBox.Text = cls_globalvariables.Accred_LocalDrivePath;
                    farmersMallCodeTextBox.Text = cls_globalvariables.Accred_MallCode;
                    farmersContractNoTextBox.Text = cls_globalvariables.Accred_ContractNumber;
                    farmersOpenField1TextBox.Text = cls_globalvariables.Accred_OpenField1;
                    farmersOpenField2TextBox.Text = cls_globalvariables.Accred_OpenField2;
                    farmersOutletNoTextBox.Text = cls_globalvariables.Accred_OutletNumber;
                    farmersSalesTypeTextBox.Text = cls_globalvariables.Accred_SalesType;
                    farmersMachineNoTextBox.Text = cls_globalvariables.Accred_MachineNumber;
                    farmersSerialNoTextBox.Text = cls_globalvariables.Accred_SerialNumber;
                    // FARMERS shows the same MAC address line on its own tab.
                    farmersMacAddressLabel.Text = "MAC ADDRESS: " + cls_globalfunc.GetMacAddress();
                }
                else if (accred == "MEGAWORLD")
                {
                    tabControl1.TabPages.Add(tabPage_Megaworld);
                    txtbox_MEGA_tenantno.Text = cls_globalvariables.Accred_TenantNoOrAccountNo;
                    txtbox_MEGA_salestype.Text = cls_globalvariables.Accred_SalesType;
                    txtbox_MEGA_localdrivepath.Text = cls_globalvariables.Accred_LocalDrivePath;
                    // MEGAWORLD shows the MAC address in label50 rather than in a dedicated MAC
                    // label.
                    label50.Text = "MAC ADDRESS: " + cls_globalfunc.GetMacAddress();
                }
                else if (accred == "LANVETOR")
                {
                    tabControl1.TabPages.Add(tabPage_Lanvetor);
                    tabControl1.TabPages.Add(tabPage_Lanvetor_set);
                    // The LANVETOR pages use the FISHER-named FTP and local path boxes, filled
                    // from the same shared Accred_ values that GALVOVEL uses.
                    txtbox_FISHER_ftpaddress.Text = cls_globalvariables.Accred_FTPAddress;
                    txtbox_FISHER_ftpusername.Text = cls_globalvariables.Accred_FTPUsername;
                    txtbox_FISHER_ftppassword.Text = cls_globalvariables.Accred_FTPPassword;
                    txt_Lanvetor_AcctNo.Text = cls_globalvariables.Accred_TenantNoOrAccountNo;
                    txtbox_FISHER_localpath.Text = cls_globalvariables.Accred_LocalDrivePath;
                }
                else if (accred == "GREENFIELD")
                {
                    tabControl1.TabPages.Add(tabPage_GreenField);
                    txtbox_GREEN_acctno.Text = cls_globalvariables.Accred_TenantNoOrAccountNo;
                    txtbox_GREEN_terminal.Text = cls_globalvariables.Accred_TerminalNo;
                    txtbox_GREEN_Local.Text = cls_globalvariables.Accred_LocalDrivePath;
                    txtbox_GREEN_networkpath.Text = cls_globalvariables.Accred_NetworkDrivePath;
                    txtbox_GREEN_networkusername.Text = cls_globalvariables.Accred_NetworkUserName;
                    txtbox_GREEN_networkpassword.Text = cls_globalvariables.Accred_NetworkPassword;
                }
                else if (accred == "FESTIVALMALL")
                {
                    tabControl1.TabPages.Add(tabPage_Festivalmall);
                    txtbox_FEST_tenantno.Text = cls_globalvariables.Accred_TenantNoOrAccountNo;
                    txtbox_FEST_tenantname.Text = cls_globalvariables.Accred_TenantName;
                    txtbox_FEST_termno.Text = cls_globalvariables.Accred_TerminalNo;
                    txtbox_FEST_path.Text = cls_globalvariables.Accred_LocalDrivePath;
                    // For FESTIVALMALL, the sales type box is filled from Accred_SalesDept, not
                    // from Accred_SalesType.
                    txtbox_FEST_salestype.Text = cls_globalvariables.Accred_SalesDept;
                }
                else if (accred == "AYALALAND")
                {
                    tabControl1.TabPages.Add(tabPage_AyalaLand);
                    txtbox_AYALA_tenantno.Text = cls_globalvariables.Accred_TenantNoOrAccountNo;
                    txtBox_AYALA_tenantName.Text = cls_globalvariables.Accred_TenantName;
                    txtbox_AYALA_termno.Text = cls_globalvariables.Accred_TerminalNo;
                    txtbox_AYALA_path.Text = cls_globalvariables.Accred_LocalDrivePath;
                    txtbox_AYALA_3letters.Text = cls_globalvariables.Accred_3Letters;
                    txtbox_AYALA_contractno.Text = cls_globalvariables.Accred_ContractNumber;
                }
                else if (accred == "EVERCOM")
                {
                    tabControl1.TabPages.Add(tabEverCom);
                    EverComPathtextBox.Text = cls_globalvariables.Accred_LocalDrivePath;
                    evercomEntityCodeText.Text = cls_globalvariables.Accred_EntityCode;
                    evercomProjectCodeText.Text = cls_globalvariables.Accred_ProjectCode;
                    evercomDebtorAccountCodeText.Text = cls_globalvariables.Accred_DebtorAccountCode;
                    everComMacaddress.Text = "MAC ADDRESS: " + cls_globalfunc.GetMacAddress();
                }
                else if (accred == "SHANGRILA")
                {
                    tabControl1.TabPages.Add(ShangriLaPlazaTabPage);
                    ShangrilaTenantCodeTextbox.Text = cls_globalvariables.Accred_TenantNoOrAccountNo;
                    ShangrilaSalesDeptTextbox.Text = cls_globalvariables.Accred_SalesDept;
                    ShangrilaLocalPathTextbox.Text = cls_globalvariables.Accred_LocalDrivePath;
                    ShangrilaNetworkPathTextbox.Text = cls_globalvariables.Accred_NetworkDrivePath;
                    ShangrilaNetworkUsernameTextbox.Text = cls_globalvariables.Accred_NetworkUserName;
                    ShangrilaNetworkPasswordTextbox.Text = cls_globalvariables.Accred_NetworkPassword;
                }

                // Consolidation applies only to AYALALAND here. For every other keyword
                // gbConsolidate keeps its designer state.
                if (accred == "AYALALAND")
                {
                    gbConsolidate.Enabled = cls_globalvariables.ACCRED_Consolidate;
                    gbConsolidate.Visible = cls_globalvariables.ACCRED_Consolidate;
                }

                // Sends outstanding readings each time the form opens in visible mode, after the
                // tabs and boxes have been filled.
                Send_All_Unsent();
            }
            else if (mode == 1) //ftp
            {
                // RunWorkerAsync throws InvalidOperationException when the worker is busy, so a
                // second request while a send is running is skipped.
                if (!bgw_sendftp.IsBusy)
                {
                    ftpsendmode = 2;
                    bgw_sendftp.RunWorkerAsync();
                }
                // Resets mode so that a later load of the same instance opens the form in visible
                // mode.
                mode = 0;
                this.Close();
            }
            else if (mode == 2) //generate only
            {
                // In test mode every keyword writes only a daily file into the test sales log
                // folder, and the folder is created first if missing. No rows are marked sent.
                if (cls_globalvariables.TestMode)
                {
                    if (!Directory.Exists(mt.mtsaleslogpath))
                    {
                        Directory.CreateDirectory(mt.mtsaleslogpath);
                    }
                    SendToPath(mt.mtsaleslogpath, datetime, accredFunc.Type.Daily);
                }
                else
                {
                    // Picks which files to write and where, from the configured mall keyword.
                    switch(cls_globalvariables.Accreditation)
                    {
                        case MallKeyword.SM:
                        case MallKeyword.CATHAYLAND:
                        case MallKeyword.FARMERS:
                            // SM, CATHAYLAND and FARMERS always report the current moment. The
                            // other cases use whatever datetime already holds when the form loads.
                            datetime = DateTime.Now;
                            SendToPath(cls_globalvariables.Accred_LocalDrivePath, datetime, accredFunc.Type.Daily);
                            break;
                        case MallKeyword.AYALALAND:
                        case MallKeyword.FESTIVALMALL:
                            // Without consolidation, a daily file and an hourly file are written
                            // for the same datetime, and then that day's rows are marked sent.
                            if (!cls_globalvariables.ACCRED_Consolidate)
                            {
                                // Ayala Land files go into a subfolder named after the reading's
                                // year, added to the local path. This assumes the local path ends
                                // with a separator, because the year is appended directly.
                                // Festival Mall uses the local path as it stands.
                                SendToPath(cls_globalvariables.Accreditation == MallKeyword.AYALALAND ? cls_globalvariables.Accred_LocalDrivePath + datetime.ToString("yyyy") + "/" : cls_globalvariables.Accred_LocalDrivePath, datetime, accredFunc.Type.Daily);
                                // The hourly file goes to the same folder as the daily one, so
                                // both files for a reading sit in the same year folder.
                                SendToPath(cls_globalvariables.Accreditation == MallKeyword.AYALALAND ? cls_globalvariables.Accred_LocalDrivePath + datetime.ToString("yyyy") + "/" : cls_globalvariables.Accred_LocalDrivePath, datetime, accredFunc.Type.Hourly);
                                setSent(datetime);
                            }
                            else
                            {
                                // With consolidation, GenerateToPath writes the files. If it
                                // returns false, the break skips setSent, so the day's rows stay
                                // unsent and can be picked up on a later run.
                                if (!GenerateToPath(datetime)) break;
                                setSent(datetime);
                            }
                            break;
                        // MEGAWORLD writes daily, hourly and discount files to the local path. No
                        // setSent call is made in this case.
                        case MallKeyword.MEGAWORLD:
                            SendToPath(cls_globalvariables.Accred_LocalDrivePath, datetime, accredFunc.Type.Daily);
                            SendToPath(cls_globalvariables.Accred_LocalDrivePath, datetime, accredFunc.Type.Hourly);
                            SendToPath(cls_globalvariables.Accred_LocalDrivePath, datetime, accredFunc.Type.Discount);
                            break;
                        default:
                            // Every other keyword writes only the daily file to the local path.
                            SendToPath(cls_globalvariables.Accred_LocalDrivePath, datetime, accredFunc.Type.Daily);
                            break;
                    }
                }
                mode = 0;
                this.Close();
            }
            
            // Layout and styling run in every mode once the branch above finishes, including modes
            // 1 and 2, where Close has already been called.
            fncFullScreen fullScreen = new fncFullScreen(this);
            fullScreen.ResizeFormsControls();
            fnc.fncFilter.set_theme_color(this);
            fnc.fncFilter.set_dgv_controls(DGV_Zreadings);
            cls_globalfunc.formaddkbkpevent(this);

            // POSUIType selects the alternate form layout, applied after the theme.
            if (cls_globalvariables.POSUIType)
            {
                SetNewUIAccredForm();
            }
        }

        /// <summary>
        /// Raises the batch counter on a day's end-of-day rows that were already sent, then marks
        /// that day's unsent rows as sent. The order matters: if setSent ran first, the rows it had
        /// just flagged would also have their batch raised.
        /// </summary>
        public static void incrementBatchNumber(DateTime datetime)
        {
            // Matches the whole day by comparing DATE(`date`) with the yyyy-MM-dd text, so a
            // reading at any time on that day is included. Unlike setSent, this always filters by
            // this terminal, even when consolidation is on.
            string sql =
                @"UPDATE `posxyzread` set `batch`=`batch`+1
                        WHERE DATE(`date`)= '" + datetime.ToString("yyyy-MM-dd") + @"' AND branchid='" + cls_globalvariables.BranchId +
                "' AND terminalno='" + cls_globalvariables.Terminal + @"' AND `readtype`=3 AND `sent` = 1";

            try
            {
                // With consolidation, the update goes to the branch database through setdb_branch.
                // Otherwise it goes to the local database through setdb.
                if (cls_globalvariables.ACCRED_Consolidate)
                    mySQLFunc.setdb_branch(sql);
                else
                    mySQLFunc.setdb(sql,20);
            }
            catch
            {
                // If the chosen database call throws, the same statement is retried once on the
                // local database. An exception from this retry propagates to the caller.
                mySQLFunc.setdb(sql,20);
            }


            // Marks the day's remaining unsent rows, using the same date and branch.
            setSent(datetime);
        }

        /// <summary>
        /// Marks all unsent readtype 3 rows for the given day and branch as sent. Because only rows
        /// with sent = 0 are touched, calling it twice for the same day changes nothing the second
        /// time.
        /// </summary>
        public static void setSent(DateTime datetime)
        {
            // With consolidation, the terminal filter is empty, so rows from every terminal in the
            // branch are marked. Otherwise the filter becomes " AND terminalno = '<Terminal>'" and
            // only this terminal's rows change.
            string terminalno = !cls_globalvariables.ACCRED_Consolidate ? " AND terminalno = '" + cls_globalvariables.Terminal + "'" : "";

            // Only the date part of datetime is used: any time of day passed in selects the same
            // rows, because DATE(`date`) is compared with the yyyy-MM-dd text.
            string sql =
                @"UPDATE `posxyzread` set `sent`= 1
                        WHERE DATE(`date`)= '" + datetime.ToString("yyyy-MM-dd") + @"' AND branchid='" + cls_globalvariables.BranchId +
                "'" + terminalno + " AND `readtype`=3 AND `sent` = 0"; // do not include terminaltype at all

            try
            {
                // Routes the update the same way as incrementBatchNumber: to the branch database
                // when consolidating, otherwise to the local one.
                if (cls_globalvariables.ACCRED_Consolidate)
                    mySQLFunc.setdb_branch(sql);
                else
                    mySQLFunc.setdb(sql,20);
            }
            catch
            {
                // Fallback to the local database when the first call throws. A failure here is not
                // caught and reaches the caller.
                mySQLFunc.setdb(sql,20);
            }
        }
    }
}
