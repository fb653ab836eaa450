/*
 * Opens the module tester the way menu command T does and ticks scenarios in its checklist. It
 * starts them and reads each outcome from a PASS or FAIL file in the Logs folder beside the
 * program. Each test gets a new main window for user 1. The constructor moves the working folder
 * to the program folder and points mt.mtbasispath at its mt_basis folder; Dispose undoes all of
 * this. Run polls the status label while pumping messages. Tests also compare wall-clock time with
 * a Stopwatch to check that the clock the scenarios move is put back.
 */
using RetailPOS.cls;
using RetailPOS.moduletest;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RetailPOS.Tests
{
    /// <summary>
    /// The module tester as the menu opens it (T) on the running till. Its scenarios write
    /// Logs/&lt;scene&gt; PASS.txt or FAIL.txt; the settings file it rewrites is given back.
    /// </summary>
    public class ModuleTesterTests : IDisposable
    {
        private POSMain main;
        /// <summary>
        /// Field initializers run before the constructor body, so these three keep the working
        /// folder, basis path and settings text from before the constructor changes them.
        /// </summary>
        private string cwd = Directory.GetCurrentDirectory();
        private string basis = mt.mtbasispath;
        private string settings = File.ReadAllText(cls_globalvariables.settingspath);

        public ModuleTesterTests()
        {
            // The tester reads its scripts from the working folder, beside the program.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            cls_globalvariables.Load();
            cls_cutoffdata.refreshStartAndEndTime();
            main = new POSMain(new cls_user(1));
            // The scenarios compare against expected logs found under this folder. One test points
            // it at a temporary folder instead.
            mt.mtbasispath = AppDomain.CurrentDomain.BaseDirectory + @"\mt_basis\";
        }

        public void Dispose()
        {
            // The sales and Z-readings of the run go, as the tester's next run would take them.
            new mt_global_func().CleanTrans();
            // Writes back the settings file text captured at construction, then reloads it so
            // globals match.
            File.WriteAllText(cls_globalvariables.settingspath, settings);
            cls_globalvariables.Load();
            mt.mtbasispath = basis;
            main.Dispose();
            Directory.SetCurrentDirectory(cwd);
        }

        /// <summary>
        /// Registers a handler for the next tester dialog, then opens it through the menu. The
        /// handler runs use and then closes the form.
        /// </summary>
        private void Tester(Action<frmModuleTester> use)
        {
            UI.OnNextDialog<frmModuleTester>(form => { use(form); form.Close(); });
            main.RunMenuCommand("T");
        }

        /// <summary>Checks only the named scenarios and runs them, printing receipts or not; Cancel is pressed once the scene given reports.</summary>
        private static string Run(frmModuleTester form, bool print, string cancelAfter, params string[] names)
        {
            var list = UI.Find<CheckedListBox>(form, "cblTestCases");
            // Ticks exactly the items whose text equals one of the names. The comparison is exact
            // and case-sensitive; unlisted items are unticked.
            for (int i = 0; i < list.Items.Count; i++)
                list.SetItemChecked(i, names.Contains(list.GetItemText(list.Items[i])));
            UI.Find<CheckBox>(form, "cbPrintReceipt").Checked = print;
            UI.Find<Button>(form, "btnStart").PerformClick();
            Label status = UI.Find<Label>(form, "lblStatus");
            // Polls at most 1200 times at 100 ms, about 120 s, while the status reads "Test
            // Started". It returns whatever status shows then, for example "Done" or "Canceled".
            for (int i = 0; i < 1200 && status.Text == "Test Started"; i++)
            {
                // Once the given scene has a result file, Cancel is clicked on every later poll.
                if (cancelAfter != null && Result(cancelAfter) != "")
                    UI.Find<Button>(form, "btnCancel").PerformClick();
                // Lets the tester's handlers and timers run on this thread between polls.
                Application.DoEvents();
                Thread.Sleep(100);
            }
            return status.Text;
        }

        private static string Result(string scene)
        {
            string logs = Application.StartupPath + "/Logs/" + scene;
            // A PASS file is checked first, so it wins if both files exist. With neither file, the
            // result is an empty string.
            return File.Exists(logs + " PASS.txt") ? "PASS" : File.Exists(logs + " FAIL.txt") ? "FAIL" : "";
        }

        private static void Forget(params string[] scenes)
        {
            // File.Delete does not throw for a missing file, so scenes without results are
            // skipped.
            foreach (string scene in scenes)
                foreach (string result in new[] { " PASS.txt", " FAIL.txt" })
                    File.Delete(Application.StartupPath + "/Logs/" + scene + result);
        }

        [Fact]
        public void The_tester_lists_the_scenarios_all_checked_and_a_click_toggles_one_and_shows_its_description()
        {
            int count = 0, checkedAll = 0, checkedAfter = 0;
            string description = null;
            Tester(form =>
            {
                var list = UI.Find<CheckedListBox>(form, "cblTestCases");
                count = list.Items.Count;
                checkedAll = list.CheckedIndices.Count;
                // With all items unticked, selecting one item ticks it, leaving exactly one
                // checked.
                UI.Find<CheckBox>(form, "cbSelectAll").Checked = false;
                list.SelectedIndex = list.FindStringExact("Welrinex void transaction");
                checkedAfter = list.CheckedIndices.Count;
                description = UI.Find<TextBox>(form, "tbDescription").Text;
            });

            Assert.Equal(58, count);
            Assert.Equal(58, checkedAll);
            Assert.Equal(1, checkedAfter);
            Assert.Equal("Void transaction DB validation", description);
        }

        [Fact]
        public void A_run_reports_each_scenario_counts_its_time_stops_at_Cancel_and_closing_puts_the_clock_back()
        {
            // The result file names differ from the checklist texts passed to Run, so the two
            // lists are matched by position.
            string[] scenes = { "SM ZREAD FLAG EXISTS", "GALVOVEL CAN'T CREATE INVOICE WHEN ZREAD IS CREATED", "LANVETOR FTP SENDING", "WELRINEX VOID DB VALIDATION" };
            Forget(scenes);
            string done = null, canceled = null, elapsed = null, results = null;
            DateTime during = DateTime.MinValue, opened = DateTime.Now;
            var real = Stopwatch.StartNew();
            Tester(form =>
            {
                done = Run(form, true, null, "SM zread flag exists", "GALVOVEL no invoice after zread", "FM ftp sending", "Welrinex void transaction");
                elapsed = UI.Find<Label>(form, "lblElapseTime").Text;
                results = string.Join(" ", scenes.Select(Result));
                Forget(scenes);
                // The second run is cancelled as soon as the first scene's result exists. The last
                // scene therefore never gets a result file.
                canceled = Run(form, true, scenes[0], "SM zread flag exists", "Welrinex void transaction");
                during = DateTime.Now;
            });

            Assert.Equal("Done", done);
            Assert.Equal("PASS PASS PASS PASS", results);
            Assert.NotEqual("00:00:00", elapsed);
            Assert.Equal("Canceled", canceled);
            Assert.Equal(new[] { "PASS", "" }, new[] { Result(scenes[0]), Result(scenes[3]) });
            // The clock moved a day after each scenario, and is back at the real time.
            Assert.True(during > opened.AddDays(4));
            // This compares the wall-clock time since opening with real elapsed time. A clock
            // still four days ahead would differ by about 5760 minutes, so staying under one
            // minute shows the clock was put back.
            Assert.True(Math.Abs((DateTime.Now - opened - real.Elapsed).TotalMinutes) < 1);
        }

        [Fact]
        public void With_receipts_not_printed_the_scenarios_checking_the_tills_log_pass_and_closing_puts_the_clock_back_to_the_second()
        {
            string[] scenes = { "SM OWN TENDER LESS THAN TOTAL TOTAL AMOUNT", "UNLOCK ZREADING", "WELRINEX CUSTOMER PRICING TYPE VALIDATION", "WELRINEX POSD RECEIPT AUTO SWITCH PERMISSION VALIDATION" };
            Forget(scenes);
            DateTime opened = DateTime.Now;
            var real = Stopwatch.StartNew();
            try
            {
                // The scenarios hold the windows' thread for seconds, while the tester's 1-second timer can't tick.
                Tester(form => Run(form, false, null, "SM tenders must less than total", "Welrinex unlock zread", "Welrinex customer pricing type", "Welrinex posd receipt auto switch"));
                // The check is tightened here to one second.
                Assert.True(Math.Abs((DateTime.Now - opened - real.Elapsed).TotalSeconds) < 1);
                Assert.Equal("PASS PASS PASS PASS", string.Join(" ", scenes.Select(Result)));
            }
            finally
            {
                // The POSD scenario leaves the cashier permission 107.
                mySQLFunc.setdb("DELETE FROM userpermission WHERE userid = 10 AND code = 107");
            }
        }

        [Fact]
        public void Once_closed_the_till_runs_again_on_the_settings_POS_Config_saved()
        {
            // The service charge is changed directly in the database before the tester runs.
            mySQLFunc.setdb("UPDATE possettings SET servicecharge = 5");
            try
            {
                Tester(form => Run(form, false, null, "SM zread flag exists"));
                // After the tester closes, the globals show the database's service charge 5.00
                // together with the RefundMemo and Accreditation values, which shows the settings
                // were reloaded.
                Assert.Equal("5.00 True None", string.Join(" ", cls_globalvariables.ServiceCharge, cls_globalvariables.RefundMemo, cls_globalvariables.Accreditation));
            }
            finally
            {
                // Sets the service charge back to 0 even when the run fails.
                mySQLFunc.setdb("UPDATE possettings SET servicecharge = 0");
            }
        }

        [Fact]
        public void A_scenario_whose_expected_log_is_broken_is_reported_FAIL()
        {
            string broken = Path.Combine(Path.GetTempPath(), "mt_basis_broken");
            Directory.CreateDirectory(broken);
            // The expected log holds two lines. The second makes the scenario expect a voided OR
            // that the run does not produce, so that field reports [E] True against [A] False.
            File.WriteAllLines(Path.Combine(broken, "SM tender less than total amount.txt"), new[] { mt.logprint_tendergreaterthantotal, mt.logprint_orvoided });
            // The constructor's basis path ends with a separator, so one is appended here too.
            mt.mtbasispath = broken + "/";
            string scene = "SM OWN TENDER LESS THAN TOTAL TOTAL AMOUNT";
            Forget(scene);

            Tester(form => Run(form, true, null, "SM tenders must less than total"));

            Assert.Equal("FAIL", Result(scene));
            Assert.Contains(scene + " in field '" + mt.logprint_orvoided + "' - [E] True || [A] False", File.ReadAllLines(Application.StartupPath + "/Logs/" + scene + " FAIL.txt"));
        }

        [Fact]
        public void A_check_whose_actual_value_is_missing_is_reported_FAIL_and_the_run_goes_on()
        {
            // The POSD shadow tables are not built here, so both totals read back empty.
            string[] scenes = { "WELRINEX POSD PERCENT VALIDATION", "WELRINEX POSD MINIMUM VALIDATION" };
            Forget(scenes);
            string status = null;

            Tester(form => status = Run(form, false, null, "Welrinex posd percent", "Welrinex posd minimum"));

            Assert.Equal("Done", status);
            // Both scenarios fail, yet the status still reaches "Done", so one failure does not
            // stop the run.
            Assert.Equal("FAIL FAIL", string.Join(" ", scenes.Select(Result)));
            // Nothing follows "[A] " because the actual total read back is empty.
            Assert.Contains(scenes[1] + " in field 'SalesTotal' - [E] 10 || [A] ", File.ReadAllLines(Application.StartupPath + "/Logs/" + scenes[1] + " FAIL.txt"));
        }

        [Fact]
        public void The_SM_scenarios_whose_sales_carry_a_service_charge_charge_it()
        {
            string[] scenes = { "SM SCENARIO 3C", "SM SCENARIO 5A" };
            Forget(scenes);
            // The first scenario's file is named for today. The next is named for one day later,
            // since the clock moves a day after each scenario.
            DateTime day = DateTime.Now;

            Tester(form => Run(form, false, null, "SM scenario 3C", "SM scenario 5A"));

            Assert.Equal("PASS PASS", string.Join(" ", scenes.Select(Result)));
            // Each scenario's day has its SM daily file; its 45th field is the service charge.
            Assert.Equal(new[] { "55.80", "87.77" }, new[] { day, day.AddDays(1) }.Select(d => File.ReadAllText(mt.mtsaleslogpath + d.ToString("MMddyyyy") + ".txt").Split(',')[44]));
        }
    }
}
