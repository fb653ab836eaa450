using RetailPOS.cls;
using System.Windows.Forms;

namespace RetailPOS.fnc
{
    /// <summary>
    /// Messages, questions and the look of the program's forms. While the module tester runs
    /// (cls_globalvariables.TestMode) no dialog is shown: a message goes to the log and a
    /// question is answered yes.
    /// </summary>
    public static class fncFilter
    {
        public static void alert(string msg)
        {
            if (cls_globalvariables.TestMode)
            {
                LOGS.LOG_PRINT(msg);
                return;
            }
            MessageBox.Show(msg);
        }

        public static bool ConfirmYesNo(string msg, string caption)
        {
            if (cls_globalvariables.TestMode)
            {
                LOGS.LOG_PRINT(msg);
                return true;
            }
            return MessageBox.Show(msg, caption, MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        public static void set_theme_color(Form form)
        {
            form.BackColor = cls_uidesign.FormBackColor;
        }
    }
}
