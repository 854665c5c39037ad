/*
 * Shows the sixteen digital inputs of one module at a fixed address as read-only check boxes. Init
 * must run first, since it stores the packet and address and builds the bit-indexed check box
 * array that every update method uses. The state can come from a direct poll over the packet, from
 * a word of input registers, or from an unsolicited attribute update. In every case bit n of the
 * value drives the check box named isS(n+1). The output-state members do nothing for this
 * input-only module.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Gardadex.SerialBus.Communications;
using Divelbiss.Communications;

namespace Gardadex.SerialBus.Controls
{
	public class DIN16Control : SvControl, ISvIoControl
	{
		/// <summary>
		/// Stored by Init; UpdateControl() calls through it, so UpdateControl() must not run before
		/// Init.
		/// </summary>
		SvPacket packet;										//Communications packet
		Version firmwareVersion;								//Firmware version
		byte address;											//Module Address
		/// <summary>
		/// Index n holds check box isS(n+1), so it matches bit n of any input word; null until Init
		/// runs.
		/// </summary>
		CheckBox[] input;										//Array of input controls

		/// <summary>
		/// Builds only the designer layout; the control cannot poll or update until Init is called.
		/// </summary>
		public DIN16Control()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Initializer
		/// </summary>
		/// <param name="packet">Serial packet</param>
		/// <param name="firmwareVersion">Current firmware version</param>
		/// <param name="args">Module address</param>
		/// <returns>True if successful</returns>
		public override bool Init(SvPacket packet, Version firmwareVersion, params Object[] args)
		{
			// Exactly one argument, the module address, is required; any other count fails without
			// changing any state.
			if (args == null || args.Length != 1)
				return false;
			// Convert.ToByte throws when the value is outside 0 to 255 or cannot be converted.
			this.address = Convert.ToByte(args[0]);
			txtAddr.Text = String.Format("{0}", address);
			this.packet = packet;
			this.firmwareVersion = firmwareVersion;
			input = new CheckBox[16];
			for (int idx = 0; idx < 16; idx++)
				input[idx] = (CheckBox)this.Controls.Find(String.Format("isS{0}", idx + 1), true)[0];
			return true;
		}

		/// <summary>
		/// Updates the control digital input status
		/// </summary>
		/// <returns>Always true</returns>
		public override bool UpdateControl()
		{
			bool result;									//Function result
			ushort data = 0;								//Data returned
			// On a packet error the boxes keep their old state, yet the method still returns true.
			result = (packet.ReadDigitalInputs16(address, (byte)enumDigitalInputRegisters.DigitalInputs, out data) == TargetCommunications.enumPacketError.NoError) ? true : false;
			if (result)
			{
				//Set the control status
				for (int idx = 0; idx < 16; idx++)
				{
					// Shift binds tighter than AND, so each bit is tested alone; for example, data
					// 0x8001 checks isS1 and isS16 and clears the rest.
					if ((data & 1 << idx) == (1 << idx))
						input[idx].Checked = true;
					else
						input[idx].Checked = false;
				}
			}
			return true;
		}


		/// <summary>
		/// Updates the input status from the registers read from the module
		/// </summary>
		/// <param name="regIn">Input registers originally read from module</param>
		/// <param name="regOut">Output registers originally written to module</param>
		/// <param name="offset">Starting offset to read from</param>
		/// <returns>True if successful</returns>
		public bool UpdateControl(ushort[] regIn, ushort[] regOut, int offset)
		{
			// Only the single word regIn[offset] is read. For example, 0x0005 checks isS1 and
			// isS3.
			for (int idx = 0; idx < 16; idx++)
				input[idx].Checked = ((regIn[offset] >> idx) & 1) == 0 ? false : true;
			return true;
		}

		/// <summary>
		/// Update input control
		/// </summary>
		/// <param name="attrib">Attribute value</param>
		/// <param name="data">Data returned from unsolicited update</param>
		/// <returns>Always true</returns>
		public bool UpdateControl(int attrib, UInt32 data)
		{
			// Only the current-inputs attribute changes the display; any other attribute is
			// ignored and still returns true.
			switch (attrib)
			{
				case (int)enumModuleAttribute.AttribSvCurrentInputs:
					// Bounded by input.Length, 16, so bits 16 to 31 of data are never shown.
					for (int idx = 0; idx < input.Length; idx++)
						input[idx].Checked = ((data >> idx) & 1) == 0 ? false : true;
					break;
				default:
					break;
			}
			return true;
		}

		/// <summary>
		/// Gets the new state of an input module
		/// </summary>
		/// <param name="data">Data returned</param>
		/// <returns>N/A</returns>
		public bool GetNewOutputState(ref UInt32 data)
		{
			// Returns false without writing data.
			return false;
		}

		/// <summary>
		/// Gets the new output state of the module
		/// </summary>
		/// <param name="regOut">Output registers originally written to module</param>
		/// <param name="offset">Starting offset to read from</param>
		/// <returns>True if successful</returns>
		public bool GetNewOutputState(ushort[] regOut, int offset)
		{
			// Returns true without touching regOut.
			return true;
		}

		/// <summary>
		/// Gets the output state of an input module
		/// </summary>
		/// <param name="data">Returned data array</param>
		/// <param name="offset">Starting index of data array to return</param>
		/// <returns>True if successful</returns>
		public bool GetOutputState(ref Byte[] data, int offset)
		{
			// Returns false and leaves data unchanged.
			return false;
		}

		/// <summary>
		/// Gets the associated module type
		/// </summary>
		public enumModuleType ModuleType
		{
			get { return enumModuleType.DIN16; }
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
			this.lblAddr = new System.Windows.Forms.Label();
			this.lblIn = new System.Windows.Forms.Label();
			this.isS8 = new System.Windows.Forms.CheckBox();
			this.isS7 = new System.Windows.Forms.CheckBox();
			this.isS6 = new System.Windows.Forms.CheckBox();
			this.isS5 = new System.Windows.Forms.CheckBox();
			this.isS4 = new System.Windows.Forms.CheckBox();
			this.isS3 = new System.Windows.Forms.CheckBox();
			this.isS2 = new System.Windows.Forms.CheckBox();
			this.isS1 = new System.Windows.Forms.CheckBox();
			this.txtAddr = new System.Windows.Forms.TextBox();
			this.isS16 = new System.Windows.Forms.CheckBox();
			this.isS15 = new System.Windows.Forms.CheckBox();
			this.isS14 = new System.Windows.Forms.CheckBox();
			this.isS13 = new System.Windows.Forms.CheckBox();
			this.isS12 = new System.Windows.Forms.CheckBox();
			this.isS11 = new System.Windows.Forms.CheckBox();
			this.isS10 = new System.Windows.Forms.CheckBox();
			this.isS9 = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lblAddr
			// 
			this.lblAddr.AutoSize = true;
			this.lblAddr.Location = new System.Drawing.Point(41, 6);
			this.lblAddr.Name = "lblAddr";
			this.lblAddr.Size = new System.Drawing.Size(44, 13);
			this.lblAddr.TabIndex = 29;
			this.lblAddr.Text = "Address";
			// 
			// lblIn
			// 
			this.lblIn.AutoSize = true;
			this.lblIn.Location = new System.Drawing.Point(0, 37);
			this.lblIn.Name = "lblIn";
			this.lblIn.Size = new System.Drawing.Size(16, 13);
			this.lblIn.TabIndex = 28;
			this.lblIn.Text = "In";
			// 
			// isS8
			// 
			this.isS8.AutoCheck = false;
			this.isS8.AutoSize = true;
			this.isS8.Location = new System.Drawing.Point(3, 193);
			this.isS8.Name = "isS8";
			this.isS8.Size = new System.Drawing.Size(15, 14);
			this.isS8.TabIndex = 27;
			this.isS8.UseVisualStyleBackColor = true;
			// 
			// isS7
			// 
			this.isS7.AutoCheck = false;
			this.isS7.AutoSize = true;
			this.isS7.Location = new System.Drawing.Point(3, 173);
			this.isS7.Name = "isS7";
			this.isS7.Size = new System.Drawing.Size(15, 14);
			this.isS7.TabIndex = 26;
			this.isS7.UseVisualStyleBackColor = true;
			// 
			// isS6
			// 
			this.isS6.AutoCheck = false;
			this.isS6.AutoSize = true;
			this.isS6.Location = new System.Drawing.Point(3, 153);
			this.isS6.Name = "isS6";
			this.isS6.Size = new System.Drawing.Size(15, 14);
			this.isS6.TabIndex = 25;
			this.isS6.UseVisualStyleBackColor = true;
			// 
			// isS5
			// 
			this.isS5.AutoCheck = false;
			this.isS5.AutoSize = true;
			this.isS5.Location = new System.Drawing.Point(3, 133);
			this.isS5.Name = "isS5";
			this.isS5.Size = new System.Drawing.Size(15, 14);
			this.isS5.TabIndex = 24;
			this.isS5.UseVisualStyleBackColor = true;
			// 
			// isS4
			// 
			this.isS4.AutoCheck = false;
			this.isS4.AutoSize = true;
			this.isS4.Location = new System.Drawing.Point(3, 113);
			this.isS4.Name = "isS4";
			this.isS4.Size = new System.Drawing.Size(15, 14);
			this.isS4.TabIndex = 23;
			this.isS4.UseVisualStyleBackColor = true;
			// 
			// isS3
			// 
			this.isS3.AutoCheck = false;
			this.isS3.AutoSize = true;
			this.isS3.Location = new System.Drawing.Point(3, 93);
			this.isS3.Name = "isS3";
			this.isS3.Size = new System.Drawing.Size(15, 14);
			this.isS3.TabIndex = 22;
			this.isS3.UseVisualStyleBackColor = true;
			// 
			// isS2
			// 
			this.isS2.AutoCheck = false;
			this.isS2.AutoSize = true;
			this.isS2.Location = new System.Drawing.Point(3, 73);
			this.isS2.Name = "isS2";
			this.isS2.Size = new System.Drawing.Size(15, 14);
			this.isS2.TabIndex = 21;
			this.isS2.UseVisualStyleBackColor = true;
			// 
			// isS1
			// 
			this.isS1.AutoCheck = false;
			this.isS1.AutoSize = true;
			this.isS1.Location = new System.Drawing.Point(3, 53);
			this.isS1.Name = "isS1";
			this.isS1.Size = new System.Drawing.Size(15, 14);
			this.isS1.TabIndex = 20;
			this.isS1.UseVisualStyleBackColor = true;
			// 
			// txtAddr
			// 
			this.txtAddr.Location = new System.Drawing.Point(3, 3);
			this.txtAddr.Name = "txtAddr";
			this.txtAddr.ReadOnly = true;
			this.txtAddr.Size = new System.Drawing.Size(32, 20);
			this.txtAddr.TabIndex = 19;
			this.txtAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// isS16
			// 
			this.isS16.AutoCheck = false;
			this.isS16.AutoSize = true;
			this.isS16.Location = new System.Drawing.Point(24, 193);
			this.isS16.Name = "isS16";
			this.isS16.Size = new System.Drawing.Size(15, 14);
			this.isS16.TabIndex = 37;
			this.isS16.UseVisualStyleBackColor = true;
			// 
			// isS15
			// 
			this.isS15.AutoCheck = false;
			this.isS15.AutoSize = true;
			this.isS15.Location = new System.Drawing.Point(24, 173);
			this.isS15.Name = "isS15";
			this.isS15.Size = new System.Drawing.Size(15, 14);
			this.isS15.TabIndex = 36;
			this.isS15.UseVisualStyleBackColor = true;
			// 
			// isS14
			// 
			this.isS14.AutoCheck = false;
			this.isS14.AutoSize = true;
			this.isS14.Location = new System.Drawing.Point(24, 153);
			this.isS14.Name = "isS14";
			this.isS14.Size = new System.Drawing.Size(15, 14);
			this.isS14.TabIndex = 35;
			this.isS14.UseVisualStyleBackColor = true;
			// 
			// isS13
			// 
			this.isS13.AutoCheck = false;
			this.isS13.AutoSize = true;
			this.isS13.Location = new System.Drawing.Point(24, 133);
			this.isS13.Name = "isS13";
			this.isS13.Size = new System.Drawing.Size(15, 14);
			this.isS13.TabIndex = 34;
			this.isS13.UseVisualStyleBackColor = true;
			// 
			// isS12
			// 
			this.isS12.AutoCheck = false;
			this.isS12.AutoSize = true;
			this.isS12.Location = new System.Drawing.Point(24, 113);
			this.isS12.Name = "isS12";
			this.isS12.Size = new System.Drawing.Size(15, 14);
			this.isS12.TabIndex = 33;
			this.isS12.UseVisualStyleBackColor = true;
			// 
			// isS11
			// 
			this.isS11.AutoCheck = false;
			this.isS11.AutoSize = true;
			this.isS11.Location = new System.Drawing.Point(24, 93);
			this.isS11.Name = "isS11";
			this.isS11.Size = new System.Drawing.Size(15, 14);
			this.isS11.TabIndex = 32;
			this.isS11.UseVisualStyleBackColor = true;
			// 
			// isS10
			// 
			this.isS10.AutoCheck = false;
			this.isS10.AutoSize = true;
			this.isS10.Location = new System.Drawing.Point(24, 73);
			this.isS10.Name = "isS10";
			this.isS10.Size = new System.Drawing.Size(15, 14);
			this.isS10.TabIndex = 31;
			this.isS10.UseVisualStyleBackColor = true;
			// 
			// isS9
			// 
			this.isS9.AutoCheck = false;
			this.isS9.AutoSize = true;
			this.isS9.Location = new System.Drawing.Point(24, 53);
			this.isS9.Name = "isS9";
			this.isS9.Size = new System.Drawing.Size(15, 14);
			this.isS9.TabIndex = 30;
			this.isS9.UseVisualStyleBackColor = true;
			// 
			// DIN16Control
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.isS16);
			this.Controls.Add(this.isS15);
			this.Controls.Add(this.isS14);
			this.Controls.Add(this.isS13);
			this.Controls.Add(this.isS12);
			this.Controls.Add(this.isS11);
			this.Controls.Add(this.isS10);
			this.Controls.Add(this.isS9);
			this.Controls.Add(this.lblAddr);
			this.Controls.Add(this.lblIn);
			this.Controls.Add(this.isS8);
			this.Controls.Add(this.isS7);
			this.Controls.Add(this.isS6);
			this.Controls.Add(this.isS5);
			this.Controls.Add(this.isS4);
			this.Controls.Add(this.isS3);
			this.Controls.Add(this.isS2);
			this.Controls.Add(this.isS1);
			this.Controls.Add(this.txtAddr);
			this.Name = "DIN16Control";
			this.Size = new System.Drawing.Size(85, 215);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Designer field list; isS1 to isS8 form the left column and isS9 to isS16 the right.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblAddr;
		private System.Windows.Forms.Label lblIn;
		private System.Windows.Forms.CheckBox isS8;
		private System.Windows.Forms.CheckBox isS7;
		private System.Windows.Forms.CheckBox isS6;
		private System.Windows.Forms.CheckBox isS5;
		private System.Windows.Forms.CheckBox isS4;
		private System.Windows.Forms.CheckBox isS3;
		private System.Windows.Forms.CheckBox isS2;
		private System.Windows.Forms.CheckBox isS1;
		private System.Windows.Forms.TextBox txtAddr;
		private System.Windows.Forms.CheckBox isS16;
		private System.Windows.Forms.CheckBox isS15;
		private System.Windows.Forms.CheckBox isS14;
		private System.Windows.Forms.CheckBox isS13;
		private System.Windows.Forms.CheckBox isS12;
		private System.Windows.Forms.CheckBox isS11;
		private System.Windows.Forms.CheckBox isS10;
		private System.Windows.Forms.CheckBox isS9;
	}
}
