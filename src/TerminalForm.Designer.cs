namespace RetailPOS
{
    partial class TerminalForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TerminalNumberTextBox = new System.Windows.Forms.TextBox();
            this.terminalNumberLabel = new System.Windows.Forms.Label();
            this.CloseButton = new System.Windows.Forms.Button();
            this.proceedButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TerminalNumberTextBox
            // 
            this.TerminalNumberTextBox.Font = new System.Drawing.Font("Arial Narrow", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TerminalNumberTextBox.Location = new System.Drawing.Point(261, 7);
            this.TerminalNumberTextBox.MaxLength = 20;
            this.TerminalNumberTextBox.Name = "TerminalNumberTextBox";
            this.TerminalNumberTextBox.Size = new System.Drawing.Size(160, 41);
            this.TerminalNumberTextBox.TabIndex = 14;
            this.TerminalNumberTextBox.Tag = "integer";
            // 
            // terminalNumberLabel
            // 
            this.terminalNumberLabel.AutoSize = true;
            this.terminalNumberLabel.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.terminalNumberLabel.Location = new System.Drawing.Point(0, 11);
            this.terminalNumberLabel.Name = "terminalNumberLabel";
            this.terminalNumberLabel.Size = new System.Drawing.Size(255, 32);
            this.terminalNumberLabel.TabIndex = 13;
            this.terminalNumberLabel.Text = "NEW TERMINAL #:";
            // 
            // CloseButton
            // 
            this.CloseButton.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CloseButton.Location = new System.Drawing.Point(281, 54);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(139, 38);
            this.CloseButton.TabIndex = 34;
            this.CloseButton.Text = "Close (ESC)";
            this.CloseButton.UseVisualStyleBackColor = false;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // proceedButton
            // 
            this.proceedButton.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.proceedButton.Location = new System.Drawing.Point(119, 54);
            this.proceedButton.Name = "proceedButton";
            this.proceedButton.Size = new System.Drawing.Size(156, 38);
            this.proceedButton.TabIndex = 33;
            this.proceedButton.Text = "PROCEED (F1)";
            this.proceedButton.UseVisualStyleBackColor = false;
            this.proceedButton.Click += new System.EventHandler(this.proceedButton_Click);
            // 
            // TerminalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 100);
            this.ControlBox = false;
            this.Controls.Add(this.proceedButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.TerminalNumberTextBox);
            this.Controls.Add(this.terminalNumberLabel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TerminalForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Terminal Number";
            this.Load += new System.EventHandler(this.frmTerminalForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTerminalForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox TerminalNumberTextBox;
        private System.Windows.Forms.Label terminalNumberLabel;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Button proceedButton;
    }
}
