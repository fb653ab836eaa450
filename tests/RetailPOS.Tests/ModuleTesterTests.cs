using RetailPOS.cls;
using RetailPOS.moduletest;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RetailPOS.Tests
{
    /// <summary>
    /// The module tester's Welrinex scenarios on the till in test mode, set up as the tester's
    /// window sets up each one: the main window in mt.mainform, its data, the admin as cashier, a
    /// clean log. A scenario writes Logs/&lt;scene&gt; PASS.txt or FAIL.txt.
    /// </summary>
    public class ModuleTesterTests : IDisposable
    {
        private POSMain main;
        private string cwd = Directory.GetCurrentDirectory();
        private string basis = mt.mtbasispath;

        public ModuleTesterTests()
        {
            // The tester reads its scripts from the working folder, beside the program.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            cls_globalvariables.Load();
            cls_cutoffdata.refreshStartAndEndTime();
            cls_globalvariables.TestMode = true;
            main = new POSMain(new cls_user(1));
            mt.mainform = main;
            mt.mtbasispath = AppDomain.CurrentDomain.BaseDirectory + @"\mt_basis\";
            new module_tester_func().AddDatasToDB();
            mt.clscur_cashier = new cls_user(mt.adminwid);
            mt.printreceipt = true;
            LOGS.CLEAR();
        }

        public void Dispose()
        {
            mt.mtbasispath = basis;
            main.Dispose();
            Directory.SetCurrentDirectory(cwd);
        }

        /// <summary>PASS or FAIL: the result file the scenario wrote, and its lines.</summary>
        private string Run(Func<pos_test_func, List<string>> scenario, string scene, out string[] lines)
        {
            string logs = Application.StartupPath + "/Logs/" + scene;
            File.Delete(logs + " PASS.txt");
            File.Delete(logs + " FAIL.txt");
            scenario(new pos_test_func());
            string result = File.Exists(logs + " PASS.txt") ? "PASS" : File.Exists(logs + " FAIL.txt") ? "FAIL" : "";
            lines = result == "" ? new string[0] : File.ReadAllLines(logs + " " + result + ".txt");
            return result;
        }

        [Fact]
        public void A_Welrinex_scenario_runs_through_the_till_and_is_reported_PASS()
        {
            string[] lines;
            Assert.Equal("PASS", Run(t => t.VOIDTRAN(), "WELRINEX VOID DB VALIDATION", out lines));
            Assert.Contains("Successful! All test information are correct.", lines);
        }

        [Fact]
        public void A_scenario_whose_expected_log_is_broken_is_reported_FAIL()
        {
            string broken = Path.Combine(Path.GetTempPath(), "mt_basis_broken");
            Directory.CreateDirectory(broken);
            File.WriteAllLines(Path.Combine(broken, "Welrinex zero trans.txt"), new[] { mt.logprint_orregprinted, mt.logprint_orvoided + "1010000001" });
            mt.mtbasispath = broken + "/";

            string[] lines;
            Assert.Equal("FAIL", Run(t => t.ZEROTRAN(), "WELRINEX ZERO TRANSACTION", out lines));
            Assert.Contains("WELRINEX ZERO TRANSACTION in field '" + mt.logprint_orvoided + "1010000001' - [E] True || [A] False", lines);
        }
    }
}
