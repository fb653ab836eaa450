namespace RetailPOS.View
{
    partial class CutoffTime
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.currentCutoffLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.currentTimeLabel = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.effectiveDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.cutoffDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // currentCutoffLabel
            // 
            this.currentCutoffLabel.AutoSize = true;
            this.currentCutoffLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currentCutoffLabel.Location = new System.Drawing.Point(6, 18);
            this.currentCutoffLabel.Name = "currentCutoffLabel";
            this.currentCutoffLabel.Size = new System.Drawing.Size(242, 22);
            this.currentCutoffLabel.TabIndex = 42;
            this.currentCutoffLabel.Text = "CURRENT CUTOFF TIME:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.currentTimeLabel);
            this.groupBox1.Controls.Add(this.currentCutoffLabel);
            this.groupBox1.Location = new System.Drawing.Point(12, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(374, 50);
            this.groupBox1.TabIndex = 43;
            this.groupBox1.TabStop = false;
            // 
            // currentTimeLabel
            // 
            this.currentTimeLabel.AutoSize = true;
            this.currentTimeLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currentTimeLabel.Location = new System.Drawing.Point(246, 18);
            this.currentTimeLabel.Name = "currentTimeLabel";
            this.currentTimeLabel.Size = new System.Drawing.Size(124, 22);
            this.currentTimeLabel.TabIndex = 43;
            this.currentTimeLabel.Text = "00:00:00 AM";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.effectiveDateTimePicker);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cutoffDateTimePicker);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(12, 50);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(374, 89);
            this.groupBox2.TabIndex = 44;
            this.groupBox2.TabStop = false;
            // 
            // effectiveDateTimePicker
            // 
            this.effectiveDateTimePicker.CustomFormat = "yyyy-MM-dd";
            this.effectiveDateTimePicker.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.effectiveDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.effectiveDateTimePicker.Location = new System.Drawing.Point(221, 50);
            this.effectiveDateTimePicker.Name = "effectiveDateTimePicker";
            this.effectiveDateTimePicker.Size = new System.Drawing.Size(138, 29);
            this.effectiveDateTimePicker.TabIndex = 45;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(27, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(188, 24);
            this.label2.TabIndex = 44;
            this.label2.Text = "EFFECTIVE DATE:";
            // 
            // cutoffDateTimePicker
            // 
            this.cutoffDateTimePicker.CustomFormat = "hh:mm:ss tt";
            this.cutoffDateTimePicker.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cutoffDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.cutoffDateTimePicker.Location = new System.Drawing.Point(221, 14);
            this.cutoffDateTimePicker.Name = "cutoffDateTimePicker";
            this.cutoffDateTimePicker.ShowUpDown = true;
            this.cutoffDateTimePicker.Size = new System.Drawing.Size(138, 29);
            this.cutoffDateTimePicker.TabIndex = 43;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(209, 24);
            this.label3.TabIndex = 42;
            this.label3.Text = "NEW CUTOFF TIME:";
            // 
            // closeButton
            // 
            this.closeButton.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closeButton.Location = new System.Drawing.Point(243, 145);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(143, 33);
            this.closeButton.TabIndex = 45;
            this.closeButton.Text = "Close (ESC)";
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveButton.Location = new System.Drawing.Point(131, 145);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(106, 33);
            this.saveButton.TabIndex = 46;
            this.saveButton.Text = "Save (F1)";
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // CutoffTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 185);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CutoffTime";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cutoff Time";
            this.Load += new System.EventHandler(this.CutoffTime_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CutoffTime_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label currentCutoffLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label currentTimeLabel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DateTimePicker effectiveDateTimePicker;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker cutoffDateTimePicker;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button saveButton;
    }
}
