namespace RetailPOS
{
    partial class frmAddProduct
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAddProduct = new System.Windows.Forms.Button();
            this.btnEsc = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtboxSellingPrice = new System.Windows.Forms.TextBox();
            this.lblSellingPrice = new System.Windows.Forms.Label();
            this.txtboxPurchasePrice = new System.Windows.Forms.TextBox();
            this.lblPurchasePrice = new System.Windows.Forms.Label();
            this.txtboxMemo = new System.Windows.Forms.TextBox();
            this.lblProductMemo = new System.Windows.Forms.Label();
            this.txtboxSupplier = new System.Windows.Forms.TextBox();
            this.lblSupplier = new System.Windows.Forms.Label();
            this.txtboxClientBarcode = new System.Windows.Forms.TextBox();
            this.lblClientBarcode = new System.Windows.Forms.Label();
            this.txtboxBarcode = new System.Windows.Forms.TextBox();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.txtboxStockNo = new System.Windows.Forms.TextBox();
            this.lblStockNo = new System.Windows.Forms.Label();
            this.txtboxProductName = new System.Windows.Forms.TextBox();
            this.lblProductName = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtboxDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtboxBrand = new System.Windows.Forms.TextBox();
            this.lblBrand = new System.Windows.Forms.Label();
            this.txtboxCategory = new System.Windows.Forms.TextBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.txtboxDepartment = new System.Windows.Forms.TextBox();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.txtboxSupplierSKU = new System.Windows.Forms.TextBox();
            this.lblSupplierSKU = new System.Windows.Forms.Label();
            this.txtboxChineseName = new System.Windows.Forms.TextBox();
            this.lblChineseName = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAddProduct
            // 
            this.btnAddProduct.BackColor = System.Drawing.Color.Navy;
            this.btnAddProduct.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddProduct.ForeColor = System.Drawing.Color.White;
            this.btnAddProduct.Location = new System.Drawing.Point(460, 275);
            this.btnAddProduct.Name = "btnAddProduct";
            this.btnAddProduct.Size = new System.Drawing.Size(124, 55);
            this.btnAddProduct.TabIndex = 33;
            this.btnAddProduct.Text = "F1\r\nSave";
            this.btnAddProduct.UseVisualStyleBackColor = false;
            this.btnAddProduct.Click += new System.EventHandler(this.btnAddProduct_Click);
            // 
            // btnEsc
            // 
            this.btnEsc.BackColor = System.Drawing.Color.Navy;
            this.btnEsc.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEsc.ForeColor = System.Drawing.Color.White;
            this.btnEsc.Location = new System.Drawing.Point(602, 275);
            this.btnEsc.Name = "btnEsc";
            this.btnEsc.Size = new System.Drawing.Size(124, 55);
            this.btnEsc.TabIndex = 34;
            this.btnEsc.Text = "Esc\r\nCancel";
            this.btnEsc.UseVisualStyleBackColor = false;
            this.btnEsc.Click += new System.EventHandler(this.btnEsc_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtboxSellingPrice);
            this.groupBox1.Controls.Add(this.lblSellingPrice);
            this.groupBox1.Controls.Add(this.txtboxPurchasePrice);
            this.groupBox1.Controls.Add(this.lblPurchasePrice);
            this.groupBox1.Controls.Add(this.txtboxMemo);
            this.groupBox1.Controls.Add(this.lblProductMemo);
            this.groupBox1.Controls.Add(this.txtboxSupplier);
            this.groupBox1.Controls.Add(this.lblSupplier);
            this.groupBox1.Controls.Add(this.txtboxClientBarcode);
            this.groupBox1.Controls.Add(this.lblClientBarcode);
            this.groupBox1.Controls.Add(this.txtboxBarcode);
            this.groupBox1.Controls.Add(this.lblBarcode);
            this.groupBox1.Controls.Add(this.txtboxStockNo);
            this.groupBox1.Controls.Add(this.lblStockNo);
            this.groupBox1.Controls.Add(this.txtboxProductName);
            this.groupBox1.Controls.Add(this.lblProductName);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(13, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(381, 343);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Basic Information";
            // 
            // txtboxSellingPrice
            // 
            this.txtboxSellingPrice.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtboxSellingPrice.Location = new System.Drawing.Point(149, 287);
            this.txtboxSellingPrice.Name = "txtboxSellingPrice";
            this.txtboxSellingPrice.Size = new System.Drawing.Size(119, 23);
            this.txtboxSellingPrice.TabIndex = 15;
            this.txtboxSellingPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtboxSellingPrice_KeyPress);
            // 
            // lblSellingPrice
            // 
            this.lblSellingPrice.AutoSize = true;
            this.lblSellingPrice.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSellingPrice.Location = new System.Drawing.Point(42, 287);
            this.lblSellingPrice.Name = "lblSellingPrice";
            this.lblSellingPrice.Size = new System.Drawing.Size(100, 16);
            this.lblSellingPrice.TabIndex = 14;
            this.lblSellingPrice.Text = "Selling Price:";
            // 
            // txtboxPurchasePrice
            // 
            this.txtboxPurchasePrice.Location = new System.Drawing.Point(149, 250);
            this.txtboxPurchasePrice.Name = "txtboxPurchasePrice";
            this.txtboxPurchasePrice.Size = new System.Drawing.Size(119, 23);
            this.txtboxPurchasePrice.TabIndex = 13;
            this.txtboxPurchasePrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtboxPurchasePrice_KeyPress);
            // 
            // lblPurchasePrice
            // 
            this.lblPurchasePrice.AutoSize = true;
            this.lblPurchasePrice.Location = new System.Drawing.Point(34, 253);
            this.lblPurchasePrice.Name = "lblPurchasePrice";
            this.lblPurchasePrice.Size = new System.Drawing.Size(108, 16);
            this.lblPurchasePrice.TabIndex = 12;
            this.lblPurchasePrice.Text = "Purchase Price:";
            // 
            // txtboxMemo
            // 
            this.txtboxMemo.Location = new System.Drawing.Point(149, 172);
            this.txtboxMemo.Multiline = true;
            this.txtboxMemo.Name = "txtboxMemo";
            this.txtboxMemo.Size = new System.Drawing.Size(175, 62);
            this.txtboxMemo.TabIndex = 11;
            // 
            // lblProductMemo
            // 
            this.lblProductMemo.AutoSize = true;
            this.lblProductMemo.Location = new System.Drawing.Point(40, 172);
            this.lblProductMemo.Name = "lblProductMemo";
            this.lblProductMemo.Size = new System.Drawing.Size(103, 16);
            this.lblProductMemo.TabIndex = 10;
            this.lblProductMemo.Text = "Product Memo:";
            // 
            // txtboxSupplier
            // 
            this.txtboxSupplier.Location = new System.Drawing.Point(149, 143);
            this.txtboxSupplier.Name = "txtboxSupplier";
            this.txtboxSupplier.Size = new System.Drawing.Size(175, 23);
            this.txtboxSupplier.TabIndex = 9;
            // 
            // lblSupplier
            // 
            this.lblSupplier.AutoSize = true;
            this.lblSupplier.Location = new System.Drawing.Point(78, 143);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(64, 16);
            this.lblSupplier.TabIndex = 8;
            this.lblSupplier.Text = "Supplier:";
            // 
            // txtboxClientBarcode
            // 
            this.txtboxClientBarcode.Location = new System.Drawing.Point(149, 114);
            this.txtboxClientBarcode.Name = "txtboxClientBarcode";
            this.txtboxClientBarcode.Size = new System.Drawing.Size(175, 23);
            this.txtboxClientBarcode.TabIndex = 7;
            // 
            // lblClientBarcode
            // 
            this.lblClientBarcode.AutoSize = true;
            this.lblClientBarcode.Location = new System.Drawing.Point(38, 117);
            this.lblClientBarcode.Name = "lblClientBarcode";
            this.lblClientBarcode.Size = new System.Drawing.Size(105, 16);
            this.lblClientBarcode.TabIndex = 6;
            this.lblClientBarcode.Text = "Client Barcode:";
            // 
            // txtboxBarcode
            // 
            this.txtboxBarcode.Location = new System.Drawing.Point(149, 85);
            this.txtboxBarcode.Name = "txtboxBarcode";
            this.txtboxBarcode.Size = new System.Drawing.Size(175, 23);
            this.txtboxBarcode.TabIndex = 5;
            // 
            // lblBarcode
            // 
            this.lblBarcode.AutoSize = true;
            this.lblBarcode.Location = new System.Drawing.Point(78, 88);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(65, 16);
            this.lblBarcode.TabIndex = 4;
            this.lblBarcode.Text = "Barcode:";
            // 
            // txtboxStockNo
            // 
            this.txtboxStockNo.Location = new System.Drawing.Point(149, 56);
            this.txtboxStockNo.Name = "txtboxStockNo";
            this.txtboxStockNo.Size = new System.Drawing.Size(175, 23);
            this.txtboxStockNo.TabIndex = 3;
            // 
            // lblStockNo
            // 
            this.lblStockNo.AutoSize = true;
            this.lblStockNo.Location = new System.Drawing.Point(43, 59);
            this.lblStockNo.Name = "lblStockNo";
            this.lblStockNo.Size = new System.Drawing.Size(100, 16);
            this.lblStockNo.TabIndex = 2;
            this.lblStockNo.Text = "Stock Number:";
            // 
            // txtboxProductName
            // 
            this.txtboxProductName.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtboxProductName.Location = new System.Drawing.Point(149, 27);
            this.txtboxProductName.Name = "txtboxProductName";
            this.txtboxProductName.Size = new System.Drawing.Size(175, 23);
            this.txtboxProductName.TabIndex = 1;
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductName.Location = new System.Drawing.Point(32, 30);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(110, 16);
            this.lblProductName.TabIndex = 0;
            this.lblProductName.Text = "Product Name:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtboxDescription);
            this.groupBox2.Controls.Add(this.lblDescription);
            this.groupBox2.Controls.Add(this.txtboxBrand);
            this.groupBox2.Controls.Add(this.lblBrand);
            this.groupBox2.Controls.Add(this.txtboxCategory);
            this.groupBox2.Controls.Add(this.lblCategory);
            this.groupBox2.Controls.Add(this.txtboxDepartment);
            this.groupBox2.Controls.Add(this.lblDepartment);
            this.groupBox2.Controls.Add(this.txtboxSupplierSKU);
            this.groupBox2.Controls.Add(this.lblSupplierSKU);
            this.groupBox2.Controls.Add(this.txtboxChineseName);
            this.groupBox2.Controls.Add(this.lblChineseName);
            this.groupBox2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(402, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(381, 251);
            this.groupBox2.TabIndex = 36;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Advance Information";
            // 
            // txtboxDescription
            // 
            this.txtboxDescription.Location = new System.Drawing.Point(149, 85);
            this.txtboxDescription.Multiline = true;
            this.txtboxDescription.Name = "txtboxDescription";
            this.txtboxDescription.Size = new System.Drawing.Size(175, 62);
            this.txtboxDescription.TabIndex = 5;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(51, 88);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(83, 16);
            this.lblDescription.TabIndex = 10;
            this.lblDescription.Text = "Description:";
            // 
            // txtboxBrand
            // 
            this.txtboxBrand.Location = new System.Drawing.Point(149, 211);
            this.txtboxBrand.Name = "txtboxBrand";
            this.txtboxBrand.Size = new System.Drawing.Size(175, 23);
            this.txtboxBrand.TabIndex = 11;
            // 
            // lblBrand
            // 
            this.lblBrand.AutoSize = true;
            this.lblBrand.Location = new System.Drawing.Point(84, 214);
            this.lblBrand.Name = "lblBrand";
            this.lblBrand.Size = new System.Drawing.Size(50, 16);
            this.lblBrand.TabIndex = 8;
            this.lblBrand.Text = "Brand:";
            // 
            // txtboxCategory
            // 
            this.txtboxCategory.Location = new System.Drawing.Point(149, 182);
            this.txtboxCategory.Name = "txtboxCategory";
            this.txtboxCategory.Size = new System.Drawing.Size(175, 23);
            this.txtboxCategory.TabIndex = 9;
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Location = new System.Drawing.Point(64, 185);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(70, 16);
            this.lblCategory.TabIndex = 6;
            this.lblCategory.Text = "Category:";
            // 
            // txtboxDepartment
            // 
            this.txtboxDepartment.Location = new System.Drawing.Point(149, 153);
            this.txtboxDepartment.Name = "txtboxDepartment";
            this.txtboxDepartment.Size = new System.Drawing.Size(175, 23);
            this.txtboxDepartment.TabIndex = 7;
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Location = new System.Drawing.Point(49, 156);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(86, 16);
            this.lblDepartment.TabIndex = 4;
            this.lblDepartment.Text = "Department:";
            // 
            // txtboxSupplierSKU
            // 
            this.txtboxSupplierSKU.Location = new System.Drawing.Point(149, 56);
            this.txtboxSupplierSKU.Name = "txtboxSupplierSKU";
            this.txtboxSupplierSKU.Size = new System.Drawing.Size(175, 23);
            this.txtboxSupplierSKU.TabIndex = 3;
            // 
            // lblSupplierSKU
            // 
            this.lblSupplierSKU.AutoSize = true;
            this.lblSupplierSKU.Location = new System.Drawing.Point(39, 59);
            this.lblSupplierSKU.Name = "lblSupplierSKU";
            this.lblSupplierSKU.Size = new System.Drawing.Size(95, 16);
            this.lblSupplierSKU.TabIndex = 2;
            this.lblSupplierSKU.Text = "Supplier SKU:";
            // 
            // txtboxChineseName
            // 
            this.txtboxChineseName.Location = new System.Drawing.Point(149, 27);
            this.txtboxChineseName.Name = "txtboxChineseName";
            this.txtboxChineseName.Size = new System.Drawing.Size(175, 23);
            this.txtboxChineseName.TabIndex = 1;
            // 
            // lblChineseName
            // 
            this.lblChineseName.AutoSize = true;
            this.lblChineseName.Location = new System.Drawing.Point(30, 30);
            this.lblChineseName.Name = "lblChineseName";
            this.lblChineseName.Size = new System.Drawing.Size(104, 16);
            this.lblChineseName.TabIndex = 0;
            this.lblChineseName.Text = "Chinese Name:";
            // 
            // frmAddProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 355);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnEsc);
            this.Controls.Add(this.btnAddProduct);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmAddProduct";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "main";
            this.Text = "Add Product";
            this.Load += new System.EventHandler(this.frmAddProduct_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAddProduct_KeyDown);
            this.Leave += new System.EventHandler(this.frmAddProduct_Leave);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnAddProduct;
        private System.Windows.Forms.Button btnEsc;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.TextBox txtboxProductName;
        private System.Windows.Forms.TextBox txtboxBarcode;
        private System.Windows.Forms.Label lblBarcode;
        private System.Windows.Forms.TextBox txtboxStockNo;
        private System.Windows.Forms.Label lblStockNo;
        private System.Windows.Forms.TextBox txtboxClientBarcode;
        private System.Windows.Forms.Label lblClientBarcode;
        private System.Windows.Forms.TextBox txtboxSupplier;
        private System.Windows.Forms.Label lblSupplier;
        private System.Windows.Forms.TextBox txtboxMemo;
        private System.Windows.Forms.Label lblProductMemo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtboxDescription;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtboxBrand;
        private System.Windows.Forms.Label lblBrand;
        private System.Windows.Forms.TextBox txtboxCategory;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.TextBox txtboxDepartment;
        private System.Windows.Forms.Label lblDepartment;
        private System.Windows.Forms.TextBox txtboxSupplierSKU;
        private System.Windows.Forms.Label lblSupplierSKU;
        private System.Windows.Forms.TextBox txtboxChineseName;
        private System.Windows.Forms.Label lblChineseName;
        private System.Windows.Forms.TextBox txtboxPurchasePrice;
        private System.Windows.Forms.Label lblPurchasePrice;
        private System.Windows.Forms.TextBox txtboxSellingPrice;
        private System.Windows.Forms.Label lblSellingPrice;
    }
}
