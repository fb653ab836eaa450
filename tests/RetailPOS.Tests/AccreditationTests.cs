/*
 * Checks the mall accreditation files built from one sale. The constructor rings up water, bread
 * and eggs paid in cash, dates the sale yesterday at noon, and generates its Z-reading. It also
 * points the local path at an empty folder and sets the tenant number, name and terminal number in
 * the globals. Tests either open the accreditation screen through menu A and act on it in a
 * callback, or call GenerateAccredReport or accredFunc directly. They then check the written
 * files, the posxyzread row, or the log lines written since the test began. Dispose resets the
 * mall, the working directory and the readings.
 */
using RetailPOS.accreditation;
using RetailPOS.cls;
using RetailPOS.Enums;
using RetailPOS.fnc;
using RetailPOS.moduletest;
using RetailPOS.Reports;
using RetailPOS.Reports.Services;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RetailPOS.Tests
{
    /// <summary>
    /// Mall accreditation (menu A) on a sale rung up at the till yesterday and its Z-reading:
    /// water 12.00 and bread 50.00 (VAT 6.64), eggs 95.00 (VAT-exempt), paid in cash.
    /// </summary>
    public class AccreditationTests : IDisposable
    {
        /// <summary>
        /// One till per test, created in the constructor and disposed in Dispose.
        /// </summary>
        private POSMain main;
        /// <summary>
        /// Length of the log file when the test began, or 0 if the file does not exist yet; NewLog
        /// reads only what was written after this offset.
        /// </summary>
        private long logStart;
        private static string local = "/tmp/retailpos-accred-local/", share = "/tmp/retailpos-accred-share/";
        /// <summary>
        /// Yesterday, computed once when the class is first used; the constructor's sale and
        /// reading fall on this day.
        /// </summary>
        private static DateTime day = DateTime.Today.AddDays(-1);
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the working directory
        /// from before the constructor changes it, and Dispose restores it.
        /// </summary>
        private string directory = Environment.CurrentDirectory;

        public AccreditationTests()
        {
            cls_globalvariables.Load();
            cls_cutoffdata.refreshStartAndEndTime();
            cls_globalvariables.TestMode = true;
            // Clearing both tables leaves only this test's sale and its single Z-reading.
            mySQLFunc.setdb("DELETE FROM posxyzread; DELETE FROM saleshead");
            main = new POSMain(new cls_user(1));
            // The module tester always gives its payment stand-in the three lists.
            mt.frmpayment_ccnolist = new System.Collections.Generic.List<string>();
            mt.frmpayment_gcnolist = new System.Collections.Generic.List<string>();
            mt.frmpayment_bcnolist = new System.Collections.Generic.List<string>();
            // Measured before the sale is rung up, so log lines from the sale and from the test's
            // later steps are all in NewLog.
            logStart = File.Exists(LOGS.logpath) ? new FileInfo(LOGS.logpath).Length : 0;
            // The program's folder, with the folders an installed one has for the files it sends.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // The relative folders are created under the test assembly's folder, now the working
            // directory.
            Directory.CreateDirectory("EOD Reports");
            Directory.CreateDirectory("TEMP");
            foreach (string folder in new[] { local, share })
            {
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
                Directory.CreateDirectory(folder);
            }
            // These settings are set only in the globals and not in possettings, so the screen and
            // the generators use them without a reload.
            cls_globalvariables.Accred_LocalDrivePath = local;
            // Network path and FTP address are blank, so the local folder is the only destination
            // unless a test sets another.
            cls_globalvariables.Accred_NetworkDrivePath = cls_globalvariables.Accred_FTPAddress = "";
            cls_globalvariables.Accred_TenantNoOrAccountNo = "12345";
            cls_globalvariables.Accred_TenantName = "TENANT";
            cls_globalvariables.Accred_TerminalNo = "1";
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F1));
            // Water 1001, bread 1002 and eggs 1004 go into one transaction, which F8 pays below.
            foreach (string barcode in new[] { "1001", "1002", "1004" })
            {
                main.txtBarcode.Text = barcode;
                main.POSMain_KeyDown(null, new KeyEventArgs(Keys.Return));
            }
            mt.frmpayment_type = 1;
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F8));
            // At noon, inside every mall's trading hours (Shangri-La's file counts 10:00 to 21:59).
            mySQLFunc.setdb("UPDATE saleshead SET `date` = DATE(DATE_SUB(`date`, INTERVAL 1 DAY)) + INTERVAL 12 HOUR");
            // Generates the missing type 3 readings, giving one unsent row for yesterday.
            zreadFunc.generate_ungenerated_readings(3);
        }

        public void Dispose()
        {
            // The mall is set back to none so later code sees no accreditation.
            cls_globalvariables.Accreditation = MallKeyword.None;
            Environment.CurrentDirectory = directory;
            mySQLFunc.setdb("DELETE FROM posxyzread");
            main.Dispose();
        }

        private string NewLog()
        {
            // Opened for reading only; seeking to logStart skips the entries of earlier tests.
            using (var file = new FileStream(LOGS.logpath, FileMode.Open, FileAccess.Read))
            {
                file.Seek(logStart, SeekOrigin.Begin);
                // Reads to the end from that offset and returns the new text as one string.
                return new StreamReader(file).ReadToEnd();
            }
        }

        /// <summary>Opens the accreditation screen from the menu and does what answer does on it.</summary>
        private void Screen(Action<frmAccreditationReports> answer)
        {
            // The try/finally closes the form even when answer throws, so a failed assertion does
            // not leave the modal screen open.
            UI.OnNextDialog<frmAccreditationReports>(form => { try { answer(form); } finally { form.Close(); } });
            main.RunMenuCommand("A");
        }

        private static void Click(DataGridView grid, int row)
        {
            // OnCellClick is protected, so it is invoked by reflection; the current cell and
            // selection are set first so handlers that read the selected row see this one.
            grid.CurrentCell = grid.Rows[row].Cells[0];
            grid.Rows[row].Selected = true;
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        [Fact]
        public void Opening_the_screen_sends_the_unsent_days_then_lists_the_readings()
        {
            cls_globalvariables.Accreditation = MallKeyword.SM;
            int listed = 0;
            // Counted while the screen is open; the single Z-reading gives one row.
            Screen(form => listed = UI.Find<DataGridView>(form, "dgvAccredDatesView").Rows.Count);

            Assert.True(File.Exists(local + day.ToString("MMddyyyy") + ".txt"));
            // The one Z-reading's sent flag has changed from 0 to 1 after opening.
            Assert.Equal("1", mySQLFunc.getdb("SELECT sent FROM posxyzread WHERE readtype = 3").Rows[0][0].ToString());
            Assert.Equal(1, listed);
        }

        [Fact]
        public void Clicking_a_day_previews_its_daily_file()
        {
            cls_globalvariables.Accreditation = MallKeyword.VISTAMALL;
            string[] lines = null;
            Screen(form =>
            {
                Click(UI.Find<DataGridView>(form, "dgvAccredDatesView"), 0);
                lines = UI.Find<ListBox>(form, "lbActualData").Items.Cast<object>().Select(i => i.ToString()).ToArray();
            });

            // 157.00 is 12.00 + 50.00 + 95.00, 6.64 is the VAT, and 95.00 near the end is the
            // exempt eggs.
            Assert.Contains("99 \"12345\" " + day.ToString("MM/dd/yyyy") + " 157.00 6.64 0.00 0.00 1 \"\" 0 0.00 0 0.00 95.00 1", lines);
        }

        [Fact]
        public void A_range_goes_to_the_local_and_network_folders_and_the_FTP_server()
        {
            cls_globalvariables.Accreditation = MallKeyword.VISTAMALL;
            // The trailing slash is trimmed for the network path, while the local path keeps its
            // own.
            cls_globalvariables.Accred_NetworkDrivePath = share.TrimEnd('/');
            // The address is host and port followed by /upload, matching the on-disk folder in ftp
            // below.
            cls_globalvariables.Accred_FTPAddress = "127.0.0.1:" + (Environment.GetEnvironmentVariable("FTP_PORT") ?? "21") + "/upload";
            cls_globalvariables.Accred_FTPUsername = "anonymous";
            string ftp = "/tmp/retailpos-ftp-" + (Environment.GetEnvironmentVariable("FTP_PORT") ?? "21") + "/root/upload/";
            // Every file in the upload folder is deleted, since it is not recreated for each test.
            foreach (string file in Directory.GetFiles(ftp))
                File.Delete(file);
            // Sent already; the first sale a day earlier lets the range's From be after its To.
            mySQLFunc.setdb("UPDATE posxyzread SET sent = 1; UPDATE saleshead SET `date` = DATE_SUB(`date`, INTERVAL 1 DAY)");
            Screen(form =>
            {
                UI.Find<ComboBox>(form, "cbSendingType").SelectedItem = GenerationMode.AllAvailable;
                // Both pickers get day, so the first send covers yesterday alone.
                UI.Find<DateTimePicker>(form, "dtpRangeFrom").Value = UI.Find<DateTimePicker>(form, "dtpRangeTo").Value = day;
                UI.Find<Button>(form, "btnSend").PerformClick();
                // To is now one day before From, so the second send is refused and logs the
                // date-range message.
                UI.Find<DateTimePicker>(form, "dtpRangeTo").Value = day.AddDays(-1);
                UI.Find<Button>(form, "btnSend").PerformClick();
            });

            string name = day.ToString("MMddyy") + "01.sal";
            Assert.True(File.Exists(local + name));
            Assert.True(File.Exists(share + name));
            Assert.True(File.Exists(ftp + name));
            Assert.Equal("3", mySQLFunc.getdb("SELECT batch FROM posxyzread WHERE readtype = 3").Rows[0][0].ToString());
            string log = NewLog();
            foreach (string place in new[] { "Local", "Network", "FTP" })
                Assert.Contains("[" + day.ToString("yyyy-MM-dd") + "] [Daily] [" + place + "] <> SUCCESS", log);
            // The message is matched exactly as the program spells it.
            Assert.Contains("Incorret Date Range!", log);
        }

        [Fact]
        public void F12_edits_and_saves_the_malls_settings_with_their_checks()
        {
            cls_globalvariables.Accreditation = MallKeyword.AYALALAND;
            Screen(form =>
            {
                // F12 opens the settings; grid is the first control of the tab that is then
                // selected.
                UI.Press(form, Keys.F12);
                var grid = (DataGridView)UI.Find<TabControl>(form, "tabControl1").SelectedTab.Controls[0];
                Action<string, string> set = (setting, value) =>
                {
                    // Each setting is found by its label in the grid's first column and clicked to
                    // open its editor in panel1; the first text box there takes the value and the
                    // first button confirms it.
                    Click(grid, grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == setting).Index);
                    var panel = UI.Find<Panel>(form, "panel1");
                    panel.Controls.OfType<TextBox>().First().Text = value;
                    panel.Controls.OfType<Button>().First().PerformClick();
                };
                set("Local Drive Path", "/no/such/folder");
                set("FTP Address", "ftp.example");
                set("3 Letters", "AB1");
                set("Contract No.", "C77");
                // Saving happens once, after all four edits have been made.
                UI.Find<Button>(form, "btnSave").PerformClick();
            });

            string log = NewLog();
            // The missing folder and the malformed FTP address are each reported in the log.
            Assert.Contains("Local Path  - Directory doesn't exist", log);
            Assert.Contains("Invalid FTP Address Format!", log);
            Assert.Contains("Saving Successful!", log);
            // Contract number C77 is stored and the 3 letters column stays empty, so "AB1" was not
            // saved.
            Assert.Equal("C77 ", string.Join(" ", mySQLFunc.getdb("SELECT accred_contractnumber, accred_3letters FROM possettings").Rows[0].ItemArray));
        }

        /// <summary>
        /// Each mall's files for the day, sent to the local folder as the screen sends them: the
        /// names the mall's rules give, and the day's totals in the lines (by number) of the daily
        /// file that hold them. {0} is the day, {1} its month (1-9, A-C) and day of the month.
        /// </summary>
        [Theory]
        [InlineData(MallKeyword.GALVOVEL, "2345{0:MMdd}.001", "2=030000000000157.00|3=040000000000006.64|23=240000000000095.00")]
        [InlineData(MallKeyword.VISTAMALL, "{0:MMddyy}01.sal", "1=99 \"12345\" {0:MM/dd/yyyy} 157.00 6.64 0.00 0.00 1 \"\" 0 0.00 0 0.00 95.00 1|2=95 \"12345\" {0:MM/dd/yyyy} 0.00 157.00 1 1")]
        [InlineData(MallKeyword.CATHAYLAND, "{0:MMddyyyy}.txt", "1=12345|5=157.00|32=95.00|46=1010000001")]
        [InlineData(MallKeyword.SM, "{0:MMddyyyy}.txt", "0=,12345,,,,157.00,")]
        [InlineData(MallKeyword.FARMERS, "{0:MMddyyyy}.txt", "5=157.00|21=6.64|31=62.00|32=95.00")]
        [InlineData(MallKeyword.SHANGRILA, "{0:MMddyyyy}.txt", "12=99 \"12345\" {0:MM/dd/yyyy} 09:00 157.00 6.64 0.00 0.00 1")]
        [InlineData(MallKeyword.MEGAWORLD, "S1234011.{1}|H1234011.{1}|D1234011.{1}", "4=0515700|6=079500|10=11664")]
        [InlineData(MallKeyword.LANVETOR, "S123450001{0:MMddyyyy}.SALE", "0=S12345   1             0.00           157.00       {0:MM/dd/yyyy}|1=H1010000001")]
        [InlineData(MallKeyword.GREENFIELD, "12345{0:MMdd}.TXT", "0=12345   1  {0:MM/dd/yy}           0.00         157.00     157.00")]
        [InlineData(MallKeyword.FESTIVALMALL, "STENA011.{1}|HTENA011.{1}", "4=0515700|5=066200|6=079500|17=18664")]
        [InlineData(MallKeyword.EVERCOM, "{0:MMddyy}.csv", "0=,,,{0:MM/dd/yyyy},3PGS,PHP,157.00,1.0,A")]
        public void Each_mall_has_its_files_with_the_days_totals(MallKeyword mall, string names, string lines)
        {
            cls_globalvariables.Accreditation = mall;
            // Run writes the chosen mall's files for the single day straight into the local
            // folder, with no screen involved.
            new GenerateAccredReport(2, day, day, mall, null, GenerationMode.Local, fncFilter.getAllAvailable(mall), true).Run();

            // The month as one hex digit plus the two-digit day: month 11 and day 05 give B05,
            // month 3 and day 20 give 320.
            string ext = day.Month.ToString("X") + day.ToString("dd");
            // Each name in names is a format string in which {0} takes day and {1} takes ext.
            string[] files = names.Split('|').Select(n => string.Format(n, day, ext)).ToArray();
            // Both lists are sorted, so the local folder must hold exactly these files, no more
            // and no fewer.
            Assert.Equal(files.OrderBy(f => f), Directory.GetFiles(local).Select(Path.GetFileName).OrderBy(f => f));
            // Only the first named file's lines are checked.
            string[] daily = File.ReadAllLines(local + files[0]);
            foreach (string line in lines.Split('|'))
                Assert.StartsWith(string.Format(line.Substring(line.IndexOf('=') + 1), day, ext), daily[int.Parse(line.Substring(0, line.IndexOf('=')))]);
        }

        /// <summary>A 10:00 to 22:00 day: the hourly files list its hours (Vista Mall's on a day with no sale).</summary>
        [Fact]
        public void Hourly_files_list_the_hours_of_a_day_that_ends_on_the_hour()
        {
            // Day bounds are seconds from midnight: 36000 for 10:00 and 79200 for 22:00.
            cls_globalvariables.StartTime = 10 * 3600;
            cls_globalvariables.EndTime = 22 * 3600;
            try
            {
                var megaworld = Lines(MallKeyword.MEGAWORLD, accredFunc.Type.Hourly, day);
                var ayala = Lines(MallKeyword.AYALALAND, accredFunc.Type.Hourly, day);
                // Vista Mall's daily file for the day before yesterday, which has no sale.
                var vista = Lines(MallKeyword.VISTAMALL, accredFunc.Type.Daily, day.AddDays(-1));

                var hours = megaworld.Where(l => l.StartsWith("04")).ToArray();
                // 13 Megaworld hour lines run from 0410 to 0422, the hours 10 through 22
                // inclusive.
                Assert.Equal("13 0410 0422", hours.Length + " " + hours.First() + " " + hours.Last());
                // 14 Ayala Land lines, the last one (index 13) for 22:00 with no sales.
                Assert.Equal(14, ayala.Length);
                Assert.StartsWith(day.ToString("MM/dd/yyyy") + ",22:00,0.00,0,", ayala[13]);
                // Vista Mall has 12 hour lines, the twelfth at 21:00, so its hours run from 10:00
                // to 21:00.
                Assert.Equal(12, vista.Count(l => l.StartsWith("01 ")));
                Assert.Contains(" 21:00 ", vista[11]);
            }
            finally
            {
                // Restores the stored start and end times in finally so later tests are
                // unaffected.
                cls_cutoffdata.refreshStartAndEndTime();
            }
        }

        /// <summary>A sale of today at the till: the barcodes, ten of the last one, a senior's when senior.</summary>
        private void Sale(bool senior, params string[] barcodes)
        {
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F1));
            foreach (string barcode in barcodes)
            {
                main.txtBarcode.Text = barcode;
                main.POSMain_KeyDown(null, new KeyEventArgs(Keys.Return));
            }
            mt.frmprodqty_qty = 10;
            // Quantity 10 is set for the last row, but F5 applies it only to a non-senior sale;
            // the senior path instead opens the menu with F12, answered with F7 and the senior set
            // on the tester.
            main.row_index = barcodes.Length - 1;
            if (!senior)
                main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F5));
            else
            {
                mt.clssenior = new cls_senior();
                mt.clssenior.set_senior("123456789", "Senior Test", 300, 1);
                mt.frmmenu_command = "F7";
                main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F12));
            }
            mt.frmpayment_type = 1;
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F8));
        }

        private static string[] Lines(MallKeyword mall, accredFunc.Type type, DateTime date)
        {
            cls_globalvariables.Accreditation = mall;
            // The mall is set in the globals first because Accreditation_Sales takes no mall
            // argument.
            return accredFunc.Accreditation_Sales(date, type, false, true, false).ToArray();
        }

        /// <summary>
        /// Today: a senior's bread (35.71, 8.93 off) of terminal 2, one of another branch with this
        /// terminal's number, a voided one and this terminal's own, then water and ten coffees
        /// (1200.00, novelties) whose cash payment also settles the senior's own sale.
        /// </summary>
        [Fact]
        public void The_days_files_count_this_terminals_sales_and_payments_once()
        {
            Sale(true, "1002");
            // The derived table S wraps the subquery because MySQL does not allow an UPDATE to
            // select directly from the table it updates; the latest sale moves to terminal 2.
            mySQLFunc.setdb("UPDATE saleshead SET terminalno = 2 WHERE wid = (SELECT MAX(wid) FROM (SELECT wid FROM saleshead) S)");
            Sale(true, "1002");
            // The same trick moves the next sale to branch 99.
            mySQLFunc.setdb("UPDATE saleshead SET branchid = 99 WHERE wid = (SELECT MAX(wid) FROM (SELECT wid FROM saleshead) S)");
            Sale(true, "1002");
            mt.frmvoid_orno = "";
            // With an empty OR number on the tester, F6 voids the sale just rung up.
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F6));
            Sale(true, "1002");
            mySQLFunc.setdb("UPDATE product SET departmentid = 2 WHERE wid = 5");
            Sale(false, "1001", "1003");
            // Adds a collectionsales row of amount 0 that ties the latest collection head to the
            // sale before the latest one, the senior's own sale.
            mySQLFunc.setdb("INSERT INTO collectionsales (headid, saleswid, amount) SELECT MAX(headid), MAX(saleswid) - 1, 0 FROM collectionsales");
            // Today's Z-reading is generated only after every sale is in place.
            zreadFunc.generate_posxyzread(DateTime.Now, 3, false);

            // Senior's discount (Megaworld 08, Cathay Land), senior count and novelties (GALVOVEL
            // 12, 19), the day's net sales and transactions, the voided one too (Festival Mall),
            // gross sales (the old daily format 03), and the cash of the day's collections (SM:
            // 157.00 of yesterday's sale, 35.71 of the other branch's, 35.71 and 1212.00).
            Assert.Equal("08893", Lines(MallKeyword.MEGAWORLD, accredFunc.Type.Summary, DateTime.Today)[7]);
            Assert.Equal("8.93", Lines(MallKeyword.CATHAYLAND, accredFunc.Type.Daily, DateTime.Today)[0].Split(',')[11]);
            var galvovel = Lines(MallKeyword.GALVOVEL, accredFunc.Type.Daily, DateTime.Today);
            Assert.Equal("120000000000000001 190000000001200.00", galvovel[11] + " " + galvovel[18]);
            var festival = Lines(MallKeyword.FESTIVALMALL, accredFunc.Type.Hourly, DateTime.Today);
            // The two arguments after festival pick its last two lines.
            Assert.Equal("07111403 083", string.Join(" ", festival, festival.Length - 2, 2));
            Assert.Equal("030000000001262.00", accredFunc.SalesFormat_OLDRLC(DateTime.Today)[2]);
            // Field 28 sums to 157.00 + 35.71 + 35.71 + 1212.00 = 1440.42, where 1212.00 is the
            // 12.00 water plus the 1200.00 coffees.
            Assert.Equal("1440.42", Lines(MallKeyword.SM, accredFunc.Type.Daily, DateTime.Today)[0].Split(',')[28]);
        }

        /// <summary>Its dBase table needs Windows' Jet provider: the file's lines come from the dispatcher.</summary>
        [Fact]
        public void AyalaLand_daily_lines_hold_the_days_totals()
        {
            cls_globalvariables.Accreditation = MallKeyword.AYALALAND;
            var lines = accredFunc.Accreditation_Sales(day, accredFunc.Type.Daily, false, true, false);

            // 150.36 is the 157.00 sale less its 6.64 VAT.
            Assert.StartsWith(day.ToString("MM/dd/yyyy") + ",0.00,157.00,150.36,0.00,0.00,0.00,6.64,TENANT,", lines[1]);
        }

        [Fact]
        public void With_no_place_to_send_to_Send_stays_off()
        {
            cls_globalvariables.Accreditation = MallKeyword.SM;
            // With the local path blank and no network or FTP address set, Send has nowhere to go.
            cls_globalvariables.Accred_LocalDrivePath = "";
            bool enabled = true;
            Screen(form => enabled = UI.Find<Button>(form, "btnSend").Enabled);

            Assert.False(enabled);
        }

        [Fact]
        public void A_day_that_reaches_no_place_stays_unsent()
        {
            cls_globalvariables.Accreditation = MallKeyword.VISTAMALL;
            cls_globalvariables.Accred_LocalDrivePath = "";
            // The network folder does not exist and the local path is blank, so the send on
            // opening cannot succeed anywhere.
            cls_globalvariables.Accred_NetworkDrivePath = share + "gone";
            // In test mode the file is written to the tester's sales log first.
            Directory.CreateDirectory(mt.mtsaleslogpath);
            Screen(form => { });

            // The reading's sent flag stays 0 after the failed send.
            Assert.Equal("0", mySQLFunc.getdb("SELECT sent FROM posxyzread WHERE readtype = 3").Rows[0][0].ToString());
            Assert.Contains("[" + day.ToString("yyyy-MM-dd") + "] [Daily] [Network] <Error Exception> FAILED", NewLog());
        }

        [Fact]
        public void Megaworld_sent_from_the_screen_names_its_files_with_the_malls_terminal_number()
        {
            cls_globalvariables.Accreditation = MallKeyword.MEGAWORLD;
            // Terminal number 12 replaces the constructor's 1, so the names differ from the
            // theory's Megaworld row.
            cls_globalvariables.Accred_TerminalNo = "12";
            // Marked sent, so opening sends nothing and only the explicit Send writes files.
            mySQLFunc.setdb("UPDATE posxyzread SET sent = 1");
            Screen(form =>
            {
                UI.Find<ComboBox>(form, "cbSendingType").SelectedItem = GenerationMode.Local;
                UI.Find<DateTimePicker>(form, "dtpRangeFrom").Value = UI.Find<DateTimePicker>(form, "dtpRangeTo").Value = day;
                UI.Find<Button>(form, "btnSend").PerformClick();
            });

            string ext = day.Month.ToString("X") + day.ToString("dd");
            // The D, H and S files are compared sorted by name.
            Assert.Equal(new[] { "D1234121." + ext, "H1234121." + ext, "S1234121." + ext }, Directory.GetFiles(local).Select(Path.GetFileName).OrderBy(f => f));
        }
    }
}
