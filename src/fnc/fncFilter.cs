using RetailPOS.cls;
using RetailPOS.Enums;
using System.Collections.Generic;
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

        /// <summary>
        /// Owned by owner; callers on a worker thread are marshalled to the owner's thread.
        /// </summary>
        public static void alert(string msg, Form owner)
        {
            alert(msg, "", owner, ErrorFormButtonType.Escape);
        }

        public static void alert(string msg, string caption, Form owner, ErrorFormButtonType buttons)
        {
            if (cls_globalvariables.TestMode)
            {
                LOGS.LOG_PRINT(msg);
                return;
            }
            if (owner != null && owner.InvokeRequired)
                owner.Invoke((MethodInvoker)delegate { MessageBox.Show(owner, msg, caption); });
            else
                MessageBox.Show(owner, msg, caption);
        }

        /// <summary>
        /// 0 when the text is not a number.
        /// </summary>
        public static decimal getDecimalValue(string text)
        {
            decimal value;
            return decimal.TryParse(text, out value) ? value : 0;
        }

        public static bool ConfirmYesNo(string msg)
        {
            return ConfirmYesNo(msg, "Confirm Box");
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

        /// <summary>
        /// Editors built at run time take the program's font and label colour.
        /// </summary>
        public static void set_all_controls(Control container)
        {
            foreach (Control control in container.Controls)
                if (control is Label)
                    control.ForeColor = cls_uidesign.RegularForeColor;
        }

        /// <summary>
        /// A grid built in code: read-only, one whole row selected at a time.
        /// </summary>
        public static void set_dgv_inherit(DataGridView grid)
        {
            grid.ReadOnly = true;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
        }

        /// <summary>
        /// A grid the designer built: one whole row selected at a time.
        /// </summary>
        public static void set_dgv_controls(DataGridView grid)
        {
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Permission code 100 is the administrator's.
        /// </summary>
        public static bool check_permission_admin(List<int> permissions)
        {
            return permissions.Contains(100);
        }
    }
}
