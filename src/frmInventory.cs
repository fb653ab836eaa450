/*
 * Opens the inventory menu, whose two buttons open the readings dialog and the POSD readings
 * dialog; the POSD dialog gets this form's permission list. On load the form checks permission 101
 * through Allowed and cancels itself when that is refused. Allowed is shared with
 * frmInventory_posd. It logs each access and, when the user lacks the permission, asks for a
 * supervisor's code, or in test mode reads frmpermcode without showing it.
 */
using RetailPOS.cls;
using RetailPOS.fnc;
using RetailPOS.moduletest;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RetailPOS
{
    /// <summary>
    /// Inventory: the readings and reports, and the POSD readings. Opening it needs permission
    /// 101, or a supervisor's permission code (frmpermcode in the module tester's runs).
    /// </summary>
    public class frmInventory : BaseForm
    {
        /// <summary>
        /// Read only in test mode: a prepared permission code form whose permcode stands for the
        /// supervisor's answer.
        /// </summary>
        public frmPermissionCode frmpermcode;
        public List<int> cur_permissions = new List<int>();
        public Button btnReadings = new Button { Text = "Readings and Reports", AutoSize = true };
        public Button btnReadingsPosd = new Button { Text = "POSD Readings", AutoSize = true };

        public frmInventory()
        {
            Name = "frmInventory";
            Text = "Inventory";
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 60);
            fncFilter.set_theme_color(this);
            var bar = new FlowLayoutPanel { Dock = DockStyle.Fill };
            bar.Controls.Add(btnReadings);
            bar.Controls.Add(btnReadingsPosd);
            Controls.Add(bar);
            btnReadings.Click += (s, e) =>
            {
                using (var form = new Reports.frmGenerateReadings())
                    form.ShowDialog(this);
            };
            btnReadingsPosd.Click += (s, e) =>
            {
                // The same list object is passed on, so the POSD dialog checks the permissions
                // this form was given.
                using (var form = new frmInventory_posd { cur_permissions = cur_permissions })
                    form.ShowDialog(this);
            };
            Load += frmInventory_Load;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
        }

        public void frmInventory_Load(object sender, EventArgs e)
        {
            // Setting DialogResult in Load closes the dialog before it can be used when access is
            // refused.
            if (!Allowed(this, 101, cur_permissions, frmpermcode))
                DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// True when the user holds the permission, or a supervisor gives a permission code for
        /// it; logged.
        /// </summary>
        public static bool Allowed(Form owner, int permission, List<int> permissions, frmPermissionCode frmpermcode)
        {
            LOGS.LOG_PRINT(mt.logprint_Accessing_Inventory);
            if (!permissions.Contains(permission))
            {
                // In test mode frmpermcode is used as given and never shown; a null one falls back
                // to a new form, whose permcode is false, so access is refused.
                frmPermissionCode form = cls_globalvariables.TestMode ? frmpermcode ?? new frmPermissionCode() : new frmPermissionCode();
                if (!cls_globalvariables.TestMode)
                {
                    form.permission = permission;
                    form.ShowDialog(owner);
                }
                // permcode becomes true only when the code dialog accepts a code; Esc leaves it
                // false.
                if (!form.permcode)
                {
                    LOGS.LOG_PRINT(mt.logprint_Permission_Denied);
                    fncFilter.alert(mt.logprint_Accessing_Inventory_Denied);
                    return false;
                }
                LOGS.LOG_PRINT(mt.logprint_Permission_Granted);
            }
            LOGS.LOG_PRINT(mt.logprint_Accessed_Inventory);
            return true;
        }
    }
}
