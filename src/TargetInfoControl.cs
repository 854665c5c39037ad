/*
 * A WinForms panel that shows a connected target's part number, firmware revision and serial
 * number, and can also show and set a module serial number. It can reset the target's EEPROM, save
 * its settings to a file, or load them from a file. Init stores the SvPacket and firmware version
 * and decides which extra widgets may appear. The first UpdateControl after Init reads the static
 * data; later calls only ping the device. Save and load clicks only raise a flag and disable the
 * parent, and the next UpdateControl does the dialog and device traffic, then re-enables the
 * parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Gardadex.SerialBus.Communications;
using Divelbiss.Communications;
using static Divelbiss.Communications.TargetCommunications;
using Divelbiss.Util;
using Divelbiss.Communications.DivelbissBootloader;

namespace Gardadex.SerialBus.Controls
{
    /// <summary>
    /// Device I/O goes through the SvPacket given to Init, so Init must run before UpdateControl or
    /// any button click.
    /// </summary>
    public class TargetInfoControl : SvControl
    {
        #region Variables
        private System.ComponentModel.IContainer components = null;
        private TextBox textBoxPartNumber;
        private Label labelPartNumber;
        private TextBox textBoxFirmwareRevision;
        private Label labelFirmwareRevision;
        private TextBox textBoxSerialNumber;
        private Label labelSerialNumber;
        private Button buttonResetEEProm;
        private Button buttonSaveSettings;
        private Button buttonLoadSettings;
        private TextBox textBoxModuleSerialNumber;
        private Label labelModuleSerialNumber;
        private Button buttonModuleSerialNumber;

        /// <summary>
        /// Cleared by Init and set by the first UpdateControl; it chooses between the one-time full
        /// read and a plain ping.
        /// </summary>
        private bool bRetrieved;
        private SvPacket packet;
        private Version firmwareVersion;
        /// <summary>
        /// Raised by the Save and Load click handlers and consumed, then cleared, by UpdateControl.
        /// </summary>
        private bool bSaveSettings = false, bLoadSettings = false;
        /// <summary>
        /// Filled from Init's args. Assignment applies when the target reports 0xffffffff for the
        /// module serial number, and modification applies when it reports any other value.
        /// </summary>
        private bool permitModuleSerialNumberAssignment, permitModuleSerialNumberModification;
        #endregion


        public TargetInfoControl()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The reset, save and load buttons and the module serial number widgets start hidden. Init
        /// and UpdateControl make them visible depending on firmware version, permissions and what
        /// the device reports.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxPartNumber = new TextBox();
            this.labelPartNumber = new Label();
            this.textBoxFirmwareRevision = new TextBox();
            this.labelFirmwareRevision = new Label();
            this.textBoxSerialNumber = new TextBox();
            this.labelSerialNumber = new Label();
            this.buttonResetEEProm = new Button();
            this.buttonSaveSettings = new Button();
            this.buttonLoadSettings = new Button();
            this.textBoxModuleSerialNumber = new TextBox();
            this.labelModuleSerialNumber = new Label();
            this.buttonModuleSerialNumber = new Button();
            this.SuspendLayout();
            // 
            // textBoxPartNumber
            // 
            this.textBoxPartNumber.Location = new System.Drawing.Point(145, 35);
            this.textBoxPartNumber.Name = "textBoxPartNumber";
            this.textBoxPartNumber.ReadOnly = true;
            this.textBoxPartNumber.Size = new System.Drawing.Size(227, 20);
            this.textBoxPartNumber.TabIndex = 3;
            // 
            // labelPartNumber
            // 
            this.labelPartNumber.AutoSize = true;
            this.labelPartNumber.Location = new System.Drawing.Point(40, 38);
            this.labelPartNumber.Name = "labelPartNumber";
            this.labelPartNumber.Size = new System.Drawing.Size(99, 13);
            this.labelPartNumber.TabIndex = 2;
            this.labelPartNumber.Text = "Part Number:";
            // 
            // textBoxFirmwareRevision
            // 
            this.textBoxFirmwareRevision.Location = new System.Drawing.Point(145, 61);
            this.textBoxFirmwareRevision.Name = "textBoxFirmwareRevision";
            this.textBoxFirmwareRevision.ReadOnly = true;
            this.textBoxFirmwareRevision.Size = new System.Drawing.Size(227, 20);
            this.textBoxFirmwareRevision.TabIndex = 5;
            // 
            // labelFirmwareRevision
            // 
            this.labelFirmwareRevision.AutoSize = true;
            this.labelFirmwareRevision.Location = new System.Drawing.Point(49, 64);
            this.labelFirmwareRevision.Name = "labelFirmwareRevision";
            this.labelFirmwareRevision.Size = new System.Drawing.Size(90, 13);
            this.labelFirmwareRevision.TabIndex = 4;
            this.labelFirmwareRevision.Text = "Firmware Rev:";
            // 
            // textBoxSerialNumber
            // 
            this.textBoxSerialNumber.Location = new System.Drawing.Point(145, 87);
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.ReadOnly = true;
            this.textBoxSerialNumber.Size = new System.Drawing.Size(227, 20);
            this.textBoxSerialNumber.TabIndex = 7;
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.AutoSize = true;
            this.labelSerialNumber.Location = new System.Drawing.Point(63, 90);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.Size = new System.Drawing.Size(76, 13);
            this.labelSerialNumber.TabIndex = 6;
            this.labelSerialNumber.Text = "Target S/N:";
            // 
            // buttonResetEEProm
            // 
            this.buttonResetEEProm.Location = new System.Drawing.Point(121, 163);
            this.buttonResetEEProm.Name = "buttonResetEEProm";
            this.buttonResetEEProm.Size = new System.Drawing.Size(227, 23);
            this.buttonResetEEProm.TabIndex = 8;
            this.buttonResetEEProm.Text = "Reset EEprom to Defaults";
            this.buttonResetEEProm.UseVisualStyleBackColor = true;
            this.buttonResetEEProm.Visible = false;
            this.buttonResetEEProm.Click += new System.EventHandler(buttonResetEEProm_Click);
            // 
            // buttonSaveSettings
            // 
            this.buttonSaveSettings.Location = new System.Drawing.Point(121, 192);
            this.buttonSaveSettings.Name = "buttonSaveSettings";
            this.buttonSaveSettings.Size = new System.Drawing.Size(227, 23);
            this.buttonSaveSettings.TabIndex = 9;
            this.buttonSaveSettings.Text = "Save Settings to File";
            this.buttonSaveSettings.UseVisualStyleBackColor = true;
            this.buttonSaveSettings.Visible = false;
            this.buttonSaveSettings.Click += new System.EventHandler(buttonSaveSettings_Click);
            // 
            // buttonLoadSettings
            // 
            this.buttonLoadSettings.Location = new System.Drawing.Point(121, 221);
            this.buttonLoadSettings.Name = "buttonLoadSettings";
            this.buttonLoadSettings.Size = new System.Drawing.Size(227, 23);
            this.buttonLoadSettings.TabIndex = 10;
            this.buttonLoadSettings.Text = "Load Settings From File";
            this.buttonLoadSettings.UseVisualStyleBackColor = true;
            this.buttonLoadSettings.Visible = false;
            this.buttonLoadSettings.Click += new System.EventHandler(buttonLoadSettings_Click);
            // 
            // textBoxModuleSerialNumber
            // 
            this.textBoxModuleSerialNumber.Location = new System.Drawing.Point(145, 113);
            this.textBoxModuleSerialNumber.Name = "textBoxModuleSerialNumber";
            this.textBoxModuleSerialNumber.ReadOnly = true;
            this.textBoxModuleSerialNumber.Size = new System.Drawing.Size(227, 20);
            this.textBoxModuleSerialNumber.TabIndex = 12;
            this.textBoxModuleSerialNumber.Visible = false;
            // 
            // labelModuleSerialNumber
            // 
            this.labelModuleSerialNumber.AutoSize = true;
            this.labelModuleSerialNumber.Location = new System.Drawing.Point(25, 116);
            this.labelModuleSerialNumber.Name = "labelModuleSerialNumber";
            this.labelModuleSerialNumber.Size = new System.Drawing.Size(114, 13);
            this.labelModuleSerialNumber.TabIndex = 11;
            this.labelModuleSerialNumber.Text = "CIO Interface Serial Number:";
            this.labelModuleSerialNumber.Visible = false;
            // 
            // buttonModuleSerialNumber
            // 
            this.buttonModuleSerialNumber.Location = new System.Drawing.Point(227, 139);
            this.buttonModuleSerialNumber.Name = "buttonModuleSerialNumber";
            this.buttonModuleSerialNumber.Size = new System.Drawing.Size(145, 23);
            this.buttonModuleSerialNumber.TabIndex = 13;
            this.buttonModuleSerialNumber.Text = "Set CIO Interface Serial Number";
            this.buttonModuleSerialNumber.UseVisualStyleBackColor = true;
            this.buttonModuleSerialNumber.Visible = false;
            this.buttonModuleSerialNumber.Click += new System.EventHandler(buttonModuleSerialNumber_Click);
            // 
            // TargetInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonModuleSerialNumber);
            this.Controls.Add(this.textBoxModuleSerialNumber);
            this.Controls.Add(this.labelModuleSerialNumber);
            this.Controls.Add(this.buttonLoadSettings);
            this.Controls.Add(this.buttonSaveSettings);
            this.Controls.Add(this.buttonResetEEProm);
            this.Controls.Add(this.textBoxSerialNumber);
            this.Controls.Add(this.labelSerialNumber);
            this.Controls.Add(this.textBoxFirmwareRevision);
            this.Controls.Add(this.labelFirmwareRevision);
            this.Controls.Add(this.textBoxPartNumber);
            this.Controls.Add(this.labelPartNumber);
            this.Name = "TargetInfoControl";
            this.Size = new System.Drawing.Size(396, 260);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Initialize the control. Use a separate routine from the constructor
        /// in order to suppress warnings about the constructor calling a virtual
        /// member. Also, I was getting a weird behavior where the constructor
        /// wouldn't get called if I tried to do it directly.
        /// </summary>
        /// <param name="packet">A reference to the SvPacket instance to be used
        /// for communications by the control.</param>
        /// <param name="args">A variable length argument list. The first optional
        /// boolean permits assigning a module serial number, the second permits
        /// modifying an existing one.</param>
        override public bool Init(SvPacket packet, Version firmwareVersion, params object[] args)
        {
            // Calling Init again re-arms the one-time read in UpdateControl and drops any pending
            // save or load request.
            this.packet = packet;
            this.firmwareVersion = firmwareVersion;
            this.bRetrieved = false;
            this.bSaveSettings = this.bLoadSettings = false;
            if (this.firmwareVersion >= SupportedVersions.ver2_2_0_0)
            {
                this.buttonResetEEProm.Visible = this.buttonSaveSettings.Visible = this.buttonLoadSettings.Visible = true;
            }
            // Each flag is taken only when the element is present and its runtime type is Boolean.
            // Otherwise the field keeps its previous value, which is false on a fresh control.
            if (args != null && args.Length >= 1 &&
                args[0].GetType() == typeof(Boolean))
            {
                this.permitModuleSerialNumberAssignment = (Boolean)args[0];
            }
            if (args != null && args.Length >= 2 &&
                args[1].GetType() == typeof(Boolean))
            {
                this.permitModuleSerialNumberModification = (Boolean)args[1];
            }
            return true;
        }

        /// <summary>
        /// Update the contents of controls that are dependent on
        /// the status of another object, such as an embedded device.
        /// </summary>
        override public bool UpdateControl()
        {
            stIoSettings ioSettings = new stIoSettings();
            stDefaultIoState ioDefault = new stDefaultIoState();
            stComSettings comSettings = new stComSettings();
            DivelbissBootloaderEthernetSetup ethernetSettings = new DivelbissBootloaderEthernetSetup();
            stModbusSettings modbusSettings = new stModbusSettings();
            stDeviceNetSerial deviceNetInfo = new stDeviceNetSerial();
            DivelbissBootloaderEthernetSetup newEthernetSettings = new DivelbissBootloaderEthernetSetup();
            enumPacketError packetError;
            uint uSerialNumber;
            string sError = string.Empty;
            byte[] partNumber, firmwareRevision;
            if (!this.bRetrieved)
            {
                // The flag is set before the reads, so a failed read is not retried; the affected
                // text box simply stays as it was.
                this.bRetrieved = true;
                // retrieve static information from the target
                if ((packetError = this.packet.GetTargetVersion(out partNumber, out firmwareRevision, out sError)) == enumPacketError.NoError)
                {
                    this.textBoxPartNumber.Text = string.Format("{0}.{1:D2}.{2:D2}.{3:D2}", partNumber[0], partNumber[1], partNumber[2], partNumber[3]);
                    this.textBoxFirmwareRevision.Text = string.Format("{0}.{1:D2}.{2:D2}.{3:D2}", firmwareRevision[0], firmwareRevision[1], firmwareRevision[2], firmwareRevision[3]);
                }
                if ((packetError = this.packet.GetSerialNumber(out uSerialNumber)) == enumPacketError.NoError)
                {
                    // A serial number of 0xffffffff is treated as never programmed.
                    if (uSerialNumber == 0xffffffff)
                    {
                        this.textBoxSerialNumber.Text = "Not Programmed";
                    }
                    else
                    {
                        this.textBoxSerialNumber.Text = uSerialNumber.ToString();
                    }
                }
                if (firmwareVersion >= SupportedVersions.ver2_2_0_2)
                {
                    // uSerialNumber is reused here by ref and still holds the target serial from
                    // above until the call overwrites it.
                    if ((packetError = this.packet.GetModuleSerialNumber(ref uSerialNumber)) == enumPacketError.NoError)
                    {
                        // If a value is programmed, it is shown read-only unless modification is
                        // permitted. If it reads 0xffffffff, the widgets stay hidden unless
                        // assignment is permitted, in which case an empty editable box and the Set
                        // button appear.
                        if (uSerialNumber != 0xffffffff)
                        {
                            this.labelModuleSerialNumber.Visible =
                            this.textBoxModuleSerialNumber.Visible = true;
                            this.textBoxModuleSerialNumber.Text = uSerialNumber.ToString();
                            if (this.permitModuleSerialNumberModification)
                            {
                                this.labelModuleSerialNumber.Visible =
                                    this.textBoxModuleSerialNumber.Visible =
                                    this.buttonModuleSerialNumber.Visible = true;
                                this.textBoxModuleSerialNumber.ReadOnly = false;
                            }
                        }
                        else if (this.permitModuleSerialNumberAssignment)
                        {
                            this.labelModuleSerialNumber.Visible =
                                this.textBoxModuleSerialNumber.Visible =
                                this.buttonModuleSerialNumber.Visible = true;
                            this.textBoxModuleSerialNumber.ReadOnly = false;
                        }
                    }
                }
            }
            else
            {
                // if we've already talked to the embedded device, ping it
                // to make sure it's still there.
                packetError = this.packet.Ping();
                // Returning here also skips the pending save and load handling below. Those flags
                // stay set, and the parent stays disabled, until a later call gets a good ping.
                if (packetError != enumPacketError.NoError)
                {
                    return false;
                }

            }
            // handle the Write Settings button
            if (this.bSaveSettings)
            {
                // clear the setting
                this.bSaveSettings = false;
                // enable the rest of the form...
                this.Parent.Enabled = true;
                // Create a SaveFile dialogue box
                SaveFileDialog dlg = new SaveFileDialog();
                // The dialog proposes "EEpromSettings" with a .cfg filter; AddExtension appends
                // .cfg when the user types a bare name.
                dlg.AddExtension = true;
                dlg.Filter = "Binary Files (*.cfg)|*.cfg";
                dlg.RestoreDirectory = true;
                dlg.FileName = "EEpromSettings";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Every read must succeed, and the chain stops at the first failure. The comms
                    // timeout is read into a field of ioDefault, so it is saved inside that struct
                    // rather than as a separate entry. Returning true on failure keeps the device
                    // counted as present.
                    if (this.packet.GetIoSettings(ref ioSettings) != enumPacketError.NoError ||
                        this.packet.GetDefaultIoState(ref ioDefault) != enumPacketError.NoError ||
                        this.packet.GetCommsTimeout(ref ioDefault.commsTimeout) != enumPacketError.NoError ||
                        this.packet.GetComSettings(ref comSettings) != enumPacketError.NoError ||
                        !this.packet.TargetOptions(ref ethernetSettings, ref packetError) ||
                        this.packet.GetModbusSettings(ref modbusSettings) != enumPacketError.NoError ||
                        this.packet.GetDeviceNetInfo(ref deviceNetInfo) != enumPacketError.NoError)
                    {
                        MessageBox.Show("Cannot Retrieve Setting from Device");
                        return true;
                    }
                    // create a diskfile with the filename selected by the user.
                    using (BinaryWriter writer = new BinaryWriter(File.Open(dlg.FileName, FileMode.Create)))
                    {
                        // write out the file header and version no.
                        writer.Write((uint)0xeb9778eb);
                        // The file layout is a magic uint, version 1, then six structs marshalled
                        // to raw bytes in this fixed order. The load path reads them back in the
                        // same order using Marshal.SizeOf, so changing any struct's layout changes
                        // the file format.
                        writer.Write((uint)1);
                        // write out the comm settings
                        writer.Write(DivMarshal.ToByteArray(ioSettings));
                        writer.Write(DivMarshal.ToByteArray(ioDefault));
                        writer.Write(DivMarshal.ToByteArray(comSettings));
                        writer.Write(DivMarshal.ToByteArray(ethernetSettings));
                        writer.Write(DivMarshal.ToByteArray(modbusSettings));
                        // Only the deviceNetSettings member is stored, matching the
                        // stDeviceNetSettings the load path reads back.
                        writer.Write(DivMarshal.ToByteArray(deviceNetInfo.deviceNetSettings));
                        writer.Close();
                    }
                }
            }
            // handle the Load Settings button
            if (this.bLoadSettings)
            {
                // clear the setting
                this.bLoadSettings = false;
                // enable the rest of the form...
                this.Parent.Enabled = true;
                // Create a OpenFile dialogue box
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.AddExtension = true;
                dlg.Filter = "Binary Files (*.cfg)|*.cfg";
                dlg.RestoreDirectory = true;
                dlg.FileName = "EEpromSettings";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // create structs for the settings.
                    stIoSettings tempIoSettings = new stIoSettings();
                    // These hold the values read from the file; the device's values are not
                    // fetched, except for Ethernet below.
                    stDefaultIoState tempIoDefault = new stDefaultIoState();
                    stComSettings tempComSettings = new stComSettings();
                    DivelbissBootloaderEthernetSetup tempEthernetSettings = new DivelbissBootloaderEthernetSetup();
                    stModbusSettings tempModbusSettings = new stModbusSettings();
                    stDeviceNetSettings tempDeviceNetInfo = new stDeviceNetSettings();
                    // read the target's settings
                    if (!this.packet.TargetOptions(ref newEthernetSettings, ref packetError))
                    {
                        // The target's current Ethernet setup is read first so its MAC address can
                        // replace the one stored in the file.
                        MessageBox.Show("Cannot Retrieve Setting from Device");
                        return true;
                    }
                    // open the diskfile with the filename selected by the user.
                    using (BinaryReader reader = new BinaryReader(File.Open(dlg.FileName, FileMode.Open)))
                    {
                        // check to make sure it's one of our files and the version is correct
                        if (reader.ReadUInt32() == 0xeb9778eb &&
                            reader.ReadUInt32() == 1)
                        {
                            // cast the configuration settings object to the correct type
                            try
                            {
                                // Each ReadBytes takes exactly the marshalled size of the struct.
                                // Any exception from these reads or conversions is reported as a
                                // wrong file type, and nothing is written to the device.
                                tempIoSettings = (stIoSettings)DivMarshal.FromByteArray(reader.ReadBytes(Marshal.SizeOf(tempIoSettings)), typeof(stIoSettings));
                                tempIoDefault = (stDefaultIoState)DivMarshal.FromByteArray(reader.ReadBytes(Marshal.SizeOf(tempIoDefault)), typeof(stDefaultIoState));
                                tempComSettings = (stComSettings)DivMarshal.FromByteArray(reader.ReadBytes(Marshal.SizeOf(tempComSettings)), typeof(stComSettings));
                                tempEthernetSettings = (DivelbissBootloaderEthernetSetup)DivMarshal.FromByteArray(reader.ReadBytes(Marshal.SizeOf(tempEthernetSettings)), typeof(DivelbissBootloaderEthernetSetup));
                                tempModbusSettings = (stModbusSettings)DivMarshal.FromByteArray(reader.ReadBytes(Marshal.SizeOf(tempModbusSettings)), typeof(stModbusSettings));
                                tempDeviceNetInfo = (stDeviceNetSettings)DivMarshal.FromByteArray(reader.ReadBytes(Marshal.SizeOf(tempDeviceNetInfo)), typeof(stDeviceNetSettings));
                                // The MAC from the file is overwritten with the target's own MAC,
                                // so loading another unit's file leaves this unit's MAC unchanged.
                                newEthernetSettings.macAddr.CopyTo(tempEthernetSettings.macAddr, 0);
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("File is not of the correct type or version!");
                                // Closing here precedes the early return; the using block would
                                // dispose the reader anyway.
                                reader.Close();
                                return true;
                            }


                            // write out the comm settings
                            if (this.packet.SetIoSettings(tempIoSettings) != enumPacketError.NoError ||
                                this.packet.SetDefaultIoState_Sv(tempIoDefault.sv) != enumPacketError.NoError ||
                                this.packet.SetDefaultIoState2(tempIoDefault) != enumPacketError.NoError ||
                                this.packet.SetCommsTimeout(tempIoDefault.commsTimeout) != enumPacketError.NoError ||
                                this.packet.SetComSettings(tempComSettings) != enumPacketError.NoError ||
                                this.packet.TargetOptions(tempEthernetSettings) != enumPacketError.NoError ||
                                this.packet.SetModbusSettings(tempModbusSettings) != enumPacketError.NoError ||
                                this.packet.SetDeviceNetSettings(tempDeviceNetInfo) != enumPacketError.NoError ||
                                this.packet.WriteSettingsToEEProm() != enumPacketError.NoError
                                )
                            {
                                // The Set calls short-circuit. A failure midway does not undo the
                                // earlier calls, and WriteSettingsToEEProm, last in the chain, is
                                // then skipped. Default IO state goes out in two calls, the sv
                                // member first and then the whole struct, and the timeout comes
                                // from inside tempIoDefault.
                                MessageBox.Show("Cannot write settings to EEProm!");
                            }
                            else
                            {
                                MessageBox.Show("Settings successfully written to EEProm!");
                            }
                        }
                        else
                        {
                            // Reached when either header word differs; the version word is only
                            // read when the magic matched.
                            MessageBox.Show("File is not of the correct type or version!");
                        }
                        reader.Close();
                    }
                }
            }

            // let the caller know everything is OK
            return true;
        }

        private void buttonResetEEProm_Click(object sender, EventArgs e)
        {
            // The reset is a single WriteSettingsToEEProm request sent straight from the click,
            // not deferred to UpdateControl like save and load.
            enumPacketError packetError = this.packet.WriteSettingsToEEProm();
            if (packetError == enumPacketError.NoError)
            {
                MessageBox.Show("Target EEprom successfully reset to factory defaults! You must perform an AC power cycle for changes to take effect.");
                return;
            }
            // The packet's error description is appended directly after the period, with no
            // separator.
            MessageBox.Show(string.Format("Failed to reset EEprom to defaults.{0}",
                this.packet.PacketErrorDescription));
        }

        private void buttonSaveSettings_Click(object sender, EventArgs e)
        {
            // toggle the save flag and disable the form.
            this.bSaveSettings = true;
            // Disabling the parent blocks further input until UpdateControl handles the flag and
            // re-enables it.
            this.Parent.Enabled = false;
        }

        private void buttonLoadSettings_Click(object sender, EventArgs e)
        {
            // togge the load flag and disable the form.
            if (MessageBox.Show("Performing this action will write the settings to the device, overwriting any existing settings. Please ensure you have an AC backup power supply connected before proceeding!", "Write Settings To Device",
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The flag is raised only after the user answers Yes; No leaves nothing pending.
                this.bLoadSettings = true;
                this.Parent.Enabled = false;
            }
        }

        private void buttonModuleSerialNumber_Click(object sender, EventArgs e)
        {
            uint uModuleSerialNumber;
            // Empty, negative or non-numeric text, or values above uint's range, are rejected
            // before any device traffic.
            if (!uint.TryParse(textBoxModuleSerialNumber.Text, out uModuleSerialNumber))
            {
                MessageBox.Show("Please enter a valid serial number");
                return;
            }
            if (this.packet.SetModuleSerialNumber(uModuleSerialNumber) != enumPacketError.NoError)
            {
                MessageBox.Show("Failed to set module serial number");
                return;
            }
            // After a successful write, the field is locked and the button hidden. Only a new Init
            // followed by UpdateControl's first pass can show them again, and only if the
            // permissions allow it.
            this.buttonModuleSerialNumber.Visible = false;
            this.textBoxModuleSerialNumber.ReadOnly = true;
        }
    }

}
