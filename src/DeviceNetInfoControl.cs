using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Gardadex.SerialBus.Communications;
using Divelbiss.Communications;
using Divelbiss.Util;

namespace Gardadex.SerialBus.Controls
{
	public class DeviceNetInfoControl : SvControl
	{
		SvPacket packet;										//Communications packet
		Version current;										//Current firmware version
		stDeviceNetSerial info;									//DeviceNet info struct
		/// <summary>
		/// True from construction and after each static-module toggle; cleared once the module list
		/// is rebuilt, so the list is filled once and not on every poll.
		/// </summary>
		bool initial;											//Is the initial run?
		/// <summary>
		/// Set by Init and cleared after the first successful poll; while it is set, the change
		/// handlers ignore the CheckedChanged events raised by the poll's own updates.
		/// </summary>
		bool init;												//Are we initializing?

		/// <summary>
		/// Creates a new instance of the DeviceNetInfoControl class.
		/// </summary>
		public DeviceNetInfoControl()
		{
			initial = true;
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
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
			this.grpDeviceNetInfo = new System.Windows.Forms.GroupBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.pnlTermSettings = new System.Windows.Forms.Panel();
			this.rbtnNormal = new System.Windows.Forms.RadioButton();
			this.rbtnReverse = new System.Windows.Forms.RadioButton();
			this.chkTermDrain = new System.Windows.Forms.CheckBox();
			this.lblIoOutSize = new System.Windows.Forms.Label();
			this.lblIoInSize = new System.Windows.Forms.Label();
			this.txtIoOutSize = new System.Windows.Forms.TextBox();
			this.lblIoOut = new System.Windows.Forms.Label();
			this.txtIoInSize = new System.Windows.Forms.TextBox();
			this.lblIoIn = new System.Windows.Forms.Label();
			this.viewDeviceNetMods = new System.Windows.Forms.ListView();
			this.lstModAdd = new System.Windows.Forms.ColumnHeader();
			this.lstModType = new System.Windows.Forms.ColumnHeader();
			this.chkStaticModule = new System.Windows.Forms.CheckBox();
			this.btnDnSettings = new System.Windows.Forms.Button();
			this.chkStaticDevNet = new System.Windows.Forms.CheckBox();
			this.txtBaudRate = new System.Windows.Forms.TextBox();
			this.txtMacId = new System.Windows.Forms.TextBox();
			this.lblBaudRate = new System.Windows.Forms.Label();
			this.lblMacId = new System.Windows.Forms.Label();
			this.btnOpenDiag = new System.Windows.Forms.Button();
			this.grpDeviceNetInfo.SuspendLayout();
			this.pnlTermSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpDeviceNetInfo
			// 
			this.grpDeviceNetInfo.Controls.Add(this.btnOpenDiag);
			this.grpDeviceNetInfo.Controls.Add(this.btnApply);
			this.grpDeviceNetInfo.Controls.Add(this.pnlTermSettings);
			this.grpDeviceNetInfo.Controls.Add(this.chkTermDrain);
			this.grpDeviceNetInfo.Controls.Add(this.lblIoOutSize);
			this.grpDeviceNetInfo.Controls.Add(this.lblIoInSize);
			this.grpDeviceNetInfo.Controls.Add(this.txtIoOutSize);
			this.grpDeviceNetInfo.Controls.Add(this.lblIoOut);
			this.grpDeviceNetInfo.Controls.Add(this.txtIoInSize);
			this.grpDeviceNetInfo.Controls.Add(this.lblIoIn);
			this.grpDeviceNetInfo.Controls.Add(this.viewDeviceNetMods);
			this.grpDeviceNetInfo.Controls.Add(this.chkStaticModule);
			this.grpDeviceNetInfo.Controls.Add(this.btnDnSettings);
			this.grpDeviceNetInfo.Controls.Add(this.chkStaticDevNet);
			this.grpDeviceNetInfo.Controls.Add(this.txtBaudRate);
			this.grpDeviceNetInfo.Controls.Add(this.txtMacId);
			this.grpDeviceNetInfo.Controls.Add(this.lblBaudRate);
			this.grpDeviceNetInfo.Controls.Add(this.lblMacId);
			this.grpDeviceNetInfo.Location = new System.Drawing.Point(3, 3);
			this.grpDeviceNetInfo.Name = "grpDeviceNetInfo";
			this.grpDeviceNetInfo.Size = new System.Drawing.Size(607, 202);
			this.grpDeviceNetInfo.TabIndex = 0;
			this.grpDeviceNetInfo.TabStop = false;
			this.grpDeviceNetInfo.Text = "DeviceNet Settings";
			// 
			// btnApply
			// 
			this.btnApply.Enabled = false;
			this.btnApply.Location = new System.Drawing.Point(526, 173);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 23);
			this.btnApply.TabIndex = 2;
			this.btnApply.Text = "Apply";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Visible = false;
			this.btnApply.Click += new System.EventHandler(this.ApplyDeviceNetSettings);
			// 
			// pnlTermSettings
			// 
			this.pnlTermSettings.Controls.Add(this.rbtnNormal);
			this.pnlTermSettings.Controls.Add(this.rbtnReverse);
			this.pnlTermSettings.Location = new System.Drawing.Point(460, 41);
			this.pnlTermSettings.Name = "pnlTermSettings";
			this.pnlTermSettings.Size = new System.Drawing.Size(133, 49);
			this.pnlTermSettings.TabIndex = 15;
			this.pnlTermSettings.Visible = false;
			// 
			// rbtnNormal
			// 
			this.rbtnNormal.AutoSize = true;
			this.rbtnNormal.Location = new System.Drawing.Point(3, 26);
			this.rbtnNormal.Name = "rbtnNormal";
			this.rbtnNormal.Size = new System.Drawing.Size(107, 17);
			this.rbtnNormal.TabIndex = 1;
			this.rbtnNormal.Text = "Normal Polarity";
			this.rbtnNormal.UseVisualStyleBackColor = true;
			this.rbtnNormal.CheckedChanged += new System.EventHandler(this.DeviceNetSettingChanged);
			// 
			// rbtnReverse
			// 
			this.rbtnReverse.AutoSize = true;
			this.rbtnReverse.Checked = true;
			this.rbtnReverse.Location = new System.Drawing.Point(3, 3);
			this.rbtnReverse.Name = "rbtnReverse";
			this.rbtnReverse.Size = new System.Drawing.Size(113, 17);
			this.rbtnReverse.TabIndex = 0;
			this.rbtnReverse.TabStop = true;
			this.rbtnReverse.Text = "Reverse Polarity";
			this.rbtnReverse.UseVisualStyleBackColor = true;
			this.rbtnReverse.CheckedChanged += new System.EventHandler(this.DeviceNetSettingChanged);
			// 
			// chkTermDrain
			// 
			this.chkTermDrain.AutoSize = true;
			this.chkTermDrain.Location = new System.Drawing.Point(460, 19);
			this.chkTermDrain.Name = "chkTermDrain";
			this.chkTermDrain.Size = new System.Drawing.Size(141, 17);
			this.chkTermDrain.TabIndex = 14;
			this.chkTermDrain.Text = "Static Termination Drain";
			this.chkTermDrain.UseVisualStyleBackColor = true;
			this.chkTermDrain.Visible = false;
			this.chkTermDrain.CheckedChanged += new System.EventHandler(this.EnableTermSettings);
			// 
			// lblIoOutSize
			// 
			this.lblIoOutSize.AutoSize = true;
			this.lblIoOutSize.Location = new System.Drawing.Point(323, 77);
			this.lblIoOutSize.Name = "lblIoOutSize";
			this.lblIoOutSize.Size = new System.Drawing.Size(33, 13);
			this.lblIoOutSize.TabIndex = 13;
			this.lblIoOutSize.Text = "Bytes";
			// 
			// lblIoInSize
			// 
			this.lblIoInSize.AutoSize = true;
			this.lblIoInSize.Location = new System.Drawing.Point(141, 77);
			this.lblIoInSize.Name = "lblIoInSize";
			this.lblIoInSize.Size = new System.Drawing.Size(33, 13);
			this.lblIoInSize.TabIndex = 12;
			this.lblIoInSize.Text = "Bytes";
			// 
			// txtIoOutSize
			// 
			this.txtIoOutSize.Location = new System.Drawing.Point(263, 74);
			this.txtIoOutSize.Name = "txtIoOutSize";
			this.txtIoOutSize.ReadOnly = true;
			this.txtIoOutSize.Size = new System.Drawing.Size(54, 20);
			this.txtIoOutSize.TabIndex = 11;
			// 
			// lblIoOut
			// 
			this.lblIoOut.AutoSize = true;
			this.lblIoOut.Location = new System.Drawing.Point(192, 77);
			this.lblIoOut.Name = "lblIoOut";
			this.lblIoOut.Size = new System.Drawing.Size(65, 13);
			this.lblIoOut.TabIndex = 10;
			this.lblIoOut.Text = "I/O Out Size";
			// 
			// txtIoInSize
			// 
			this.txtIoInSize.Location = new System.Drawing.Point(81, 74);
			this.txtIoInSize.Name = "txtIoInSize";
			this.txtIoInSize.ReadOnly = true;
			this.txtIoInSize.Size = new System.Drawing.Size(54, 20);
			this.txtIoInSize.TabIndex = 9;
			// 
			// lblIoIn
			// 
			this.lblIoIn.AutoSize = true;
			this.lblIoIn.Location = new System.Drawing.Point(18, 77);
			this.lblIoIn.Name = "lblIoIn";
			this.lblIoIn.Size = new System.Drawing.Size(57, 13);
			this.lblIoIn.TabIndex = 8;
			this.lblIoIn.Text = "I/O In Size";
			// 
			// viewDeviceNetMods
			// 
			this.viewDeviceNetMods.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.lstModAdd,
			this.lstModType});
			this.viewDeviceNetMods.FullRowSelect = true;
			this.viewDeviceNetMods.Location = new System.Drawing.Point(0, 100);
			this.viewDeviceNetMods.Name = "viewDeviceNetMods";
			this.viewDeviceNetMods.Size = new System.Drawing.Size(462, 97);
			this.viewDeviceNetMods.TabIndex = 7;
			this.viewDeviceNetMods.UseCompatibleStateImageBehavior = false;
			this.viewDeviceNetMods.View = System.Windows.Forms.View.Details;
			// 
			// lstModAdd
			// 
			this.lstModAdd.Text = "Module ID";
			this.lstModAdd.Width = 68;
			// 
			// lstModType
			// 
			this.lstModType.Text = "Module Type";
			this.lstModType.Width = 373;
			// 
			// chkStaticModule
			// 
			this.chkStaticModule.AutoCheck = false;
			this.chkStaticModule.AutoSize = true;
			this.chkStaticModule.Location = new System.Drawing.Point(168, 48);
			this.chkStaticModule.Name = "chkStaticModule";
			this.chkStaticModule.Size = new System.Drawing.Size(156, 17);
			this.chkStaticModule.TabIndex = 6;
			this.chkStaticModule.Text = "DeviceNet Static Module";
			this.chkStaticModule.UseVisualStyleBackColor = true;
			// 
			// btnDnSettings
			// 
			this.btnDnSettings.Location = new System.Drawing.Point(339, 19);
			this.btnDnSettings.Name = "btnDnSettings";
			this.btnDnSettings.Size = new System.Drawing.Size(115, 45);
			this.btnDnSettings.TabIndex = 5;
			this.btnDnSettings.Text = "Diagnostic Report";
			this.btnDnSettings.UseVisualStyleBackColor = true;
			this.btnDnSettings.Click += new System.EventHandler(this.SetModuleConfig);
			// 
			// chkStaticDevNet
			// 
			this.chkStaticDevNet.AutoSize = true;
			this.chkStaticDevNet.Location = new System.Drawing.Point(168, 22);
			this.chkStaticDevNet.Name = "chkStaticDevNet";
			this.chkStaticDevNet.Size = new System.Drawing.Size(149, 17);
			this.chkStaticDevNet.TabIndex = 4;
			this.chkStaticDevNet.Text = "Static DeviceNet Settings";
			this.chkStaticDevNet.UseVisualStyleBackColor = true;
			// 
			// txtBaudRate
			// 
			this.txtBaudRate.Location = new System.Drawing.Point(80, 48);
			this.txtBaudRate.Name = "txtBaudRate";
			this.txtBaudRate.ReadOnly = true;
			this.txtBaudRate.Size = new System.Drawing.Size(54, 20);
			this.txtBaudRate.TabIndex = 3;
			// 
			// txtMacId
			// 
			this.txtMacId.Location = new System.Drawing.Point(80, 22);
			this.txtMacId.Name = "txtMacId";
			this.txtMacId.ReadOnly = true;
			this.txtMacId.Size = new System.Drawing.Size(54, 20);
			this.txtMacId.TabIndex = 2;
			// 
			// lblBaudRate
			// 
			this.lblBaudRate.AutoSize = true;
			this.lblBaudRate.Location = new System.Drawing.Point(18, 51);
			this.lblBaudRate.Name = "lblBaudRate";
			this.lblBaudRate.Size = new System.Drawing.Size(56, 13);
			this.lblBaudRate.TabIndex = 1;
			this.lblBaudRate.Text = "Baud Rate";
			// 
			// lblMacId
			// 
			this.lblMacId.AutoSize = true;
			this.lblMacId.Location = new System.Drawing.Point(27, 25);
			this.lblMacId.Name = "lblMacId";
			this.lblMacId.Size = new System.Drawing.Size(47, 13);
			this.lblMacId.TabIndex = 0;
			this.lblMacId.Text = "MAC ID:";
			// 
			// btnOpenDiag
			// 
			this.btnOpenDiag.Location = new System.Drawing.Point(526, 144);
			this.btnOpenDiag.Name = "btnOpenDiag";
			this.btnOpenDiag.Size = new System.Drawing.Size(75, 23);
			this.btnOpenDiag.TabIndex = 1;
			this.btnOpenDiag.Text = "Diagnostics";
			this.btnOpenDiag.UseVisualStyleBackColor = true;
			this.btnOpenDiag.Click += new System.EventHandler(this.OpenDiagnostics);
			// 
			// DeviceNetInfoControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpDeviceNetInfo);
			this.Name = "DeviceNetInfoControl";
			this.Size = new System.Drawing.Size(607, 209);
			this.grpDeviceNetInfo.ResumeLayout(false);
			this.grpDeviceNetInfo.PerformLayout();
			this.pnlTermSettings.ResumeLayout(false);
			this.pnlTermSettings.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox grpDeviceNetInfo;
		private System.Windows.Forms.TextBox txtBaudRate;
		private System.Windows.Forms.TextBox txtMacId;
		private System.Windows.Forms.Label lblBaudRate;
		private System.Windows.Forms.Label lblMacId;
		private System.Windows.Forms.CheckBox chkStaticModule;
		private System.Windows.Forms.Button btnDnSettings;
		private System.Windows.Forms.CheckBox chkStaticDevNet;
		private System.Windows.Forms.ListView viewDeviceNetMods;
		private System.Windows.Forms.ColumnHeader lstModAdd;
		private System.Windows.Forms.ColumnHeader lstModType;
		private System.Windows.Forms.TextBox txtIoOutSize;
		private System.Windows.Forms.Label lblIoOut;
		private System.Windows.Forms.TextBox txtIoInSize;
		private System.Windows.Forms.Label lblIoIn;
		private System.Windows.Forms.Label lblIoOutSize;
		private System.Windows.Forms.Label lblIoInSize;
		private System.Windows.Forms.Panel pnlTermSettings;
		private System.Windows.Forms.RadioButton rbtnNormal;
		private System.Windows.Forms.RadioButton rbtnReverse;
		private System.Windows.Forms.CheckBox chkTermDrain;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnOpenDiag;

		/// <summary>
		/// Sets startup stuff
		/// </summary>
		/// <param name="packet">User's packet instance</param>
		/// <param name="firmwareVersion">Firmware version</param>
		/// <param name="args">N/A</param>
		/// <returns>True of successful</returns>
		public override bool Init(SvPacket packet, Version firmwareVersion, params Object[] args)
		{
			this.packet = packet;
			current = firmwareVersion;
			// Older firmware keeps the drain and polarity controls hidden, and UpdateControl then
			// never loads them.
			if (firmwareVersion >= SupportedVersions.ver2_2_1_0)
			{
				chkTermDrain.Visible = pnlTermSettings.Visible = true;
			}
			init = true;
			return true;
		}

		/// <summary>
		/// Updates the controls info
		/// </summary>
		/// <returns>True if successful</returns>
		public override bool UpdateControl()
		{
			// A failed read returns false and leaves every control and the cached info unchanged.
			if (packet.GetDeviceNetInfo(ref info) == TargetCommunications.enumPacketError.NoError)
			{
				//Set the known information
				txtMacId.Text = info.macId.ToString();
				txtBaudRate.Text = (StringEnum.GetStringValue((enumDeviceNetBaudRate)info.baudRate));
				chkStaticDevNet.Checked = info.pwrPresent == 0 ? false : true;
				chkStaticModule.Checked = info.deviceNetSettings.fStaticModuleConfig == 0 ? false : true;
				txtIoInSize.Text = info.IoInputSize.ToString();
				txtIoOutSize.Text = info.IoOutputSize.ToString();

				//Set the sub-modules
				if (info.deviceNetSettings.fStaticModuleConfig != 0)
				{
					viewDeviceNetMods.Visible = true;
					if (initial)
					{
						viewDeviceNetMods.Items.Clear();
						// moduleConnected is read as a bitmap: byte idx, bit b marks entry idx*8+b
						// of moduleAddress. For example, byte 1 with value 0x04 lists
						// moduleAddress[10].
						for (int idx = 0; idx < info.deviceNetSettings.moduleConnected.Length; idx++)
							for (int bit = 0; bit < 8; bit++)
								if ((info.deviceNetSettings.moduleConnected[idx] & 1 << bit) != 0)
								{
									ListViewItem item = viewDeviceNetMods.Items.Add(String.Format("{0}", moduleAddress[(idx * 8) + bit]));
									item.SubItems.Add(StringEnum.GetStringValue((enumModuleType)idx));
								}
						initial = false;
					}
				}
				else
					viewDeviceNetMods.Visible = false;


				//DeviceNet Settings
				if(!btnApply.Enabled && current >= SupportedVersions.ver2_2_1_0)
				{
					chkTermDrain.Checked = ((info.deviceNetSettings.deviceNetSettings & enumDeviceNetSettings.DND_TERMDRAIN) != 0) ? true : false;
					// Polarity is locked while drain is checked, because Apply gives drain
					// priority over polarity.
					pnlTermSettings.Enabled = !chkTermDrain.Checked;
					rbtnReverse.Checked = ((info.deviceNetSettings.deviceNetSettings & enumDeviceNetSettings.DND_REVERSE) != 0) ? true : false;
					rbtnNormal.Checked = ((info.deviceNetSettings.deviceNetSettings & enumDeviceNetSettings.DND_NORMAL) != 0) ? true : false;
					btnApply.Visible = true;
				}
				// Cleared only after a successful read, so the Checked changes made above happen
				// while the handlers still ignore them.
				if (init)			//This fixes double firing of event
					init = false;
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Disables/enables module configuration setting
		/// </summary>
		/// <param name="sender">N/A</param>
		/// <param name="e">N/A</param>
		private void SetModuleConfig(object sender, EventArgs e)
		{
			// Requests the opposite of the displayed static-module state, then forces the next
			// poll to rebuild the module list.
			packet.SetDeviceNetStaticModConfig(!chkStaticModule.Checked);
			initial = true;
		}

		/// <summary>
		/// Shows apply button if there is a change
		/// </summary>
		/// <param name="sender">N/A</param>
		/// <param name="e">N/A</param>
		private void EnableTermSettings(object sender, EventArgs e)
		{
			if (!init)
			{
				// Keeps the polarity panel locked while drain is checked, as UpdateControl does.
				pnlTermSettings.Enabled = !chkTermDrain.Checked;
				// When drain is unchecked with neither polarity selected, Reverse is chosen as the
				// default.
				if (!chkStaticModule.Checked && !rbtnNormal.Checked && !rbtnReverse.Checked)
					rbtnReverse.Checked = true;
				btnApply.Enabled = true;
			}
		}

		/// <summary>
		/// Shows apply button if there is a change
		/// </summary>
		/// <param name="sender">N/A</param>
		/// <param name="e">N/A</param>
		private void DeviceNetSettingChanged(object sender, EventArgs e)
		{
			if(!init)
				btnApply.Enabled = true;
		}

		/// <summary>
		/// Applies the device net settings
		/// </summary>
		/// <param name="sender">N/A</param>
		/// <param name="e">N/A</param>
		private void ApplyDeviceNetSettings(object sender, EventArgs e)
		{
			// Starts from the last-read settings and replaces only the flag field. Exactly one
			// value is chosen, by priority: drain, then reverse, then normal, otherwise clear.
			stDeviceNetSettings settings = info.deviceNetSettings;
			if (chkTermDrain.Checked)
				settings.deviceNetSettings = enumDeviceNetSettings.DND_TERMDRAIN;
			else if(rbtnReverse.Checked)
				settings.deviceNetSettings = enumDeviceNetSettings.DND_REVERSE;
			else if(rbtnNormal.Checked)
				settings.deviceNetSettings = enumDeviceNetSettings.DND_NORMAL;
			else
				settings.deviceNetSettings = enumDeviceNetSettings.DND_CLEAR;
			// On failure Apply stays enabled, so the user's choices remain on screen and can be
			// retried.
			if (packet.SetDeviceNetSettings(settings) != TargetCommunications.enumPacketError.NoError)
			{
				MessageBox.Show("Unable to set DeviceNet Settings!");
				return;
			}
			// Disabling Apply lets UpdateControl resume refreshing these controls from the device.
			btnApply.Enabled = false;
			MessageBox.Show("DeviceNet Settings Set! Please reboot module to applky changes.");
		}

		/// <summary>
		/// Opens diagnostics window
		/// </summary>
		/// <param name="sender">N/A</param>
		/// <param name="e">N/A</param>
		private void OpenDiagnostics(object sender, EventArgs e)
		{
			// The dialog shares this control's packet; ShowDialog does not dispose the form on
			// close, so it is disposed explicitly.
			DeviceNetDiagForm frm = new DeviceNetDiagForm(this.packet);

			frm.ShowDialog();
			frm.Dispose();
		}
	}
}
