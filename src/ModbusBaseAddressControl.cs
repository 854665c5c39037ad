/*
 * Shows the three Modbus base addresses read from the target and writes edited values back.
 * UpdateControl fills the text boxes from GetModbusSettings once a read succeeds. A user edit in
 * any box enables Apply, and Apply parses all three as UInt16 values and sends them with
 * SetModbusSettings. Apply is disabled again only on success.
 */
using Divelbiss.Communications;
using Divelbiss.Util;
using Gardadex.SerialBus.Communications;
using System;
using System.Windows.Forms;

namespace Gardadex.SerialBus.Controls
{
    public partial class ModbusBaseAddressControl : SvControl
    {
        SvPacket m_packet = null;
        Version m_firmwareVersion = null;
        bool m_initialized = false;
        stModbusSettings m_modbusSettings = new stModbusSettings();
        bool m_file = false;

        public ModbusBaseAddressControl()
        {
            InitializeComponent();
        }

        public override bool Init(SvPacket packet, Version firmwareVersion, params object[] args)
        {
            m_packet = packet;
            m_firmwareVersion = firmwareVersion;
            // Resetting this makes the next UpdateControl read the settings from the target again.
            m_initialized = false;
            m_file = false;

            return true;
        }

        public override bool UpdateControl()
        {
            // Until a read succeeds, every call logs the failure and returns false, and the read
            // is tried again on the next call.
            if (m_initialized == false)
            {
                TargetCommunications.enumPacketError error = m_packet.GetModbusSettings(ref m_modbusSettings);
                if (error == TargetCommunications.enumPacketError.NoError)
                {
                    m_initialized = true;

                    // Text set from code leaves TextBox.Modified false, so these assignments do
                    // not enable Apply through m_textChanged.
                    m_outputBox.Text = m_modbusSettings.OutputAddress.ToString();
                    m_inputBox.Text = m_modbusSettings.InputAddress.ToString();
                    m_statusBox.Text = m_modbusSettings.ModuleStatusAddress.ToString();
                }
                else
                {
                    Console.WriteLine(Local.Strings.get_modbus_settings_failed);
                    return false;
                }
            }

            return true;
        }

        private void m_applyButton_Click(object sender, EventArgs e)
        {
            // Only the three parsed addresses are set on a new settings object; m_modbusSettings
            // is not used here.
            stModbusSettings settings = new stModbusSettings();
            UInt16 temp;

            // output address
            if (UInt16.TryParse(m_outputBox.Text, out temp) == true)
            {
                settings.OutputAddress = temp;
            }
            else
            {
                // Each box must parse as 0 to 65535, so text like -1, 70000 or an empty box stops
                // the apply before anything is sent, and Apply stays enabled.
                MessageBox.Show(Local.Strings.input_address_format_error);
                return;
            }

            if (UInt16.TryParse(m_inputBox.Text, out temp) == true)
            {
                settings.InputAddress = temp;
            }
            else
            {
                MessageBox.Show(Local.Strings.input_address_format_error);
                return;
            }

            if (UInt16.TryParse(m_statusBox.Text, out temp) == true)
            {
                settings.ModuleStatusAddress = temp;
            }
            else
            {
                MessageBox.Show(Local.Strings.input_address_format_error);
                return;
            }

            // All three values go to the target in one call; on error the message is shown and
            // Apply stays enabled for another try.
            TargetCommunications.enumPacketError error = m_packet.SetModbusSettings(settings);
            if(error != TargetCommunications.enumPacketError.NoError)
            {
                MessageBox.Show(Local.Strings.set_modbus_address_error);
                return;
            }

            m_applyButton.Enabled = false;
        }

        private void m_textChanged(object sender, EventArgs e)
        {
            // Shared by all three boxes; only user edits, which set Modified, turn Apply on.
            if (((TextBox)sender).Modified)
            {
                m_applyButton.Enabled = true;
            }
        }
    }
}
