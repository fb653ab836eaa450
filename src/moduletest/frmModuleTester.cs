/*
 * Runs the ticked till scenarios one after another on a BackgroundWorker, passing each scenario to
 * the UI thread through Invoke because scenarios drive the till's windows. StartButton locks the
 * inputs and moves branch-specific rows between branch ids 10 and 210 before the worker starts.
 * For each scenario, BeforeTestCase rebuilds the scenario objects and writes settings chosen by
 * the code's prefix, the matching method fills LogsList, and the system date is then moved on.
 * Progress reports rebind LogsList to the log box, and on completion the status is shown and
 * AfterTestCase unlocks the form. A stopwatch started at opening keeps track of real time for
 * tmrTime and for the close handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using System.Windows.Forms;
using MySql.Data.MySqlClient;
using RetailPOS.cls;

namespace RetailPOS.moduletest
{
    public partial class frmModuleTester : BaseForm
    {
        /// <summary>
        /// Kept so BeforeTestCase can set its cashier and checker; it is also handed to
        /// mt.mainform.
        /// </summary>
        POSMain mainform;

        /// <summary>
        /// Replaced, not appended to, by every matched scenario, so the log box shows only the
        /// latest scenario's logs; an unmatched code leaves the previous list in place.
        /// </summary>
        List<string> LogsList = new List<string>();
        List<string> PerSceneLogsList = new List<string>();

        mt_global_func glob_func;

        /// <summary>
        /// Used only in Initialization, to add data to the database once per opening.
        /// </summary>
        module_tester_func modulefunc;
        /// <summary>
        /// These four are recreated in BeforeTestCase before every scenario, so no state carries
        /// from one scenario to the next through them.
        /// </summary>
        sm_test_func smfunc;
        galvovel_test_func rlcfunc;
        lanvetor_test_func fmfunc;
        pos_test_func nelfunc;

        /// <summary>
        /// Selected and checked indices of cblTestCases are used directly as row indices, so the
        /// code relies on rows lining up with the list items.
        /// </summary>
        DataTable TestCases;

        /// <summary>
        /// Set and used only at the end of RunTestCases.
        /// </summary>
        DateTime datetime;
        TimeSpan onedayspan;

        /// <summary>
        /// Counts tmrElapseTime ticks rather than reading the clock, so the display is unaffected
        /// by the date shifts between scenarios.
        /// </summary>
        TimeSpan elapsedTime;
        /// <summary>The real time at the opening, and the time really elapsed since.</summary>
        DateTime opened;
        /// <summary>
        /// A stopwatch does not follow system clock changes, which is why real time is rebuilt as
        /// opened plus its Elapsed.
        /// </summary>
        System.Diagnostics.Stopwatch sinceopened;
        public frmModuleTester(POSMain mainform)
        {
            // Must come first, because Initialization fills cblTestCases and configures
            // bgwStartTest.
            InitializeComponent();

            this.mainform = mainform;
            mt.mainform = mainform;
            Initialization();
        }

        private void frmModuleTester_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Puts the system clock back to the real time: the time at the opening plus the time
            // elapsed since, undoing the one-day jumps made after each scenario.
            glob_func.ChangeSystemDateTime(opened, sinceopened.Elapsed, true);
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws InvalidOperationException while the worker is busy, so a
            // second click during a run does nothing.
            if (!bgwStartTest.IsBusy)
            {
                // Runs on the UI thread and finishes its branch updates before the first scenario
                // starts.
                StartButton();
                bgwStartTest.RunWorkerAsync();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (bgwStartTest.WorkerSupportsCancellation)
            {
                // This only sets CancellationPending; the running scenario finishes, and the loop
                // stops at its next check.
                bgwStartTest.CancelAsync();
            }
        }

        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Ticks or clears every item to match the box; AfterTestCase relies on this when it
            // unchecks Select All.
            if (cbSelectAll.Checked)
            {
                for (int i = 0; i < cblTestCases.Items.Count; i++)
                {
                    cblTestCases.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < cblTestCases.Items.Count; i++)
                {
                    cblTestCases.SetItemChecked(i, false);
                }
                
            }
        }

        private void tmrElapseTime_Tick(object sender, EventArgs e)
        {
            // One second per tick; after 75 ticks TimeSpan.ToString gives 00:01:15.
            elapsedTime = elapsedTime.Add(TimeSpan.FromSeconds(1));
            lblElapseTime.Text = elapsedTime.ToString();
        }

        private void tmrTime_Tick(object sender, EventArgs e)
        {
            // Keeps mt.currentdate at the real time while scenarios shift the system date.
            mt.currentdate = opened + sinceopened.Elapsed;
        }

        private void cblTestCases_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting an item flips its check state and shows the description from the row at
            // the same index; -1 means nothing is selected and is skipped.
            if (cblTestCases.SelectedIndex >= 0)
            {
                if (cblTestCases.GetItemChecked(cblTestCases.SelectedIndex))
                {
                    cblTestCases.SetItemChecked(cblTestCases.SelectedIndex, false);
                }
                else
                {
                    cblTestCases.SetItemChecked(cblTestCases.SelectedIndex, true);
                }
            }

            if(cblTestCases.SelectedIndex >= 0)
                tbDescription.Text = TestCases.Rows[cblTestCases.SelectedIndex]["description"].ToString();
        }

        #region "BGWORKER"

        private void bgwStartTest_DoWork(object sender, DoWorkEventArgs e)
        {
            // The sender is bgwStartTest, which is needed for CancellationPending and
            // ReportProgress.
            BackgroundWorker worker = sender as BackgroundWorker;

            // Maps the checked positions to the "value" column of TestCases, which holds the
            // scenario codes that the RunTestCases switch matches.
            List<int> IndexList = glob_func.GetCheckedIndicesInCBLList(cblTestCases);
            List<string> testcaselist = glob_func.GetTestCaseItems(IndexList, TestCases, "value");

            // With nothing checked the loop never runs, no progress is reported, and the run
            // completes as "Done".
            int totalscenes = testcaselist.Count;

            glob_func.CleanTrans();
            // i is 1-based so that i equals the number of scenarios finished, for the percentage;
            // the list is read at i - 1.
            for (int i = 1; i <= totalscenes; i++)
            {
                //cancel test case
                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                    break;
                }
                else
                {
                    // A scenario drives the till's windows, so it runs on their thread; its
                    // error ends the run as its own.
                    try { Invoke(new Action(() => RunTestCases(testcaselist[i - 1]))); }
                    catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }

                    // Pauses 300 ms on the worker thread between scenarios.
                    System.Threading.Thread.Sleep(300);

                    // Example: with 8 scenarios, i = 1 gives 12.5, which decimal Math.Round makes
                    // 12 (round half to even); i = 8 gives 100.
                    decimal percent = (decimal)100.0 / totalscenes * i;
                    worker.ReportProgress(Convert.ToInt32(Math.Round(percent, 0)));
                }
            }
        }

        private void bgwStartTest_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread, so the controls can be updated here.
            lblPercent.Text = e.ProgressPercentage.ToString() + "%";

            // Going through null makes the box read the list again, including when LogsList still
            // refers to the same list object.
            lbLogs.DataSource = null;
            lbLogs.DataSource = LogsList;
        }

        private void bgwStartTest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancellation is checked first; an exception rethrown from DoWork arrives in e.Error.
            if (e.Cancelled == true)
            {
                lblStatus.Text = "Canceled";
            }
            else if (e.Error != null)
            {
                lblStatus.Text = ("Error: " + e.Error.Message);
            }
            else
            {
                lblStatus.Text = "Done";
            }

            // Runs for all three outcomes, so the form is always unlocked.
            AfterTestCase();
        }

        #endregion

        #region "FUNCTIONS"

        private void Initialization()
        {
            glob_func = new mt_global_func();
            modulefunc = new module_tester_func();

            modulefunc.AddDatasToDB();

            // Built here as well so a cashier exists before any scenario; BeforeTestCase builds a
            // fresh one each time.
            mt.clscur_cashier = new cls.cls_user(mt.adminwid);

            // The table is built before the list is filled, since the list items come from its
            // "name" column.
            TestCases = glob_func.CreateTestCasesDT();
            glob_func.FillCheckBoxList(cblTestCases, TestCases, "name");

            // Setting this fires cbSelectAll_CheckedChanged, so every test case starts checked.
            cbSelectAll.Checked = true;

            // Both flags must be set before RunWorkerAsync; ReportProgress throws when progress
            // reporting is off.
            bgwStartTest.WorkerReportsProgress = true;
            bgwStartTest.WorkerSupportsCancellation = true;

            // opened and mt.currentdate share one instant, and the stopwatch starts right after
            // it.
            mt.currentdate = opened = DateTime.Now;
            sinceopened = System.Diagnostics.Stopwatch.StartNew();
            // From now on tmrTime refreshes mt.currentdate once a second, as set in the designer.
            tmrTime.Enabled = true;
        }

        private void RunTestCases(string casecode)
        {
            // Runs before the switch, even for codes that no case matches.
            BeforeTestCase(casecode);

            // Codes with no case run nothing, but they still get BeforeTestCase and the date
            // change below.
            switch (casecode)
            {
                case "SM1":
                    LogsList = smfunc.TestCase1();
                    break;
                case "SM2A":
                    LogsList = smfunc.TestCase2A();
                    break;
                case "SM2B":
                    LogsList = smfunc.TestCase2B();
                    break;
                case "SM3A":
                    LogsList = smfunc.TestCase3A();
                    break;
                case "SM3B":
                    LogsList = smfunc.TestCase3B();
                    break;
                case "SM3C":
                    LogsList = smfunc.TestCase3C();
                    break;
                case "SM3D":
                    LogsList = smfunc.TestCase3D();
                    break;
                case "SM4A":
                    LogsList = smfunc.TestCase4A();
                    break;
                case "SM4B":
                    LogsList = smfunc.TestCase4B();
                    break;
                case "SM5A":
                    LogsList = smfunc.TestCase5A();
                    break;
                case "SM5B":
                    LogsList = smfunc.TestCase5B();
                    break;
                case "SM5C":
                   LogsList = smfunc.TestCase5C();
                    break;
                case "SM6A":
                    LogsList = smfunc.TestCase6A();
                    break;
                case "SM6B":
                    LogsList = smfunc.TestCase6B();
                    break;
                case "SMNEW1":
                    LogsList = smfunc.TestCaseNEW1();
                    break;
                case "SMNEW2":
                    LogsList = smfunc.TestCaseNEW2();
                    break;
                case "SMNEW3":
                    LogsList = smfunc.TestCaseNEW3();
                    break;
                case "SMNEW4":
                    LogsList = smfunc.TestCaseNEW4();
                    break;
                case "SMNEW5":
                    LogsList = smfunc.TestCaseNEW5();
                    break;
                case "SMNEW6":
                    LogsList = smfunc.TestCaseNEW6();
                    break;
                case "SMNEW7":
                    LogsList = smfunc.TestCaseNEW7();
                    break;
                case "SMNEW8":
                    LogsList = smfunc.TestCaseNEW8();
                    break;
                case "SMNEW9":
                    LogsList = smfunc.TestCaseNEW9();
                    break;
                case "SMNEW10":
                    LogsList = smfunc.TestCaseNEW10();
                    break;
                case "SMNEW11":
                    LogsList = smfunc.TestCaseNEW11();
                    break;
                case "SMNEW12":
                    LogsList = smfunc.TestCaseNEW12();
                    break;
                case "SMNEW13":
                    LogsList = smfunc.TestCaseNEW13();
                    break;
                case "SMNEW14":
                    LogsList = smfunc.TestCaseNEW14();
                    break;
                case "SMTENDERLESSTHANTOTAL":
                    LogsList = smfunc.TENDERLESSTHANTOTAL();
                    break;
                case "SMZREADFLAGEXISTS":
                    LogsList = smfunc.ZREADFLAGEXISTS();
                    break;
                case "RLCNOINVOICEONCUTOFF":
                    LogsList = rlcfunc.NOINVOICEONCUTOFF();
                    break;
                case "RLCNOINVOICEAFTERZREAD":
                    LogsList = rlcfunc.NOINVOICEAFTERZREAD();
                    break;
                case "RLCFTPSENDING":
                    
                    LogsList = rlcfunc.FTPSENDING();
                    break;
                case "FMFTPSENDING":
                    LogsList = fmfunc.FTPSENDING();
                    break;
                case "FMCOMPLETETEST":
                    LogsList = fmfunc.COMPLETETEST();
                    break;
                case "NELREGTRAN":
                    LogsList = nelfunc.REGTRAN();
                    break;
                case "NELVOIDTRAN":
                    LogsList = nelfunc.VOIDTRAN();
                    break;
                case "NELREPRINTRECEIPT":
                    LogsList = nelfunc.REPRINTRECEIPT();
                    break;
                case "NELREFUNDTRAN":
                    LogsList = nelfunc.REFUNDTRAN();
                    break;
                case "NELNONVATTRAN":
                    LogsList = nelfunc.NONVATTRAN();
                    break;
                case "NELZEROTRAN":
                    LogsList = nelfunc.ZEROTRAN();
                    break;
                case "NELDISTRAN":
                    LogsList = nelfunc.DISTRAN();
                    break;
                case "NELPOSPROMOTRAN":
                    LogsList = nelfunc.POSPROMOTRAN();
                    break;
                case "NELCOMPUTEZREADINGS":
                    LogsList = nelfunc.COMPUTEZREADINGS();
                    break;
                case "NELAUTOGENZREADINGS":
                    LogsList = nelfunc.AUTOGENZREADINGS();
                        break;
                case "NEL2xGC":
                    LogsList = nelfunc.TwoGC();
                        break;
                case "NEL2xCC":
                    LogsList = nelfunc.TwoCC();
                    break;
                case "NELUNLOCKZREAD":
                    LogsList = nelfunc.UNLOCKZREAD();
                    break;
                case "NELPREVANDNEXT":
                    LogsList = nelfunc.PREVANDNEXT();
                    break;
                case "NELPRODDISC":
                    LogsList = nelfunc.PRODDISC();
                    break;
                case "NELCUSPRICETYPE":
                    LogsList = nelfunc.CUSPRICETYPE();
                    break;
                case "NELMEMBERDISC":
                    LogsList = nelfunc.MEMBERDISC();
                    break;
                case "NELPOSDXZREAD":
                    LogsList = nelfunc.POSDXZREAD();
                    break;
                case "NELPOSDRECAUTOSWITCH":
                    LogsList = nelfunc.POSDRECAUTOSWITCH();
                    break;
                case "NELPOSDPERCENT":
                    LogsList = nelfunc.POSDPERCENT();
                    break;
                case "NELPOSDMINIMUM":
                    LogsList = nelfunc.POSDMINIMUM();
                    break;
                case "NELPOSDMAXIMUM":
                    LogsList = nelfunc.POSDMAXIMUM();
                    break;
                case "NELPOSDAUTOXZ":
                    LogsList = nelfunc.POSDAUTOXZ();
                    break;
            }

            // Runs after every scenario; these are the one-day jumps that the close handler
            // undoes.
            datetime = DateTime.Now;
            onedayspan = new TimeSpan(1, 0, 0, 0);
            glob_func.ChangeSystemDateTime(datetime, onedayspan, true);
        }

        private void StartButton()
        {
            // Everything that feeds a run is disabled until AfterTestCase, so the options cannot
            // change mid-run; Cancel stays enabled.
            lblStatus.Text = "Test Started";

            cbSaveLogsOnly.Enabled = false;
            btnStart.Enabled = false;
            cbSelectAll.Enabled = false;
            cblTestCases.Enabled = false;
            cbBranchid210.Enabled = false;

            tmrElapseTime.Enabled = true;

            cbPrintReceipt.Enabled = false;

            // Restarts the elapsed display at 00:00:00 for this run.
            elapsedTime = new TimeSpan(0,0,0);

            string updatesql_branchprice = "";
            string updatesql_discounttype = "";

            string updatesql_pospromotion = "";
            string updatesql_productdiscount = "";

            // Each branch of the choice moves rows from the other branch id to the chosen one;
            // branchprice rows move only for productid >= 990000101. Running it again with the
            // same choice matches no rows.
            if (cbBranchid210.Checked)
            {
                updatesql_branchprice = "UPDATE branchprice SET branchid = 210 WHERE branchid = 10 AND productid >= 990000101";
                updatesql_discounttype = "UPDATE discounttype SET branchid = 210 WHERE branchid = 10;";

                updatesql_pospromotion = "UPDATE pospromotion SET branchid = 210 WHERE branchid = 10;";
                updatesql_productdiscount = "UPDATE productdiscount SET branchid = 210 WHERE branchid = 10;";

                // BranchId is compared as a string, and the setting is written only when it
                // differs.
                if (cls_globalvariables.BranchId != "210")
                {
                    glob_func.ChangeSettingFile("branchid", "210");
                }
            }
            else
            {
                updatesql_branchprice = "UPDATE branchprice SET branchid = 10 WHERE branchid = 210 AND productid >= 990000101";
                updatesql_discounttype = "UPDATE discounttype SET branchid = 10 WHERE branchid = 210;";

                updatesql_pospromotion = "UPDATE pospromotion SET branchid = 10 WHERE branchid = 210;";
                updatesql_productdiscount = "UPDATE productdiscount SET branchid = 10 WHERE branchid = 210;";

                if (cls_globalvariables.BranchId != "10")
                {
                    glob_func.ChangeSettingFile("branchid", "10");
                }
            }

            // The four updates run on the UI thread before RunWorkerAsync is called.
            mySQLFunc.setdb(updatesql_branchprice, 20);
            mySQLFunc.setdb(updatesql_discounttype, 20);

            mySQLFunc.setdb(updatesql_pospromotion, 20);
            mySQLFunc.setdb(updatesql_productdiscount, 20);
        }

        private void BeforeTestCase(string casecode)
        {
            smfunc = new sm_test_func();
            rlcfunc = new galvovel_test_func();
            fmfunc = new lanvetor_test_func();
            nelfunc = new pos_test_func();

            // Prefixes are tested in order; a code that does not start with "SM" must have at
            // least three characters, or Substring throws. Codes with none of these prefixes keep
            // the previous accreditation.
            if (casecode.Substring(0, 2) == "SM")
            {
                glob_func.ChangeSettingFile("accreditation", "SM");
            }
            else if (casecode.Substring(0, 3) == "RLC")
            {
                glob_func.ChangeSettingFile("accreditation", "GALVOVEL");
            }
            else if (casecode.Substring(0, 2) == "FM")
            {
                glob_func.ChangeSettingFile("accreditation", "LANVETOR");
                // RefundMemo stays 1 for any later scenarios in the same run, until AfterTestCase
                // sets it back to 0.
                glob_func.ChangeSettingFile("RefundMemo", "1");
            }
            else if(casecode.Substring(0,3) == "NEL")
            {
                glob_func.ChangeSettingFile("accreditation", "");
            }

            // A fresh user from mt.adminwid serves as both cashier and checker for the scenario.
            mt.clscur_cashier = new cls.cls_user(mt.adminwid);

            this.mainform.cur_cashier = mt.clscur_cashier;
            this.mainform.cur_checker = mt.clscur_cashier;

            // These three settings are written the same way before every scenario, whatever its
            // prefix.
            glob_func.ChangeSettingFile("ServiceCharge", "0");
            glob_func.ChangeSettingFile("LocalTax", "0");
            glob_func.ChangeSettingFile("terminaldigit", "2");

            //re-update to the right discount
            glob_func.ChangeValueInDB("discounttype", "particular", "Employee Discount", "value", "0.05");
            glob_func.ChangeValueInDB("discounttype", "particular", "Discount 1", "value", "0.05");

            // BeforeTestCase runs inside the Invoke from DoWork, so these checkboxes are read on
            // the UI thread, once per scenario.
            mt.saveerrorsonly = cbSaveLogsOnly.Checked;
            mt.printreceipt = cbPrintReceipt.Checked;

            // Cleared before each scenario, after all the settings above have been written.
            LOGS.CLEAR();
        }

        private void AfterTestCase()
        {
            // Puts the form back as it was before StartButton, except that every item is left
            // unchecked.
            lblPercent.Text = "0%";
            cbSaveLogsOnly.Enabled = true;
            btnStart.Enabled = true;
            cbSelectAll.Enabled = true;
            cblTestCases.Enabled = true;
            cbBranchid210.Enabled = true;
            // Unchecking fires the handler that clears every item; the loop below also covers the
            // case where Select All was already unchecked and no event fires.
            cbSelectAll.Checked = false;
            tmrElapseTime.Enabled = false;
            cbPrintReceipt.Enabled = true;

            for (int i = 0; i < cblTestCases.Items.Count; i++)
            {
                cblTestCases.SetItemChecked(i, false);
            }

            // Reset once per run, undoing the value that FM scenarios set.
            this.glob_func.ChangeSettingFile("RefundMemo", "0");
        }
        #endregion
    }
}
