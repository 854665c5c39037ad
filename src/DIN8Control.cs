using System;
using System.Windows.Forms;
using System.Drawing;

using Gardadex.SerialBus.Communications;
using Divelbiss.Communications;

namespace Gardadex.SerialBus.Controls
{
	/// <summary>
	/// Read-only view of an eight-input module at one bus address. It has no outputs, so the output
	/// methods report nothing.
	/// </summary>
	public class DIN8Control : SvControl, ISvIoControl
	{
		SvPacket packet;										//Communications packet
		Version firmwareVersion;								//Firmware version
		byte address;											//Module Address
		CheckBox[] input;										//Array of input controls

		public DIN8Control()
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
			// Only one argument is accepted, the module address. Convert.ToByte throws when the
			// value does not fit 0 to 255.
			if (args == null || args.Length != 1)
				return false;
			this.address = Convert.ToByte(args[0]);
			txtAddr.Text = String.Format("{0}", address);
			this.packet = packet;
			this.firmwareVersion = firmwareVersion;
			return true;
		}

		/// <summary>
		/// Updates the control digital input status
		/// </summary>
		/// <returns>Always true</returns>
		public override bool UpdateControl()
		{
			byte data;
			// On a failed read the check boxes keep their last state, and the method still returns
			// true.
			if (packet.ReadDigitalInputs8(address, (byte)enumDigitalInputRegisters.DigitalInputs, out data) == TargetCommunications.enumPacketError.NoError)
				UpdateControl((int)enumModuleAttribute.AttribSvCurrentInputs, data);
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
			// Only the input word at offset is used, and regOut is ignored.
			return UpdateControl((int)enumModuleAttribute.AttribSvCurrentInputs, regIn[offset]);
		}

		/// <summary>
		/// Update input control
		/// </summary>
		/// <param name="attrib">Attribute value</param>
		/// <param name="data">Data returned from unsolicited update</param>
		/// <returns>Always true</returns>
		public bool UpdateControl(int attrib, UInt32 data)
		{
			// Bit n drives input n, so data 0x05 checks inputs 0 and 2. Bits above 7 are ignored,
			// and other attributes change nothing.
			if (attrib == (int)enumModuleAttribute.AttribSvCurrentInputs)
				for (int idx = 0; idx < input.Length; idx++)
					input[idx].Checked = ((data >> idx) & 1) != 0;
			return true;
		}

		/// <summary>
		/// Gets the new state of an input module
		/// </summary>
		/// <param name="data">Data returned</param>
		/// <returns>N/A</returns>
		public bool GetNewOutputState(ref UInt32 data)
		{
			// False tells the caller there is no new output state to send.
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
			// Nothing is written to regOut.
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
			return false;
		}

		/// <summary>
		/// Gets the associated module type
		/// </summary>
		public enumModuleType ModuleType
		{
			get { return enumModuleType.DIN8; }
		}

		/// <summary>
		/// The input array is built here, so it exists before Init. AutoCheck is off so a click
		/// cannot change a displayed input. Input 0 sits at the top and each next one is 20 pixels
		/// lower.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblAddr = new Label();
			this.lblIn = new Label();
			this.txtAddr = new TextBox();
			this.input = new CheckBox[8];
			this.SuspendLayout();
			this.lblAddr.AutoSize = true;
			this.lblAddr.Location = new Point(41, 6);
			this.lblAddr.Name = "lblAddr";
			this.lblAddr.Text = "Address";
			this.lblIn.AutoSize = true;
			this.lblIn.Location = new Point(0, 37);
			this.lblIn.Name = "lblIn";
			this.lblIn.Text = "In";
			this.txtAddr.Location = new Point(3, 3);
			this.txtAddr.Name = "txtAddr";
			this.txtAddr.ReadOnly = true;
			this.txtAddr.Size = new Size(32, 20);
			this.txtAddr.TextAlign = HorizontalAlignment.Center;
			for (int idx = 0; idx < 8; idx++)
			{
				this.input[idx] = new CheckBox();
				this.input[idx].AutoCheck = false;
				this.input[idx].Location = new Point(3, 53 + idx * 20);
				this.input[idx].Name = String.Format("isS{0}", idx + 1);
				this.input[idx].Size = new Size(15, 14);
				this.Controls.Add(this.input[idx]);
			}
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Controls.Add(this.lblAddr);
			this.Controls.Add(this.lblIn);
			this.Controls.Add(this.txtAddr);
			this.Name = "DIN8Control";
			this.Size = new Size(85, 215);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Label lblAddr;
		private Label lblIn;
		private TextBox txtAddr;
	}
}
