/*
 * Event handlers and helpers behind the mall accreditation tabs of the sales report form.
 * Selecting a row in the z-reading grid stores that row's date in the shared `datetime` field and
 * refreshes the sales preview; the send buttons later use that field for batch numbers. Save
 * buttons route to Save_Clicked, which writes the current mall's settings into `possettings` for
 * this terminal and branch. Send buttons write daily, hourly or discount files through the
 * SendToPath overloads, or hand FTP and network sends to background workers whose completion
 * handlers re-enable the buttons and refresh the grid and statistics. The KeyPress filters make
 * typed path separators match the slash rules that Save_Clicked checks.
 */
using System.IO;
using RetailPOS.cls;
using RetailPOS.fnc;
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using System.Media;
using System.Drawing;
using System.Drawing.Printing;
using RetailPOS.accreditation;
using RetailPOS.Enums;
using static RetailPOS.accreditation.accredFunc;

namespace RetailPOS.accreditation
{
    public partial class AccreditationSalesReport : BaseForm
    {
        /// <summary>
        /// Runs when the FTP worker finishes and resets the GALVOVEL and FISHER tabs together,
        /// whichever one started the send, so both tabs get their buttons back and their status
        /// labels cleared.
        /// </summary>
        private void bgw_sendftp_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            label13.Text = "";
            Btn_GALVOVEL_sendtoFTP.Enabled = true;
            btn_GALVOVEL_save.Enabled = true;

            label32.Text = "";
            Btn_FISHER_sendtoFTP.Enabled = true;
            btn_FISHER_save.Enabled = true;

            // The unsent grid and z-reading statistics are reloaded so readings sent by the worker
            // no longer show as pending.
            RefreshDGV(btn_Unsent);
            Refresh_zreading_stats();

            // An `ftpsendmode` of 1 closes the form once the send completes; the flag is cleared
            // before Close, and is also cleared on the other path, so the next send starts from 0.
            if (ftpsendmode == 1)
            {
                ftpsendmode = 0;
                this.Close();
            }
            ftpsendmode = 0;
            
        }

