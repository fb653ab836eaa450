/*
 * Runs maintenance tasks from a small menu: clearing sales data, changing the terminal number,
 * moving data between terminals, and scheduling a new cutoff time. Each task can be started by its
 * button or by F1 to F4. The database tasks write an embedded SQL script base64-encoded into the
 * Scripts folder, read it back, decode it and fill in placeholders. They then run it on the
 * loading screen's BackgroundWorker after a one-time database backup. All tasks except the cutoff
 * one are refused unless the sync mode is PosOwnDb, and successful runs end by restarting or
 * exiting the application.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

using RetailPOS.fnc;
using RetailPOS.cls;
using RetailPOS.Enums;

namespace RetailPOS.View
{
    public partial class SuperAdminForm : BaseForm
    {
        /// <summary>
        /// Shared by all tasks on this form. Once a backup succeeds, later tasks in the same form
        /// instance skip it; a failed backup leaves it false, so the next task tries again.
        /// </summary>
        bool doneBackup = false;
        public SuperAdminForm()
        {
            InitializeComponent();
            fncFilter.set_theme_color(this);
            cls.cls_globalfunc.formaddkbkpevent(this);
        }

        private void clearSalesButton_Click(object sender, EventArgs e)
        {
            clearSales();
        }

        private void clearSales()
        {
            // Only a terminal with its own database may clear sales; any other sync mode gets an
            // alert and nothing runs.
            if(cls_globalvariables.SyncMode == PosSyncMode.PosOwnDb) {

                string filePath = Application.StartupPath + "/Scripts/1.sql";
                // Rewrites Scripts/1.sql from the embedded resource before stringData reads it
                // back; a failed write stops here, before any prompt.
                if (!checkScriptFile(1))
                {
                    fncFilter.alert("Cannot proceed. Please check error logs.");
                    return;
                }
                if (!fncFilter.ConfirmYesNo("Are you sure you want to Clear POS Sales Data?", "Confirm Box"))
                    return;

    
                frmLoad newScreen = new frmLoad("Deleting sales data..", "Loading Screen");
         
                // Runs on the worker thread; e1.Cancel set here is reported as Cancelled in
                // RunWorkerCompleted, and an exception thrown here as Error.
                newScreen.BackgroundWorker.DoWork += delegate(object sender1, DoWorkEventArgs e1)
                {
                    backupDatabase();
                    // A false result from setdb marks the run cancelled, and the completion
                    // handler treats that like an error.
                    if (!mySQLFunc.setdb(stringData(filePath),1))
                        e1.Cancel = true;
                };
                newScreen.BackgroundWorker.RunWorkerCompleted += delegate (object sender1, RunWorkerCompletedEventArgs e1)
                {
                    if (e1.Cancelled || e1.Error != null)
                        fncFilter.alert("Incomplete clearing of sales data. Please check error logs for details.  POS will restart now..");
                    else
                    {
                        fncFilter.alert("Sales Transaction succesfully cleared!POS will restart now..");
                        // Only on success is the reading JSON file removed, and only if it exists.
                        if (File.Exists(cls_globalvariables.ReadingJsonPath))
                            File.Delete(cls_globalvariables.ReadingJsonPath);
                    }
                    
                    // The application restarts whether clearing succeeded or not.
                    Application.Restart();
                };

                newScreen.ShowDialog();
            }
            else
            {
                fncFilter.alert("Cannot proceed clearing of sales data. Please make sure this terminal is own db.");
            }
        }

        /// <summary>
        /// A terminal of 0 means ask the user through TerminalForm. Any other value is used as
        /// given, which lets transferData pass on its chosen number without a second prompt.
        /// </summary>
        private void changeTerminalNumber(int terminal = 0)
        {
            int newTerminal = 0;
            // The confirmation comes before the sync-mode check, so a terminal without its own
            // database is still asked to confirm and is then refused.
            if (!fncFilter.ConfirmYesNo("Are you sure you want to Change Terminal Number?", "Confirm Box"))
                return;
            if(terminal == 0) {
                TerminalForm terminalForm = new TerminalForm();
                terminalForm.ShowDialog();
                newTerminal = terminalForm.terminalNumber;
                // terminalNumber is read before cancel is checked, but it is used only when the
                // form was not cancelled.
                if (terminalForm.cancel)
                    return;

            } else
            {
                newTerminal = terminal;
            }
            if (cls_globalvariables.SyncMode == PosSyncMode.PosOwnDb)
            {
                frmLoad newScreen = new frmLoad("Changing terminal #..", "Loading Screen");

                newScreen.BackgroundWorker.DoWork += delegate (object sender1, DoWorkEventArgs e1)
                {
                    // Script preparation, backup and the query all run on the worker thread inside
                    // ProcessChangeTerminalNumber.
                    if (!ProcessChangeTerminalNumber(newTerminal))
                        e1.Cancel = true;

                };
                newScreen.BackgroundWorker.RunWorkerCompleted += delegate (object sender1, RunWorkerCompletedEventArgs e1)
                {
                    if (e1.Cancelled || e1.Error != null)
                        fncFilter.alert("Incomplete changing terminal. Please check error logs for details. POS will exit now..");
                    else
                        fncFilter.alert("Terminal# successfully changed! POS will exit now..");
                    // Exits rather than restarts, on success and failure alike.
                    Application.Exit();

                };

                newScreen.ShowDialog();
            }
            else
            {
                fncFilter.alert("Cannot proceed Changing of terminal. Please make sure this terminal is own db.");
            }
        }


        private void transferData()
        {
            int newTerminal = 0;
            bool success = false;

            // Scripts/3.sql is rewritten and checked before any prompt, but the sync-mode check
            // waits until after the terminal and date prompts.
            string filePath = Application.StartupPath + "/Scripts/3.sql";
            if (!checkScriptFile(3))
            {
                fncFilter.alert("Cannot proceed. Please check error logs.");
                return;
            }
            if (!fncFilter.ConfirmYesNo("Are you sure you want to Transfer Data?", "Confirm Box"))
                return;

            TerminalForm terminalForm = new TerminalForm();
            terminalForm.ShowDialog();
            newTerminal = terminalForm.terminalNumber;
            if (terminalForm.cancel)
                return;
            // The range defaults to the values from zreadFunc.GetMinSalesDate and
            // GetMaxDateTimeFromPosXYZRead, and the picker's dateFrom and dateTo are read back
            // after it closes.
            DatePickerForm getDateForm = new DatePickerForm("dddd,MMMM dd yyyy");
            getDateForm.dateFrom = zreadFunc.GetMinSalesDate(isStartfromBeginning: true, hasOldData: cls_globalvariables.HasOldData);
            getDateForm.dateTo = zreadFunc.GetMaxDateTimeFromPosXYZRead();
            getDateForm.ShowDialog();
            if (getDateForm.cancel)
                return;
            DateTime fromDate = getDateForm.dateFrom;
            DateTime toDate = getDateForm.dateTo;
            if (cls_globalvariables.SyncMode == PosSyncMode.PosOwnDb)
            {
                frmLoad newScreen = new frmLoad("Transferring Data..", "Loading Screen");

                newScreen.BackgroundWorker.DoWork += delegate (object sender1, DoWorkEventArgs e1)
                {
                    backupDatabase();
                    string query = stringData(filePath);
                    // Each bracketed placeholder is filled by plain text substitution. Dates go in
                    // quoted as 'yyyy-MM-dd HH:mm:ss' on a 24-hour clock, while the terminals and
                    // branch id are inserted unquoted.
                    query = query.Replace("[oldterminal]", cls_globalvariables.Terminal);
                    query = query.Replace("[fromDate]", "'" + fromDate.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                    query = query.Replace("[toDate]", "'" + toDate.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                    query = query.Replace("[newterminal]", newTerminal.ToString());
                    query = query.Replace("[branchid]", cls_globalvariables.BranchId);

                    LOGS.LOG_PRINT("superadmin- transafer data:" + query);
                    if (!mySQLFunc.runSpecialCaseQuery(query, 1))
                        e1.Cancel = true;
                };
                newScreen.BackgroundWorker.RunWorkerCompleted += delegate (object sender1, RunWorkerCompletedEventArgs e1)
                {
                    if (e1.Cancelled || e1.Error != null)
                    {
                        fncFilter.alert("Transfer of Data is unsuccessful. Please check error logs for details. POS will exit now..");
                    }
                    else
                    {
                        // success is captured by this closure and read after the loading dialog
                        // closes below.
                        success = true;
                        fncFilter.alert("Transfer Data Successful!");
                        File.Delete(cls_globalvariables.ReadingJsonPath);
                    }

                };

                newScreen.ShowDialog();
                // On failure nothing more happens here. On success the user chooses between
                // changing to the terminal number picked above, which ends in an exit, and a plain
                // restart.
                if (success)
                {

                    if (fncFilter.ConfirmYesNo("Do you want to change the teminal?", "Confirm Box"))
                        changeTerminalNumber(newTerminal);
                    else
                    {
                        fncFilter.alert("POS will restart now..");
                        Application.Restart();
                    }
                }

            }
            else
            {
                fncFilter.alert("Cannot proceed Transferring of Data. Please make sure this terminal is own db.");
            }
        }

        /// <summary>
        /// Called at the start of each database task from worker threads; the flag decides whether
        /// the backup runs again.
        /// </summary>
        private void backupDatabase()
        {
            if (doneBackup)
                return;
            if (mySQLFunc.BackupDatabase())
                doneBackup = true;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SuperAdminForm_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 to F4 mirror the four task buttons and Escape mirrors Close; KeyPreview, set in
            // the designer, lets the form see these keys first.
            if (e.KeyCode == Keys.F1)
            {
                clearSales();
                return;
            }
            if (e.KeyCode == Keys.F2)
            {
                this.changeTerminalNumber(0);
                return;
            }
            if (e.KeyCode == Keys.F3)
            {
                transferData();
                return;
            }
            if (e.KeyCode == Keys.F4)
            {
                changeCutoffTime();
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                return;
            }
        }

        private void changeTerminalButton_Click(object sender, EventArgs e)
        {
            changeTerminalNumber(0);
        }

        /// <summary>
        /// Returns false when the script can't be written or the query fails, and the caller turns
        /// false into a cancelled run.
        /// </summary>
        private bool ProcessChangeTerminalNumber(int newTerminal)
        {
            string filePath = Application.StartupPath + "/Scripts/2.sql";
            if (!checkScriptFile(2))
            {
                fncFilter.alert("Cannot proceed. Please check error logs.");
                return false;
            }
            backupDatabase();
            string query = stringData(filePath);
            // [newterminal] and [oldterminal] are the only placeholders filled for this script.
            query = query.Replace("[newterminal]", newTerminal.ToString());
            query = query.Replace("[oldterminal]", cls_globalvariables.Terminal);

            if (!mySQLFunc.runSpecialCaseQuery(query,1))
                return false;


            return true;
        }

        /// <summary>
        /// Reverses the encoding that checkScriptFile applied: it reads the whole file and decodes
        /// it from base64 as UTF-8 text.
        /// </summary>
        private string stringData(string filePath)
        {
            string data = getFileFromPath(filePath);
            data = Base64Decode(data);
            return data;

        }

        /// <summary>
        /// Convert.FromBase64String throws FormatException on text that is not valid base64; inside
        /// DoWork that surfaces as e1.Error.
        /// </summary>
        private string Base64Decode(string data)
        {
            Byte[] base64EncodedBytes = System.Convert.FromBase64String(data);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        private string Base64Encode(string data)
        {
            var base64EncodedBytes = System.Text.Encoding.UTF8.GetBytes(data);
            return System.Convert.ToBase64String(base64EncodedBytes);
        }



        /// <summary>
        /// Reads the whole file as one string; an exception while opening or reading reaches the
        /// caller.
        /// </summary>
        private string getFileFromPath(string filePath)
        {
            StreamReader reader = new StreamReader(filePath);
            string text = reader.ReadToEnd();
            reader.Close();
            return text;
        }

        /// <summary>
        /// Maps 1, 2 and 3 to the delete_transactions, change_terminal and transfer_data resources;
        /// any other number leaves data empty.
        /// </summary>
        private bool checkScriptFile(int file)
        {
            string directory = Application.StartupPath + "/Scripts/";
            string filePath = directory + file.ToString() + ".sql";
            string data = "";
            if (file == 1)
                data = Properties.Resources.delete_transactions;
            else if (file == 2)
                data = Properties.Resources.change_terminal;
            else if (file == 3)
                data = Properties.Resources.transfer_data;

            // Creates the Scripts folder if needed and overwrites the file on each call, so any
            // copy already on disk is replaced. Any exception is logged and reported as false.
            try
            {
                if (!Directory.Exists(directory))
                    Directory.CreateDirectory(directory);
                string encoded = Base64Encode(data);
                File.WriteAllText(filePath, encoded);
            }
            catch (Exception ex)
            {
                cls.LOGS.LOG_PRINT(ex.ToString());
                return false;
            }
            return true;

        }

        private void SuperAdminForm_Load(object sender, EventArgs e)
        {

            // Hands resizing of the form's controls to fncFullScreen when the form loads.
            fncFullScreen fncFull = new fncFullScreen(this);
            fncFull.ResizeFormsControls();
        }

        private void transferDataButton_Click(object sender, EventArgs e)
        {
            transferData();
        }

        /// <summary>
        /// Asks for confirmation, shows the CutoffTime dialog, converts its results and saves them
        /// on the worker thread through cls_cutoffdata.SetNewCutoff.
        /// </summary>
        private void changeCutoffTime()
        {
            LOGS.LOG_PRINT("Accessing Change Cutoff");
            string effectiveDate = "";
            string newCutoffTime = "";

            if (!fncFilter.ConfirmYesNo("Are you sure you want to change the Cutoff Time?")) return;

            CutoffTime cutoffTimeForm = new CutoffTime();
            cutoffTimeForm.ShowDialog();
            // Converts the dialog's 12-hour time to 24-hour form, for example 10:30:00 PM becomes
            // 22:30:00, and appends it to the effective date.
            newCutoffTime = Convert.ToDateTime(cutoffTimeForm.newCutoffTime).ToString("HH:mm:ss");
            effectiveDate = cutoffTimeForm.effectiveDate + " " + newCutoffTime;

            // An effective date of today is stored one day earlier at the same time; for example,
            // today at 22:30:00 becomes yesterday at 22:30:00.
            if(cutoffTimeForm.effectiveDate == DateTime.Now.Date.ToString("yyyy-MM-dd")){
                effectiveDate = Convert.ToDateTime(effectiveDate).AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss");
            }


            // The cancel check follows the conversion above, so a cancelled dialog saves nothing,
            // whatever values were converted.
            if (cutoffTimeForm.cancelFlag)
                return;

            frmLoad newScreen = new frmLoad("Changing the cutofftime..", "Loading Screen");
            newScreen.BackgroundWorker.DoWork += delegate (object sender1, DoWorkEventArgs e1)
            {
                if (!cls_cutoffdata.SetNewCutoff(newCutoffTime, effectiveDate))
                    e1.Cancel = true;
            };
            newScreen.BackgroundWorker.RunWorkerCompleted += delegate (object sender1, RunWorkerCompletedEventArgs e1)
            {
                if (e1.Cancelled || e1.Error != null)
                {
                    fncFilter.alert("Changing of cutofftime is unsuccessful. Please check error logs for details.");
                }
                else
                {
                    LOGS.LOG_PRINT("New Cutoff Time: " + newCutoffTime + " Effective Date:" + effectiveDate);
                    fncFilter.alert("Successfully changed the cutofftime!");
                }
            };

            newScreen.ShowDialog();
            fncFilter.alert("POS will restart now..");
            // The application restarts whether or not the new cutoff was saved.
            Application.Restart();
        }

        private void cutoffTimeButton_Click(object sender, EventArgs e)
        {
            changeCutoffTime();
        }
    }
}
