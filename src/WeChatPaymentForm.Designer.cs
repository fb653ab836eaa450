namespace RetailPOS
{
    partial class WeChatPaymentForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.closeButton = new System.Windows.Forms.Button();
            this.totalAmountTextbox = new System.Windows.Forms.TextBox();
            this.totalAmountLabel = new System.Windows.Forms.Label();
            this.mobilePaymentInfoLabel = new System.Windows.Forms.Label();
            this.quickPayButton = new System.Windows.Forms.Button();
            this.scanPayButton = new System.Windows.Forms.Button();
            this.qrCodePictureBox = new System.Windows.Forms.PictureBox();
            this.authCodeTextbox = new System.Windows.Forms.TextBox();
            this.authCodeLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.qrCodePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closeButton.Location = new System.Drawing.Point(112, 257);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(139, 38);
            this.closeButton.TabIndex = 127;
            this.closeButton.Text = "Close (ESC)";
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // totalAmountTextbox
            // 
            this.totalAmountTextbox.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalAmountTextbox.Location = new System.Drawing.Point(193, 128);
            this.totalAmountTextbox.MaxLength = 10;
            this.totalAmountTextbox.Name = "totalAmountTextbox";
            this.totalAmountTextbox.Size = new System.Drawing.Size(144, 35);
            this.totalAmountTextbox.TabIndex = 118;
            this.totalAmountTextbox.Tag = "num";
            this.totalAmountTextbox.Text = "0.00";
            this.totalAmountTextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.totalAmountTextbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.totalAmountTextbox_KeyPress);
            // 
            // totalAmountLabel
            // 
            this.totalAmountLabel.AutoSize = true;
            this.totalAmountLabel.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalAmountLabel.Location = new System.Drawing.Point(35, 131);
            this.totalAmountLabel.Name = "totalAmountLabel";
            this.totalAmountLabel.Size = new System.Drawing.Size(158, 27);
            this.totalAmountLabel.TabIndex = 116;
            this.totalAmountLabel.Text = "Total Amount:";
            // 
            // mobilePaymentInfoLabel
            // 
            this.mobilePaymentInfoLabel.Font = new System.Drawing.Font("Arial", 24.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mobilePaymentInfoLabel.ForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            this.mobilePaymentInfoLabel.Location = new System.Drawing.Point(18, 17);
            this.mobilePaymentInfoLabel.Name = "mobilePaymentInfoLabel";
            this.mobilePaymentInfoLabel.Size = new System.Drawing.Size(325, 38);
            this.mobilePaymentInfoLabel.TabIndex = 115;
            this.mobilePaymentInfoLabel.Tag = "formTitle";
            this.mobilePaymentInfoLabel.Text = "WECHAT PAYMENT";
            this.mobilePaymentInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // quickPayButton
            // 
            this.quickPayButton.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.quickPayButton.Location = new System.Drawing.Point(36, 58);
            this.quickPayButton.Name = "quickPayButton";
            this.quickPayButton.Size = new System.Drawing.Size(150, 60);
            this.quickPayButton.TabIndex = 128;
            this.quickPayButton.Text = "Scan Pay (F1)";
            this.quickPayButton.UseVisualStyleBackColor = false;
            this.quickPayButton.Click += new System.EventHandler(this.quickPayButton_Click);
            // 
            // scanPayButton
            // 
            this.scanPayButton.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scanPayButton.Location = new System.Drawing.Point(187, 59);
            this.scanPayButton.Name = "scanPayButton";
            this.scanPayButton.Size = new System.Drawing.Size(150, 60);
            this.scanPayButton.TabIndex = 129;
            this.scanPayButton.Text = "Show QR Code(F2)";
            this.scanPayButton.UseVisualStyleBackColor = false;
            this.scanPayButton.Click += new System.EventHandler(this.scanPayButton_Click);
            // 
            // qrCodePictureBox
            // 
            this.qrCodePictureBox.Location = new System.Drawing.Point(66, 172);
            this.qrCodePictureBox.Margin = new System.Windows.Forms.Padding(2);
            this.qrCodePictureBox.Name = "qrCodePictureBox";
            this.qrCodePictureBox.Size = new System.Drawing.Size(240, 240);
            this.qrCodePictureBox.TabIndex = 130;
            this.qrCodePictureBox.TabStop = false;
            this.qrCodePictureBox.Visible = false;
            // 
            // authCodeTextbox
            // 
            this.authCodeTextbox.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.authCodeTextbox.Location = new System.Drawing.Point(29, 208);
            this.authCodeTextbox.MaxLength = 50;
            this.authCodeTextbox.Name = "authCodeTextbox";
            this.authCodeTextbox.Size = new System.Drawing.Size(314, 29);
            this.authCodeTextbox.TabIndex = 132;
            this.authCodeTextbox.Tag = "";
            this.authCodeTextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.authCodeTextbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.authCodeTextbox_KeyPress);
            // 
            // authCodeLabel
            // 
            this.authCodeLabel.AutoSize = true;
            this.authCodeLabel.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.authCodeLabel.Location = new System.Drawing.Point(136, 172);
            this.authCodeLabel.Name = "authCodeLabel";
            this.authCodeLabel.Size = new System.Drawing.Size(85, 32);
            this.authCodeLabel.TabIndex = 131;
            this.authCodeLabel.Text = "Scan:";
            // 
            // WeChatPaymentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 471);
            this.Controls.Add(this.mobilePaymentInfoLabel);
            this.Controls.Add(this.authCodeTextbox);
            this.Controls.Add(this.authCodeLabel);
            this.Controls.Add(this.scanPayButton);
            this.Controls.Add(this.quickPayButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.totalAmountTextbox);
            this.Controls.Add(this.totalAmountLabel);
            this.Controls.Add(this.qrCodePictureBox);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "WeChatPaymentForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WeChat Payment Information";
            this.Load += new System.EventHandler(this.WeChatPaymentForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WeChatPaymentForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.qrCodePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button closeButton;
        public System.Windows.Forms.TextBox totalAmountTextbox;
        private System.Windows.Forms.Label totalAmountLabel;
        private System.Windows.Forms.Label mobilePaymentInfoLabel;
        private System.Windows.Forms.Button quickPayButton;
        private System.Windows.Forms.Button scanPayButton;
        private System.Windows.Forms.PictureBox qrCodePictureBox;
        public System.Windows.Forms.TextBox authCodeTextbox;
        private System.Windows.Forms.Label authCodeLabel;
    }
}
