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
                owner.Invoke((MethodInvoker)delegate { alert(msg, caption, owner, buttons); });
            else
            {
                MessageBox.Show(owner, msg, caption);
                // Back from the box, the keys go to the owner again (under Mono no form takes them back).
                if (owner != null)
                    (owner.ActiveControl ?? owner).Focus();
            }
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

        /// <summary>
        /// Answered on the thread of owner (a worker's question is marshalled to it).
        /// </summary>
        public static bool ConfirmYesNo(string msg, Form owner)
        {
            if (cls_globalvariables.TestMode || owner == null || !owner.InvokeRequired)
                return ConfirmYesNo(msg);
            return (bool)owner.Invoke((System.Func<bool>)(() => ConfirmYesNo(msg)));
        }

        /// <summary>
        /// The form opened last (the main window when none is open), to own a message.
        /// </summary>
        public static Form getLastOpenForm()
        {
            return Application.OpenForms.Count > 0 ? Application.OpenForms[Application.OpenForms.Count - 1] : null;
        }

        /// <summary>
        /// Shows the rows of table (one result a row) in a list box over owner.
        /// </summary>
        public static void resultbox(System.Data.DataTable table, Form owner = null)
        {
            foreach (System.Data.DataRow row in table.Rows)
                LOGS.LOG_PRINT(string.Join(" ", row.ItemArray));
            if (cls_globalvariables.TestMode)
                return;
            var form = new Form { Text = "Result", Size = new System.Drawing.Size(700, 300), StartPosition = FormStartPosition.CenterScreen };
            var grid = new DataGridView { Dock = DockStyle.Fill, DataSource = table, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            set_dgv_inherit(grid);
            form.Controls.Add(grid);
            set_theme_color(form);
            form.ShowDialog(owner);
        }

        /// <summary>
        /// The places the mall's files can be sent: those whose setting is filled, then all of
        /// them together.
        /// </summary>
        public static List<GenerationMode> getAllAvailable(MallKeyword mall)
        {
            var modes = new List<GenerationMode>();
            if (mall == MallKeyword.None)
                return modes;
            if (cls_globalvariables.Accred_LocalDrivePath != "")
                modes.Add(GenerationMode.Local);
            if (cls_globalvariables.Accred_NetworkDrivePath != "")
                modes.Add(GenerationMode.Network);
            if (cls_globalvariables.Accred_FTPAddress != "")
                modes.Add(GenerationMode.FTP);
            if (modes.Count > 0)
                modes.Add(GenerationMode.AllAvailable);
            return modes;
        }

        /// <summary>
        /// Shows form modally over the others.
        /// </summary>
        public static void ShowFormOnTop(Form form)
        {
            form.TopMost = true;
            form.ShowDialog();
        }

        /// <summary>
        /// The labels of form take the program's label colour.
        /// </summary>
        public static void set_theme_controls(Form form)
        {
            set_all_controls(form);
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
