using RetailPOS.cls;
using RetailPOS.fnc;
using RetailPOS.moduletest;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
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
        public static string[] menu_entries = { "[0] Settings 2", "[1] Add Product", "[9] SuperAdmin Page", "[F4] Reprint Receipt", "[F6] Discount", "[F7] Senior / PWD / Non-VAT", "[F8] Member", "[P] POS Promotion", "[F3] Readings and Reports", "[A] Open Accreditation Form", "[S] Accreditation Sales Report", "[T] Module Tester" };

        /// <summary>The senior's and PWD's discount: a fraction of the VAT-exempt price.</summary>
        public const decimal SeniorRate = 0.20m;

        public cls_user cur_cashier;
        public cls_user cur_checker;
        /// <summary>The open invoices; F1 adds one and the last one is the current.</summary>
        public List<cls_POSTransaction> Trans = new List<cls_POSTransaction>();
        /// <summary>
        /// In the module tester's runs, the supervisor's answer to a permission code prompt
        /// (none: refused).
        /// </summary>
        public frmPermissionCode frmpermcode;
        /// <summary>
        /// The super user's answer to unlocking the day's Z-reading (set by the module tester).
        /// </summary>
        public DialogResult dialogResult;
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
                case Keys.F2:
                    SetCustomer();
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
                case "A":
                    accreditation.accredFunc.Open_accreditation(cur_cashier);
                    break;
                case "S":
                    using (var form = new accreditation.AccreditationSalesReport())
                        form.ShowDialog(this);
                    break;
                case "T":
                    // While the tester is open the till takes its answers from mt.
                    cls_globalvariables.TestMode = true;
                    using (var form = new frmModuleTester(this))
                        form.ShowDialog(this);
                    cls_globalvariables.TestMode = false;
                    cls_globalvariables.Load();
                    break;
                case "F6":
                    Discount();
                    break;
                case "F7":
                    SeniorOrNonVat();
                    break;
                case "F8":
                    Member();
                    break;
                case "P":
                    Promotion();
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
        /// between the current cut-off and the new one) and once today's Z-reading is done,
        /// unless the super user unlocks it (the Z-reading is removed).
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
            DateTime day = cls_cutoffdata.GetCutOffByDateTime(DateTime.Now).Date;
            if (zreadFunc.Zread_exist(day, 3))
            {
                // Only the super user may unlock the day's Z-reading (in the module tester's runs
                // its answer is dialogResult).
                if (cur_cashier.getwid() != mt.adminwid)
                {
                    fncFilter.alert("Can't create invoice after Z-reading is created!" + mt.logprint_nopermission);
                    return;
                }
                if (cls_globalvariables.TestMode)
                    LOGS.LOG_PRINT("Can't create invoice after Z-reading is created!");
                else
                    dialogResult = MessageBox.Show(this, "Can't create invoice after Z-reading is created! Unlock the Z-reading?", "Z-reading", MessageBoxButtons.YesNo);
                if (dialogResult != DialogResult.Yes)
                {
                    LOGS.LOG_PRINT(mt.logprint_cancelunlockzread);
                    return;
                }
                mySQLFunc.getdb("DELETE FROM posxyzread WHERE readtype = 3 AND `date` = @date AND terminalno = @terminal AND branchid = @branchid",
                    new MySqlParameter("@date", day), new MySqlParameter("@terminal", cls_globalvariables.Terminal), new MySqlParameter("@branchid", cls_globalvariables.BranchId));
                LOGS.LOG_PRINT("Z-reading unlocked: " + day.ToString("yyyy-MM-dd"));
            }
            Trans.Add(new cls_POSTransaction());
            get_curtrans().setclerk(cur_cashier, cur_checker);
            refresh_productlist_data(get_curtrans());
        }

        /// <summary>
        /// Enter: adds one line for the product of the barcode in the box, at this branch's price
        /// (the price of the customer's pricing type where it has one), less the product's
        /// discount in force today.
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
            DataTable row = mySQLFunc.getdb(@"SELECT P.wid, P.product, P.isvat, ROUND(COALESCE(T.price, B.price) * (1 - COALESCE(D.discount, 0) / 100) + COALESCE(D.adjust, 0), 2) AS price FROM product P JOIN branchprice B ON B.productid = P.wid AND B.branchid = @branchid
                LEFT JOIN pricingtypeprice T ON T.productid = P.wid AND T.branchid = @branchid AND T.pricingtype = @pricingtype
                LEFT JOIN productdiscount D ON D.productid = P.wid AND D.branchid = @branchid AND DATE(D.datefrom) <= @today AND (DATE(D.dateto) >= @today OR YEAR(D.dateto) = 0) WHERE P.barcode = @barcode",
                new MySqlParameter("@branchid", cls_globalvariables.BranchId), new MySqlParameter("@barcode", barcode), new MySqlParameter("@today", DateTime.Today),
                new MySqlParameter("@pricingtype", tran.getcustomer() == null ? 0 : tran.getcustomer().getpricingtype()));
            if (row.Rows.Count == 0)
            {
                fncFilter.alert("Product not found: " + barcode);
                return;
            }
            cls_product product = NewLine(Convert.ToInt64(row.Rows[0]["wid"]), row.Rows[0]["product"].ToString(), Convert.ToBoolean(row.Rows[0]["isvat"]), Convert.ToDecimal(row.Rows[0]["price"]));
            product.setBarcode(barcode);
            tran.get_productlist().get_productlist().Add(product);
            refresh_productlist_data(tran);
        }

        /// <summary>
        /// F5: the quantity of line row_index; a negative quantity makes it a refund line, which
        /// needs permission 103.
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
            if (qty < 0)
            {
                if (!Approve(tran, 103))
                    return;
                LOGS.LOG_PRINT(mt.logprint_itemrefunded);
            }
            product.setQty(qty);
            refresh_productlist_data(tran);
        }

        /// <summary>
        /// The current invoice when it is open and has lines; else null, with a message.
        /// </summary>
        private cls_POSTransaction OpenTransaction()
        {
            cls_POSTransaction tran = get_curtrans();
            if (tran == null || tran.getORnumber() != "" || tran.get_productlist().get_productlist().Count == 0)
            {
                fncFilter.alert("There are no items!");
                return null;
            }
            return tran;
        }

        /// <summary>
        /// One answer of the cashier, or null when cancelled.
        /// </summary>
        private string Ask(string caption, string prompt)
        {
            using (var form = new frmInput(caption, prompt, ""))
                return form.ShowDialog(this) == DialogResult.OK ? form.txtValue.Text.Trim() : null;
        }

        /// <summary>
        /// True when the cashier holds the permission code, or a supervisor who does gives a
        /// permission code (frmpermcode in the module tester's runs); the approval is kept on
        /// the invoice for `approval_log`.
        /// </summary>
        private bool Approve(cls_POSTransaction tran, int permission)
        {
            if (cur_cashier.getpermission().Contains(permission))
                return true;
            frmPermissionCode form = cls_globalvariables.TestMode ? frmpermcode ?? new frmPermissionCode() : new frmPermissionCode();
            if (!cls_globalvariables.TestMode)
            {
                form.permission = permission;
                form.ShowDialog(this);
            }
            if (!form.permcode)
            {
                fncFilter.alert(mt.logprint_Permission_Denied);
                return false;
            }
            LOGS.LOG_PRINT(mt.logprint_Permission_Granted);
            tran.getapprovals().Add(new cls_approval_log { PermissionCode = permission, CurrentUser = cur_cashier.getwid(), ApprovedBy = form.approvedby });
            return true;
        }

        /// <summary>
        /// F12, F6 (permission 102): a discount of a `discounttype` (0: a regular one, type 1) with a new price (below 0:
        /// a price adjustment, that amount off) or a rate (none given: the type's own rate). A type on the whole sale (headdetail 0) is taken
        /// off the invoice's amount; any other off the line row_index.
        /// </summary>
        private void Discount()
        {
            cls_POSTransaction tran = OpenTransaction();
            if (tran == null)
                return;
            if (!Approve(tran, 102))
                return;
            long wid = mt.frmdiscount_wid;
            decimal newprice = mt.frmdiscount_newprice, rate = mt.frmdiscount_discount;
            if (!cls_globalvariables.TestMode)
            {
                string types = "";
                foreach (DataRow row in mySQLFunc.getdb("SELECT wid, particular FROM discounttype WHERE branchid = @branchid", new MySqlParameter("@branchid", cls_globalvariables.BranchId)).Rows)
                    types += row["wid"] + " " + row["particular"] + "   ";
                string answer = Ask("Discount", "Discount type (0: regular): " + types);
                string price = answer == null ? null : Ask("Discount", "New price (blank: none):");
                string percent = price == null ? null : Ask("Discount", "Discount % (blank: the type's):");
                if (percent == null || !long.TryParse(answer, out wid))
                    return;
                decimal.TryParse(price, out newprice);
                decimal.TryParse(percent, out rate);
                rate /= 100;
            }
            int type = 1;
            bool head = false;
            if (wid != 0)
            {
                DataTable discounttype = mySQLFunc.getdb("SELECT `type`, headdetail, `value` FROM discounttype WHERE wid = @wid AND branchid = @branchid",
                    new MySqlParameter("@wid", wid), new MySqlParameter("@branchid", cls_globalvariables.BranchId));
                if (discounttype.Rows.Count == 0)
                {
                    fncFilter.alert("Discount type not found!");
                    return;
                }
                type = Convert.ToInt32(discounttype.Rows[0]["type"]);
                head = Convert.ToInt32(discounttype.Rows[0]["headdetail"]) == 0;
                if (newprice == 0 && rate == 0)
                    rate = Convert.ToDecimal(discounttype.Rows[0]["value"]);
            }
            if (head)
            {
                decimal total = tran.get_productlist().get_totalamount() + tran.get_productlist().get_headdiscount();
                tran.get_productlist().set_headdiscount(type, newprice < 0 ? -newprice : newprice != 0 ? total - newprice : Math.Round(total * rate, 2, MidpointRounding.AwayFromZero));
            }
            else
            {
                if (row_index < 0 || row_index >= tran.get_productlist().get_productlist().Count)
                    return;
                cls_product product = tran.get_productlist().get_productlist()[row_index];
                decimal price = product.getOrigPrice() - product.getNonVatDiscount();
                product.setDiscount(type, newprice < 0 ? -newprice : newprice != 0 ? price - newprice : Math.Round(price * rate, 2, MidpointRounding.AwayFromZero));
            }
            refresh_productlist_data(tran);
        }

        /// <summary>
        /// F12, F7: the invoice is for a senior or PWD (every line VAT-exempt, then SeniorRate
        /// off) or a non-VAT holder (every line VAT-exempt). In the module tester's runs the
        /// holder it put in mt.clssenior or mt.clsnonvat, taken once.
        /// </summary>
        private void SeniorOrNonVat()
        {
            cls_POSTransaction tran = OpenTransaction();
            if (tran == null)
                return;
            cls_senior senior = mt.clssenior;
            cls_nonvat nonvat = mt.clsnonvat;
            mt.clssenior = null;
            mt.clsnonvat = null;
            if (!cls_globalvariables.TestMode)
            {
                string kind = Ask("Senior / PWD / Non-VAT", "1 Senior, 2 PWD, 3 Non-VAT:");
                string id = kind == null ? null : Ask("Senior / PWD / Non-VAT", "ID number:");
                string name = id == null ? null : Ask("Senior / PWD / Non-VAT", "Name:");
                if (name == null || name == "" || (kind != "1" && kind != "2" && kind != "3"))
                    return;
                if (kind == "3")
                {
                    string address = Ask("Non-VAT", "Address:");
                    string tin = address == null ? null : Ask("Non-VAT", "TIN:");
                    if (tin == null)
                        return;
                    nonvat = new cls_nonvat();
                    nonvat.set_nonvat(id, name, address, tin);
                }
                else
                {
                    senior = new cls_senior();
                    senior.set_senior(id, name, 0, Convert.ToInt32(kind));
                }
            }
            if (senior != null)
            {
                tran.setsenior(senior);
                foreach (cls_product product in tran.get_productlist().get_productlist())
                    product.setSenior(SeniorRate);
                LOGS.LOG_PRINT(mt.setseniortransaction + senior.get_fullname());
            }
            else if (nonvat != null)
            {
                tran.setnonvat(nonvat);
                foreach (cls_product product in tran.get_productlist().get_productlist())
                    product.setVatExempt();
            }
            refresh_productlist_data(tran);
        }

        /// <summary>
        /// F2: the invoice's customer (mt.clscustomer_wid in the module tester's runs); its lines
        /// take the prices of its pricing type.
        /// </summary>
        private void SetCustomer()
        {
            cls_POSTransaction tran = get_curtrans();
            if (tran == null || tran.getORnumber() != "")
            {
                fncFilter.alert("Press F1 to create a new invoice!");
                return;
            }
            long wid = mt.clscustomer_wid;
            if (!cls_globalvariables.TestMode)
            {
                string answer = Ask("Customer", "Customer no.:");
                if (answer == null || !long.TryParse(answer, out wid))
                    return;
            }
            var customer = new cls_customer(wid);
            if (customer.getwid() == 0)
            {
                fncFilter.alert("Customer not found!");
                return;
            }
            tran.setcustomer(customer);
            foreach (cls_product product in tran.get_productlist().get_productlist())
            {
                DataTable price = mySQLFunc.getdb("SELECT price FROM pricingtypeprice WHERE productid = @productid AND branchid = @branchid AND pricingtype = @pricingtype",
                    new MySqlParameter("@productid", product.getWid()), new MySqlParameter("@branchid", cls_globalvariables.BranchId), new MySqlParameter("@pricingtype", customer.getpricingtype()));
                if (price.Rows.Count == 0)
                    continue;
                product.setOrigPrice(Convert.ToDecimal(price.Rows[0]["price"]));
                product.setDiscount(product.getDiscountType(), product.getDiscount());
            }
            refresh_productlist_data(tran);
        }

        /// <summary>
        /// The rate off each line (an amount given: that off each unit), as a discount of the
        /// `discounttype` named particular. Refused on a senior's or PWD's invoice (false): its lines
        /// take their 20 % only, as the Z-reading reckons their discount from their sales.
        /// </summary>
        private bool DiscountLines(cls_POSTransaction tran, string particular, decimal rate, decimal amount = 0)
        {
            if (tran.getsenior().get_fullname() != "")
            {
                fncFilter.alert("No other discount on a Senior / PWD invoice!");
                return false;
            }
            DataTable discounttype = mySQLFunc.getdb("SELECT `type` FROM discounttype WHERE particular = @particular AND branchid = @branchid",
                new MySqlParameter("@particular", particular), new MySqlParameter("@branchid", cls_globalvariables.BranchId));
            int type = discounttype.Rows.Count == 0 ? 1 : Convert.ToInt32(discounttype.Rows[0]["type"]);
            foreach (cls_product product in tran.get_productlist().get_productlist())
                product.setDiscount(type, amount != 0 ? amount : Math.Round((product.getOrigPrice() - product.getNonVatDiscount()) * rate, 2, MidpointRounding.AwayFromZero));
            refresh_productlist_data(tran);
            return true;
        }

        /// <summary>
        /// F12, F8: the member of the card id (mt.member_cardid in the module tester's runs): the
        /// discount of its rate off each line ("Member Discount"), and its points on the sale.
        /// </summary>
        private void Member()
        {
            cls_POSTransaction tran = OpenTransaction();
            if (tran == null)
                return;
            string cardid = cls_globalvariables.TestMode ? mt.member_cardid : Ask("Member", "Member card id:");
            if (cardid == null)
                return;
            var member = new cls_member(cardid);
            if (member.getwid() == 0)
            {
                fncFilter.alert("Member not found!");
                return;
            }
            if (DiscountLines(tran, "Member Discount", member.getdiscount()))
                tran.setmember(member);
        }

        /// <summary>
        /// F12, P: the POS promotion chosen (mt.frmpromo_promochosen in the module tester's runs),
        /// when it is of this branch and runs today: its amount off each item ("POS Promotion").
        /// </summary>
        private void Promotion()
        {
            cls_POSTransaction tran = OpenTransaction();
            if (tran == null)
                return;
            DataTable promotions = mySQLFunc.getdb("SELECT wid, name, discount FROM pospromotion WHERE branchid = @branchid AND @today BETWEEN DATE(datefrom) AND DATE(dateto)",
                new MySqlParameter("@branchid", cls_globalvariables.BranchId), new MySqlParameter("@today", DateTime.Today));
            long wid = mt.frmpromo_promochosen;
            if (!cls_globalvariables.TestMode)
            {
                string list = "";
                foreach (DataRow row in promotions.Rows)
                    list += row["wid"] + " " + row["name"] + "   ";
                string answer = Ask("POS Promotion", "Promotion: " + list);
                if (answer == null || !long.TryParse(answer, out wid))
                    return;
            }
            DataRow[] chosen = promotions.Select("wid = " + wid);
            if (chosen.Length == 0)
            {
                fncFilter.alert("No such promotion today!");
                return;
            }
            DiscountLines(tran, "POS Promotion", 0, Convert.ToDecimal(chosen[0]["discount"]));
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
            AddCharges(tran.get_productlist());
            refresh_productlist_data(tran);
            decimal total = tran.get_productlist().get_totalamount();
            if (cls_globalvariables.TestMode)
            {
                // The module tester's stand-in fills the payment dialog and confirms it (null: refused).
                frmPayment form = new module_tester_func().mt_makepayment(tran);
                if (form == null)
                    return;
                tran.setpayments(form.paymentdata);
            }
            else
                using (var form = new frmPayment())
                {
                    form.totalamtdue = total;
                    if (form.ShowDialog(this) != DialogResult.OK)
                        return;
                    tran.setpayments(form.paymentdata);
                }
            // Only cash is given back: gift cheques above the amount due leave no change.
            tran.set_changeamount(Math.Min(tran.getpayments().get_totalamount() - total, Math.Max(tran.getpayments().get_cash(), 0)));
            tran.setdatetime(DateTime.Now);
            mysqlclass.SaveSale(tran, cur_cashier);
            foreach (cls_approval_log approval in tran.getapprovals())
            {
                approval.SalesWid = tran.getWid();
                approval.save_log();
            }
            if (tran.get_productlist().get_productlist().Any(p => p.getQty() < 0))
            {
                if (total < 0 && tran.getpayments().get_totalamount() != tran.getpayments().get_cash())
                    LOGS.LOG_PRINT(mt.logprint_noncashrefund);
                if (cls_globalvariables.RefundMemo)
                    SalesMemo(tran);
            }
            if ((!cls_globalvariables.TestMode || mt.printreceipt) && fncHardware.print_receipt(tran, false))
                LOGS.LOG_PRINT(mt.logprint_orregprinted);
            lblTotal.Text = "OR " + tran.getORnumber() + "   TOTAL: " + total.ToString("N2") + "   CHANGE: " + tran.get_changeamount().ToString("N2");
        }

        /// <summary>
        /// The sale's service charge (product 1) and local tax (product 2) lines, made again at
        /// each payment: the settings' percents of the amount due net of VAT (the VAT-able lines'
        /// amount / (1 + VAT) and the rest), the two rounded together and the local tax the rest.
        /// </summary>
        private void AddCharges(cls_productlist list)
        {
            list.get_productlist().RemoveAll(p => p.getWid() == 1 || p.getWid() == 2);
            decimal net = list.get_totalamount() - list.get_vatablesale() * cls_globalvariables.vat / (1 + cls_globalvariables.vat);
            decimal service = Math.Round(net * cls_globalvariables.ServiceCharge / 100, 2, MidpointRounding.AwayFromZero);
            decimal both = Math.Round(net * (cls_globalvariables.ServiceCharge + cls_globalvariables.LocalTax) / 100, 2, MidpointRounding.AwayFromZero);
            if (cls_globalvariables.ServiceCharge > 0)
                list.get_productlist().Add(NewLine(1, "Service Charge", false, service));
            if (cls_globalvariables.LocalTax > 0)
                list.get_productlist().Add(NewLine(2, "Local Tax", false, both - service));
        }

        /// <summary>A line of one unit of the product wid at price.</summary>
        private static cls_product NewLine(long wid, string name, bool isvat, decimal price)
        {
            var product = new cls_product();
            product.setWid(wid);
            product.setProductName(name);
            product.setIsVat(isvat);
            product.setPrice(price);
            product.setOrigPrice(price);
            return product;
        }

        /// <summary>
        /// The sales memo of a refund, saved for its sale: in the module tester's runs the form
        /// its mt_makesalesmemo fills.
        /// </summary>
        private void SalesMemo(cls_POSTransaction tran)
        {
            using (var form = cls_globalvariables.TestMode ? new module_tester_func().mt_makesalesmemo(tran) : new frmSalesmemo())
            {
                form.salesheadwid = tran.getWid();
                if (!cls_globalvariables.TestMode && form.ShowDialog(this) != DialogResult.OK)
                    return;
                mysqlclass.SaveSalesMemo(form.salesheadwid, form.txtMemo_d.Text.Trim());
            }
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