        /// <summary>
        /// Runs SendToNetworkPath on the worker thread so the form stays responsive while files are
        /// copied to the network path.
        /// </summary>
        private void bgw_sendtonetwork_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            SendToNetworkPath();
        }

        /// <summary>
        /// Shared by the GREENFIELD and STARMALL/SHANGRILA network sends: it clears the wait label
        /// and re-enables both groups' buttons, then reloads the unsent grid and statistics.
        /// </summary>
        private void bgw_sendtonetwork_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            label5.Text = "";
            Btn_GREEN_sendtonetwork.Enabled = true;
            btn_GREEN_save.Enabled = true;

            btn_Starmall_sendtonetwork.Enabled = true;
            ShangrilaSaveButton.Enabled = true;

            RefreshDGV(btn_Unsent);
            Refresh_zreading_stats();
        }

        /// <summary>
        /// Clicking a z-reading row makes its date the current report date and reloads the sales
        /// list for that day.
        /// </summary>
        private void DGV_Zreadings_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The list box goes back to its first entry before the reload, so the preview starts
            // at the first item for the new date.
            listBox4.SelectedIndex = 0;
            try
            {
                int i = DGV_Zreadings.CurrentRow.Index;
                // Column 1 holds the reading's date. If no row is current, or the cell does not
                // parse as a date, the exception is swallowed and `datetime` keeps its previous
                // value.
                datetime = Convert.ToDateTime(DGV_Zreadings.Rows[i].Cells[1].Value.ToString());

                RefreshSalesReportList(datetime);
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Performs the same date pick as a cell click when the grid is rebound, so the sales list
        /// follows the row that becomes current after a reload.
        /// </summary>
        private void DGV_Zreadings_DataSourceChanged(object sender, EventArgs e)
        {
            listBox4.SelectedIndex = 0;
            try
            {
                int i = DGV_Zreadings.CurrentRow.Index;
                datetime = Convert.ToDateTime(DGV_Zreadings.Rows[i].Cells[1].Value.ToString());

                RefreshSalesReportList(datetime);
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Rebuilds the preview for the current moment, in the SM layout when the accreditation is
        /// SM and in the CathayLand layout for every other mall.
        /// </summary>
        private void btn_refresh_sales_today_Click(object sender, EventArgs e)
        {
            listBox2.DataSource = cls_globalvariables.Accreditation == MallKeyword.SM ? accredFunc.SalesFormat_SM(DateTime.Now) : accredFunc.SalesFormat_CathayLand(DateTime.Now);
        }

        /// <summary>
        /// Collects the active mall's tab fields into one `set` list, runs a single UPDATE on
        /// possettings, and reports which settings were written. Plain text fields are escaped with
        /// MySqlHelper.EscapeString and always included. Paths and FTP addresses are included only
        /// when they pass a format or existence check; otherwise they are listed under NOT UPDATED
        /// and the stored value stays as it was.
        /// </summary>
        private void Save_Clicked()
        {
            // The enum member's name selects the branch below, so a branch is used only when its
            // string matches the current MallKeyword name exactly.
            string accred = Enum.GetName(typeof(MallKeyword), cls_globalvariables.Accreditation);
            List<string> updated = new List<string>();
            List<string> notUpdated = new List<string>();
            string sql = "";
            // Every assignment ends with a comma so the next branch piece can be appended; the
            // trailing comma is trimmed once, just before the UPDATE runs.
            if (accred == "GALVOVEL")
            {
                sql += $"`accred_tenantnooraccountno` = '{MySqlHelper.EscapeString(txtbox_GALVOVEL_tenantid.Text)}',\r\n" +
                $@"                                    `accred_ftpusername` = '{MySqlHelper.EscapeString(txtbox_GALVOVEL_ftpusername.Text)}',
                                    `accred_ftppassword` = '{MySqlHelper.EscapeString(txtbox_GALVOVEL_ftppassword.Text)}',";
                updated.Add("Tenant ID");
                updated.Add("FTP Username");
                updated.Add("FTP Password");

                if (Regex.IsMatch(txtbox_GALVOVEL_ftpaddress.Text, @"^[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}(/.*)*$"))
                {
                    sql += $" `accred_ftpaddress` = '{MySqlHelper.EscapeString(txtbox_GALVOVEL_ftpaddress.Text)}',";
                    updated.Add("FTP Address");
                }
                else
                {
                    notUpdated.Add("FTP Address - Incorrect Format");
                }

                // Exists is evaluated first, so an empty or missing path stops there and never
                // reaches the last-character index. An existing directory still has to end in a
                // forward slash, matching the KeyPress filter that blocks backslashes.
                if (Directory.Exists(txtbox_GALVOVEL_localpath.Text) && txtbox_GALVOVEL_localpath.Text[txtbox_GALVOVEL_localpath.Text.Length - 1] == '/')
                {
                    sql += $@" `accred_localdrivepath` = '{MySqlHelper.EscapeString(txtbox_GALVOVEL_localpath.Text)}',";
                    updated.Add("Local Path");
                }
                else
                {
                    notUpdated.Add("Local Path  - Directory doesn't exist");
                }

            }
            else if (accred == "FARMERS")
            {
                // FARMERS writes its mall, contract, open-field, outlet, sales-type, machine and
                // serial values as one block. The local path is the only field checked.
                sql += $"`accred_mallcode` = '{MySqlHelper.EscapeString(farmersMallCodeTextBox.Text)}',\r\n" +
                    $@"                                    `accred_contractnumber` = '{MySqlHelper.EscapeString(farmersContractNoTextBox.Text)}',
                                    `accred_openfield1` = '{MySqlHelper.EscapeString(farmersOpenField1TextBox.Text)}',
                                    `accred_openfield2` = '{MySqlHelper.EscapeString(farmersOpenField2TextBox.Text)}',
                                    `accred_outletnumber` = '{MySqlHelper.EscapeString(farmersOutletNoTextBox.Text)}',
                                    `accred_salestype` = '{MySqlHelper.EscapeString(farmersSalesTypeTextBox.Text)}',
                                    `accred_machinenumber` = '{MySqlHelper.EscapeString(farmersMachineNoTextBox.Text)}',
                                    `accred_serialnumber` = '{MySqlHelper.EscapeString(farmersSerialNoTextBox.Text)}',";
                updated.Add("Mall Code");
                updated.Add("Contract Number");
                updated.Add("Open Field 1");
                updated.Add("Open Field 2");
                updated.Add("Outlet No.");
                updated.Add("Sales Type");
                updated.Add("Machine No.");
                updated.Add("Serial No.");

                // Unlike the other malls, FARMERS does not reject a path that lacks a trailing
                // slash; instead it normalizes the ending.
                if (Directory.Exists(localPathTextBox.Text))
                {
                    var hasTrailingSlash = localPathTextBox.Text.EndsWith("//");
                    // Any trailing forward slashes are trimmed and exactly "//" is appended. For
                    // example, "C:/out" and "C:/out/" both become "C:/out//", and "C:/out//" is
                    // kept as it is.
                    sql += $" `accred_localdrivepath` = '{MySqlHelper.EscapeString(hasTrailingSlash ? localPathTextBox.Text : localPathTextBox.Text.TrimEnd('/') + "//")}',";
                    updated.Add("Local Path");
                }
                else
                {
                    notUpdated.Add("Local Path  - Directory doesn't exist");
                }

            }
            else if (accred == "SM" || accred == "CATHAYLAND")
            {

                // SM and CATHAYLAND share the same tab controls and column set, so both mall types
                // are saved from the `txt_SM_` fields.
                sql += $"`accred_tenantnooraccountno` = '{MySqlHelper.EscapeString(txt_SM_tenantno.Text)}',\r\n" +
                    $@"                                    `accred_classcode` = '{MySqlHelper.EscapeString(txt_SM_classcode.Text)}',
                                    `accred_mallcode` = '{MySqlHelper.EscapeString(txt_SM_mallcode.Text)}',
                                    `accred_tradecode` = '{MySqlHelper.EscapeString(txt_SM_tradecode.Text)}',
                                    `accred_outletnumber` = '{MySqlHelper.EscapeString(txt_SM_outletno.Text)}',
                                    `accred_salestype` = '{MySqlHelper.EscapeString(txt_SM_salestype.Text)}',
                                    `accred_machinenumber` = '{MySqlHelper.EscapeString(txt_SM_machineno.Text)}',
                                    `accred_serialnumber` = '{MySqlHelper.EscapeString(txt_SM_serialno.Text)}',";
                updated.Add("Tenant No");
                updated.Add("Class Code");
                updated.Add("Mall Code");
                updated.Add("Trade Code");
                updated.Add("Outlet No.");
                updated.Add("Sales Type");
                updated.Add("Machine No.");
                updated.Add("Serial No.");

                if (Directory.Exists(txt_SM_directory.Text) && txt_SM_directory.Text[txt_SM_directory.Text.Length - 1] == '/')
                {
                    sql += $@" `accred_localdrivepath` = '{ MySqlHelper.EscapeString(txt_SM_directory.Text)}',";
                    updated.Add("Local Path");
                }
                else
                {
                    notUpdated.Add("Local Path  - Directory doesn't exist");
                }
            }
            else if (accred == "MEGAWORLD")
            {
                // MEGAWORLD saves only the tenant number and sales type, plus a local path that
                // must exist and end in a forward slash.
                sql += $"`accred_tenantnooraccountno` = '{MySqlHelper.EscapeString(txtbox_MEGA_tenantno.Text)}',";
                updated.Add("Tenant No");
                sql += $"`accred_salestype` = '{MySqlHelper.EscapeString(txtbox_MEGA_salestype.Text)}',";
                updated.Add("Sales Type");

                if (Directory.Exists(txtbox_MEGA_localdrivepath.Text) && txtbox_MEGA_localdrivepath.Text[txtbox_MEGA_localdrivepath.Text.Length - 1] == '/')
                {
                    sql += $@" `accred_localdrivepath` = '{MySqlHelper.EscapeString(txtbox_MEGA_localdrivepath.Text)}',";
                    updated.Add("Local Path");
                }
                else
                {
                    notUpdated.Add("Local Path  - Directory doesn't exist");
                }

            }
            else if (accred == "LANVETOR")
            {
                // LANVETOR takes its account number from its own box but reads the FTP username,
                // password, address and local path from the FISHER controls. Those values pass the
                // same IP-format and directory checks as GALVOVEL.
                sql += $"`accred_tenantnooraccountno` = '{MySqlHelper.EscapeString(txt_Lanvetor_AcctNo.Text)}',\r\n" +
                    $@"                                    `accred_ftpusername` = '{MySqlHelper.EscapeString(txtbox_FISHER_ftpusername.Text)}',
                                    `accred_ftppassword` = '{MySqlHelper.EscapeString(txtbox_FISHER_ftppassword.Text)}',";
                updated.Add("Account No");
                updated.Add("FTP Username");
                updated.Add("FTP Password");

                if (Regex.IsMatch(txtbox_FISHER_ftpaddress.Text, @"^[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}(/.*)*$"))
                {
                    sql += $" `accred_ftpaddress` = '{MySqlHelper.EscapeString(txtbox_FISHER_ftpaddress.Text)}',";
                    updated.Add("FTP Address");
                }
                else
                {
                    notUpdated.Add("FTP Address - Incorrect Format");
                }

                if (Directory.Exists(txtbox_FISHER_localpath.Text) && txtbox_FISHER_localpath.Text[txtbox_FISHER_localpath.Text.Length - 1] == '/')
                {
                    sql += $@" `accred_localdrivepath` = '{MySqlHelper.EscapeString(txtbox_FISHER_localpath.Text)}',";
                    updated.Add("Local Path");
                }
                else
                {
                    notUpdated.Add("Local Path  - Directory doesn't exist");
                }

            }
            else if (accred == "STARMALL" || accred == "VISTAMALL")
            {
                // STARMALL and VISTAMALL also write the network username and password here. These
                // two values are not listed in the UPDATED summary, even though they are saved.
                sql += $"`accred_tenantnooraccountno` = '{MySqlHelper.EscapeString(txt_Starmall_StallCode.Text)}',\r\n" +
                $@"                                    `accred_networkdrivepath` = '{MySqlHelper.EscapeString(txt_Starmall_Network.Text)}',
                                    `accred_salesdept` = '{MySqlHelper.EscapeString(txtboxdeptcode.Text)}',
                                    `accred_networkusername` = '{MySqlHelper.EscapeString(StarmallNetworkUsernameTextbox.Text)}',
                                    `accred_networkpassword` = '{MySqlHelper.EscapeString(StarmallNetworkPasswordTextbox.Text)}',";
                updated.Add("Stall Code");
                updated.Add("Network Path");
                updated.Add("Sales Department");

                if (Directory.Exists(txt_Starmall_Local.Text) && txt_Starmall_Local.Text[txt_Starmall_Local.Text.Length - 1] == '/')
                {
                    sql += $@" `accred_localdrivepath` = '{MySqlHelper.EscapeString(txt_Starmall_Local.Text)}',";
                    updated.Add("Local Path");
                }
                else
                {
                    notUpdated.Add("Local Path  - Directory doesn't exist");
                }

            }
            else if (accred == "GREENFIELD")
            {
                // The terminal number, tenant code and network path are always written for
                // GREENFIELD.
                sql += $"`accred_terminalno` = '{MySqlHelper.EscapeString(txtbox_GREEN_terminal.Text)}',\r\n" +
                $"`accred_tenantnooraccountno` = '{MySqlHelper.EscapeString(txtbox_GREEN_acctno.Text)}',\r\n" +
                $@"`accred_networkdrivepath` = '{MySqlHelper.EscapeString(txtbox_GREEN_networkpath.Text)}',";
                updated.Add("Terminal No");
                updated.Add("Tenant Code");
                updated.Add("Network Path");

                if (Directory.Exists(txtbox_GREEN_Local.Text) && txtbox_GREEN_Local.Text[txtbox_GREEN_Local.Text.Length - 1] == '/')
                {
                    // For GREENFIELD the network username and password go inside the local-path
                    // check, so an invalid local path also leaves the stored network credentials
                    // unchanged.
                    sql += $" `accred_localdrivepath` = '{MySqlHelper.EscapeString(txtbox_GREEN_Local.Text)}',";
                    sql += $" `accred_networkusername` = '{MySqlHelper.EscapeString(txtbox_GREEN_networkusername.Text)}',";
                    sql += $" `accred_networkpassword` = '{MySqlHelper.EscapeString(txtbox_GREEN_networkpassword.Text)}',";
                    updated.Add("Local Path");
                }
                else
                {
                    notUpdated.Add("Local Path  - Directory doesn't exist");
                }
            }
            else if (accred == "FESTIVALMALL")
            {

                // FESTIVALMALL writes its local path with no existence or slash check. Its last
                // assignment has no comma because no further piece follows it.
                sql += $"`accred_terminalno` = '{MySqlHelper.EscapeString(txtbox_FEST_termno.Text)}',\r\n" +
                    $"`accred_tenantnooraccountno` = '{MySqlHelper.EscapeString(txtbox_FEST_tenantno.Text)}',\r\n" +
                    $"`accred_localdrivepath` = '{MySqlHelper.EscapeString(txtbox_FEST_path.Text)}',\r\n" +
                    $"`accred_salesdept` = '{MySqlHelper.EscapeString(txtbox_FEST_salestype.Text)}',\r\n" +
                    $"`accred_tenantName` = '{MySqlHelper.EscapeString(txtbox_FEST_tenantname.Text)}'";

                updated.Add("Terminal No");
                updated.Add("Tenant Code");
                updated.Add("Local Path");

                updated.Add("Sales Department");
                updated.Add("Tenant Name");
            }
            else if (accred == "AYALALAND")
            {
                // The AYALALAND path is stored as typed; btn_AYALA_save_Click has already made
                // sure it ends in a backslash before calling here. The trailing comma is trimmed
                // later.
                sql += $"`accred_terminalno` = '{MySqlHelper.EscapeString(txtbox_AYALA_termno.Text)}',\r\n" +
                    $"`accred_tenantname` = '{MySqlHelper.EscapeString(txtBox_AYALA_tenantName.Text)}',\r\n" +
                    $"`accred_tenantnooraccountno` = '{MySqlHelper.EscapeString(txtbox_AYALA_tenantno.Text)}',\r\n" +
                    $"`accred_localdrivepath` = '{MySqlHelper.EscapeString(txtbox_AYALA_path.Text)}',\r\n" +
                    $"`accred_3letters` = '{MySqlHelper.EscapeString(txtbox_AYALA_3letters.Text)}',\r\n" +
                    $"`accred_contractnumber` = '{MySqlHelper.EscapeString(txtbox_AYALA_contractno.Text)}',";

                updated.Add("Terminal No");
                updated.Add("Tenent Name");
                updated.Add("Tenant Code");
                updated.Add("Local Path");
                updated.Add("Ayala 3 Letters");
                updated.Add("Ayala Contract No");
            }
            else if (accred == "EVERCOM")
            {
                // EVERCOM stores its entity, project and debtor codes and its local path with no
                // validation.
                sql += $"`accred_entitycode` = '{MySqlHelper.EscapeString(evercomEntityCodeText.Text)}',\r\n" +
                    $"`accred_projectcode` = '{MySqlHelper.EscapeString(evercomProjectCodeText.Text)}',\r\n" +
                    $"`accred_localdrivepath` = '{MySqlHelper.EscapeString(EverComPathtextBox.Text)}',\r\n" +
                    $"`accred_debtoraccountcode` = '{MySqlHelper.EscapeString(evercomDebtorAccountCodeText.Text)}'";

                updated.Add("Entity Code");
                updated.Add("Project Code");
                updated.Add("Local Path");
                updated.Add("Debtor Account code");
            }
            else if (accred == "SHANGRILA")
            {
                // SHANGRILA stores its network credentials without a check, while its local path
                // must exist and end in a forward slash.
                sql += $"`accred_salesdept` = '{MySqlHelper.EscapeString(ShangrilaSalesDeptTextbox.Text)}',\r\n" +
                $"`accred_tenantnooraccountno` = '{MySqlHelper.EscapeString(ShangrilaTenantCodeTextbox.Text)}',\r\n" +
                $@"`accred_networkdrivepath` = '{MySqlHelper.EscapeString(ShangrilaNetworkPathTextbox.Text)}',
                                    `accred_networkusername` = '{MySqlHelper.EscapeString(ShangrilaNetworkUsernameTextbox.Text)}',
                                    `accred_networkpassword` = '{MySqlHelper.EscapeString(ShangrilaNetworkPasswordTextbox.Text)}',";

                updated.Add("Sales Department");
                updated.Add("Tenant Code");
                updated.Add("Network Path");
                updated.Add("Network Username");
                updated.Add("Network Password");

                if (Directory.Exists(ShangrilaLocalPathTextbox.Text) && ShangrilaLocalPathTextbox.Text[ShangrilaLocalPathTextbox.Text.Length - 1] == '/')
                {
                    sql += $@" `accred_localdrivepath` = '{MySqlHelper.EscapeString(ShangrilaLocalPathTextbox.Text)}',";
                    updated.Add("Local Path");
                }
                else
                {
                    notUpdated.Add("Local Path  - Directory doesn't exist");
                }
            }

            // TrimEnd removes the comma left by the last piece. The WHERE clause limits the change
            // to this terminal and branch, so other terminals' settings in the same table are
            // untouched.
            mySQLFunc.setdb($"Update `possettings` set {sql.TrimEnd(',')}\r\n" +
                $@"                                   WHERE
                                `terminal` = { cls_globalvariables.Terminal}
                                AND `branchid` = { cls_globalvariables.BranchId}", 20);

            string message = "";

            // For example, updated = ["Tenant No", "Sales Type"] with notUpdated empty produces
            // "UPDATED:\n\nTenant No\nSales Type". Any rejected entries follow after a "NOT
            // UPDATED:" header, separated by a blank line.
            if (updated.Count > 0)
            {
                message += "UPDATED:\n";
                foreach (string column in updated)
                {
                    message += "\n" + column;
                }
            }

            if (notUpdated.Count > 0)
            {

                message += "\n\nNOT UPDATED:\n";
                foreach (string column in notUpdated)
                {
                    message += "\n" + column;
                }
            }

            // The summary is shown and logged first. The restart notice follows in every case,
            // including when some fields were not updated.
            cls_globalfunc.MSGBXLOG(message);

            fncFilter.alert("Saving Successful!. Please restart POS for changes to apply.");
        }

        /// <summary>
        /// Writes the lines separated by newlines, with no newline after the last line. For
        /// example, ("a", "b") produces "a", a newline, then "b". An empty array leaves an empty
        /// file, and a null path or null array throws before the file is touched.
        /// </summary>
        public void WriteAllLinesBetter(string path, params string[] lines)
        {
            if (path == null)
                throw new ArgumentNullException("path");
            if (lines == null)
                throw new ArgumentNullException("lines");

            // File.OpenWrite does not truncate an existing file, so deleting it first keeps a
            // longer old file's tail bytes from surviving after the new content.
            if (System.IO.File.Exists(path))
                System.IO.File.Delete(path);

            using (var stream = System.IO.File.OpenWrite(path))
            using (var writer = new StreamWriter(stream))
            {
                // Every line except the last uses WriteLine; the last is written bare so the file
                // does not end with a line break.
                if (lines.Length > 0)
                {
                    for (int i = 0; i < lines.Length - 1; i++)
                    {
                        writer.WriteLine(lines[i]);
                    }
                    writer.Write(lines[lines.Length - 1]);
                }
            }
        }

        private void btn_GREEN_save_Click(object sender, EventArgs e)
        {
            Save_Clicked();
        }

        /// <summary>
        /// This send runs on the UI thread, so the button stays disabled until the daily file has
        /// been written to the local drive path.
        /// </summary>
        private void Btn_GREEN_sendtolocalpath_Click(object sender, EventArgs e)
        {
            Btn_GREEN_sendtolocalpath.Enabled = false;
            SendToPath(cls_globalvariables.Accred_LocalDrivePath, accredFunc.Type.Daily);
            Btn_GREEN_sendtolocalpath.Enabled = true;
        }

        /// <summary>
        /// Only the save button and the wait label change here;
        /// bgw_sendtonetwork_RunWorkerCompleted restores both.
        /// </summary>
        private void Btn_GREEN_sendtonetwork_Click(object sender, EventArgs e)
        {
            btn_GREEN_save.Enabled = false;
            label5.Text = cls_globalvariables.wait_sent_to_ftp_network;

            // A click while a send is already running starts nothing new, because the worker in
            // progress will finish and reset the controls.
            if (!this.bgw_sendtonetwork.IsBusy)
            {
                this.bgw_sendtonetwork.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Local path boxes reject typed backslashes, because Save_Clicked accepts a local path
        /// only when it ends in a forward slash.
        /// </summary>
        private void txtbox_FISHER_localpath_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\\')
                e.Handled = true;
        }

        private void txtbox_FISHER_ftpaddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\\')
                e.Handled = true;
        }

        private void txtbox_GALVOVEL_localpath_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\\')
                e.Handled = true;
        }

        private void txtbox_GREEN_FTPLocal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\\')
                e.Handled = true;
        }

        /// <summary>
        /// Network path boxes reject typed forward slashes instead, so network paths are entered
        /// with backslashes only.
        /// </summary>
        private void txtbox_GREEN_Network_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '/')
                e.Handled = true;
        }

        private void txt_SM_directory_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\\')
                e.Handled = true;
        }

        private void txt_Starmall_Network_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '/')
                e.Handled = true;
        }

        private void txt_Starmall_Local_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\\')
                e.Handled = true;
        }

        /// <summary>
        /// Bumps the batch number for the selected reading's date, then writes that day's daily and
        /// hourly files directly into the local path root, with no year subfolder.
        /// </summary>
        private void btn_FEST_send_Click(object sender, EventArgs e)
        {
            incrementBatchNumber(datetime);
            btn_FEST_send.Enabled = false;
            SendToPath(cls_globalvariables.Accred_LocalDrivePath, accredFunc.Type.Daily);
            SendToPath(cls_globalvariables.Accred_LocalDrivePath, accredFunc.Type.Hourly);

            btn_FEST_send.Enabled = true;
        }

        /// <summary>
        /// FESTIVALMALL refuses to save while the tenant code is blank; none of its other fields
        /// are checked here.
        /// </summary>
        private void btn_FEST_save_Click(object sender, EventArgs e)
        {
            if (txtbox_FEST_tenantno.Text == "")
            {
                fncFilter.alert("Fill in tenant code field");
                return;
            }

            Save_Clicked();
        }

        /// <summary>
        /// AYALALAND send for the selected z-reading. It requires at least one grid row and a
        /// complete set of accreditation settings, and returns early with an alert if either is
        /// missing.
        /// </summary>
        private void btn_AYALA_send_Click(object sender, EventArgs e)
        {
            // With no rows there is no selected date to send, and the SelectedRows lookups below
            // would have nothing to read.
            if (DGV_Zreadings.RowCount == 0)
            {
                RetailPOS.fnc.fncFilter.alert("No reading available to be sent!");
                return;
            }

            // checkIfCompleteAccredDetails reads the loaded global settings, not the text boxes,
            // so values saved but not yet reloaded after a restart do not count.
            if (checkIfCompleteAccredDetails(cls_globalvariables.Accreditation) == false)
            {
                fncFilter.alert(cls_globalvariables.warning_missing_accred_setting);
                return;

            }

            // The batch is bumped for the selected grid row's date, the day whose files are sent.
            incrementBatchNumber(datetime);
            btn_AYALA_send.Enabled = false;
            // Without consolidation, the daily and hourly files go into a subfolder named for the
            // selected reading's four-digit year under the local drive path.
            if (!cls_globalvariables.ACCRED_Consolidate)
            {
                // The date is read from the selected row directly, not from the `datetime` field.
                // For example, a local path of "D:/ayala/" becomes "D:/ayala/" plus the four-digit
                // year plus "/".
                String fullpath = cls_globalvariables.Accred_LocalDrivePath + Convert.ToDateTime(DGV_Zreadings.SelectedRows[0].Cells[1].Value).ToString("yyyy") + "/";
                SendToPath(fullpath, accredFunc.Type.Daily);
                SendToPath(fullpath, accredFunc.Type.Hourly);

                // The checkbox adds a printed accreditation summary for the same date after the
                // files are written.
                if (chckBoxWConsolidated.Checked)
                {
                    fncHardware.printpage_AccredSummary(null, null, null, Convert.ToDateTime(DGV_Zreadings.SelectedRows[0].Cells[1].Value));
                }
            }
            else
            {
                // In consolidated mode the same date is passed as both start and end, so the
                // consolidated output covers only that one day.
                Generate_Consolidated(Convert.ToDateTime(DGV_Zreadings.SelectedRows[0].Cells[1].Value), Convert.ToDateTime(DGV_Zreadings.SelectedRows[0].Cells[1].Value));
            }
            btn_AYALA_send.Enabled = true;
        }

        /// <summary>
        /// Appends a backslash when the path does not already end in one, then saves the adjusted
        /// value through Save_Clicked.
        /// </summary>
        private void btn_AYALA_save_Click(object sender, EventArgs e)
        {
            String str = txtbox_AYALA_path.Text;
            if (str.EndsWith("\\"))
                txtbox_AYALA_path.Text = str;
            else
                txtbox_AYALA_path.Text = txtbox_AYALA_path.Text + "\\";

            Save_Clicked();
        }

        /// <summary>
        /// Keeps the report date in step with keyboard navigation as well as clicks, using the same
        /// pick-and-refresh steps as the cell-click handler.
        /// </summary>
        private void DGV_Zreadings_SelectionChanged(object sender, EventArgs e)
        {
            listBox4.SelectedIndex = 0;
            try
            {
                int i = DGV_Zreadings.CurrentRow.Index;
                datetime = Convert.ToDateTime(DGV_Zreadings.Rows[i].Cells[1].Value.ToString());

                RefreshSalesReportList(datetime);
            }
            catch (Exception ex)
            { }
        }

        private void btn_MEGA_save_Click(object sender, EventArgs e)
        {
            Save_Clicked();
        }

        private void btn_MEGA_send_Click(object sender, EventArgs e)
        {
            // Mega sends daily, hourly and discount files into the local path root, using one
            // batch number for the selected grid row's date.
            incrementBatchNumber(datetime);
            btn_MEGA_send.Enabled = false;
            string path = cls_globalvariables.Accred_LocalDrivePath;
            SendToPath(path, accredFunc.Type.Daily);
            SendToPath(path, accredFunc.Type.Hourly);
            SendToPath(path, accredFunc.Type.Discount);
            btn_MEGA_send.Enabled = true;
        }

        /// <summary>
        /// Sends one day's daily and hourly files into that day's year subfolder, then prints the
        /// summary if the consolidated checkbox is ticked. The range send calls this once for each
        /// day.
        /// </summary>
        private void SendToPath(DateTime date)
        {
            String fullpath = cls_globalvariables.Accred_LocalDrivePath + date.ToString("yyyy") + "/";
            SendToPath(fullpath, date, accredFunc.Type.Daily);
            SendToPath(fullpath, date, accredFunc.Type.Hourly);

            if (chckBoxWConsolidated.Checked)
            {
                fncHardware.printpage_AccredSummary(null, null, null, date);
            }

        }


        /// <summary>
        /// AYALALAND range send between the two date pickers. Each day is sent separately into its
        /// year folder, unless consolidation is on, in which case the whole range goes to
        /// Generate_Consolidated in one call.
        /// </summary>
        private void btnAyalaLandRange_Click(object sender, EventArgs e)
        {

            if (checkIfCompleteAccredDetails(cls_globalvariables.Accreditation) == false)
            {
                fncFilter.alert(cls_globalvariables.warning_missing_accred_setting);
                return;

            }

            DateTime from = this.dtpFrom.Value;
            DateTime to = this.dtpTo.Value;
            btnAyalaLandRange.Enabled = false;
            if (!cls_globalvariables.ACCRED_Consolidate)
            {
                // Only the calendar dates are compared, so different times on the same day still
                // count as a single day.
                if (from.Date == to.Date)
                {
                    SendToPath(from.Date);
                }
                else
                {
                    // Because this is a do-while, the first day is always sent. A range from day 1
                    // to day 3 sends days 1, 2 and 3; if "from" is later than "to", only the
                    // "from" day is sent.
                    do
                    {
                        SendToPath(from.Date);
                        from = from.Date.AddDays(1);
                    } while (from.Date <= to.Date);
                }
            }
            else
            {
                // The consolidated path skips the year-folder logic and passes only the date parts
                // of both pickers.
                Generate_Consolidated(dtpFrom.Value.Date, dtpTo.Value.Date);
            }
            btnAyalaLandRange.Enabled = true;
        }

        private void everComSaveButton_Click(object sender, EventArgs e)
        {
            Save_Clicked();
        }

        /// <summary>
        /// Only AYALALAND has required settings. It needs tenant name, terminal number,
        /// three-letter code, tenant number, contract number and local path to be non-empty; every
        /// other mall returns true.
        /// </summary>
        private bool checkIfCompleteAccredDetails(MallKeyword accred)
        {
            if (accred == MallKeyword.AYALALAND)
            {
                if (cls_globalvariables.Accred_TenantName == "" ||
                cls_globalvariables.Accred_TerminalNo == "" ||
                cls_globalvariables.Accred_3Letters == "" ||
                cls_globalvariables.Accred_TenantNoOrAccountNo == "" ||
                cls_globalvariables.Accred_ContractNumber == "" ||
                cls_globalvariables.Accred_LocalDrivePath == "")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
            
        }

        /// <summary>
        /// Restyles the tabs: each page gets a gray background, and its buttons get a bold 8-point
        /// Century Gothic font unless the color theme is "7".
        /// </summary>
        private void SetNewUIAccredForm()
        {
            foreach (TabPage page in tabControl1.TabPages)
            {
                page.BackColor = Color.Gray;
                foreach (Control c in page.Controls)
                {
                    
                    // Only direct children of each page are visited, so buttons nested inside
                    // panels or group boxes keep their own font.
                    if (c is Button && cls_globalvariables.ColorTheme != "7")
                    {
                        (c as Button).Font = (new Font("Century Gothic", 8f, FontStyle.Bold));
                    }
                }
                
            }
            
            lbl_accred.Font = cls_uidesign.FormTitleLargeFontStyleBold;
            btnESC.BackColor = cls_uidesign.BtnDarkRed;
        }

        private void ShangrilaSaveButton_Click(object sender, EventArgs e)
        {
            Save_Clicked();
        }

        /// <summary>
        /// A synchronous local send of the daily file only, mirroring the GREENFIELD local send.
        /// </summary>
        private void ShangrilaSendToLocalButton_Click(object sender, EventArgs e)
        {
            ShangrilaSendToLocalButton.Enabled = false;
            SendToPath(cls_globalvariables.Accred_LocalDrivePath, accredFunc.Type.Daily);
            ShangrilaSendToLocalButton.Enabled = true;
  
        }

        /// <summary>
        /// Uses the same network worker as GREENFIELD, so while either mall's send is running, a
        /// second click is ignored.
        /// </summary>
        private void ShangrilaSendToNetworkButton_Click(object sender, EventArgs e)
        {
            ShangrilaSaveButton.Enabled = false;
            label5.Text = cls_globalvariables.wait_sent_to_ftp_network;

            if (!this.bgw_sendtonetwork.IsBusy)
            {
                this.bgw_sendtonetwork.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Generate_Consolidated is attached to the loading form's worker DoWork event, so it runs
        /// on that worker thread. ShowDialog keeps this form blocked until the loading form closes.
        /// </summary>
        private void btnConsolidate_Click(object sender, EventArgs e)
        {
            frmLoad f = new frmLoad("Generating Report, Please Wait..", "Loading Screen");
            f.BackgroundWorker.DoWork += (sender1, e1) =>
            {
                Generate_Consolidated(dtpFrom.Value.Date, dtpTo.Value.Date);
            };

            f.ShowDialog();
        }

        /// <summary>
        /// Yields each calendar day from `from` through `thru` inclusive, with time of day dropped.
        /// For example, mid-afternoon on day 1 through day 3 yields midnight of days 1, 2 and 3. A
        /// start after the end yields nothing.
        /// </summary>
        public IEnumerable<DateTime> EachDay(DateTime from, DateTime thru)
        {
            for (var day = from.Date; day.Date <= thru.Date; day = day.AddDays(1))
                yield return day;
        }

    }
}
