/*
 * Lets the operator review end-of-day Z-readings (readtype 3 rows of `posxyzread`) and turn them
 * into the sales text files a mall accreditation expects, then deliver those files to a local
 * folder, a network share or an FTP server. The constructor bounds the date pickers, back-fills
 * readings that were never generated, lists the unsent readings in the grid and previews today's
 * report. Local sends take the reading date from cell 1 of a grid row and end in the four-argument
 * SendToPath, which writes the file and passes the same lines to a receipt printer helper. The
 * network send writes its own copies and copies one to the share under other credentials, while
 * FTP sends go through zreadFunc on a background worker. The eod flag and the dt_temp table are
 * shared state across these methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RetailPOS.fnc;
using RetailPOS.cls;
using RetailPOS.Enums;
using RetailPOS.moduletest;

namespace RetailPOS.accreditation
{
    public partial class AccreditationSalesReport : BaseForm
    {
        /// <summary>
        /// Holds whichever table was last bound to a grid; RefreshDGV, dtpSelectedDate_ValueChanged
        /// and RefreshDGV_Dept each replace it, so it only reflects the most recent query.
        /// </summary>
        DataTable dt_temp = new DataTable();
        public DateTime datetime = DateTime.Now;
        /// <summary>
        /// Field initializers run before the constructor body, so this earliest sales date is
        /// already loaded when the constructor sets the picker limits from it.
        /// </summary>
        public DateTime MinSalesDate = zreadFunc.GetMinSalesDate();
        public AccreditationSalesReport()
        {
            InitializeComponent();
            dtpFrom.MinDate = MinSalesDate;
            dtpFrom.MaxDate = DateTime.Now;
            dtpTo.MinDate = MinSalesDate;
            dtpTo.MaxDate = DateTime.Now;

            // The selected-date picker keeps MaxDate at or above MinDate. If the first sale is
            // dated after the current time, MaxDate is raised to MinSalesDate instead of now.
            dtpSelectedDate.MinDate = MinSalesDate;
            if (MinSalesDate > DateTime.Now)
            {
                dtpSelectedDate.MaxDate = MinSalesDate;
            }
            else
                dtpSelectedDate.MaxDate = DateTime.Now;
                
            // Missing readings are generated before the grid and counters are filled, so newly
            // created readings show up in the first listing.
            Generate_UnGenerated_Zreads();

            RefreshDGV(btn_Unsent);

            Refresh_zreading_stats();

            MallKeyword mk = cls_globalvariables.Accreditation;
            // Reads the DescriptionAttribute on the enum field named by the current accreditation
            // value. Its first Description becomes the label text, so the enum member needs that
            // attribute or indexing [0] fails.
            DescriptionAttribute[] attributes = (DescriptionAttribute[])mk.GetType().GetField(mk.ToString())
                .GetCustomAttributes(typeof(DescriptionAttribute), false);
            lbl_accred.Text = attributes[0].Description;

            // Previews the report for the current moment; RefreshSalesReportList only fills a list
            // box when today already has a Z-reading.
            RefreshSalesReportList(DateTime.Now);
        }

        public void Generate_UnGenerated_Zreads()
        {
            // Refreshes the counters first, because the comparison below reads the label texts
            // they set.
            Refresh_zreading_stats();
            if (lbl_Pos_Daysval.Text == lbl_Generated.Text)
                return;
            // Generation runs only when generated readings trail the POS-day count by more than
            // one. With 10 POS days and 8 generated, 9 > 8, so readings of type 1 and then type 3
            // are generated. With 9 generated nothing happens, which leaves room for today's
            // reading not yet existing.
            if (Convert.ToInt16(lbl_Pos_Daysval.Text)-1 > Convert.ToInt16(lbl_Generated.Text))
            {
                zreadFunc.generate_ungenerated_readings(1);
                zreadFunc.generate_ungenerated_readings(3);
            }
        }

        /// <summary>
        /// Sends every reading in the unsent grid (at most 100, from RefreshDGV) while the window
        /// is hidden behind a modal progress dialog. It restores the window and refreshes the grid
        /// and counters afterwards.
        /// </summary>
        public void Send_All_Unsent()
        {
            RefreshDGV(btn_Unsent);
            Hide();

            // Stops before any work if the accreditation settings are incomplete. The window is
            // shown again because it was hidden just above.
            if (!checkIfCompleteAccredDetails(cls_globalvariables.Accreditation))
            {
                RetailPOS.fnc.fncFilter.alert(cls_globalvariables.warning_missing_accred_setting);
                this.Show();
                return;
            }
            frmLoad progress = new frmLoad("Generating Accred Data, Please Wait..", "Loading Screen");
            // Cell 1 is the `day` column from RefreshDGV, which holds the full reading date and
            // time. The grid is read here, on the window's thread, not by the worker.
            List<DateTime> days = DGV_Zreadings.Rows.Cast<DataGridViewRow>().Select(dr => Convert.ToDateTime(dr.Cells[1].Value)).ToList();
            // The worker body runs off the window's thread and only uses the captured day list and
            // shared settings. eod stays true for the whole batch so every file built by
            // SendToPath is produced in end-of-day mode.
            progress.BackgroundWorker.DoWork += (sender1, e1) =>
            {
                DateTime datetime = DateTime.Now;
                eod = true;
                foreach (DateTime day in days)
                {
                    datetime = day;
                    //Local Path
                    string driveAccred = cls_globalvariables.Accred_LocalDrivePath;
                    bool success = true;
                    if (cls_globalvariables.Accreditation == MallKeyword.AYALALAND)
                    {
                        // For this mall the files go into a per-year subfolder, e.g. a 2023
                        // reading goes under the local path plus "2023/".
                        driveAccred = driveAccred + datetime.ToString("yyyy") + "/";
                    }

                    if (cls_globalvariables.Accreditation == MallKeyword.AYALALAND && cls_globalvariables.ACCRED_Consolidate)
                    {
                        // With consolidation on, this mall builds one consolidated output through
                        // Generate_Consolidated for that single day instead of separate daily and
                        // hourly files.
                        success = GenerateToPath(datetime);
                    }
                    else
                    {
                        // Both files are written, and the reading is marked as sent only when both
                        // writes succeed.
                        success = SendToPath(driveAccred, datetime, accredFunc.Type.Daily);
                        success = SendToPath(driveAccred, datetime, accredFunc.Type.Hourly) && success;
                    }

                    // For this mall the discount file must be written too before the reading is
                    // marked as sent.
                    if (cls_globalvariables.Accreditation == MallKeyword.MEGAWORLD)
                        success = SendToPath(driveAccred, datetime, accredFunc.Type.Discount) && success;

                    // For this mall the FTP result replaces the earlier value, so the FTP send
                    // alone decides whether the reading is marked as sent.
                    if (cls_globalvariables.Accreditation == MallKeyword.GALVOVEL)
                        success = zreadFunc.SendToFTPServer(datetime, accredFunc.Type.Daily);

                    if (success)
                        setSent(datetime);
                    // Without consolidation this mall also gets an accreditation summary printed
                    // for each processed day.
                    if (cls_globalvariables.Accreditation == MallKeyword.AYALALAND && !cls_globalvariables.ACCRED_Consolidate)
                        fncHardware.printpage_AccredSummary(null, null, null, datetime);
                }
            };
            // ShowDialog blocks until the dialog closes, so eod is reset and the window reappears
            // only after the worker loop is over.
            progress.ShowDialog();
            eod = false;
            this.Show();
            RefreshDGV(btn_Unsent);
            Refresh_zreading_stats();
        }

        //REFRESH ZREAD NUMBERS
        private void Refresh_zreading_stats()
        {
            String branchid = cls_globalvariables.BranchId;
            String terminalno = cls_globalvariables.Terminal;
            
           
            // The count covers calendar days inclusively. First sale on the 1st and today the 5th
            // gives a 4-day span plus 1, so 5 days.
            DateTime minDate = MinSalesDate.Date;
            TimeSpan since_first_sale = DateTime.Now.Date - minDate;

            int number_of_days = Convert.ToInt32(Math.Floor(since_first_sale.TotalDays)) + 1;
            lbl_Pos_Daysval.Text = number_of_days.ToString();

            // The base query counts this terminal's readtype 3 readings. The unsent and sent
            // counts reuse it by appending a `sent` filter, so the three labels share the same
            // branch and terminal scope.
            string whereClause = "SELECT Count(*) FROM `posxyzread` "+
                " WHERE `readtype`=3 AND`branchid`=" + branchid + " AND `terminalno`=" + terminalno;
            DataTable dgen = mySQLFunc.getdb(whereClause);
            lbl_Generated.Text = dgen.Rows[0][0].ToString();

            string tocount_unsent = whereClause + " AND `sent`=0 ";
            DataTable dunsent = mySQLFunc.getdb(tocount_unsent);
            lbl_Unsent.Text = dunsent.Rows[0][0].ToString();
            
            string tocount_sent = whereClause + " AND `sent`=1 ";
            DataTable dsent = mySQLFunc.getdb(tocount_sent);
            lbl_Sent.Text = dsent.Rows[0][0].ToString();
        }

        /// <summary>
        /// Binds the Z-reading grid to one of three views chosen by the button passed in: unsent,
        /// sent, or all generated. That button is disabled to mark the current view and the other
        /// two are re-enabled.
        /// </summary>
        void RefreshDGV(Button button)
        {
            btn_Unsent.Enabled = true;
            btn_sent.Enabled = true;
            btn_Generated.Enabled = true;

            string branchid = cls_globalvariables.BranchId;
            String terminalno = cls_globalvariables.Terminal;
            string sqlviewclause = "";

            //check state of which button is pressed
            if (button == btn_Unsent)
            {
                sqlviewclause = " AND `sent`=0 ";
                btn_Unsent.Enabled = false;
            }
            else if (button == btn_sent)
            {
                sqlviewclause = " AND `sent`=1 ";
                btn_sent.Enabled = false;
            }
            else
                btn_Generated.Enabled = false;

            // Consolidation drops the terminal filter so the branch's readings from every terminal
            // are listed.
            string termcheck = cls_globalvariables.ACCRED_Consolidate ? " " : " AND `terminalno`=" + terminalno;

            //include count to  identify
            string whereClause = @"SELECT MAX(`readcount`) as `readcount`,CONCAT(DATE(`readingdate`),' ',TIME(`readingdate`)) as `day`,`sent`
            FROM `posxyzread` WHERE `readtype`=3 AND `branchid`=" + branchid + termcheck + sqlviewclause +
            " GROUP BY `day` ORDER BY `readcount` DESC LIMIT 100 ";
            try
            {
                // Consolidated mode queries through getdb_branch. If that throws, the same SQL is
                // run with getdb, which lists only this terminal's rows even in consolidated mode.
                dt_temp = cls_globalvariables.ACCRED_Consolidate ? //branch consolidated 
                mySQLFunc.getdb_branch(whereClause) : //all terminals in the branch 
                mySQLFunc.getdb(whereClause);//specific terminal only
            }
            catch { dt_temp = mySQLFunc.getdb(whereClause); }//specific terminal only
        
            DGV_Zreadings.DataSource = dt_temp; //DATA IN TABLE

            // Selecting the first row makes it the row the send buttons read when the user has not
            // picked one.
            if (DGV_Zreadings.RowCount > 0)
                DGV_Zreadings.Rows[0].Selected = true;
        }

        //REFRESH REPORT
        private void RefreshSalesReportList(DateTime datetime)
        {
            // Nothing is refreshed in test mode, including the counters at the end.
            if (!RetailPOS.cls.cls_globalvariables.TestMode)
            {
                // For today the time is moved up to now, so the preview covers sales up to this
                // moment rather than from midnight only.
                if (datetime.Date == DateTime.Today.Date)
                    datetime = DateTime.Now;

                string thefolder = datetime.ToString("yyyy-MM-dd");

                String termnumber = cls_globalvariables.Terminal.PadLeft(2, '0'); // 2-BYTES
                String branchnumber = cls_globalvariables.BranchId; //2-BYTES

                String mall = Enum.GetName(typeof(MallKeyword), cls_globalvariables.Accreditation);

                // A report is shown only when the date has its Z-reading (the EOD); otherwise the
                // list boxes keep their previous content.
                if (zreadFunc.Zread_exist(datetime, 3, false, false))//Z READING (EOD) MUST EXIST TO PRINT THE REPORT
                {
                    // The mall's enum name picks both the formatter and the list box that shows
                    // it; SM and CATHAYLAND share listBox2, and a name not matched here leaves
                    // every list box untouched.
                    if (mall == "LANVETOR")
                        listBox5.DataSource = accredFunc.SalesFormat_Lanvetor(datetime);
                    else if (mall == "VISTAMALL" || mall == "STARMALL")
                        listBox3.DataSource = accredFunc.SalesFormat_VistaMall(datetime);
                    else if (mall == "GALVOVEL")
                        listBox1.DataSource = accredFunc.SalesFormat_GALVOVEL(datetime);
                    //SM AND CATHAYLAND
                    else if (mall == "SM")
                        listBox2.DataSource = accredFunc.SalesFormat_SM(datetime);
                    else if (mall == "CATHAYLAND")
                        listBox2.DataSource = accredFunc.SalesFormat_CathayLand(datetime);
                    else if (mall == "GREENFIELD")
                        listBox6.DataSource = accredFunc.SalesFormat_GreenField(datetime);
                    else if (mall == "SHANGRILA")
                        listBox9.DataSource = accredFunc.SalesFormat_ShangriLaPlaza(datetime);
                    else if (mall == "FESTIVALMALL")
                    {
                        // These malls show several file types in one list box, with each block of
                        // lines preceded by a "Daily:", "Hourly:" or "Discount:" caption.
                        List<String> dailyHourlyTL = new List<string>();
                        dailyHourlyTL.Add("Daily:");
                        accredFunc.SalesFormat_FestivalMall(datetime).ForEach(x => dailyHourlyTL.Add(x));
                        dailyHourlyTL.Add("Hourly:");
                        accredFunc.SalesFormat_FestivalMallHourly(datetime).ForEach(x => dailyHourlyTL.Add(x));
                        listBox7.DataSource = dailyHourlyTL;
                    }
                    else if (mall == "AYALALAND")
                    {
                        List<String> dailyHourlyTL = new List<string>();
                        dailyHourlyTL.Add("Daily:");
                        accredFunc.SalesFormat_AyalaLand(datetime, false, false, false).ForEach(x => dailyHourlyTL.Add(x));
                        dailyHourlyTL.Add("Hourly:");
                        accredFunc.SalesFormat_AyalaLandHourly(datetime, false, false).ForEach(x => dailyHourlyTL.Add(x));
                        listBox8.DataSource = dailyHourlyTL;
                    }
                    else if (mall == "MEGAWORLD")
                    {
                        List<String> dailyHourlyTL = new List<string>();
                        dailyHourlyTL.Add("Daily:");
                        // The same Megaworld formatter builds both the daily lines (true) and the
                        // discount lines (false further down).
                        accredFunc.SalesFormat_MegaworldDailyOrDiscount(datetime, true).ForEach(x => dailyHourlyTL.Add(x));
                        dailyHourlyTL.Add("Hourly:");
                        accredFunc.SalesFormat_MegaworldHourly(datetime).ForEach(x => dailyHourlyTL.Add(x));
                        dailyHourlyTL.Add("Discount:");
                        accredFunc.SalesFormat_MegaworldDailyOrDiscount(datetime, false).ForEach(x => dailyHourlyTL.Add(x));
                        listBox10.DataSource = dailyHourlyTL;
                    }
                }
                // Counters are refreshed whether or not a report was shown.
                Refresh_zreading_stats();
            }
        }//end refresh_list

        private void dtpSelectedDate_ValueChanged(object sender, EventArgs e)
        {
            DateTime date = dtpSelectedDate.Value.Date;
            String branchid = cls_globalvariables.BranchId;
            String terminalno = cls_globalvariables.Terminal;
            string dayText = date.ToString("yyyy-MM-dd");
            // Unlike RefreshDGV, this query keeps the terminal filter even in consolidated mode
            // and does not group, so every reading on the chosen calendar day is listed.
            string whereClause = @"SELECT `readcount`,CONCAT(DATE(`readingdate`),' ',TIME(`readingdate`)) as `day`,`sent`
            FROM `posxyzread` WHERE `readtype`=3 AND DATE(`readingdate`)= '" + dayText + "' AND `branchid`=" + branchid + " AND `terminalno`=" + terminalno;
            // If the day has no reading, indexing Rows[0] throws and the date stays today. The
            // preview then shows today's report while the grid below shows the empty selected day.
            DateTime t_date = DateTime.Now.Date;
            try
            {
                // The first reading's full date and time is used, not midnight, so the preview is
                // built for that reading's moment.
                t_date = Convert.ToDateTime(mySQLFunc.getdb(whereClause).Rows[0]["day"].ToString());
            }
            catch (Exception) { }
            RefreshSalesReportList(t_date); //REFRESH REPORT

            List<String> listwhere = new List<string>();
            List<string> emptyList = new List<string>();
            emptyList.Add("");
            dt_temp = mySQLFunc.getdb(whereClause, listwhere, emptyList);

            DGV_Zreadings.DataSource = dt_temp;

            if (DGV_Zreadings.RowCount > 0)
                DGV_Zreadings.Rows[0].Selected = true;
        }



        private void btn_Generated_Click(object sender, EventArgs e)
        {
            RefreshDGV(btn_Generated);
        }

        private void btn_sent_Click(object sender, EventArgs e)
        {
            RefreshDGV(btn_sent);
        }

        private void btn_Unsent_Click(object sender, EventArgs e)
        {
            RefreshDGV(btn_Unsent);
        }

        /// <summary>
        /// For this mall, pressing the exit button does not close the window. It starts a
        /// background FTP send of every unsent reading in mode 1 and disables the FTP and save
        /// buttons. If the worker is already busy, nothing new starts.
        /// </summary>
        private void btnESC_Click(object sender, EventArgs e)
        {
            if (cls_globalvariables.Accreditation == MallKeyword.GALVOVEL)
            {
                label13.Text = cls_globalvariables.wait_sent_to_ftp_network;
                Btn_GALVOVEL_sendtoFTP.Enabled = false;
                btn_GALVOVEL_save.Enabled = false;
                if (bgw_sendftp.IsBusy != true)
                {
                    ftpsendmode = 1;//send all unsent!
                    bgw_sendftp.RunWorkerAsync();
                }
            }
            else
                Close();
        }

        /// <summary>
        /// Escape behaves the same as the exit button. For that mall it starts the send-all FTP
        /// worker, and for every other mall it closes the window.
        /// </summary>
        private void AccreditationSalesReport_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            if (key == Keys.Escape)
            {
                if (cls_globalvariables.Accreditation == MallKeyword.GALVOVEL)
                {
                    label13.Text = cls_globalvariables.wait_sent_to_ftp_network;
                    Btn_GALVOVEL_sendtoFTP.Enabled = false;
                    btn_GALVOVEL_save.Enabled = false;
                    if (bgw_sendftp.IsBusy != true)
                    {
                        ftpsendmode = 1;//send all unsent!
                        bgw_sendftp.RunWorkerAsync();
                    }
                }
                else
                    Close();
            }
        }
        

        #region generate_accred_file
        //LOCAL PATH
        public bool SendToPath(string drive, accredFunc.Type accredType)
        {
            // Falls back to now, but any failure to read the selected row returns false before
            // that value is used.
            DateTime cureport = DateTime.Now; //current report
            try
            {
                cureport =
                    Convert.ToDateTime(DGV_Zreadings.Rows[DGV_Zreadings.CurrentRow.Index].Cells[1].Value.ToString());
            }
            catch (Exception)
            {
                return false;
            }
            return SendToPath(drive, cureport, accredType);
        }

        public bool SendToPath(string drive, DateTime datetime, accredFunc.Type accredType)
        {
            return SendToPath(drive, datetime, accredType, false);
        }

        /// <summary>
        /// Consolidated generation over a single day, with the same date as start and end.
        /// </summary>
        private bool GenerateToPath(DateTime datetime)
        {
            return Generate_Consolidated(datetime, datetime);
        }

        //THE MAIN FUNCTION
        public bool SendToPath(string drive, DateTime datetime, accredFunc.Type accredType, bool consolidated)
        {
            try
            {
                String mall = Enum.GetName(typeof(MallKeyword), cls_globalvariables.Accreditation);
                // A trailing backslash is added so the file name can be appended directly, e.g.
                // "D:\\Sales" becomes "D:\\Sales\\".
                if (!drive.EndsWith("\\"))
                    drive += "\\";

                // The true argument and the shared eod flag both shape how Accreditation_Sales
                // builds the lines; eod is true only while Send_All_Unsent runs.
                String[] sales = accredFunc.Accreditation_Sales(datetime, accredType, true, eod, consolidated).ToArray();

                // An empty result is treated as an error only for these malls. Other malls go on
                // and write an empty file.
                if (sales.Length == 0)
                    if (mall == "VISTAMALL" || mall == "STARMALL" || mall == "SHANGRILA" || mall == "FARMERS")
                    {
                        RetailPOS.fnc.fncFilter.alert(RetailPOS.cls.cls_globalvariables.AccreditationCannotBeGenerated);
                        return false;
                    }

                if (mall == "GALVOVEL" && cls_globalvariables.ACCRED_Consolidate)
                {
                    //one file per terminal of the branch
                    List<int> terminals = mySQLFunc.BranchPOSTerminals();
                    List<List<string>> salesPerTerminal = ListExtensions.ChunkBy<string>(sales.ToList(), 30);
                    int index = 0;
                    foreach (int terminal in terminals)
                    {
                        // Each terminal's file carries its own terminal number before the batch, as
                        // get_textfilename names this terminal's.
                        string terminalFileName = accredFunc.get_textfilename(datetime, false, accredType) + "." + terminal.ToString().PadLeft(2, '0') + zreadFunc.Zread_getBatch(datetime, 1);
                        List<string> terminalSales = salesPerTerminal[index];
                        WriteAllLinesBetter(drive + terminalFileName, terminalSales.Select(line => line.ToString()).ToArray());
                        index++;
                    }
                }
                else
                {
                    string fileName = accredFunc.get_textfilename(datetime, true, accredType);
                    WriteAllLinesBetter(drive + fileName, sales);
                }

                // Line width for the printer helper: 64 characters by default, 40 for the 76 mm
                // journal format and 42 for the 57 mm format. Any nonzero setting below overrides
                // the helper's own width, spacing or limit.
                int receiptWidth = 64;
                if (cls_globalvariables.PrintReceiptFormat == PrintFormat.Custom_76mm_journal)
                    receiptWidth = 40;
                else if (cls_globalvariables.PrintReceiptFormat == PrintFormat.Custom_JNF_57mm)
                    receiptWidth = 42;

                ReceiptPrinterHelper printer = new ReceiptPrinterHelper(receiptWidth);
                if (cls_globalvariables.PrintReceiptBuffer != 0)
                    printer.StringBufferWidth = cls_globalvariables.PrintReceiptBuffer;
                if (cls_globalvariables.PrintReceiptActual != 0)
                    printer.StringFullWidth = cls_globalvariables.PrintReceiptActual;
                if (cls_globalvariables.PrintReceiptLimit != 0)
                    printer.StringWidth = cls_globalvariables.PrintReceiptLimit;
                if (cls_globalvariables.PrintReceiptLinespacing != 0)
                    printer.LineSpacing = cls_globalvariables.PrintReceiptLinespacing;

                foreach (string line in sales)
                    printer.WriteLines(line, StringAlignment.Near);

                // && binds tighter than ||, so outside test mode the alert shows when the date is
                // today and autogenerate is off, or whenever the call is not consolidated. Every
                // call in this class passes consolidated false, so here it shows on every non-test
                // send.
                if (!cls_globalvariables.TestMode && (datetime.Date == DateTime.Now.Date && !autogenerate)
                    || !cls_globalvariables.TestMode && !consolidated)
                    RetailPOS.fnc.fncFilter.alert("Sales file saved to \n\n" + drive);

                return true;
            }
            catch (IOException)
            {
                // Catch order matters: IOException, which covers a missing directory, is handled
                // before the general Exception handler. Each failure shows its own alert and
                // returns false.
                RetailPOS.fnc.fncFilter.alert("Directory Cannot be found!");
                return false;
            }
            catch (NullReferenceException)
            {
                RetailPOS.fnc.fncFilter.alert("No sales File Selected!");
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                RetailPOS.fnc.fncFilter.alert("You have no Access to this Folder!");
                return false;
            }
            catch (Exception)
            {
                RetailPOS.fnc.fncFilter.alert("Accreditation file not generated. Error exception!");
                return false;
            }
        }
        #endregion

        #region send_to_network_path
        /// <summary>
        /// Sends the selected reading's daily file, plus the hourly file for two of the malls, to
        /// the configured network share. It stops at the first failed send. Only after every send
        /// succeeds does it move the batch number on and queue the day's first-count readings for
        /// sync.
        /// </summary>
        public bool SendToNetworkPath()
        {
            if (cls_globalvariables.Accred_NetworkDrivePath == "")
            {
                RetailPOS.fnc.fncFilter.alert("Please provide Network drive path!");
                return false;
            }

            try
            {
                // Cell 1 of the current row holds the reading date. A missing selection throws
                // here and the outer catch turns it into a plain false with no alert.
                DateTime date =
                      Convert.ToDateTime(DGV_Zreadings.Rows[DGV_Zreadings.CurrentRow.Index].Cells[1].Value.ToString());
                if (!SendToNetworkPath(date, accredFunc.Type.Daily))
                    return false;
                if (cls_globalvariables.Accreditation == MallKeyword.AYALALAND || cls_globalvariables.Accreditation == MallKeyword.FESTIVALMALL)
                    if (!SendToNetworkPath(date, accredFunc.Type.Hourly))
                        return false;
                            
                string branchid = cls_globalvariables.BranchId;
                string terminalno = cls_globalvariables.Terminal;
                incrementBatchNumber(date);
                // Only readings with readcount 1 for that calendar day, terminal and branch are
                // passed to update_synctable by id.
                foreach (DataRow dr in mySQLFunc.getdb("SELECT id FROM `posxyzread` WHERE `readcount` = 1 AND `readtype` = 3 AND DATE(`readingdate`) = '" + date.ToString("yyyy-MM-dd")
                    + "' AND `terminalno` = " + terminalno + " AND `branchid` = " + branchid).Rows)
                {
                    new mySQLClass().update_synctable("posxyzread", long.Parse(dr[0].ToString()));
                }
                RefreshDGV(btn_Unsent);
                Refresh_zreading_stats();
                return true;
            }
            catch (Exception) { return false; }
        }

        private bool SendToNetworkPath(DateTime datetime, accredFunc.Type type)
        {
            String mall = Enum.GetName(typeof(MallKeyword), cls_globalvariables.Accreditation);
            string networkPath = cls_globalvariables.Accred_NetworkDrivePath;
            if (networkPath == "")
                return false;
            // The path is split on backslashes. For \\server\share, pathParts[2] is "server", so basePath
            // becomes \\server.
            string[] pathParts = Regex.Split(networkPath, @"\\{1}");
            string basePath = "\\\\";
            if (pathParts.Length > 2)
                basePath += pathParts[2];
            string userName = cls_globalvariables.Accred_NetworkUserName;
            string password = cls_globalvariables.Accred_NetworkPassword;
            string fileName = accredFunc.get_textfilename(datetime, true, type);
            string sourcePath = "TEMP\\" + fileName;
            string destinationPath = networkPath + "\\" + fileName;

            // An empty user name or password is replaced by "1" before logging on.
            if (userName == "")
                userName = "1";
            if (password == "")
                password = "1";

            // This path always passes false for consolidated and uses the current eod flag.
            String[] sales = accredFunc.Accreditation_Sales(datetime, type, true, eod, false).ToArray();

            if (sales.Length == 0)
                if (mall == "VISTAMALL" || mall == "STARMALL" || mall == "SHANGRILA")
                {
                    RetailPOS.fnc.fncFilter.alert(RetailPOS.cls.cls_globalvariables.AccreditationCannotBeGenerated);
                    return false;
                }

            // The file is kept in the test-mode log folder or in "EOD Reports", and a second copy
            // goes to TEMP, which is the copy sent to the share. The relative paths depend on the
            // process working directory.
            if (cls_globalvariables.TestMode)
                File.WriteAllLines(mt.mtsaleslogpath + fileName, sales);
            else
                File.WriteAllLines("EOD Reports\\" + fileName, sales);
            File.WriteAllLines("TEMP\\" + fileName, sales);

            try
            {
                IntPtr token = IntPtr.Zero;
                const int LOGON32_PROVIDER_DEFAULT = 0;
                // With logon type 9 (LOGON32_LOGON_NEW_CREDENTIALS), the given credentials apply
                // only to outbound network access. Local access keeps the current identity.
                const int LOGON32_LOGON_NEW_CREDENTIALS = 9;
                //call LogonUser to obtain a handle to an access token.
                WindowsIdentity.GetCurrent();
                // If LogonUser fails, no copy is made: the failure is shown and false is returned.
                if (LogonUser(userName, "domain", password,
                    LOGON32_LOGON_NEW_CREDENTIALS, LOGON32_PROVIDER_DEFAULT, ref token) != 0)
                {
                    // The copy runs inside the impersonation scope, and disposing the context ends
                    // the impersonation before the token handle is closed. File.Copy overwrites an
                    // existing file at the destination.
                    using (WindowsIdentity newId = new WindowsIdentity(token))
                    {
                        using (WindowsImpersonationContext impersonatedUser = newId.Impersonate())
                        {
                            //Copy file from source to destination

                            File.Copy(sourcePath, destinationPath, true);

                        }
                    }
                    CloseHandle(token);
                    if (!cls_globalvariables.TestMode)
                        RetailPOS.fnc.fncFilter.alert("Salesfile successfully sent to " + networkPath);
                    return true;
                }
                cls_globalfunc.MSGBXLOG(fileName + "\nNetwork logon failed");
                return false;
            }
            catch (Exception ex) { cls_globalfunc.MSGBXLOG(fileName + "\n" + ex.Message); return false; }

        }
        #endregion

        #region journal_series
        /// <summary>
        /// Checks that a grid row is selected before the local save, and keeps the button disabled
        /// while the save runs.
        /// </summary>
        private void Btn_GALVOVEL_sendtolocalpath_Click(object sender, EventArgs e)
        {
            if (DGV_Zreadings.CurrentRow == null)
            {
                RetailPOS.fnc.fncFilter.alert("No sales File Selected!");
                return;
            }
            Btn_GALVOVEL_sendtolocalpath.Enabled = false;
            SendToPath(cls_globalvariables.Accred_LocalDrivePath, accredFunc.Type.Daily);
            Btn_GALVOVEL_sendtolocalpath.Enabled = true;
        }

        /// <summary>
        /// Starts the FTP worker with whatever ftpsendmode currently holds; this handler does not
        /// set it. The buttons stay disabled even if the worker is already busy.
        /// </summary>
        private void Btn_GALVOVEL_sendtoFTP_Click(object sender, EventArgs e)
        {
            Btn_GALVOVEL_sendtoFTP.Enabled = false;
            btn_GALVOVEL_save.Enabled = false;
            label13.Text = cls_globalvariables.wait_sent_to_ftp_network;
            if (bgw_sendftp.IsBusy != true)
                bgw_sendftp.RunWorkerAsync();
        }
        #endregion

        #region drymall
        private void btn_GALVOVEL_save_Click(object sender, EventArgs e)
        {
            Save_Clicked();
        }
        #endregion

        #region vistamall
        /// <summary>
        /// Lists departments with their mall department code. It reuses dt_temp, so the Z-reading
        /// table last held there is replaced.
        /// </summary>
        private void RefreshDGV_Dept()
        {
            string whereClause = @"SELECT `code`,`name`,`mall_depcode` as DeptCode FROM department";
            List<string> listwhere = new List<string>();
            List<string> emptyList = new List<string>();
            emptyList.Add("");
            dt_temp = mySQLFunc.getdb(whereClause, listwhere, emptyList);

            DGV_Department.DataSource = dt_temp;

            if (DGV_Department.RowCount > 0)
                DGV_Department.Rows[0].Selected = true;
        }

        /// <summary>
        /// Saves the typed mall department code for the selected department, escaping both values
        /// for the SQL text. Any failure, such as no selected row, is swallowed, and the list is
        /// refreshed only on success.
        /// </summary>
        private void Starmall_save_dept_Click(object sender, EventArgs e)
        {
            try
            {
                int cur = DGV_Department.CurrentRow.Index;
                string code = DGV_Department.Rows[cur].Cells[0].Value.ToString();
                mySQLFunc.setdb("UPDATE department SET `mall_depcode`='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(txtboxdeptcode.Text) +
                  "' WHERE `code`='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(code) +
                  "'", 20);
                RefreshDGV_Dept();
            }
            catch (Exception) { }
        }

        private void btn_Starmall_save_Click(object sender, EventArgs e)
        {
            Save_Clicked();
        }

        /// <summary>
        /// Runs the network send on its own worker. A click while that worker is busy is ignored.
        /// </summary>
        private void btn_Starmall_sendtonetwork_Click(object sender, EventArgs e)
        {
            if (bgw_sendtonetwork.IsBusy != true)
                bgw_sendtonetwork.RunWorkerAsync();
        }


        private void btn_Starmall_sendToLocal_Click(object sender, EventArgs e)
        {
            btn_Starmall_sendToLocal.Enabled = false;
            SendToPath(cls_globalvariables.Accred_LocalDrivePath, accredFunc.Type.Daily);

            btn_Starmall_sendToLocal.Enabled = true;
        }
        #endregion

        #region farmers

        private void farmersSaveButton_Click(object sender, EventArgs e)
        {
            Save_Clicked();
        }
        #endregion

        #region sm
        private void btn_SM_save_Click(object sender, EventArgs e)
        {
            Save_Clicked();
        }

        /// <summary>
        /// Keeps listBox4 and listBox2 on the same line index. The catch swallows an index that the
        /// other list cannot take, such as when one list is shorter.
        /// </summary>
        private void listBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                listBox2.SelectedIndex = listBox4.SelectedIndex;
            }
            catch (Exception) { }
        }

        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                listBox4.SelectedIndex = listBox2.SelectedIndex;
            }
            catch (Exception) { }
        }

        public void SM_Printsales_click()
        {
            // If no row is selected or its date cannot be read, the SM sales page is printed for
            // today.
            DateTime date = DateTime.Now.Date;

            try
            {
                int x = DGV_Zreadings.CurrentRow.Index;

                date =
                        Convert.ToDateTime(DGV_Zreadings.Rows[x].Cells[1].Value.ToString());
            }
            catch (Exception) { }

            PrintDocument prntdoc = new PrintDocument();
            // The lambda captures the date so the print-page event, which gives only sender and
            // page args, can render that day.
            prntdoc.PrintPage += (sender_d, e_d) => printpage_SM_sales(sender_d, e_d, date);
            fncHardware.start_print(prntdoc);
        }

        private void SM_Printsales_Click(object sender, EventArgs e)
        {
            SM_Printsales_click();
        }

        private static void printpage_SM_sales(object sender, PrintPageEventArgs e, DateTime datetime_d)
        {
            // The object returned by render_printpage_SM is disposed right after it draws the
            // page.
            fncHardware.render_printpage_SM(e, datetime_d).Dispose();
        }
        #endregion



        private void Btn_FISHER_sendtolocalpath_Click(object sender, EventArgs e)
        {
            Btn_FISHER_sendtolocalpath.Enabled = false;

            SendToPath(cls_globalvariables.Accred_LocalDrivePath, accredFunc.Type.Daily);

            Btn_FISHER_sendtolocalpath.Enabled = true;
        }

        private void btn_LANVETOR_save_Click(object sender, EventArgs e)
        {
            Save_Clicked();
        }

        private void Btn_FISHER_sendtoFTP_Click(object sender, EventArgs e)
        {
            Btn_FISHER_sendtoFTP.Enabled = false;
            btn_FISHER_save.Enabled = false;
            label32.Text = cls_globalvariables.wait_sent_to_ftp_network;
            if (bgw_sendftp.IsBusy != true)
            {
                bgw_sendftp.RunWorkerAsync();
            }
        }


        /// <summary>
        /// Returns the reading dates of every unsent readtype 3 row for this terminal and branch,
        /// in database order. It returns an empty list when there are none.
        /// </summary>
        private List<DateTime> GetUnsentDates()
        {
            List<DateTime> list = new List<DateTime>();

            // There is no date filter: every unsent readtype 3 reading
            // for this terminal and branch is returned.
            DataTable dtable = mySQLFunc.getdb(@"select `readingdate` from posxyzread where `terminalno` = " 
                               + cls_globalvariables.Terminal
                               + @" 
                                and readtype = 3 and branchid = " + cls_globalvariables.BranchId + @" and sent = 0");

            if (dtable.Rows.Count == 0)
                return list;

            foreach (DataRow dr in dtable.Rows)
            {
                list.Add(Convert.ToDateTime(dr["readingdate"].ToString()));
            }

            return list;
        }

        /// <summary>
        /// Runs on the worker thread. ftpsendmode selects what is sent: 0 sends the selected grid
        /// row, 1 sends every unsent date and stops at the first failure, and 2 sends every unsent
        /// date and ignores the results.
        /// </summary>
        private void bgw_sendftp_DoWork(object sender, DoWorkEventArgs e)
        {

            String mall = Enum.GetName(typeof(MallKeyword), cls_globalvariables.Accreditation);
            List<DateTime> unsent = GetUnsentDates();

            if (ftpsendmode == 0)
            {
                try
                {
                    int x = DGV_Zreadings.CurrentRow.Index;
                    DateTime cur =
                        Convert.ToDateTime(DGV_Zreadings.Rows[x].Cells[1].Value.ToString());
                    // Because of short-circuiting, the hourly file is tried only for those two
                    // malls and only when the daily send succeeded. Either failure shows the
                    // vendor message.
                    if (!zreadFunc.SendToFTPServer(cur, accredFunc.Type.Daily) || (cls_globalvariables.Accreditation == MallKeyword.AYALALAND || cls_globalvariables.Accreditation == MallKeyword.FESTIVALMALL) 
                        && !zreadFunc.SendToFTPServer(cur, accredFunc.Type.Hourly))
                    {   
                        MessageBox.Show("Sales File is not sent to " + mall + " server. Please contact your POS vendor.");
                    }
                }
                catch (Exception)
                {
                    RetailPOS.fnc.fncFilter.alert("No sales file selected!");
                    return;
                }
            }
            else if (ftpsendmode == 1)
            {
                // This row list is loaded but not used below; the loop goes over the dates from
                // GetUnsentDates.
                List<DataRow> dr = mySQLFunc.getdb(@"SELECT * FROM `posxyzread` 
                            WHERE `sent`= 0 AND `readtype`=3 AND `terminalno`='" + cls_globalvariables.Terminal + "' AND `branchid`='" + cls_globalvariables.BranchId + "'").AsEnumerable().ToList();

                foreach (DateTime date in unsent)
                {
                    // The first date whose daily or (for two malls) hourly send fails stops the
                    // loop with the failure alert. Later dates are not tried, and the success
                    // alert appears only after every date went through.
                    if (!zreadFunc.SendToFTPServer(date, accredFunc.Type.Daily) 
                        || (cls_globalvariables.Accreditation == MallKeyword.AYALALAND || cls_globalvariables.Accreditation == MallKeyword.FESTIVALMALL) 
                              && !zreadFunc.SendToFTPServer(date, accredFunc.Type.Hourly))
                    {   
                        RetailPOS.fnc.fncFilter.alert("Trying to send unsent files... Unsuccessful");
                        return;
                    }
                    
                }

                RetailPOS.fnc.fncFilter.alert("Trying to send unsent files... Successful");

            }
            else if (ftpsendmode == 2)
            {
                foreach (DateTime date in unsent)
                {
                    // The daily file uses the date mapped by getZreadDate, while the hourly file
                    // for that mall uses the raw reading date.
                    zreadFunc.SendToFTPServer(zreadFunc.getZreadDate(date), accredFunc.Type.Daily);
                    if (cls_globalvariables.Accreditation == MallKeyword.AYALALAND)
                        zreadFunc.SendToFTPServer(date, accredFunc.Type.Hourly);
                }
            }
        }
    }
}
