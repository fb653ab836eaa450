/*
 * Collects a new product's details in a dialog and saves them through mySQLClass. On load it fills
 * the barcode and stock number from the database. Save (button or F1) requires both prices to
 * parse and a Yes confirmation, then calls AddProduct. Cancel (button or Esc) closes the form. The
 * price boxes accept only digits, control keys and one decimal point.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace RetailPOS
{
    public partial class frmAddProduct : BaseForm
    {
        /// <summary>
        /// One instance both supplies the next barcode and stock number on load and performs the
        /// save.
        /// </summary>
        mySQLClass mysqlclass = new mySQLClass();

        public frmAddProduct()
        {
            InitializeComponent();

            RetailPOS.fnc.fncFilter.set_theme_color(this);
        }

        private void frmAddProduct_Load(object sender, EventArgs e)
        {
            RetailPOS.fnc.fncFullScreen fn = new RetailPOS.fnc.fncFullScreen(this);
            fn.ResizeFormsControls();

            // These boxes stay editable, so the save sends whatever they hold at that time, not
            // necessarily these values.
            txtboxBarcode.Text = mysqlclass.GetNextBarcode();
            txtboxStockNo.Text = mysqlclass.GetNextStockNo();
        }

        private void btnAddProduct_Click(object sender, EventArgs e)
        {
            F1();
        }
        /// <summary>
        /// KeyPreview is set on the form, so these keys arrive here even while a text box has
        /// focus.
        /// </summary>
        private void frmAddProduct_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {

                case Keys.Escape:

                    this.Escape();

                    break;

                case Keys.F1:

                    this.F1();

                    break;



            }
        }

        public void F1()
        {
            decimal price;
            // Both prices are only checked here; the parsed value is thrown away and AddProduct
            // converts the text again. An empty box fails TryParse, so blank prices stop before
            // the confirmation.
            if (!decimal.TryParse(this.txtboxSellingPrice.Text, out price) || !decimal.TryParse(this.txtboxPurchasePrice.Text, out price))
            {
                RetailPOS.fnc.fncFilter.alert("Purchase Price and Selling Price must not be blank!");
                return;
            }
            if (RetailPOS.fnc.fncFilter.ConfirmYesNo("Are you sure you want to save this product?", "Confirm Box"))
            {
                if (this.AddProduct())
                {
                    RetailPOS.fnc.fncFilter.alert("Product Saved!");
                    // The form closes only after a successful save, so a failed save leaves the
                    // entries in place for another try.
                    this.Close();
                }
                else
                {
                    RetailPOS.fnc.fncFilter.alert("Product Saving failed! Please try again.");
                }
            }
        }
        public void Escape()
        {
            Close();
        }

        private void frmAddProduct_Leave(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void btnEsc_Click(object sender, EventArgs e)
        {
            Escape();
        }

        private Boolean AddProduct()
        {
            try
            {
                RetailPOS.cls.cls_product cls_product = new RetailPOS.cls.cls_product();

                cls_product.setProductName(txtboxProductName.Text);
                cls_product.setBarcode(txtboxBarcode.Text);
                cls_product.setMemo(txtboxMemo.Text);
                cls_product.setPrice(Convert.ToDecimal(txtboxSellingPrice.Text));

                // Stock number, client barcode and purchase price go as separate arguments.
                // cls_product carries the name, barcode, memo and selling price.
                return mysqlclass.SaveProduct(txtboxStockNo.Text, txtboxClientBarcode.Text, Convert.ToDecimal(txtboxPurchasePrice.Text), cls_product);

             
            }
            catch
            {
                // Any exception, including a failed Convert.ToDecimal, reaches F1 as an ordinary
                // failed save.
                return false;
            }
        }

        private void txtboxPurchasePrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled drops the keystroke. Control characters pass, so Backspace still
            // works.
            if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.')))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if ((e.KeyChar == '.') && (((TextBox)sender).Text).Contains('.') == true)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Applies the same filter as the purchase price box.
        /// </summary>
        private void txtboxSellingPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.')))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if ((e.KeyChar == '.') && (((TextBox)sender).Text).Contains('.') == true)
            {
                e.Handled = true;
            }
        }
    }
}
