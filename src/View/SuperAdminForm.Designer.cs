namespace RetailPOS.View
{
    partial class SuperAdminForm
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

        private void InitializeComponent()
        {
            this.closeButton = new System.Windows.Forms.Button();
            this.clearSalesButton = new System.Windows.Forms.Button();
            this.changeTerminalButton = new System.Windows.Forms.Button();
            this.transferDataButton = new System.Windows.Forms.Button();
            this.cutoffTimeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closeButton.Location = new System.Drawing.Point(86, 124);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(139, 51);
            this.closeButton.TabIndex = 39;
            this.closeButton.Text = "Close (ESC)";
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // clearSalesButton
            // 
            this.clearSalesButton.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clearSalesButton.Location = new System.Drawing.Point(13, 16);
            this.clearSalesButton.Name = "clearSalesButton";
            this.clearSalesButton.Size = new System.Drawing.Size(139, 51);
            this.clearSalesButton.TabIndex = 40;
            this.clearSalesButton.Text = "Truncate POS\r\nData [F1]";
            this.clearSalesButton.UseVisualStyleBackColor = false;
            this.clearSalesButton.Click += new System.EventHandler(this.clearSalesButton_Click);
            // 
            // changeTerminalButton
            // 
            this.changeTerminalButton.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.changeTerminalButton.Location = new System.Drawing.Point(158, 16);
            this.changeTerminalButton.Name = "changeTerminalButton";
            this.changeTerminalButton.Size = new System.Drawing.Size(139, 51);
            this.changeTerminalButton.TabIndex = 41;
            this.changeTerminalButton.Text = "Change Terminal # [F2]";
            this.changeTerminalButton.UseVisualStyleBackColor = false;
            this.changeTerminalButton.Click += new System.EventHandler(this.changeTerminalButton_Click);
            // 
            // transferDataButton
            // 
            this.transferDataButton.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.transferDataButton.Location = new System.Drawing.Point(13, 70);
            this.transferDataButton.Name = "transferDataButton";
            this.transferDataButton.Size = new System.Drawing.Size(139, 51);
            this.transferDataButton.TabIndex = 42;
            this.transferDataButton.Text = "TRANSFER DATA [F3]";
            this.transferDataButton.UseVisualStyleBackColor = false;
            this.transferDataButton.Click += new System.EventHandler(this.transferDataButton_Click);
            // 
            // cutoffTimeButton
            // 
            this.cutoffTimeButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cutoffTimeButton.Location = new System.Drawing.Point(158, 70);
            this.cutoffTimeButton.Name = "cutoffTimeButton";
            this.cutoffTimeButton.Size = new System.Drawing.Size(139, 51);
            this.cutoffTimeButton.TabIndex = 43;
            this.cutoffTimeButton.Text = "Cutoff Time [F4]";
            this.cutoffTimeButton.UseVisualStyleBackColor = false;
            this.cutoffTimeButton.Click += new System.EventHandler(this.cutoffTimeButton_Click);
            // 
            // SuperAdminForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(309, 179);
            this.ControlBox = false;
            this.Controls.Add(this.cutoffTimeButton);
            this.Controls.Add(this.transferDataButton);
            this.Controls.Add(this.changeTerminalButton);
            this.Controls.Add(this.clearSalesButton);
            this.Controls.Add(this.closeButton);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SuperAdminForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SuperAdmin Page";
            this.Load += new System.EventHandler(this.SuperAdminForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SuperAdminForm_KeyDown);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button clearSalesButton;
        private System.Windows.Forms.Button changeTerminalButton;
        private System.Windows.Forms.Button transferDataButton;
        private System.Windows.Forms.Button cutoffTimeButton;
    }
}
