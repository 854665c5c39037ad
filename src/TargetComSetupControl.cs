/*
 * Shows and edits a target device's communication settings through a shared SvPacket: the serial
 * protocol, the comms timeout, and links to serial port, bootloader and network map dialogs. Init
 * stores the packet and firmware version and must run before UpdateControl. The first
 * UpdateControl after Init reads factory and com settings from the device, fills the protocol list
 * and sets up the Modbus and DeviceNet sub-controls by firmware version. Later calls only ping the
 * device. bComboFillInProgress keeps the combo's change handler from treating the code's own fills
 * as user choices.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Divelbiss.Communications;
using Divelbiss.Communications.DivelbissBootloader;
using Gardadex.SerialBus.Communications;

namespace Gardadex.SerialBus.Controls
{
    public class TargetComSetupControl : SvControl
    {
        /// <summary>
        /// Never assigned by InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComboBox cmbProtocol;
        private Button btnUpdateProtocol;
        private GroupBox grpProtocol;
        private Button btnSerialConfig;
        private Button btnBootConfig;
        private ModbusBaseAddressControl uctlrModbusBaseAddrs;
        private DeviceNetInfoControl uctlDevInfo;
        private GroupBox grpCommsTimeout;
        private Button btnSetCommsTO;
        private TextBox txtCommsTO;
        private Button btnNetworkMap;

        /// <summary>
        /// Set by Init and used by UpdateControl and every button handler, so Init must run before
        /// any of them.
        /// </summary>
        private SvPacket targetPacket = null;
        private Version targetVersion = null;
        /// <summary>
        /// Chooses between the full first-time read in UpdateControl and the ping-only branch. Init
        /// resets it so the next update reads the device again.
        /// </summary>
        private bool protocolInitialized = false;
        private stFactorySettings factorySettings;
        /// <summary>
        /// Last com settings read from the device. The combo handler compares the chosen protocol
        /// against its selectedProtocol to decide whether Update is enabled.
        /// </summary>
        private stComSettings comSettings;
        /// <summary>
        /// True while code adds items or sets SelectedIndex, so cmbProtocol_SelectedIndexChanged
        /// ignores those changes.
        /// </summary>
        private bool bComboFillInProgress = false;


        public TargetComSetupControl()
        {
            InitializeComponent();
        }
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
            this.cmbProtocol = new System.Windows.Forms.ComboBox();
            this.btnUpdateProtocol = new System.Windows.Forms.Button();
            this.grpProtocol = new System.Windows.Forms.GroupBox();
            this.btnSerialConfig = new System.Windows.Forms.Button();
            this.btnBootConfig = new System.Windows.Forms.Button();
            this.uctlrModbusBaseAddrs = new ModbusBaseAddressControl();
            this.uctlDevInfo = new DeviceNetInfoControl();
            this.grpCommsTimeout = new System.Windows.Forms.GroupBox();
            this.btnSetCommsTO = new System.Windows.Forms.Button();
            this.txtCommsTO = new System.Windows.Forms.TextBox();
            this.btnNetworkMap = new System.Windows.Forms.Button();
            this.grpProtocol.SuspendLayout();
            this.grpCommsTimeout.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbProtocol
            // 
            this.cmbProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProtocol.FormattingEnabled = true;
            this.cmbProtocol.Location = new System.Drawing.Point(6, 19);
            this.cmbProtocol.Name = "cmbProtocol";
            this.cmbProtocol.Size = new System.Drawing.Size(211, 21);
            this.cmbProtocol.TabIndex = 10;
            this.cmbProtocol.SelectedIndexChanged += new System.EventHandler(this.cmbProtocol_SelectedIndexChanged);
            // 
            // btnUpdateProtocol
            // 
            this.btnUpdateProtocol.Enabled = false;
            this.btnUpdateProtocol.Location = new System.Drawing.Point(142, 46);
            this.btnUpdateProtocol.Name = "btnUpdateProtocol";
            this.btnUpdateProtocol.Size = new System.Drawing.Size(75, 23);
            this.btnUpdateProtocol.TabIndex = 12;
            this.btnUpdateProtocol.Text = "Update";
            this.btnUpdateProtocol.UseVisualStyleBackColor = true;
            this.btnUpdateProtocol.Click += new System.EventHandler(this.btnUpdateProtocol_Click);
            // 
            // grpProtocol
            // 
            this.grpProtocol.Controls.Add(this.cmbProtocol);
            this.grpProtocol.Controls.Add(this.btnUpdateProtocol);
            this.grpProtocol.Location = new System.Drawing.Point(3, 3);
            this.grpProtocol.Name = "grpProtocol";
            this.grpProtocol.Size = new System.Drawing.Size(229, 76);
            this.grpProtocol.TabIndex = 13;
            this.grpProtocol.TabStop = false;
            this.grpProtocol.Text = "Target Serial Protocol";
            // 
            // btnSerialConfig
            // 
            this.btnSerialConfig.Location = new System.Drawing.Point(238, 3);
            this.btnSerialConfig.Name = "btnSerialConfig";
            this.btnSerialConfig.Size = new System.Drawing.Size(145, 23);
            this.btnSerialConfig.TabIndex = 14;
            this.btnSerialConfig.Text = "Serial Port Configuration";
            this.btnSerialConfig.UseVisualStyleBackColor = true;
            this.btnSerialConfig.Click += new System.EventHandler(this.btnSerialConfig_Click);
            // 
            // btnBootConfig
            // 
            this.btnBootConfig.Location = new System.Drawing.Point(238, 32);
            this.btnBootConfig.Name = "btnBootConfig";
            this.btnBootConfig.Size = new System.Drawing.Size(145, 23);
            this.btnBootConfig.TabIndex = 15;
            this.btnBootConfig.Text = "Bootloader Settings";
            this.btnBootConfig.UseVisualStyleBackColor = true;
            this.btnBootConfig.Visible = false;
            this.btnBootConfig.Click += new System.EventHandler(this.btnBootConfig_Click);
            // 
            // uctlrModbusBaseAddrs
            // 
            this.uctlrModbusBaseAddrs.Location = new System.Drawing.Point(3, 137);
            this.uctlrModbusBaseAddrs.Name = "uctlrModbusBaseAddrs";
            this.uctlrModbusBaseAddrs.Size = new System.Drawing.Size(474, 125);
            this.uctlrModbusBaseAddrs.TabIndex = 16;
            this.uctlrModbusBaseAddrs.Visible = false;
            // 
            // uctlDevInfo
            // 
            this.uctlDevInfo.Location = new System.Drawing.Point(3, 268);
            this.uctlDevInfo.Name = "uctlDevInfo";
            this.uctlDevInfo.Size = new System.Drawing.Size(613, 204);
            this.uctlDevInfo.TabIndex = 17;
            this.uctlDevInfo.Visible = false;
            // 
            // grpCommsTimeout
            // 
            this.grpCommsTimeout.Controls.Add(this.btnSetCommsTO);
            this.grpCommsTimeout.Controls.Add(this.txtCommsTO);
            this.grpCommsTimeout.Location = new System.Drawing.Point(3, 85);
            this.grpCommsTimeout.Name = "grpCommsTimeout";
            this.grpCommsTimeout.Size = new System.Drawing.Size(474, 46);
            this.grpCommsTimeout.TabIndex = 18;
            this.grpCommsTimeout.TabStop = false;
            this.grpCommsTimeout.Text = "Communications Timeout (Divelbiss protocol only) ms";
            this.grpCommsTimeout.Visible = false;
            // 
            // btnSetCommsTO
            // 
            this.btnSetCommsTO.Enabled = false;
            this.btnSetCommsTO.Location = new System.Drawing.Point(272, 17);
            this.btnSetCommsTO.Name = "btnSetCommsTO";
            this.btnSetCommsTO.Size = new System.Drawing.Size(75, 23);
            this.btnSetCommsTO.TabIndex = 1;
            this.btnSetCommsTO.Text = "Update";
            this.btnSetCommsTO.UseVisualStyleBackColor = true;
            this.btnSetCommsTO.Click += new System.EventHandler(this.btnSetCommsTO_Click);
            // 
            // txtCommsTO
            // 
            this.txtCommsTO.Location = new System.Drawing.Point(166, 19);
            this.txtCommsTO.Name = "txtCommsTO";
            this.txtCommsTO.Size = new System.Drawing.Size(100, 20);
            this.txtCommsTO.TabIndex = 0;
            this.txtCommsTO.TextChanged += new System.EventHandler(this.txtCommsTO_TextChanged);
            // 
            // btnNetworkMap
            // 
            this.btnNetworkMap.Location = new System.Drawing.Point(483, 239);
            this.btnNetworkMap.Name = "btnNetworkMap";
            this.btnNetworkMap.Size = new System.Drawing.Size(125, 23);
            this.btnNetworkMap.TabIndex = 19;
            this.btnNetworkMap.Text = "Network Data Map";
            this.btnNetworkMap.UseVisualStyleBackColor = true;
            this.btnNetworkMap.Click += new System.EventHandler(this.btnNetworkMap_Click);
            // 
            // TargetComSetupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnNetworkMap);
            this.Controls.Add(this.grpCommsTimeout);
            this.Controls.Add(this.uctlDevInfo);
            this.Controls.Add(this.uctlrModbusBaseAddrs);
            this.Controls.Add(this.btnBootConfig);
            this.Controls.Add(this.btnSerialConfig);
            this.Controls.Add(this.grpProtocol);
            this.Name = "TargetComSetupControl";
            this.Size = new System.Drawing.Size(619, 476);
            this.grpProtocol.ResumeLayout(false);
            this.grpCommsTimeout.ResumeLayout(false);
            this.grpCommsTimeout.PerformLayout();
            this.ResumeLayout(false);

        }

        public override bool Init(SvPacket packet, Version firmwareVersion, params object[] args)
        {
            targetPacket = packet;
            targetVersion = firmwareVersion;
            protocolInitialized = false;

            bComboFillInProgress = false;

            // Uses the same strictly-greater version test as the timeout read in UpdateControl, so
            // the box is only shown when a value can be read.
            if(firmwareVersion > SupportedVersions.ver2_1_0_0)
            {
                grpCommsTimeout.Visible = true;
            }

            return true;
        }

        public override bool UpdateControl()
        {
            if( !protocolInitialized )
            {
                TargetCommunications.enumPacketError err;
                enumSupportedProtocols selectedProtocol;

                // Cleared first so a second initialization after a new Init does not list the
                // protocols twice.
                cmbProtocol.Items.Clear();
                //Get the "Factory Settings"
                err = targetPacket.GetFactorySettings(ref factorySettings);
                if( err == TargetCommunications.enumPacketError.NoError )
                {
                    //Populate Protocol combo box with available protocols
                    enumSupportedProtocols supportedProtocols;
                    Array protocolEnumVals;

                    bComboFillInProgress = true;

                    supportedProtocols = (enumSupportedProtocols)factorySettings.supportedProtocols;
                    protocolEnumVals = Enum.GetValues(typeof(enumSupportedProtocols));
                    foreach (enumSupportedProtocols protocol in protocolEnumVals)
                    {
                        // Treats the factory value as a bit mask. With a mask of 0b0110, members
                        // 0b0010 and 0b0100 are listed and 0b0001 is not. A member made of several
                        // bits is listed only when all of its bits are set.
                        if ((supportedProtocols & protocol) == protocol)
                        {
                            cmbProtocol.Items.Add(Divelbiss.Util.StringEnum.GetStringValue(protocol));
                        }
                    }
                    // The bootloader button depends on Modbus TCP/IP being supported, not on which
                    // protocol is currently selected.
                    if ((supportedProtocols & enumSupportedProtocols.ModbusTcpIp) != 0)
                    {
                        btnBootConfig.Visible = true;
                    }
                    // be sure to pre-parce the protocol list BEFORE setting to true, because parcing it triggers the even
                    bComboFillInProgress = false;
                }
                else
                {
                    // protocolInitialized stays false, so the next UpdateControl call retries the
                    // whole read.
                    cmbProtocol.Items.Add("Pass-Through (Divelbiss)");
                    Console.WriteLine("Could not read factory communications settings");
                    return false;
                }

                //Get the "Com Settings"
                err = targetPacket.GetComSettings(ref comSettings);
                if (err == TargetCommunications.enumPacketError.NoError)
                {
                    bComboFillInProgress = true;

                    //Set the protocol combo box to the currently selected protocol
                    selectedProtocol = (enumSupportedProtocols)comSettings.selectedProtocol;
                    // FindString returns -1 when no item starts with the name, and setting
                    // SelectedIndex to -1 leaves the combo with no selection.
                    cmbProtocol.SelectedIndex = cmbProtocol.FindString(Divelbiss.Util.StringEnum.GetStringValue(selectedProtocol));

                    bComboFillInProgress = false;
                }
                else
                {
                    Console.WriteLine("Could not read communications settings");
                    return false;
                }

                //Set up ModbusConfigControl
                if(targetVersion >= SupportedVersions.ver2_1_0_0)
                {
                    uctlrModbusBaseAddrs.Init(targetPacket, targetVersion);
                    uctlrModbusBaseAddrs.UpdateControl();

                    if(selectedProtocol == enumSupportedProtocols.ModbusAscii || selectedProtocol == enumSupportedProtocols.ModbusRtu || selectedProtocol == enumSupportedProtocols.ModbusTcpIp)
                    {
                        uctlrModbusBaseAddrs.Visible = true;
                    }
                }

                //Set up Device Net controls
                if(targetVersion > SupportedVersions.ver2_1_0_0)
                {
                    // DeviceNet info is always loaded on new enough firmware but shown only when
                    // DeviceNet/CIP is the active protocol.
                    uctlDevInfo.Init(targetPacket, targetVersion);
                    uctlDevInfo.UpdateControl();

                    if (selectedProtocol == enumSupportedProtocols.DeviceNetCip)
                    {
                        uctlDevInfo.Visible = true;
                    }

                    //Get comms timeout
                    UInt32 timeout = 0;

                    // A failed timeout read is not treated as an error. The text box keeps
                    // whatever it held before.
                    err = targetPacket.GetCommsTimeout(ref timeout);
                    if(err == TargetCommunications.enumPacketError.NoError)
                    {
                        txtCommsTO.Text = timeout.ToString();
                        // Assigning Text fires txtCommsTO_TextChanged, which enables the button.
                        // It is turned off again here so a freshly read value does not look like
                        // an unsaved edit.
                        btnSetCommsTO.Enabled = false;
                    }
                }

                // Reached only when both the factory and com settings reads succeeded.
                protocolInitialized = true;
            }

            else
            {
                //Verify communications status ( if lost communications return false which will kick out to Init screen )
                TargetCommunications.enumPacketError err;

                err = targetPacket.Ping();
                if (err != TargetCommunications.enumPacketError.NoError)
                    return false;

                // Only the visible DeviceNet panel is refreshed on each periodic update. The
                // Modbus panel is not refreshed here.
                if(targetVersion > SupportedVersions.ver2_1_0_0 && uctlDevInfo.Visible)
                {
                    uctlDevInfo.UpdateControl();
                }
            }

            return true;
        }

        private void cmbProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(!bComboFillInProgress)
            {
                // Maps the shown text back to the enum through its string value, the reverse of
                // how the list was filled.
                enumSupportedProtocols comboVal = 
                    (enumSupportedProtocols)Divelbiss.Util.StringEnum.Parse(typeof(enumSupportedProtocols), cmbProtocol.Text);
                // Picking the protocol the device already uses disables Update again.
                if ((UInt32)comboVal != this.comSettings.selectedProtocol)
                {
                    btnUpdateProtocol.Enabled = true;
                }
                else
                {
                    btnUpdateProtocol.Enabled = false;
                }

                if (comboVal == enumSupportedProtocols.ModbusAscii || comboVal == enumSupportedProtocols.ModbusRtu || comboVal == enumSupportedProtocols.ModbusTcpIp)
                {
                    this.uctlrModbusBaseAddrs.Visible = true;
                }
                else
                {
                    this.uctlrModbusBaseAddrs.Visible = false;
                }

                if (comboVal == enumSupportedProtocols.DeviceNetCip)
                {
                    this.uctlDevInfo.Visible = true;
                }
                else
                {
                    this.uctlDevInfo.Visible = false;
                }
            }
        }

        private void btnUpdateProtocol_Click(object sender, EventArgs e)
        {
            TargetCommunications.enumPacketError err;

            // The settings are read again just before writing, so every field except
            // selectedProtocol goes back with the device's current values. On success comSettings
            // holds the new protocol, which later combo comparisons use.
            err = targetPacket.GetComSettings(ref comSettings);
            if (err == TargetCommunications.enumPacketError.NoError)
            {
                enumSupportedProtocols selectedProtocol;

                selectedProtocol = (enumSupportedProtocols)Divelbiss.Util.StringEnum.Parse(typeof(enumSupportedProtocols), cmbProtocol.Text);
                comSettings.selectedProtocol = (UInt32)selectedProtocol;

                err = targetPacket.SetComSettings(comSettings);
                if (err != TargetCommunications.enumPacketError.NoError)
                {
                    MessageBox.Show(this, "Failed to set selected protocol. Try again", "Write Communications Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    btnUpdateProtocol.Enabled = false;
                }
            }
            else
            {
                MessageBox.Show(this, "Failed to read current communications settings. Please disconnect and try again (see comments in btnUpdateProtocol_Click", "Read Communications Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

        }

        private void btnSerialConfig_Click(object sender, EventArgs e)
        {
            // The factory picks a serial configuration control for this firmware version. A null
            // result is only logged and no window opens.
            UserControl ctlSerialConfig = ControlGenerator.GetControl(ControlGenerator.enumControlType.SerialConfig, targetVersion);
            if (ctlSerialConfig != null)
            {
                ((SvControl)ctlSerialConfig).Init(targetPacket, targetVersion);

                Form setupWindow = new Form();
                setupWindow.Text = "Target Serial Port Configuration";
                // Sizes the window's client area to the control, so the control fills it exactly.
                setupWindow.ClientSize = new System.Drawing.Size(ctlSerialConfig.Width, ctlSerialConfig.Height);
                setupWindow.Controls.Add(ctlSerialConfig);
                setupWindow.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // explicitly here.
                setupWindow.Dispose();
            }
            else
            {
                Console.WriteLine("Could not construct TargetSerialPortConfiguration control");
            }
        }

        private void btnBootConfig_Click(object sender, EventArgs e)
        {
            DivelbissBootloaderTargetOptionsForm updateForm = new DivelbissBootloaderTargetOptionsForm();

            updateForm.Init(this.targetPacket, true);

            updateForm.ShowDialog();
            updateForm.Dispose();

        }

        private void btnSetCommsTO_Click(object sender, EventArgs e)
        {
            UInt32 Timeout;
            TargetCommunications.enumPacketError err;

            // TryParse rejects empty text, signs, non-digits and values above 4294967295. The
            // button stays enabled so the user can correct the value.
            if(!UInt32.TryParse(txtCommsTO.Text, out Timeout))
            {
                MessageBox.Show("Please input a valid timeout value");
                return;
            }

            err = targetPacket.SetCommsTimeout(Timeout);
            if(err != TargetCommunications.enumPacketError.NoError)
            {
                MessageBox.Show(this, "Device did not save comms timeout value. Please try again.", "Write Communications Timeout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                // Disabled only after the device confirms the write. A failure leaves it enabled
                // for a retry.
                btnSetCommsTO.Enabled = false;
            }
        }

        private void txtCommsTO_TextChanged(object sender, EventArgs e)
        {
            // Any text change enables Update, even one that restores the saved value.
            btnSetCommsTO.Enabled = true;
        }

        private void btnNetworkMap_Click(object sender, EventArgs e)
        {
            NetworkDataMappingForm ndmForm;
            // The mapping form gets the same packet this control uses, so it talks to the same
            // connected target.
            ndmForm = new NetworkDataMappingForm(this.targetPacket);
            ndmForm.ShowDialog();
            ndmForm.Dispose();
        }
    }
}
