/*
 * Edits the device's serial port settings: baud, parity, data bits, stop bits and mode. On load,
 * and on each UpdateControl call, it reads the settings through the packet and maps each value to
 * a list position. Commit reads the settings again, overwrites only the fields that have a
 * selection, and writes the result back. On success it sets the parent form's DialogResult to OK.
 * Init must run before the control loads, because the Load handler already uses m_packet.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Gardadex.SerialBus.Communications;
using Divelbiss.Communications;

namespace Gardadex.SerialBus.Controls
{
    public class SerialConfigControl : SvControl
    {
        private SvPacket m_packet;
        private Version m_firmwareVersion;

        private IContainer components;
        private ComboBox m_cbMode;
        private Label m_lblMode;
        private Label m_lblStopBits;
        private Label m_lblDataBits;
        private Label m_lblParity;
        private Label m_lblBaud;
        private ComboBox m_cbBaud;
        private Button m_btnCancel;
        private ComboBox m_cbParity;
        private ComboBox m_cbDataBits;
        private ComboBox m_cbStopBits;
        private Button m_btnCommit;

        public SerialConfigControl()
        {
            InitializeComponent();
        }

        public override bool Init(SvPacket packet, Version firmwareVersion, params System.Object[] args)
        {
            m_packet = packet;
            m_firmwareVersion = firmwareVersion;

            return true;
        }

        public override bool UpdateControl()
        {
            stComSettings settings = new stComSettings();

            TargetCommunications.enumPacketError err = m_packet.GetComSettings(ref settings);

            if (TargetCommunications.enumPacketError.NoError == err)
            {
                // Baud is matched by text, so a rate missing from the list gives FindString's -1,
                // which clears the selection.
                m_cbBaud.SelectedIndex = m_cbBaud.FindString(settings.baud.ToString());
                m_cbParity.SelectedIndex = (int)settings.parity;
                // The list positions are offset from the stored values: stop bits 1 and 2 map to 0
                // and 1, and data bits 5..8 map to 0..3 (8 becomes 3).
                m_cbStopBits.SelectedIndex = (int)settings.stopBits - 1;
                m_cbMode.SelectedIndex = (int)settings.com2Mode;
                m_cbDataBits.SelectedIndex = (int)settings.dataBits - 5;
            }
            else
            {
                Console.WriteLine("Failed to read com settings from device");
                return false;
            }

            return true;
        }

        private void SerialConfigControl_Load(object sender, EventArgs e)
        {
            // Fills the lists from the device as soon as the control is shown; the return value is
            // ignored here.
            UpdateControl();
        }

        private void m_btnCommit_Click(object sender, EventArgs e)
        {
            stComSettings settings = new stComSettings();

            // Re-reading first means any list without a selection keeps the device's current value
            // in the settings written back.
            TargetCommunications.enumPacketError err = m_packet.GetComSettings(ref settings);

            if (TargetCommunications.enumPacketError.NoError == err)
            {
                if (m_cbBaud.SelectedIndex >= 0)
                    settings.baud = UInt32.Parse(m_cbBaud.Text);
                if (m_cbMode.SelectedIndex >= 0)
                    settings.com2Mode = (uint)m_cbMode.SelectedIndex;
                if (m_cbDataBits.SelectedIndex >= 0)
                    settings.dataBits = (uint)(m_cbDataBits.SelectedIndex + 5);
                if (m_cbParity.SelectedIndex >= 0)
                    settings.parity = (uint)m_cbParity.SelectedIndex;
                if (m_cbStopBits.SelectedIndex >= 0)
                    settings.stopBits = (uint)(m_cbStopBits.SelectedIndex + 1);

                err = m_packet.SetComSettings(settings);

                if (TargetCommunications.enumPacketError.NoError != err)
                {
                    MessageBox.Show(this, "Failed to commit com settings to device, try again", "Serial Configuration", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // On a modal parent form this closes the dialog with OK; after a failed write
                    // the dialog stays open so the user can retry.
                    this.ParentForm.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            else
            {
                MessageBox.Show(this, "Failed to read com settings from device", "Serial Configuration", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_cbMode = new ComboBox();
            this.m_lblMode = new Label();
            this.m_lblStopBits = new Label();
            this.m_lblDataBits = new Label();
            this.m_lblParity = new Label();
            this.m_lblBaud = new Label();
            this.m_cbBaud = new ComboBox();
            this.m_btnCancel = new Button();
            this.m_cbParity = new ComboBox();
            this.m_cbDataBits = new ComboBox();
            this.m_cbStopBits = new ComboBox();
            this.m_btnCommit = new Button();
            this.SuspendLayout();
            // 
            // m_cbMode
            // 
            this.m_cbMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cbMode.FormattingEnabled = true;
            this.m_cbMode.Items.AddRange(new object[] {
            "RS-232",
            "RS-485"});
            this.m_cbMode.Location = new Point(69, 112);
            this.m_cbMode.Name = "m_cbMode";
            this.m_cbMode.Size = new Size(121, 21);
            this.m_cbMode.TabIndex = 19;
            // 
            // m_lblMode
            // 
            this.m_lblMode.AutoSize = true;
            this.m_lblMode.Location = new Point(29, 115);
            this.m_lblMode.Name = "m_lblMode";
            this.m_lblMode.Size = new Size(34, 13);
            this.m_lblMode.TabIndex = 18;
            this.m_lblMode.Text = "Mode";
            // 
            // m_lblStopBits
            // 
            this.m_lblStopBits.AutoSize = true;
            this.m_lblStopBits.Location = new Point(14, 87);
            this.m_lblStopBits.Name = "m_lblStopBits";
            this.m_lblStopBits.Size = new Size(49, 13);
            this.m_lblStopBits.TabIndex = 16;
            this.m_lblStopBits.Text = "Stop Bits";
            // 
            // m_lblDataBits
            // 
            this.m_lblDataBits.AutoSize = true;
            this.m_lblDataBits.Location = new Point(13, 60);
            this.m_lblDataBits.Name = "m_lblDataBits";
            this.m_lblDataBits.Size = new Size(50, 13);
            this.m_lblDataBits.TabIndex = 14;
            this.m_lblDataBits.Text = "Data Bits";
            // 
            // m_lblParity
            // 
            this.m_lblParity.AutoSize = true;
            this.m_lblParity.Location = new Point(30, 33);
            this.m_lblParity.Name = "m_lblParity";
            this.m_lblParity.Size = new Size(33, 13);
            this.m_lblParity.TabIndex = 12;
            this.m_lblParity.Text = "Parity";
            // 
            // m_lblBaud
            // 
            this.m_lblBaud.AutoSize = true;
            this.m_lblBaud.Location = new Point(31, 6);
            this.m_lblBaud.Name = "m_lblBaud";
            this.m_lblBaud.Size = new Size(32, 13);
            this.m_lblBaud.TabIndex = 10;
            this.m_lblBaud.Text = "Baud";
            // 
            // m_cbBaud
            // 
            this.m_cbBaud.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cbBaud.FormattingEnabled = true;
            this.m_cbBaud.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.m_cbBaud.Location = new Point(69, 3);
            this.m_cbBaud.Name = "m_cbBaud";
            this.m_cbBaud.Size = new Size(121, 21);
            this.m_cbBaud.TabIndex = 20;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new Point(229, 180);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new Size(75, 23);
            this.m_btnCancel.TabIndex = 21;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_cbParity
            // 
            this.m_cbParity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cbParity.FormattingEnabled = true;
            this.m_cbParity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.m_cbParity.Location = new Point(69, 30);
            this.m_cbParity.Name = "m_cbParity";
            this.m_cbParity.Size = new Size(121, 21);
            this.m_cbParity.TabIndex = 22;
            // 
            // m_cbDataBits
            // 
            this.m_cbDataBits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cbDataBits.FormattingEnabled = true;
            this.m_cbDataBits.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.m_cbDataBits.Location = new Point(69, 57);
            this.m_cbDataBits.Name = "m_cbDataBits";
            this.m_cbDataBits.Size = new Size(121, 21);
            this.m_cbDataBits.TabIndex = 23;
            // 
            // m_cbStopBits
            // 
            this.m_cbStopBits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cbStopBits.FormattingEnabled = true;
            this.m_cbStopBits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.m_cbStopBits.Location = new Point(69, 84);
            this.m_cbStopBits.Name = "m_cbStopBits";
            this.m_cbStopBits.Size = new Size(121, 21);
            this.m_cbStopBits.TabIndex = 24;
            // 
            // m_btnCommit
            // 
            this.m_btnCommit.Location = new Point(148, 180);
            this.m_btnCommit.Name = "m_btnCommit";
            this.m_btnCommit.Size = new Size(75, 23);
            this.m_btnCommit.TabIndex = 25;
            this.m_btnCommit.Text = "Commit";
            this.m_btnCommit.UseVisualStyleBackColor = true;
            this.m_btnCommit.Click += new EventHandler(this.m_btnCommit_Click);
            // 
            // SerialConfigControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_btnCommit);
            this.Controls.Add(this.m_cbStopBits);
            this.Controls.Add(this.m_cbDataBits);
            this.Controls.Add(this.m_cbParity);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_cbBaud);
            this.Controls.Add(this.m_cbMode);
            this.Controls.Add(this.m_lblMode);
            this.Controls.Add(this.m_lblStopBits);
            this.Controls.Add(this.m_lblDataBits);
            this.Controls.Add(this.m_lblParity);
            this.Controls.Add(this.m_lblBaud);
            this.Name = "SerialConfigControl";
            this.Size = new Size(307, 206);
            this.Load += new EventHandler(this.SerialConfigControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
