/*
 * A dialog panel that reads a device's factory supported-protocol bit mask into four check boxes
 * and writes it back when OK is pressed. Init only stores the packet and firmware version. The
 * Load event calls UpdateControl, so Init must run before the control is loaded. The OK handler
 * builds a fresh mask from the boxes and calls SetFactorySettings. On success it sets the hosting
 * form's DialogResult to OK; on failure it shows an error box and leaves the form open. Cancel
 * relies on its own DialogResult property.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Gardadex.SerialBus.Communications;
using static Divelbiss.Communications.TargetCommunications;

namespace Gardadex.SerialBus.Controls
{
    public class FactorySettingsControl : SvControl
    {
        SvPacket svPacket;
        Version Firmware;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox4;
        public FactorySettingsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Implementation of the Init method for controls.
        /// </summary>
        /// <param name="packet"></param>
        /// <param name="firmwareVersion"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override bool Init(Gardadex.SerialBus.Communications.SvPacket packet, System.Version firmwareVersion, params object[] args)
        {
            svPacket = packet;
            Firmware = firmwareVersion;
            return true;
        }

        /// <summary>
        /// Implementation of the UpdateControl method for controls.
        /// </summary>
        /// <returns></returns>
        public override bool UpdateControl()
        {
            // A fresh settings struct is passed by ref for GetFactorySettings to fill.
            stFactorySettings Settings = new stFactorySettings();

            enumPacketError error = svPacket.GetFactorySettings(ref Settings);
            if (error == enumPacketError.NoError)
            {
                // The box pairing is checkBox2 with eSP_EthernetIp, checkBox1 with ModbusTcpIp,
                // checkBox3 with DeviceNetCip and checkBox4 with eSP_ProfiNetIO; btnOk_Click uses
                // the same pairing, so change both together.
                enumSupportedProtocols Protocols = (enumSupportedProtocols)Settings.supportedProtocols;
                if ((Protocols & enumSupportedProtocols.eSP_EthernetIp) == enumSupportedProtocols.eSP_EthernetIp)
                    checkBox2.Checked = true;
                else
                    checkBox2.Checked = false;

                if ((Protocols & enumSupportedProtocols.ModbusTcpIp) == enumSupportedProtocols.ModbusTcpIp)
                    checkBox1.Checked = true;
                else
                    checkBox1.Checked = false;

                if ((Protocols & enumSupportedProtocols.DeviceNetCip) == enumSupportedProtocols.DeviceNetCip)
                    checkBox3.Checked = true;
                else
                    checkBox3.Checked = false;

                if ((Protocols & enumSupportedProtocols.eSP_ProfiNetIO) == enumSupportedProtocols.eSP_ProfiNetIO)
                    checkBox4.Checked = true;
                else
                    checkBox4.Checked = false;

            }
            else
            {
                Console.WriteLine("Error read Factory Settings.");
                // On a read error the boxes keep their previous state and false is returned.
                return false;
            }
            return true;

        }

        private void FactorySettingsControl_Load(object sender, EventArgs e)
        {
            // The result of UpdateControl is ignored, so a failed read only shows as console text.
            this.UpdateControl();
        }

        /// <summary>
        /// The OK button handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            stFactorySettings Settings = new stFactorySettings();
            // Starts from zero, so any mask bits outside these four flags are written as cleared.
            Settings.supportedProtocols = 0;
            if (checkBox2.Checked )
                Settings.supportedProtocols |= (uint)enumSupportedProtocols.eSP_EthernetIp;
            if (checkBox1.Checked)
                Settings.supportedProtocols |= (uint)enumSupportedProtocols.ModbusTcpIp;
            if (checkBox3.Checked)
                Settings.supportedProtocols |= (uint)enumSupportedProtocols.DeviceNetCip;
            if (checkBox4.Checked)
                Settings.supportedProtocols |= (uint)enumSupportedProtocols.eSP_ProfiNetIO;

            enumPacketError error = svPacket.SetFactorySettings(Settings);
            if (error != enumPacketError.NoError)
            {
                MessageBox.Show(this, "Error setting system settings.", "Factory Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Requires the control to be on a Form; setting DialogResult closes a form shown with
            // ShowDialog.
            this.FindForm().DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Implementation of the Dispose method for controls.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(251, 116);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(332, 116);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox4);
            this.groupBox1.Controls.Add(this.checkBox3);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.checkBox2);
            this.groupBox1.Location = new System.Drawing.Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 107);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Communications";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(202, 31);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(88, 17);
            this.checkBox3.TabIndex = 2;
            this.checkBox3.Text = "Enable Serial";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(102, 31);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(94, 17);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "Enable Ethernet";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(6, 31);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(90, 17);
            this.checkBox2.TabIndex = 0;
            this.checkBox2.Text = "Enable Busmaster";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(7, 55);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(77, 17);
            this.checkBox4.TabIndex = 3;
            this.checkBox4.Text = "Enable USB";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // FactorySettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Name = "FactorySettingsControl";
            this.Size = new System.Drawing.Size(414, 146);
            this.Load += new System.EventHandler(this.FactorySettingsControl_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
