/*
 * Drives the accreditation sales report screen through the till. Each test writes a mall's
 * settings to possettings and reloads them, rings up a sale, and moves the sale back one or two
 * days. It then opens the screen through menu S and acts on it in a callback before the form is
 * closed. Results are read back from the Z-reading rows of posxyzread, from the files in the
 * local, network and FTP folders, and from the screen's controls. The constructor empties
 * posxyzread and saleshead and recreates both folders, and Dispose clears the accreditation
 * settings and reloads the globals.
 */
using RetailPOS.accreditation;
using RetailPOS.cls;
using RetailPOS.Enums;
using RetailPOS.moduletest;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RetailPOS.Tests
{
    /// <summary>
    /// The accreditation sales report screen (menu S) on sales rung up at the till in test mode,
    /// with its files going to a folder under /tmp, the network folder stand-in and vsftpd.
    /// </summary>
    public class AccreditationSalesReportTests : IDisposable
    {
        /// <summary>
        /// Built anew for each test by the constructor and disposed in Dispose.
        /// </summary>
        private POSMain main;
        /// <summary>
        /// Ends in a slash because the tests build file paths by appending names straight onto it,
        /// and Mall stores it as the local drive path.
        /// </summary>
        private static string local = Path.Combine(Path.GetTempPath(), "accredsales-local") + "/";
        /// <summary>
        /// Has no trailing slash: a test that enters it as a directory setting appends one itself,
        /// and network files are checked with Path.Combine.
        /// </summary>
        private static string network = Path.Combine(Path.GetTempPath(), "accredsales-network");

        public AccreditationSalesReportTests()
        {
            // Globals are loaded and the cutoff times refreshed before test mode is switched on,
            // so the till starts from the stored settings.
            cls_globalvariables.Load();
            cls_cutoffdata.refreshStartAndEndTime();
            cls_globalvariables.TestMode = true;
            // Both tables are emptied so that Readings and the screen's counts see only the days
            // of this test's own sale.
            mySQLFunc.setdb("DELETE FROM posxyzread; DELETE FROM saleshead");
            foreach (string folder in new[] { local, network })
            {
                // Recreating the folders removes files from earlier tests, so a file-exists check
                // can only pass on a file this test wrote.
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
                Directory.CreateDirectory(folder);
            }
            main = new POSMain(new cls_user(1));
            // The module tester always gives its payment stand-in the three lists.
            mt.frmpayment_ccnolist = new List<string>();
            mt.frmpayment_gcnolist = new List<string>();
            mt.frmpayment_bcnolist = new List<string>();
        }

        public void Dispose()
        {
            // Resets every accreditation column these tests write, including the network user name
            // and password, so the next test starts with no mall.
            mySQLFunc.setdb("DELETE FROM posxyzread; UPDATE possettings SET accreditation = 0, accred_localdrivepath = '', accred_networkdrivepath = '', accred_tenantnooraccountno = '', "
                + "accred_mallcode = '', accred_salestype = '', accred_networkusername = '', accred_networkpassword = '', accred_terminalno = ''");
            main.Dispose();
            // Reloading puts the cleared settings back into the globals that the rest of the
            // program reads.
            cls_globalvariables.Load();
        }

        /// <summary>The mall and its settings, as the program reads them when it starts.</summary>
        private static void Mall(MallKeyword mall, string settings = "")
        {
            // The mall is stored as its enum's integer value; settings is appended inside the same
            // SET clause, so it must start with ", " as every caller's does.
            mySQLFunc.setdb("UPDATE possettings SET accreditation = " + (int)mall + ", accred_localdrivepath = '" + local + "'" + settings);
            // The screen works from the globals, so they are reloaded after the update, and test
            // mode is set again afterwards just as in the constructor.
            cls_globalvariables.Load();
            cls_globalvariables.TestMode = true;
        }

        private void Sale(string barcode)
        {
            // F1 starts a transaction, Return adds the barcode typed into the box, and F8 pays
            // with the payment type set on the module tester.
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F1));
            main.txtBarcode.Text = barcode;
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.Return));
            mt.frmpayment_type = 1;
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F8));
        }

        /// <summary>Opens the screen from the menu and does what answer does on it.</summary>
        private void Screen(Action<AccreditationSalesReport> answer)
        {
            // The handler is registered before the menu command opens the dialog; closing the form
            // inside it lets the modal call in RunMenuCommand return.
            UI.OnNextDialog<AccreditationSalesReport>(form => { answer(form); form.Close(); });
            main.RunMenuCommand("S");
        }

        private static void Click(Form form, string button)
        {
            // The button's parent is cast to a TabPage of tabControl1; selecting that tab first
            // makes the button visible, since PerformClick does nothing for a button that cannot
            // be selected.
            Button b = UI.Find<Button>(form, button);
            ((TabControl)UI.Find<TabControl>(form, "tabControl1")).SelectedTab = (TabPage)b.Parent;
            b.PerformClick();
        }

        /// <summary>The day's Z-readings, oldest first, as "days ago sent batch".</summary>
        private static string Readings()
        {
            // Each row becomes "days ago, sent, batch" joined by spaces, and rows are joined by
            // "|": readings of two days ago and yesterday, both sent with batch 1, give "2 1 1|1 1
            // 1".
            return string.Join("|", mySQLFunc.getdb("SELECT DATEDIFF(CURDATE(), `date`), sent, batch FROM posxyzread WHERE readtype = 3 ORDER BY `date`").Rows
                .Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
        }

        /// <summary>Lets the screen's background worker finish its send.</summary>
        private static void Wait(AccreditationSalesReport form, string worker)
        {
            // The worker is a private instance field of the form, so it is read by reflection
            // under the name the caller passes.
            var bgw = (BackgroundWorker)typeof(AccreditationSalesReport).GetField(worker, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            // Polls at most 200 times with 50 ms sleeps, about ten seconds; DoEvents pumps
            // messages so the worker's completion can run on this thread.
            for (int i = 0; i < 200 && bgw.IsBusy; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            // One more pump handles any messages still queued once the worker is no longer busy,
            // before the test reads the screen.
            Application.DoEvents();
        }

        [Fact]
        public void Opening_the_screen_generates_the_missing_Z_readings_sends_them_and_shows_them()
        {
            Mall(MallKeyword.SM);
            Sale("1001");
            // Moving the sale two days back leaves two past days without a Z-reading, which
            // opening the screen then has to generate.
            mySQLFunc.setdb("UPDATE saleshead SET `date` = DATE_SUB(`date`, INTERVAL 2 DAY)");
            string[] counts = null;
            List<string> preview = null;
            Screen(form =>
            {
                // The four labels are read before anything is clicked, so the expected 3, 2, 0, 2
                // reflect only what opening the screen did.
                counts = new[] { "lbl_Pos_Daysval", "lbl_Generated", "lbl_Unsent", "lbl_Sent" }.Select(l => UI.Find<Label>(form, l).Text).ToArray();
                cls_globalvariables.TestMode = false;
                // Test mode is off only for this click and is switched back on inside the
                // callback, before the form closes.
                UI.Find<Button>(form, "btn_Generated").PerformClick();
                cls_globalvariables.TestMode = true;
                preview = (List<string>)UI.Find<ListBox>(form, "listBox2").DataSource;
            });

            Assert.Equal(new[] { "3", "2", "0", "2" }, counts);
            // Both generated days, two days ago and yesterday, end up sent with batch 1.
            Assert.Equal("2 1 1|1 1 1", Readings());
            Assert.True(File.Exists(local + DateTime.Today.AddDays(-2).ToString("MMddyyyy") + ".txt"));
            // The list bound to listBox2 ends with yesterday's name in MMddyyyy form.
            Assert.Equal(DateTime.Today.AddDays(-1).ToString("MMddyyyy"), preview.Last());
        }

        [Fact]
        public void A_mall_tab_saves_its_settings_and_shows_them_at_the_next_opening()
        {
            Mall(MallKeyword.SM);
            // boxes and values pair up by index, and the reopened screen must show the same four
            // values in the same order.
            string[] boxes = { "txt_SM_mallcode", "txt_SM_tenantno", "txt_SM_salestype", "txt_SM_directory" };
            string[] values = { "MALL1", "T042", "RETAIL", network + "/" };
            Screen(form =>
            {
                for (int i = 0; i < boxes.Length; i++)
                    UI.Find<TextBox>(form, boxes[i]).Text = values[i];
                Click(form, "btn_SM_save");
            });
            // The screen asks for a restart before the new settings apply.
            cls_globalvariables.Load();
            cls_globalvariables.TestMode = true;
            string[] shown = null;
            // The second opening fills the boxes from the reloaded settings, not from the first
            // form.
            Screen(form => shown = boxes.Select(b => UI.Find<TextBox>(form, b).Text).ToArray());

            Assert.Equal(values, shown);
        }

        [Fact]
        public void The_Star_Mall_tab_saves_the_network_user_name_and_password_each_in_its_own_setting()
        {
            Mall(MallKeyword.STARMALL);
            Screen(form =>
            {
                UI.Find<TextBox>(form, "StarmallNetworkUsernameTextbox").Text = "posuser";
                UI.Find<TextBox>(form, "StarmallNetworkPasswordTextbox").Text = "secret";
                Click(form, "btn_Starmall_save");
            });

            // The two values come back from their own columns of the single possettings row.
            Assert.Equal("posuser secret", string.Join(" ", mySQLFunc.getdb("SELECT accred_networkusername, accred_networkpassword FROM possettings").Rows[0].ItemArray));
        }

        [Fact]
        public void Opening_sends_the_unsent_day_and_a_resend_to_the_FTP_server_moves_its_batch_on()
        {
            Mall(MallKeyword.GALVOVEL, ", accred_tenantnooraccountno = 'T0012345'");
            Sale("1001");
            mySQLFunc.setdb("UPDATE saleshead SET `date` = DATE_SUB(`date`, INTERVAL 1 DAY)");
            // The FTP server's upload folder on disk, under a folder named for the port in
            // FTP_PORT, or 21 when that variable is unset.
            string ftp = "/tmp/retailpos-ftp-" + (Environment.GetEnvironmentVariable("FTP_PORT") ?? "21") + "/root/upload/";
            string file = "2345" + DateTime.Today.AddDays(-1).ToString("MMdd") + ".01";
            // Files left by earlier runs are deleted because the constructor does not recreate
            // this folder.
            foreach (string old in Directory.GetFiles(ftp, file + "*"))
                File.Delete(old);
            string sentOnOpening = null;
            Screen(form =>
            {
                // Read while the screen is still open, so it shows the state after opening alone
                // has sent yesterday's reading.
                sentOnOpening = Readings();
                UI.Find<Button>(form, "btn_sent").PerformClick();
                // The FTP send runs on bgw_sendftp and is waited for, so the batch has moved on
                // before btn_sent is clicked again and the local send runs.
                Click(form, "Btn_GALVOVEL_sendtoFTP");
                Wait(form, "bgw_sendftp");
                UI.Find<Button>(form, "btn_sent").PerformClick();
                Click(form, "Btn_GALVOVEL_sendtolocalpath");
            });

            // Opening sent yesterday under batch 1, the FTP resend moves the batch to 2 while the
            // FTP copy carries 1, and the later local send writes the name ending in 2 beside the
            // opening's one.
            Assert.Equal("1 1 1", sentOnOpening);
            Assert.Equal("1 1 2", Readings());
            Assert.True(File.Exists(ftp + file + "1"));
            Assert.True(File.Exists(local + file + "1"));
            Assert.True(File.Exists(local + file + "2"));
        }

        [Fact]
        public void Megaworld_sends_the_chosen_day_again_under_its_next_batch()
        {
            Mall(MallKeyword.MEGAWORLD, ", accred_tenantnooraccountno = 'T0012345', accred_terminalno = '1'");
            Sale("1001");
            mySQLFunc.setdb("UPDATE saleshead SET `date` = DATE_SUB(`date`, INTERVAL 1 DAY)");
            Screen(form =>
            {
                UI.Find<Button>(form, "btn_sent").PerformClick();
                Click(form, "btn_MEGA_send");
            });

            Assert.Equal("1 1 2", Readings());
            // The pattern matches any single first character, then T001012, then any extension;
            // three such files are expected.
            Assert.Equal(3, Directory.GetFiles(local, "?T001012.*").Length);
        }

        [Fact]
        public void Star_Mall_sends_the_chosen_day_to_the_network_folder()
        {
            Mall(MallKeyword.STARMALL, ", accred_networkdrivepath = '" + network + "'");
            Sale("1001");
            mySQLFunc.setdb("UPDATE saleshead SET `date` = DATE_SUB(`date`, INTERVAL 1 DAY)");
            // The program's folder, with the TEMP folder an installed one has for the files it sends.
            string cwd = Environment.CurrentDirectory;
            // TEMP is created relative to the base directory; the finally block restores the
            // working directory even if the screen throws.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory("TEMP");
            // In test mode the file is written to the tester's sales log first.
            Directory.CreateDirectory(mt.mtsaleslogpath);
            try
            {
                Screen(form =>
                {
                    UI.Find<Button>(form, "btn_sent").PerformClick();
                    Click(form, "btn_Starmall_sendtonetwork");
                    Wait(form, "bgw_sendtonetwork");
                });
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }

            // The network file is named for yesterday in MMddyy form followed by 01.sal.
            Assert.True(File.Exists(Path.Combine(network, DateTime.Today.AddDays(-1).ToString("MMddyy") + "01.sal")));
            Assert.Equal("1 1 2", Readings());
        }

        [Fact]
        public void Shangri_La_can_save_again_once_its_network_send_completes()
        {
            Mall(MallKeyword.SHANGRILA, ", accred_networkdrivepath = '" + network + "'");
            // Starts false, so the assertion can pass only if the callback ran and found the save
            // button enabled.
            bool saveEnabled = false;
            Screen(form =>
            {
                // No sale is rung up here; only the button state after the send completes is
                // checked.
                Click(form, "ShangrilaSendToNetworkButton");
                Wait(form, "bgw_sendtonetwork");
                saveEnabled = UI.Find<Button>(form, "ShangrilaSaveButton").Enabled;
            });

            Assert.True(saveEnabled);
        }

        /// <summary>Ayala Land here has none of its own settings yet, so the opening sends nothing.</summary>
        [Theory]
        [InlineData(MallKeyword.AYALALAND, "", "listBox8")]
        [InlineData(MallKeyword.MEGAWORLD, ", accred_tenantnooraccountno = 'T0012345', accred_terminalno = '1'", "listBox10")]
        public void The_malls_tab_shows_the_chosen_days_files(MallKeyword mall, string settings, string list)
        {
            Mall(mall, settings);
            Sale("1001");
            mySQLFunc.setdb("UPDATE saleshead SET `date` = DATE_SUB(`date`, INTERVAL 1 DAY)");
            List<string> shown = null;
            Screen(form =>
            {
                cls_globalvariables.TestMode = false;
                UI.Find<Button>(form, "btn_Generated").PerformClick();
                cls_globalvariables.TestMode = true;
                // Controls.Find with true searches nested controls, so a list inside a tab page is
                // found; FirstOrDefault takes the first match that is a ListBox.
                shown = (List<string>)form.Controls.Find(list, true).OfType<ListBox>().Select(l => l.DataSource).FirstOrDefault();
            });

            Assert.Equal("Daily:", shown[0]);
            Assert.Contains("Hourly:", shown);
        }

        /// <summary>A consolidating branch with a second terminal, which has no EOD on any day.</summary>
        private static void TwoTerminals(MallKeyword mall, string settings, Action run)
        {
            // The consolidate flag comes first so the caller's settings, which begin with ", ",
            // follow it in the same SET clause.
            Mall(mall, ", accred_consolidate = 1" + settings);
            // Terminal 2 is added to this branch with no sales and no readings of its own.
            mySQLFunc.setdb("INSERT INTO terminal (terminalno, branchid) VALUES (2, " + cls_globalvariables.BranchId + ")");
            try
            {
                run();
            }
            finally
            {
                // Runs in finally so the extra terminal and the settings set here are removed even
                // if run throws, since Dispose does not clear these columns.
                mySQLFunc.setdb("DELETE FROM terminal WHERE terminalno = 2; UPDATE possettings SET accred_consolidate = 0, accred_tenantname = '', accred_3letters = '', accred_contractnumber = ''");
            }
        }

        [Fact]
        public void Ayala_Land_consolidates_no_day_that_a_terminal_has_no_EOD_of()
        {
            TwoTerminals(MallKeyword.AYALALAND, ", accred_tenantname = 'TENANT', accred_terminalno = '1', accred_3letters = 'ABC', accred_tenantnooraccountno = '12345', accred_contractnumber = 'C77'", () =>
            {
                Sale("1001");
                mySQLFunc.setdb("UPDATE saleshead SET `date` = DATE_SUB(`date`, INTERVAL 2 DAY)");
                Screen(form =>
                {
                    // The range covers two days ago through yesterday, the two days that opening
                    // the screen generated.
                    UI.Find<DateTimePicker>(form, "dtpFrom").Value = DateTime.Today.AddDays(-2);
                    UI.Find<DateTimePicker>(form, "dtpTo").Value = DateTime.Today.AddDays(-1);
                    UI.Find<Button>(form, "btnConsolidate").PerformClick();
                });
            });

            // Neither day is consolidated again, so neither batch moves on.
            Assert.Equal("2 1 1|1 1 1", Readings());
        }

        [Fact]
        public void GALVOVEL_consolidated_writes_each_terminals_file()
        {
            TwoTerminals(MallKeyword.GALVOVEL, ", accred_tenantnooraccountno = 'T0012345'", () =>
            {
                Sale("1001");
                mySQLFunc.setdb("UPDATE saleshead SET `date` = DATE_SUB(`date`, INTERVAL 1 DAY)");
                // The empty callback just closes the screen, so only the send done on opening
                // writes the files.
                Screen(form => { });
            });

            // The expected names share this stem; the extensions .011 and .021 are one per
            // terminal.
            string file = local + "2345" + DateTime.Today.AddDays(-1).ToString("MMdd");
            Assert.True(File.Exists(file + ".011"));
            Assert.True(File.Exists(file + ".021"));
        }
    }
}
