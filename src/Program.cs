using RetailPOS.cls;
using System;
using System.Windows.Forms;

namespace RetailPOS
{
    static class Program
    {
        /// <summary>
        /// Loads the settings, refreshes the business day's cut-off and opens the main window for
        /// the user whose id is the first argument.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An error on the windows' thread is logged and shown; the till stays open.
            Application.ThreadException += (sender, e) =>
            {
                LOGS.LOG_PRINT(e.Exception.ToString());
                fnc.fncFilter.alert(e.Exception.Message);
            };
            cls_globalvariables.Load();
            cls_cutoffdata.refreshStartAndEndTime();
            cls_cutoffdata.CheckNewCutoff();
            cls_cutoffdata.CheckCutoffTransitionType();
            Application.Run(new POSMain(new cls_user(Convert.ToInt64(args[0]))));
        }
    }
}
