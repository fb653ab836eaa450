/*
 * Drives the till's administration windows through their controls, against the database: the POS
 * configuration grids, the cutoff time dialog, the terminal number form and the data transfer
 * button of the super admin form. Each test builds a form, shows it, sets control values and
 * clicks buttons. It then checks the form's public fields, rows read back through mySQLFunc, and
 * the log file at LOGS.logpath, where the messages the forms raise are searched for by text. Two
 * tests delete the rows they added once they finish.
 */
using RetailPOS.cls;
using RetailPOS.View;
using str_encode_decode;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RetailPOS.Tests
{
    public class AdminTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so settings are reloaded from storage before
        /// every test. TestMode is set after Load, so the test always runs with it on.
        /// </summary>
        public AdminTests()
        {
            cls_globalvariables.Load();
            cls_globalvariables.TestMode = true;
        }

        /// <summary>
        /// Returns the whole log as one string. Assertions only check that a message appears
        /// somewhere in it, so the same text written by an earlier test also matches.
        /// </summary>
        private static string Log()
        {
            return File.ReadAllText(LOGS.logpath);
        }

        /// <summary>
        /// Edits one setting as a user would. It takes the first grid on any tab of tabControl1
        /// whose first column holds the name and selects only that row. It runs the form's private
        /// GridViewSelect handler by reflection, types the value into the second control of panel1
        /// and clicks the panel's single button. It returns that editor control. It throws if no
        /// grid holds the name or the panel has other than exactly one button.
        /// </summary>
        private static Control Edit(frmPOSConfig form, string setting, string value)
        {
            var grid = form.Controls.Find("tabControl1", true)[0].Controls.OfType<TabPage>().SelectMany(t => t.Controls.OfType<DataGridView>())
                .First(g => g.Rows.Cast<DataGridViewRow>().Any(r => r.Cells[0].Value.ToString() == setting));
            // Clearing first makes the target row the only selected row when the handler runs.
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == setting).Selected = true;
            // Called with the grid as sender and empty event args, as a selection event on the
            // grid would call it.
            typeof(frmPOSConfig).GetMethod("GridViewSelect", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { grid, EventArgs.Empty });
            var panel = form.Controls.Find("panel1", true)[0];
            // The editor is taken as the control at index 1 of panel1 once the handler has filled
            // it.
            Control editor = panel.Controls[1];
            editor.Text = value;
            panel.Controls.OfType<Button>().Single().PerformClick();
            return editor;
        }

        [Fact]
        public void POS_Config_lists_checks_and_saves_settings_for_the_next_start()
        {
            // User 1 gets both tabs and every setting. User 2 in the next test sees a single
            // setting.
            using (var form = new frmPOSConfig { user = new cls_user(1) })
            {
                form.Show();
                Assert.Equal(new[] { "POS Settings", "Readings" }, form.Controls.Find("tabControl1", true)[0].Controls.OfType<TabPage>().Select(t => t.Text));

                // 150 lies outside 1 to 100, so the edit is refused with a logged message and
                // changesettings stays empty.
                Edit(form, "CrepDsop", "150");
                Assert.Contains("CrepDsop value should between 1 and 100 only.", Log());
                Assert.Empty(form.changesettings);
                // For this refusal to happen, the stored XamDsop must be below 5.
                Edit(form, "NimDsop", "5");
                Assert.Contains("NimDsop value should not be more than XamDsop value.", Log());

                Edit(form, "CrepDsop", "50");
                // The password editor masks input with '*'. The settings dictionary then holds the
                // encrypted text, not the plain password.
                Assert.Equal('*', ((TextBox)Edit(form, "WeChat Password", "s3cret")).PasswordChar);
                Assert.Equal(cls_encdec.Encrypt("s3cret"), frmPOSConfig.dictlist[SettingType.POSSettings]["WeChat Password"]);

                // Writes the accepted changes to the database while the form is still open.
                mySQLFunc.UpdateSettings(form.changesettings, false);
            }
            // The stored column differs from the plain password.
            Assert.NotEqual("s3cret", mySQLFunc.getdb("SELECT wechatpassword FROM possettings").Rows[0][0]);
            // Reloading reads the saved values back: CrepDsop is 50 and the password comes back
            // decrypted.
            cls_globalvariables.Load();
            Assert.Equal(50, cls_globalvariables.CrepDsop);
            Assert.Equal("s3cret", cls_globalvariables.WeChatPassword);
        }

        [Fact]
        public void POS_Config_shows_an_administrator_only_client_visible_settings_and_refuses_a_cashier()
        {
            using (var form = new frmPOSConfig { user = new cls_user(2) })
            {
                form.Show();
                // dictlist is static, so this reads what the form just filled for user 2.
                Assert.Equal(new[] { "Business Name" }, frmPOSConfig.dictlist[SettingType.POSSettings].Keys);
            }
            using (var main = new POSMain(new cls_user(10)))
            {
                // User 10 is refused menu command "0": the refusal is logged and no configuration
                // form is left open.
                main.RunMenuCommand("0");
                Assert.Contains("[0] Open Settings 2 (No permission)", Log());
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmPOSConfig);
            }
        }

        [Fact]
        public void Cutoff_time_dialog_needs_a_change_and_the_new_cutoff_is_stored()
        {
            using (var form = new CutoffTime())
            {
                form.Show();
                // Saving without changing the time keeps the dialog open.
                UI.Find<Button>(form, "saveButton").PerformClick();
                Assert.True(form.Visible);
                UI.Find<DateTimePicker>(form, "cutoffDateTimePicker").Value = DateTime.Today.AddHours(6);
                UI.Find<Button>(form, "saveButton").PerformClick();
                // An accepted save leaves cancelFlag false.
                Assert.False(form.cancelFlag);
                // With sales already made, the change can take effect tomorrow at the earliest.
                Assert.Equal(DateTime.Today.AddDays(mySQLFunc.CheckSalesIfExist() ? 1 : 0).ToString("yyyy-MM-dd"), form.effectiveDate);
                Assert.Contains("New cutoff time will take effect", Log());
                // Stores one more cutoff of 06:00:00 directly, with an effective time far ahead.
                Assert.True(cls_cutoffdata.SetNewCutoff("06:00:00", "2099-01-01 06:00:00"));
            }
            Assert.Equal("06:00:00", cls_cutoffdata.GetNewCutoffTime());
            // Deletes every cutoff row except id 1, which removes the rows this test added.
            mySQLFunc.setdb("DELETE FROM cutoffs WHERE id > 1");
        }

        [Fact]
        public void Terminal_form_refuses_zero_the_current_terminal_and_one_with_sales()
        {
            // A sale on terminal 3 makes that terminal count as having transactions.
            mySQLFunc.setdb("INSERT INTO saleshead (ornumber, terminalno, branchid, userid, `date`, datecreated) VALUES ('1', 3, 10, 1, NOW(), NOW())");
            using (var form = new TerminalForm())
            {
                form.Show();
                // All three numbers are refused and the form stays open. 0 is never valid, 1 is
                // the current terminal (the main window title in FoundationTests shows Terminal
                // 1), and 3 has the sale inserted above.
                foreach (string terminal in new[] { "0", "1", "3" })
                {
                    UI.Find<TextBox>(form, "TerminalNumberTextBox").Text = terminal;
                    UI.Find<Button>(form, "proceedButton").PerformClick();
                    Assert.True(form.Visible);
                }
                Assert.Contains("You entered current terminal number.", Log());
                Assert.Contains("Terminal 3 already have transactions.", Log());
                // 2 is accepted: cancel becomes false and terminalNumber becomes 2.
                UI.Find<TextBox>(form, "TerminalNumberTextBox").Text = "2";
                UI.Find<Button>(form, "proceedButton").PerformClick();
                Assert.False(form.cancel);
                Assert.Equal(2, form.terminalNumber);
            }
            mySQLFunc.setdb("DELETE FROM saleshead WHERE terminalno = 3");
        }

        [Fact]
        public void Transfer_data_backs_up_asks_terminal_and_dates_then_ends_in_the_failure_alert()
        {
            // The backup folder sits beside the program. The run must add exactly one file to it.
            string backups = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Backup");
            int before = Directory.Exists(backups) ? Directory.GetFiles(backups).Length : 0;
            using (var form = new SuperAdminForm())
            {
                form.Show();
                // The handler is registered before the button opens the terminal dialog. Inside
                // it, the date dialog handler is registered before proceed is clicked, so it is
                // ready when that dialog opens next.
                UI.OnNextDialog<TerminalForm>(terminal =>
                {
                    UI.Find<TextBox>(terminal, "TerminalNumberTextBox").Text = "2";
                    UI.OnNextDialog<DatePickerForm>(dates => dates.Controls.OfType<Button>().First(b => b.Text == "OK [F1]").PerformClick());
                    UI.Find<Button>(terminal, "proceedButton").PerformClick();
                });
                // This click starts the chain of backup, terminal dialog and date dialog. The
                // chain ends in the logged failure message below.
                UI.Find<Button>(form, "transferDataButton").PerformClick();
            }
            Assert.Contains("Transfer of Data is unsuccessful. Please check error logs for details. POS will exit now..", Log());
            Assert.Equal(before + 1, Directory.GetFiles(backups).Length);
        }

        [Fact]
        public void Terminal_form_closed_after_a_refused_number_is_cancelled()
        {
            using (var form = new TerminalForm())
            {
                form.Show();
                // "1" is refused. Closing the form afterwards must leave cancel true.
                UI.Find<TextBox>(form, "TerminalNumberTextBox").Text = "1";
                UI.Find<Button>(form, "proceedButton").PerformClick();
                form.Close();
                Assert.True(form.cancel);
            }
        }
    }
}
