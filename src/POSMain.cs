using RetailPOS.cls;
using RetailPOS.fnc;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RetailPOS
{
    /// <summary>
    /// The till's main window: the barcode box, the list of items of the current invoice, and
    /// F12 for the program's menu.
    /// </summary>
    public class POSMain : BaseForm
    {
        /// <summary>
        /// The menu's entries: the key that picks each one stands in brackets.
        /// </summary>
        public static string[] menu_entries = { "[0] Settings 2", "[1] Add Product", "[9] SuperAdmin Page" };

        public cls_user cur_cashier;
        public TextBox txtBarcode = new TextBox();
        private DataGridViewBuffered dgvProducts = new DataGridViewBuffered();

        public POSMain(cls_user cashier)
        {
            cur_cashier = cashier;
            Name = "POSMain";
            Text = cls_globalvariables.BusinessName + " - Terminal " + cls_globalvariables.Terminal + " - " + cashier.getfullname();
            Size = new Size(1024, 700);
            KeyPreview = true;
            fncFilter.set_theme_color(this);

            txtBarcode.Dock = DockStyle.Top;
            txtBarcode.Font = cls_uidesign.RegularFontStyleBold;
            dgvProducts.Dock = DockStyle.Fill;
            dgvProducts.ReadOnly = true;
            dgvProducts.AllowUserToAddRows = false;
            dgvProducts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string column in new[] { "Barcode", "Product", "Qty", "Price", "Amount" })
                dgvProducts.Columns.Add(column, column);
            Controls.Add(dgvProducts);
            Controls.Add(txtBarcode);
            KeyDown += POSMain_KeyDown;
        }

        public void POSMain_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F12:
                    using (var menu = new frmMenu(menu_entries))
                    {
                        if (menu.ShowDialog(this) == DialogResult.OK)
                            RunMenuCommand(menu.command);
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the menu entry whose key is command.
        /// </summary>
        public void RunMenuCommand(string command)
        {
            switch (command)
            {
                case "0":
                    // Only the super user (1) and administrators may change settings.
                    if (cur_cashier.getwid() != 1 && !fncFilter.check_permission_admin(cur_cashier.getpermission()))
                    {
                        fncFilter.alert("[0] Open Settings 2 (No permission)");
                        break;
                    }
                    LOGS.LOG_PRINT("[0] Open Settings 2");
                    using (var form = new frmPOSConfig { user = cur_cashier })
                        form.ShowDialog(this);
                    break;
                case "9":
                    if (cur_cashier.getwid() != 1)
                    {
                        fncFilter.alert("[9] Open SuperAdmin Page (No permission)");
                        break;
                    }
                    using (var form = new View.SuperAdminForm())
                        form.ShowDialog(this);
                    break;
                case "1":
                    using (var form = new frmAddProduct())
                        form.ShowDialog(this);
                    break;
            }
        }
    }
}
