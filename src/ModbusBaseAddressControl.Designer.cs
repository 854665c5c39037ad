namespace Gardadex.SerialBus.Controls
{
    partial class ModbusBaseAddressControl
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
            this.m_outputBox = new System.Windows.Forms.TextBox();
            this.m_outputLabel = new System.Windows.Forms.Label();
            this.m_groupBox = new System.Windows.Forms.GroupBox();
            this.m_applyButton = new System.Windows.Forms.Button();
            this.m_statusLabel = new System.Windows.Forms.Label();
            this.m_statusBox = new System.Windows.Forms.TextBox();
            this.m_inputLabel = new System.Windows.Forms.Label();
            this.m_inputBox = new System.Windows.Forms.TextBox();
            this.m_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_outputBox
            // 
            this.m_outputBox.Location = new System.Drawing.Point(164, 17);
            this.m_outputBox.Name = "m_outputBox";
            this.m_outputBox.Size = new System.Drawing.Size(100, 20);
            this.m_outputBox.TabIndex = 0;
            this.m_outputBox.TextChanged += new System.EventHandler(this.m_textChanged);
            // 
            // m_outputLabel
            // 
            this.m_outputLabel.AutoSize = true;
            this.m_outputLabel.Location = new System.Drawing.Point(51, 20);
            this.m_outputLabel.Name = "m_outputLabel";
            this.m_outputLabel.Size = new System.Drawing.Size(107, 13);
            this.m_outputLabel.TabIndex = 1;
            this.m_outputLabel.Text = "Output Base Address:";
            // 
            // m_groupBox
            // 
            this.m_groupBox.Controls.Add(this.m_applyButton);
            this.m_groupBox.Controls.Add(this.m_statusLabel);
            this.m_groupBox.Controls.Add(this.m_statusBox);
            this.m_groupBox.Controls.Add(this.m_inputLabel);
            this.m_groupBox.Controls.Add(this.m_inputBox);
            this.m_groupBox.Controls.Add(this.m_outputLabel);
            this.m_groupBox.Controls.Add(this.m_outputBox);
            this.m_groupBox.Location = new System.Drawing.Point(3, 3);
            this.m_groupBox.Name = "m_groupBox";
            this.m_groupBox.Size = new System.Drawing.Size(468, 114);
            this.m_groupBox.TabIndex = 2;
            this.m_groupBox.TabStop = false;
            this.m_groupBox.Text = "Modbus Base Addresses";
            // 
            // m_applyButton
            // 
            this.m_applyButton.Enabled = false;
            this.m_applyButton.Location = new System.Drawing.Point(387, 85);
            this.m_applyButton.Name = "m_applyButton";
            this.m_applyButton.Size = new System.Drawing.Size(75, 23);
            this.m_applyButton.TabIndex = 6;
            this.m_applyButton.Text = "Apply";
            this.m_applyButton.UseVisualStyleBackColor = true;
            this.m_applyButton.Click += new System.EventHandler(this.m_applyButton_Click);
            // 
            // m_statusLabel
            // 
            this.m_statusLabel.AutoSize = true;
            this.m_statusLabel.Location = new System.Drawing.Point(15, 72);
            this.m_statusLabel.Name = "m_statusLabel";
            this.m_statusLabel.Size = new System.Drawing.Size(143, 13);
            this.m_statusLabel.TabIndex = 5;
            this.m_statusLabel.Text = "Module Status Base Address:";
            // 
            // m_statusBox
            // 
            this.m_statusBox.Location = new System.Drawing.Point(164, 69);
            this.m_statusBox.Name = "m_statusBox";
            this.m_statusBox.Size = new System.Drawing.Size(100, 20);
            this.m_statusBox.TabIndex = 4;
            this.m_statusBox.TextChanged += new System.EventHandler(this.m_textChanged);
            // 
            // m_inputLabel
            // 
            this.m_inputLabel.AutoSize = true;
            this.m_inputLabel.Location = new System.Drawing.Point(59, 46);
            this.m_inputLabel.Name = "m_inputLabel";
            this.m_inputLabel.Size = new System.Drawing.Size(99, 13);
            this.m_inputLabel.TabIndex = 3;
            this.m_inputLabel.Text = "Input Base Address:";
            // 
            // m_inputBox
            // 
            this.m_inputBox.Location = new System.Drawing.Point(164, 43);
            this.m_inputBox.Name = "m_inputBox";
            this.m_inputBox.Size = new System.Drawing.Size(100, 20);
            this.m_inputBox.TabIndex = 2;
            this.m_inputBox.TextChanged += new System.EventHandler(this.m_textChanged);
            // 
            // ModbusBaseAddressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBox);
            this.Name = "ModbusBaseAddressControl";
            this.Size = new System.Drawing.Size(474, 125);
            this.m_groupBox.ResumeLayout(false);
            this.m_groupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox m_outputBox;
        private System.Windows.Forms.Label m_outputLabel;
        private System.Windows.Forms.GroupBox m_groupBox;
        private System.Windows.Forms.Button m_applyButton;
        private System.Windows.Forms.Label m_statusLabel;
        private System.Windows.Forms.TextBox m_statusBox;
        private System.Windows.Forms.Label m_inputLabel;
        private System.Windows.Forms.TextBox m_inputBox;
    }
}
