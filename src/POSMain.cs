using RetailPOS.cls;
using RetailPOS.fnc;
using RetailPOS.moduletest;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RetailPOS
{
    /// <summary>
    /// The till's main window: the barcode box, the list of items of the current invoice, and
    /// F12 for the program's menu. F1 opens a new invoice, Enter scans the barcode in the box, F5
    /// changes the quantity of the selected line, F8 takes the payment, F6 voids a sale.
    /// While the module tester runs (cls_globalvariables.TestMode) each dialog's answer is read
    /// from the value the tester put in mt instead.
    /// </summary>
    public class POSMain : BaseForm
    {
        /// <summary>
        /// The menu's entries: the key that picks each one stands in brackets.
        /// </summary>
        public static string[] menu_entries = { "[0] Settings 2", "[1] Add Product", "[9] SuperAdmin Page", "[F4] Reprint Receipt", "[F3] Readings and Reports" };

        public cls_user cur_cashier;
        public cls_user cur_checker;
        /// <summary>The open invoices; F1 adds one and the last one is the current.</summary>
        public List<cls_POSTransaction> Trans = new List<cls_POSTransaction>();
        /// <summary>The line F5 works on.</summary>
        public int row_index;
        public TextBox txtBarcode = new TextBox();
        private DataGridViewBuffered dgvProducts = new DataGridViewBuffered();
        private Label lblTotal = new Label();
        mySQLClass mysqlclass = new mySQLClass();

        public POSMain(cls_user cashier)
        {
            cur_cashier = cashier;
            cur_checker = cashier;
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
            dgvProducts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvProducts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string column in new[] { "Barcode", "Product", "Qty", "Price", "Amount" })
                dgvProducts.Columns.Add(column, column);
            dgvProducts.SelectionChanged += (s, e) => { if (dgvProducts.CurrentRow != null) row_index = dgvProducts.CurrentRow.Index; };
            // A click picks the line for F5; the keys and the scanner stay with the barcode box.
            dgvProducts.GotFocus += (s, e) => txtBarcode.Focus();
            lblTotal.Dock = DockStyle.Bottom;
            lblTotal.Height = 60;
            lblTotal.TextAlign = ContentAlignment.MiddleRight;
            lblTotal.ForeColor = cls_uidesign.MainLabelForeColor;
            lblTotal.Font = cls_uidesign.FormTitleMediumFontStyleBold;
            lblTotal.Text = "F1 New Invoice   F5 Quantity   F6 Void   F8 Payment   F12 Menu";
            Controls.Add(dgvProducts);
            Controls.Add(txtBarcode);
            Controls.Add(lblTotal);
            ActiveControl = txtBarcode;
            KeyDown += POSMain_KeyDown;
        }

        public void POSMain_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    NewInvoice();
                    break;
                case Keys.Return:
                    ScanBarcode();
                    break;
                case Keys.F5:
                    ChangeQuantity();
                    break;
                case Keys.F6:
                    VoidTransaction();
                    break;
                case Keys.F8:
                    Payment();
                    break;
                case Keys.F12:
                    if (cls_globalvariables.TestMode)
                    {
                        RunMenuCommand(mt.frmmenu_command);
                        break;
                    }
                    using (var menu = new frmMenu(menu_entries))
                    {
                        if (menu.ShowDialog(this) == DialogResult.OK)
                            RunMenuCommand(menu.command);
                    }
                    break;
            }
            // Back from a dialog, the keys and the scanner go to the barcode box again.
            Activate();
            txtBarcode.Focus();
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
                case "F3":
                    using (var form = new Reports.frmGenerateReadings())
                        form.ShowDialog(this);
                    break;
                case "F4":
                    using (var form = new frmReprintReceipt())
                    {
                        if (cls_globalvariables.TestMode)
                        {
                            form.frmReprintReceipt_Load(null, null);
                            form.txtORNumber_d.Text = mt.frmreprint_orno;
                            form.btnOK_Click(null, null);
                        }
                        else
                            form.ShowDialog(this);
                    }
                    break;
            }
        }

        public cls_POSTransaction get_curtrans()
        {
            return Trans.Count > 0 ? Trans[Trans.Count - 1] : null;
        }

        public void refresh_productlist_data(cls_POSTransaction tran)
        {
            dgvProducts.Rows.Clear();
            if (tran == null)
                return;
            foreach (cls_product p in tran.get_productlist().get_productlist())
                dgvProducts.Rows.Add(p.getBarcode(), p.getProductName(), p.getQty().ToString("G29"), p.getPrice().ToString("N2"), p.getAmount().ToString("N2"));
            lblTotal.Text = "TOTAL: " + tran.get_productlist().get_totalamount().ToString("N2");
        }

        /// <summary>
        /// F1. Refused while a new, later cut-off is about to take effect (the till can't be used
        /// between the current cut-off and the new one) and once today's Z-reading is done.
        /// </summary>
        private void NewInvoice()
        {
            cls_cutoffdata.CheckNewCutoff();
            cls_cutoffdata.CheckCutoffTransitionType();
            if (cls_cutoffdata.HasNewCutofftime && cls_cutoffdata.CutoffTransType == Enums.CutoffTransitionType.IdleTime
                && DateTime.Now >= Convert.ToDateTime(cls_cutoffdata.GetNewCutoffEffectiveDate()).Date + cls_cutoffdata.GetCurrentCutoff().TimeOfDay)
            {
                fncFilter.alert("Can't create invoice after cut off time! The new cut off time takes effect on " + cls_cutoffdata.GetNewCutoffEffectiveDate() + ".");
                return;
            }
            if (zreadFunc.Zread_exist(cls_cutoffdata.GetCuttOffByDateTime(DateTime.Now), 3))
            {
                fncFilter.alert("Can't create invoice after Z-reading is created!");
                return;
            }
            Trans.Add(new cls_POSTransaction());
            refresh_productlist_data(get_curtrans());
        }

        /// <summary>
        /// Enter: adds one line for the product of the barcode in the box, at this branch's price.
        /// </summary>
        private void ScanBarcode()
        {
            cls_POSTransaction tran = get_curtrans();
            string barcode = txtBarcode.Text.Trim();
            txtBarcode.Text = "";
            if (barcode == "")
                return;
            if (tran == null || tran.getORnumber() != "")
            {
                fncFilter.alert("Press F1 to create a new invoice!");
                return;
            }
            DataTable row = mySQLFunc.getdb("SELECT P.wid, P.product, P.isvat, B.price FROM product P JOIN branchprice B ON B.productid = P.wid AND B.branchid = @branchid WHERE P.barcode = @barcode",
                new MySqlParameter("@branchid", cls_globalvariables.BranchId), new MySqlParameter("@barcode", barcode));
            if (row.Rows.Count == 0)
            {
                fncFilter.alert("Product not found: " + barcode);
                return;
            }
            var product = new cls_product();
            product.setWid(Convert.ToInt64(row.Rows[0]["wid"]));
            product.setProductName(row.Rows[0]["product"].ToString());
            product.setBarcode(barcode);
            product.setIsVat(Convert.ToBoolean(row.Rows[0]["isvat"]));
            product.setPrice(Convert.ToDecimal(row.Rows[0]["price"]));
            product.setOrigPrice(product.getPrice());
            tran.get_productlist().get_productlist().Add(product);
            refresh_productlist_data(tran);
        }

        /// <summary>
        /// F5: the quantity of line row_index; a negative quantity makes it a refund line.
        /// </summary>
        private void ChangeQuantity()
        {
            cls_POSTransaction tran = get_curtrans();
            if (tran == null || tran.getORnumber() != "" || row_index < 0 || row_index >= tran.get_productlist().get_productlist().Count)
                return;
            cls_product product = tran.get_productlist().get_productlist()[row_index];
            decimal qty = mt.frmprodqty_qty;
            if (!cls_globalvariables.TestMode)
            {
                using (var form = new frmInput("Quantity", "Quantity of " + product.getProductName() + ":", product.getQty().ToString("G29")))
                {
                    if (form.ShowDialog(this) != DialogResult.OK || !decimal.TryParse(form.txtValue.Text, out qty))
                        return;
                }
            }
            product.setQty(qty);
            refresh_productlist_data(tran);
        }

        /// <summary>
        /// F8: takes the payment of the current invoice, saves the sale, prints its receipt and
        /// shows the change.
        /// </summary>
        private void Payment()
        {
            cls_POSTransaction tran = get_curtrans();
            if (tran == null || tran.getORnumber() != "" || tran.get_productlist().get_productlist().Count == 0)
            {
                fncFilter.alert("There are no items to pay!");
                return;
            }
            decimal total = tran.get_productlist().get_totalamount();
            using (var form = new frmPayment())
            {
                form.totalamtdue = total;
                if (cls_globalvariables.TestMode)
                {
                    // The tender the module tester chose: 1 pays the total in cash; otherwise the
                    // cash column of its payment table.
                    form.paymentdata = new cls_payment();
                    form.paymentdata.set_cash(mt.frmpayment_type == 1 ? total : Convert.ToDecimal(mt.frmpayment_paymentdt.Rows[0][0]));
                    form.frmPayment_Load(null, null);
                    form.btnOK_Click(null, null);
                    if (mt.failpayment)
                    {
                        mt.failpayment = false;
                        return;
                    }
                }
                else if (form.ShowDialog(this) != DialogResult.OK)
                    return;
                tran.setpayments(form.paymentdata);
            }
            tran.set_changeamount(tran.getpayments().get_totalamount() - total);
            tran.setdatetime(DateTime.Now);
            mysqlclass.SaveSale(tran, cur_cashier);
            if ((!cls_globalvariables.TestMode || mt.printreceipt) && fncHardware.print_receipt(tran, false))
                LOGS.LOG_PRINT(mt.logprint_orregprinted);
            lblTotal.Text = "OR " + tran.getORnumber() + "   TOTAL: " + total.ToString("N2") + "   CHANGE: " + tran.get_changeamount().ToString("N2");
        }

        /// <summary>
        /// F6: voids the sale of the OR number given, or this terminal's latest sale when none is.
        /// </summary>
        private void VoidTransaction()
        {
            string orno = mt.frmvoid_orno;
            if (!cls_globalvariables.TestMode)
            {
                using (var form = new frmInput("Void", "OR number (blank: previous transaction):", ""))
                {
                    if (form.ShowDialog(this) != DialogResult.OK)
                        return;
                    orno = form.txtValue.Text.Trim();
                }
            }
            if (orno == "")
                orno = mysqlclass.GetLastORnumber();
            cls_POSTransaction sale = mysqlclass.LoadSale(orno);
            if (sale == null)
            {
                fncFilter.alert("OR number not found!");
                return;
            }
            if (!mysqlclass.VoidSale(sale.getWid()))
            {
                fncFilter.alert("OR " + orno + " is already voided!");
                return;
            }
            LOGS.LOG_PRINT(mt.logprint_orvoided + orno);
            lblTotal.Text = "OR " + orno + " VOIDED";
        }
    }
}
