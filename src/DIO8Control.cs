/*
 * Shows one eight-channel digital I/O module as a grid of checkboxes: input, latched-edge and
 * output columns mirror hardware bits, and a fourth column holds a power-up default byte. Init
 * must run before anything else; it stores the packet link, firmware version and address, and
 * gathers the checkboxes into arrays indexed by bit number. Ticking an output box rebuilds
 * dioOutputs and raises outputsUpdated. UpdateControl() then writes that byte over the packet link
 * and reads the hardware back, while the other overloads fill boxes from data the caller supplies.
 * disableOutputs is held true while code refreshes output boxes, so those refreshes are not taken
 * as user commands.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Divelbiss.Communications;
using Gardadex.SerialBus.Communications;

namespace Gardadex.SerialBus.Controls
{
	public class DIO8Control : SvControl, ISvIoControl
	{
		#region Private Member Variables
			private SvPacket spacket;
			private System.Version firmwareVersion;
			private byte address;
			/// <summary>
			/// Each array is indexed by bit number, so element 0 holds the box named with suffix 81
			/// and element 7 holds the box named with suffix 88.
			/// </summary>
			private CheckBox [] checkboxesInputs;
			private CheckBox [] checkboxesOutputs;
			private CheckBox [] checkboxesLatchedEdge;
			private CheckBox [] checkboxesDefaults;
			/// <summary>
			/// While true, ProcessControlCheckedChange ignores CheckedChanged events, so
			/// programmatic refreshes of the output boxes do not change dioOutputs.
			/// </summary>
			private bool disableOutputs;
			/// <summary>
			/// Set by a user edit and consumed by UpdateControl() or GetNewOutputState; it marks
			/// dioOutputs as not yet sent.
			/// </summary>
			private bool outputsUpdated;
			private byte dioOutputs;
			private System.ComponentModel.IContainer components;
			#region ControlLabels and such
				private System.Windows.Forms.Label label1;
				private System.Windows.Forms.Label label2;
				private System.Windows.Forms.CheckBox checkBoxIn81;
				private System.Windows.Forms.CheckBox checkBoxIn82;
				private System.Windows.Forms.CheckBox checkBoxIn83;
				private System.Windows.Forms.CheckBox checkBoxIn84;
				private System.Windows.Forms.CheckBox checkBoxIn85;
				private System.Windows.Forms.CheckBox checkBoxIn86;
				private System.Windows.Forms.CheckBox checkBoxIn87;
				private System.Windows.Forms.CheckBox checkBoxIn88;
				private System.Windows.Forms.TextBox tbAddress;
				private Label label3;
				private System.Windows.Forms.CheckBox checkBoxOut81;
				private System.Windows.Forms.CheckBox checkBoxOut82;
				private System.Windows.Forms.CheckBox checkBoxOut83;
				private System.Windows.Forms.CheckBox checkBoxOut84;
				private System.Windows.Forms.CheckBox checkBoxOut85;
				private System.Windows.Forms.CheckBox checkBoxOut86;
				private System.Windows.Forms.CheckBox checkBoxOut87;
				private System.Windows.Forms.CheckBox checkBoxOut88;
				private Label label4;
				private CheckBox checkBoxEdge81;
				private CheckBox checkBoxEdge82;
				private CheckBox checkBoxEdge83;
				private CheckBox checkBoxEdge84;
				private CheckBox checkBoxEdge85;
				private CheckBox checkBoxEdge86;
				private CheckBox checkBoxEdge87;
				private CheckBox checkBoxEdge88;
				private CheckBox checkBoxDef81;
				private CheckBox checkBoxDef82;
				private CheckBox checkBoxDef83;
				private CheckBox checkBoxDef84;
				private CheckBox checkBoxDef85;
				private CheckBox checkBoxDef86;
				private CheckBox checkBoxDef87;
				private CheckBox checkBoxDef88;
				private System.Windows.Forms.Label label6;
			#endregion
		#endregion

		public DIO8Control()
		{
			InitializeComponent();
		}

		#region Membership

		public override bool Init(SvPacket packet, Version firmwareVersion, params object[] args)
		{
			// Exactly one extra argument, the module address, is required; otherwise the method
			// returns false and nothing is set up.
			if(args == null || args.Length != 1)
				return false;

			address = Convert.ToByte(args[0]);

			this.tbAddress.Text = string.Format("{0}", address);

			this.spacket = packet;
			this.firmwareVersion = firmwareVersion;

			this.checkboxesInputs = new CheckBox[8];
			this.checkboxesLatchedEdge = new CheckBox[8];
			this.checkboxesOutputs = new CheckBox[8];
            this.checkboxesDefaults = new CheckBox[8];

			for(int i = 0; i < 8; i++)
			{				
                // Controls.Find searches nested children by name, and i + 1 maps i = 0 to
                // checkBoxIn81. If a box were renamed, Find would return an empty array and [0]
                // would throw.
                this.checkboxesInputs[i] = (CheckBox)this.Controls.Find(string.Format("checkBoxIn8{0}", i + 1), true)[0];
				this.checkboxesLatchedEdge[i] = (CheckBox)this.Controls.Find(string.Format("checkBoxEdge8{0}", i + 1), true)[0];
				this.checkboxesOutputs[i] = (CheckBox)this.Controls.Find(string.Format("checkBoxOut8{0}", i + 1), true)[0];
				this.checkboxesDefaults[i] = (CheckBox)this.Controls.Find(string.Format("checkBoxDef8{0}", i + 1), true)[0];
                // Only output boxes get the handler; the input and edge boxes have AutoCheck off,
                // so clicking them does nothing.
                checkboxesOutputs[i].CheckedChanged += new EventHandler(ProcessControlCheckedChange);
			}

			// Starts with no pending write, so UpdateControl() sends nothing until the user
			// changes an output.
			this.disableOutputs = false;
			this.outputsUpdated = false;
			this.dioOutputs = 0x00;

			return true;
		}

		public override bool UpdateControl()
		{
			byte input, temp;
			byte output;
			input = 0;

			// A failed write raises the flag again so the next call retries; the 10 ms sleep
			// separates the write from the reads that follow.
			if(this.outputsUpdated)
			{
				outputsUpdated = false;
				if(spacket.WriteDigitalOutputs8(this.address, (byte)enumDigitalOutputRegisters.Regular, 0xFF, this.dioOutputs) != TargetCommunications.enumPacketError.NoError)
				{
					System.Console.WriteLine("Unable to write Outputs");
					outputsUpdated = true;
				}
				System.Threading.Thread.Sleep(10);
			}

			#region Command Input Checkbox
				if(spacket.ReadDigitalInputs8(this.address, (byte)enumDigitalInputRegisters.DigitalInputs, out input) == TargetCommunications.enumPacketError.NoError)
				{
					for(int location = 0; location < 8; location++)
					{
						// For example, input 0x05 checks bits 0 and 2, the boxes named
						// checkBoxIn81 and checkBoxIn83.
						if((input & (0x01 << location)) == (0x01 << location))
							this.checkboxesInputs[location].Checked = true;
						else
							this.checkboxesInputs[location].Checked = false;
					}
				}		
			#endregion
			
			#region Latched Edge Capture
				if(spacket.ReadDigitalInputs8(this.address, 4, out temp) == TargetCommunications.enumPacketError.NoError)
				{
					// Older firmware reports this byte with its bits inverted, so it is flipped
					// first; 0xFE becomes 0x01, checking only the first edge box.
					if(firmwareVersion < SupportedVersions.ver2_1_0_0)
						temp = (byte)~temp;

					for(int location = 0; location < 8; location++)
					{
						if((temp & (0x01 << location)) == (0x01 << location))
							this.checkboxesLatchedEdge[location].Checked = true;
						else
							this.checkboxesLatchedEdge[location].Checked = false;
					}
				}
			#endregion

			#region Command Output Checkbox
				if(spacket.ReadDigitalOutputs8(this.address, (byte)enumDigitalOutputRegisters.Regular, out output) == TargetCommunications.enumPacketError.NoError)
				{
					// Setting Checked raises CheckedChanged. The guard stops the readback from
					// overwriting dioOutputs or queuing another write.
					this.disableOutputs = true;

					for(int location = 0; location < 8; location++)
					{
						if((output & (0x01 << location)) == (0x01 << location))
							this.checkboxesOutputs[location].Checked = true;
						else
							this.checkboxesOutputs[location].Checked = false;
					}
					this.disableOutputs = false;
				}
			#endregion
			return true;
		}

		/// <summary>
		/// regIn[offset] carries inputs in bits 0-7 and latched edges in bits 8-15, while
		/// regOut[offset] carries outputs in bits 0-7. For example, regIn = 0x0301 checks input 1
		/// and edges 1 and 2.
		/// </summary>
		public bool UpdateControl(UInt16 [] regIn, UInt16 [] regOut, int offset)
		{
			this.disableOutputs = true;
			for(int location = 0; location < 8; location++)
			{
                checkboxesInputs[location].Checked = ((regIn[offset] >> location) & 0x01) != 0 ? true : false;
                checkboxesLatchedEdge[location].Checked = ((regIn[offset] >> (location + 8)) & 0x01) != 0 ? true : false;
				checkboxesOutputs[location].Checked = ((regOut[offset] >> location) & 0x01) != 0 ? true : false;
			}
			this.disableOutputs = false;
			return true;
		}

		public bool UpdateControl(int attrib, uint data)
		{
            // Uses the same packing as the array overload. Input data needs no guard because those
            // boxes have no handler; only the output branch sets disableOutputs.
            if (attrib == (int)enumModuleAttribute.AttribSvCurrentInputs)
            {
                for (int i = 0; i < checkboxesInputs.Length; i++)
                    this.checkboxesInputs[i].Checked = ((data >> i) & 0x01) != 0 ? true : false;
                for (int i = 0; i < checkboxesLatchedEdge.Length; i++)
                    this.checkboxesLatchedEdge[i].Checked = ((data >> (i + 8)) & 0x01) != 0 ? true : false;
            }
            else if (attrib == (int)enumModuleAttribute.AttribSvCurrentOutputs)
			{
				this.disableOutputs = true;
				for(int i=0; i < this.checkboxesOutputs.Length; i++)
					this.checkboxesOutputs[i].Checked = ((data >> i) & 0x01) != 0 ? true : false ;
				this.disableOutputs = false;
			}

			return true;
		}

		/// <summary>
		/// Always copies dioOutputs and clears the pending flag, whether or not the user changed
		/// anything.
		/// </summary>
		public bool GetNewOutputState(UInt16 [] regOut, int offset)
		{
			regOut[offset] = (UInt16)(this.dioOutputs & 0xFF);
			this.outputsUpdated = false;
			return true;
		}

		/// <summary>
		/// Returns data only when a user edit is pending, and consumes the flag so each change is
		/// reported once.
		/// </summary>
		public bool GetNewOutputState(ref uint data)
		{
			if(this.outputsUpdated)
			{
				this.outputsUpdated = false;
				data = this.dioOutputs;
				return true;
			}
			return false;
		}

		public bool GetOutputState(ref byte [] data, int offset)
		{
			this.outputsUpdated = false;
			// The cast to short makes BitConverter emit two bytes, so data needs room for two
			// bytes from offset; their order follows the machine's byte order.
			BitConverter.GetBytes((short)this.dioOutputs).CopyTo(data, offset);
			return true;
		}

		#region Control State Functions
		//Set the Default state for the control
		public override void SetDefaultState(ref stDefaultIoState ioState)
		{
			// A negative index is treated as no slot for this module, and the method leaves the
			// state untouched.
			int number = GetModuleIndex(enumModuleType.DIO8, address);

			// A null Dio8 hides the power-up column and its label rather than showing values that
			// cannot be saved.
			if(ioState.Dio8 == null)
			{
				this.label6.Visible = false;
				for(int location = 0; location < checkboxesDefaults.Length; location++)
					this.checkboxesDefaults[location].Visible = false;
			}
			else if(number >= 0)
			{
				for(int location = 0; location < checkboxesDefaults.Length; location++)
					this.checkboxesDefaults[location].Checked = ((ioState.Dio8[number] & (0x01 << location)) != 0x00) ? true : false;
			}
		}

		//Get the Default state from the control
		public override void GetDefaultState(ref stDefaultIoState ioState)
		{
			int number = GetModuleIndex(enumModuleType.DIO8, address);
			
			if(number >= 0 && ioState.Dio8 != null)
			{
				// The byte is rebuilt from zero so that unticked boxes clear their bits; Def81 and
				// Def84 ticked gives 0x09.
				ioState.Dio8[number] = 0x00;
				for(int location = 0; location < checkboxesDefaults.Length; location++)
				{
					if(this.checkboxesDefaults[location].Checked)
						ioState.Dio8[number] |= (byte) (0x01 << location);
				}
			}
		}
		#endregion

		//Command new outputs
		private void ProcessControlCheckedChange(object sender, EventArgs e)
		{
			if(!this.disableOutputs)
			{
				// The whole byte is rebuilt from all eight boxes rather than toggling one bit;
				// Out81 and Out88 ticked gives 0x81.
				dioOutputs = 0x00;
			
				for(int i=0; i < 8; i++)
				{
					if(checkboxesOutputs[i].Checked)
						this.dioOutputs |= (byte)(0x01 << i);
				}

				this.outputsUpdated = true;
			}
		}
		#endregion

		#region Properties
			public enumModuleType ModuleType
			{
				get { return enumModuleType.DIO8; }
			}

		#endregion

		#region Useful Functions
		/// <summary>
		/// Frees the designer components container before the base control disposes itself.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}	
		#endregion

		/// <summary>
		/// Control names set here must match the name patterns that Init passes to Controls.Find,
		/// or Init fails.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxIn81 = new System.Windows.Forms.CheckBox();
            this.checkBoxIn82 = new System.Windows.Forms.CheckBox();
            this.checkBoxIn83 = new System.Windows.Forms.CheckBox();
            this.checkBoxIn84 = new System.Windows.Forms.CheckBox();
            this.checkBoxIn85 = new System.Windows.Forms.CheckBox();
            this.checkBoxIn86 = new System.Windows.Forms.CheckBox();
            this.checkBoxIn87 = new System.Windows.Forms.CheckBox();
            this.checkBoxIn88 = new System.Windows.Forms.CheckBox();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxOut81 = new System.Windows.Forms.CheckBox();
            this.checkBoxOut82 = new System.Windows.Forms.CheckBox();
            this.checkBoxOut83 = new System.Windows.Forms.CheckBox();
            this.checkBoxOut84 = new System.Windows.Forms.CheckBox();
            this.checkBoxOut85 = new System.Windows.Forms.CheckBox();
            this.checkBoxOut86 = new System.Windows.Forms.CheckBox();
            this.checkBoxOut87 = new System.Windows.Forms.CheckBox();
            this.checkBoxOut88 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBoxEdge81 = new System.Windows.Forms.CheckBox();
            this.checkBoxEdge82 = new System.Windows.Forms.CheckBox();
            this.checkBoxEdge83 = new System.Windows.Forms.CheckBox();
            this.checkBoxEdge84 = new System.Windows.Forms.CheckBox();
            this.checkBoxEdge85 = new System.Windows.Forms.CheckBox();
            this.checkBoxEdge86 = new System.Windows.Forms.CheckBox();
            this.checkBoxEdge87 = new System.Windows.Forms.CheckBox();
            this.checkBoxEdge88 = new System.Windows.Forms.CheckBox();
            this.checkBoxDef81 = new System.Windows.Forms.CheckBox();
            this.checkBoxDef82 = new System.Windows.Forms.CheckBox();
            this.checkBoxDef83 = new System.Windows.Forms.CheckBox();
            this.checkBoxDef84 = new System.Windows.Forms.CheckBox();
            this.checkBoxDef85 = new System.Windows.Forms.CheckBox();
            this.checkBoxDef86 = new System.Windows.Forms.CheckBox();
            this.checkBoxDef87 = new System.Windows.Forms.CheckBox();
            this.checkBoxDef88 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 29;
            this.label1.Text = "Output";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 13);
            this.label2.TabIndex = 28;
            this.label2.Text = "In";
            // 
            // checkBoxIn81
            // 
            this.checkBoxIn81.AutoCheck = false;
            this.checkBoxIn81.AutoSize = true;
            this.checkBoxIn81.Location = new System.Drawing.Point(3, 193);
            this.checkBoxIn81.Name = "checkBoxIn81";
            this.checkBoxIn81.Size = new System.Drawing.Size(15, 14);
            this.checkBoxIn81.TabIndex = 27;
            this.checkBoxIn81.UseVisualStyleBackColor = true;
            // 
            // checkBoxIn82
            // 
            this.checkBoxIn82.AutoCheck = false;
            this.checkBoxIn82.AutoSize = true;
            this.checkBoxIn82.Location = new System.Drawing.Point(3, 173);
            this.checkBoxIn82.Name = "checkBoxIn82";
            this.checkBoxIn82.Size = new System.Drawing.Size(15, 14);
            this.checkBoxIn82.TabIndex = 26;
            this.checkBoxIn82.UseVisualStyleBackColor = true;
            // 
            // checkBoxIn83
            // 
            this.checkBoxIn83.AutoCheck = false;
            this.checkBoxIn83.AutoSize = true;
            this.checkBoxIn83.Location = new System.Drawing.Point(3, 153);
            this.checkBoxIn83.Name = "checkBoxIn83";
            this.checkBoxIn83.Size = new System.Drawing.Size(15, 14);
            this.checkBoxIn83.TabIndex = 25;
            this.checkBoxIn83.UseVisualStyleBackColor = true;
            // 
            // checkBoxIn84
            // 
            this.checkBoxIn84.AutoCheck = false;
            this.checkBoxIn84.AutoSize = true;
            this.checkBoxIn84.Location = new System.Drawing.Point(3, 133);
            this.checkBoxIn84.Name = "checkBoxIn84";
            this.checkBoxIn84.Size = new System.Drawing.Size(15, 14);
            this.checkBoxIn84.TabIndex = 24;
            this.checkBoxIn84.UseVisualStyleBackColor = true;
            // 
            // checkBoxIn85
            // 
            this.checkBoxIn85.AutoCheck = false;
            this.checkBoxIn85.AutoSize = true;
            this.checkBoxIn85.Location = new System.Drawing.Point(3, 113);
            this.checkBoxIn85.Name = "checkBoxIn85";
            this.checkBoxIn85.Size = new System.Drawing.Size(15, 14);
            this.checkBoxIn85.TabIndex = 23;
            this.checkBoxIn85.UseVisualStyleBackColor = true;
            // 
            // checkBoxIn86
            // 
            this.checkBoxIn86.AutoCheck = false;
            this.checkBoxIn86.AutoSize = true;
            this.checkBoxIn86.Location = new System.Drawing.Point(3, 93);
            this.checkBoxIn86.Name = "checkBoxIn86";
            this.checkBoxIn86.Size = new System.Drawing.Size(15, 14);
            this.checkBoxIn86.TabIndex = 22;
            this.checkBoxIn86.UseVisualStyleBackColor = true;
            // 
            // checkBoxIn87
            // 
            this.checkBoxIn87.AutoCheck = false;
            this.checkBoxIn87.AutoSize = true;
            this.checkBoxIn87.Location = new System.Drawing.Point(3, 73);
            this.checkBoxIn87.Name = "checkBoxIn87";
            this.checkBoxIn87.Size = new System.Drawing.Size(15, 14);
            this.checkBoxIn87.TabIndex = 21;
            this.checkBoxIn87.UseVisualStyleBackColor = true;
            // 
            // checkBoxIn88
            // 
            this.checkBoxIn88.AutoCheck = false;
            this.checkBoxIn88.AutoSize = true;
            this.checkBoxIn88.Location = new System.Drawing.Point(3, 53);
            this.checkBoxIn88.Name = "checkBoxIn88";
            this.checkBoxIn88.Size = new System.Drawing.Size(15, 14);
            this.checkBoxIn88.TabIndex = 20;
            this.checkBoxIn88.UseVisualStyleBackColor = true;
            // 
            // tbAddress
            // 
            this.tbAddress.Location = new System.Drawing.Point(3, 3);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.ReadOnly = true;
            this.tbAddress.Size = new System.Drawing.Size(32, 20);
            this.tbAddress.TabIndex = 19;
            this.tbAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(41, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 13);
            this.label3.TabIndex = 38;
            this.label3.Text = "Leq";
            // 
            // checkBoxOut81
            // 
            this.checkBoxOut81.AutoSize = true;
            this.checkBoxOut81.Location = new System.Drawing.Point(44, 193);
            this.checkBoxOut81.Name = "checkBoxOut81";
            this.checkBoxOut81.Size = new System.Drawing.Size(15, 14);
            this.checkBoxOut81.TabIndex = 37;
            this.checkBoxOut81.UseVisualStyleBackColor = true;
            // 
            // checkBoxOut82
            // 
            this.checkBoxOut82.AutoSize = true;
            this.checkBoxOut82.Location = new System.Drawing.Point(44, 173);
            this.checkBoxOut82.Name = "checkBoxOut82";
            this.checkBoxOut82.Size = new System.Drawing.Size(15, 14);
            this.checkBoxOut82.TabIndex = 36;
            this.checkBoxOut82.UseVisualStyleBackColor = true;
            // 
            // checkBoxOut83
            // 
            this.checkBoxOut83.AutoSize = true;
            this.checkBoxOut83.Location = new System.Drawing.Point(44, 153);
            this.checkBoxOut83.Name = "checkBoxOut83";
            this.checkBoxOut83.Size = new System.Drawing.Size(15, 14);
            this.checkBoxOut83.TabIndex = 35;
            this.checkBoxOut83.UseVisualStyleBackColor = true;
            // 
            // checkBoxOut84
            // 
            this.checkBoxOut84.AutoSize = true;
            this.checkBoxOut84.Location = new System.Drawing.Point(44, 133);
            this.checkBoxOut84.Name = "checkBoxOut84";
            this.checkBoxOut84.Size = new System.Drawing.Size(15, 14);
            this.checkBoxOut84.TabIndex = 34;
            this.checkBoxOut84.UseVisualStyleBackColor = true;
            // 
            // checkBoxOut85
            // 
            this.checkBoxOut85.AutoSize = true;
            this.checkBoxOut85.Location = new System.Drawing.Point(44, 113);
            this.checkBoxOut85.Name = "checkBoxOut85";
            this.checkBoxOut85.Size = new System.Drawing.Size(15, 14);
            this.checkBoxOut85.TabIndex = 33;
            this.checkBoxOut85.UseVisualStyleBackColor = true;
            // 
            // checkBoxOut86
            // 
            this.checkBoxOut86.AutoSize = true;
            this.checkBoxOut86.Location = new System.Drawing.Point(44, 93);
            this.checkBoxOut86.Name = "checkBoxOut86";
            this.checkBoxOut86.Size = new System.Drawing.Size(15, 14);
            this.checkBoxOut86.TabIndex = 32;
            this.checkBoxOut86.UseVisualStyleBackColor = true;
            // 
            // checkBoxOut87
            // 
            this.checkBoxOut87.AutoSize = true;
            this.checkBoxOut87.Location = new System.Drawing.Point(44, 73);
            this.checkBoxOut87.Name = "checkBoxOut87";
            this.checkBoxOut87.Size = new System.Drawing.Size(15, 14);
            this.checkBoxOut87.TabIndex = 31;
            this.checkBoxOut87.UseVisualStyleBackColor = true;
            // 
            // checkBoxOut88
            // 
            this.checkBoxOut88.AutoSize = true;
            this.checkBoxOut88.Location = new System.Drawing.Point(44, 53);
            this.checkBoxOut88.Name = "checkBoxOut88";
            this.checkBoxOut88.Size = new System.Drawing.Size(15, 14);
            this.checkBoxOut88.TabIndex = 30;
            this.checkBoxOut88.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(62, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 13);
            this.label4.TabIndex = 47;
            this.label4.Text = "Edge";
            // 
            // checkBoxEdge81
            // 
            this.checkBoxEdge81.AutoCheck = false;
            this.checkBoxEdge81.AutoSize = true;
            this.checkBoxEdge81.Location = new System.Drawing.Point(65, 193);
            this.checkBoxEdge81.Name = "checkBoxEdge81";
            this.checkBoxEdge81.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEdge81.TabIndex = 46;
            this.checkBoxEdge81.UseVisualStyleBackColor = true;
            // 
            // checkBoxEdge82
            // 
            this.checkBoxEdge82.AutoCheck = false;
            this.checkBoxEdge82.AutoSize = true;
            this.checkBoxEdge82.Location = new System.Drawing.Point(65, 173);
            this.checkBoxEdge82.Name = "checkBoxEdge82";
            this.checkBoxEdge82.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEdge82.TabIndex = 45;
            this.checkBoxEdge82.UseVisualStyleBackColor = true;
            // 
            // checkBoxEdge83
            // 
            this.checkBoxEdge83.AutoCheck = false;
            this.checkBoxEdge83.AutoSize = true;
            this.checkBoxEdge83.Location = new System.Drawing.Point(65, 153);
            this.checkBoxEdge83.Name = "checkBoxEdge83";
            this.checkBoxEdge83.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEdge83.TabIndex = 44;
            this.checkBoxEdge83.UseVisualStyleBackColor = true;
            // 
            // checkBoxEdge84
            // 
            this.checkBoxEdge84.AutoCheck = false;
            this.checkBoxEdge84.AutoSize = true;
            this.checkBoxEdge84.Location = new System.Drawing.Point(65, 133);
            this.checkBoxEdge84.Name = "checkBoxEdge84";
            this.checkBoxEdge84.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEdge84.TabIndex = 43;
            this.checkBoxEdge84.UseVisualStyleBackColor = true;
            // 
            // checkBoxEdge85
            // 
            this.checkBoxEdge85.AutoCheck = false;
            this.checkBoxEdge85.AutoSize = true;
            this.checkBoxEdge85.Location = new System.Drawing.Point(65, 113);
            this.checkBoxEdge85.Name = "checkBoxEdge85";
            this.checkBoxEdge85.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEdge85.TabIndex = 42;
            this.checkBoxEdge85.UseVisualStyleBackColor = true;
            // 
            // checkBoxEdge86
            // 
            this.checkBoxEdge86.AutoCheck = false;
            this.checkBoxEdge86.AutoSize = true;
            this.checkBoxEdge86.Location = new System.Drawing.Point(65, 93);
            this.checkBoxEdge86.Name = "checkBoxEdge86";
            this.checkBoxEdge86.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEdge86.TabIndex = 41;
            this.checkBoxEdge86.UseVisualStyleBackColor = true;
            // 
            // checkBoxEdge87
            // 
            this.checkBoxEdge87.AutoCheck = false;
            this.checkBoxEdge87.AutoSize = true;
            this.checkBoxEdge87.Location = new System.Drawing.Point(65, 73);
            this.checkBoxEdge87.Name = "checkBoxEdge87";
            this.checkBoxEdge87.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEdge87.TabIndex = 40;
            this.checkBoxEdge87.UseVisualStyleBackColor = true;
            // 
            // checkBoxEdge88
            // 
            this.checkBoxEdge88.AutoCheck = false;
            this.checkBoxEdge88.AutoSize = true;
            this.checkBoxEdge88.Location = new System.Drawing.Point(65, 53);
            this.checkBoxEdge88.Name = "checkBoxEdge88";
            this.checkBoxEdge88.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEdge88.TabIndex = 39;
            this.checkBoxEdge88.UseVisualStyleBackColor = true;
            // 
            // checkBoxDef81
            // 
            this.checkBoxDef81.AutoSize = true;
            this.checkBoxDef81.Location = new System.Drawing.Point(107, 193);
            this.checkBoxDef81.Name = "checkBoxDef81";
            this.checkBoxDef81.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDef81.TabIndex = 55;
            this.checkBoxDef81.UseVisualStyleBackColor = true;
            // 
            // checkBoxDef82
            // 
            this.checkBoxDef82.AutoSize = true;
            this.checkBoxDef82.Location = new System.Drawing.Point(107, 173);
            this.checkBoxDef82.Name = "checkBoxDef82";
            this.checkBoxDef82.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDef82.TabIndex = 54;
            this.checkBoxDef82.UseVisualStyleBackColor = true;
            // 
            // checkBoxDef83
            // 
            this.checkBoxDef83.AutoSize = true;
            this.checkBoxDef83.Location = new System.Drawing.Point(107, 153);
            this.checkBoxDef83.Name = "checkBoxDef83";
            this.checkBoxDef83.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDef83.TabIndex = 53;
            this.checkBoxDef83.UseVisualStyleBackColor = true;
            // 
            // checkBoxDef84
            // 
            this.checkBoxDef84.AutoSize = true;
            this.checkBoxDef84.Location = new System.Drawing.Point(107, 133);
            this.checkBoxDef84.Name = "checkBoxDef84";
            this.checkBoxDef84.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDef84.TabIndex = 52;
            this.checkBoxDef84.UseVisualStyleBackColor = true;
            // 
            // checkBoxDef85
            // 
            this.checkBoxDef85.AutoSize = true;
            this.checkBoxDef85.Location = new System.Drawing.Point(107, 113);
            this.checkBoxDef85.Name = "checkBoxDef85";
            this.checkBoxDef85.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDef85.TabIndex = 51;
            this.checkBoxDef85.UseVisualStyleBackColor = true;
            // 
            // checkBoxDef86
            // 
            this.checkBoxDef86.AutoSize = true;
            this.checkBoxDef86.Location = new System.Drawing.Point(107, 93);
            this.checkBoxDef86.Name = "checkBoxDef86";
            this.checkBoxDef86.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDef86.TabIndex = 50;
            this.checkBoxDef86.UseVisualStyleBackColor = true;
            // 
            // checkBoxDef87
            // 
            this.checkBoxDef87.AutoSize = true;
            this.checkBoxDef87.Location = new System.Drawing.Point(107, 73);
            this.checkBoxDef87.Name = "checkBoxDef87";
            this.checkBoxDef87.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDef87.TabIndex = 49;
            this.checkBoxDef87.UseVisualStyleBackColor = true;
            // 
            // checkBoxDef88
            // 
            this.checkBoxDef88.AutoSize = true;
            this.checkBoxDef88.Location = new System.Drawing.Point(107, 53);
            this.checkBoxDef88.Name = "checkBoxDef88";
            this.checkBoxDef88.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDef88.TabIndex = 48;
            this.checkBoxDef88.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(104, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 26);
            this.label6.TabIndex = 56;
            this.label6.Text = "Power Up State";
            // 
            // DIO8Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.checkBoxDef81);
            this.Controls.Add(this.checkBoxDef82);
            this.Controls.Add(this.checkBoxDef83);
            this.Controls.Add(this.checkBoxDef84);
            this.Controls.Add(this.checkBoxDef85);
            this.Controls.Add(this.checkBoxDef86);
            this.Controls.Add(this.checkBoxDef87);
            this.Controls.Add(this.checkBoxDef88);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.checkBoxEdge81);
            this.Controls.Add(this.checkBoxEdge82);
            this.Controls.Add(this.checkBoxEdge83);
            this.Controls.Add(this.checkBoxEdge84);
            this.Controls.Add(this.checkBoxEdge85);
            this.Controls.Add(this.checkBoxEdge86);
            this.Controls.Add(this.checkBoxEdge87);
            this.Controls.Add(this.checkBoxEdge88);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.checkBoxOut81);
            this.Controls.Add(this.checkBoxOut82);
            this.Controls.Add(this.checkBoxOut83);
            this.Controls.Add(this.checkBoxOut84);
            this.Controls.Add(this.checkBoxOut85);
            this.Controls.Add(this.checkBoxOut86);
            this.Controls.Add(this.checkBoxOut87);
            this.Controls.Add(this.checkBoxOut88);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.checkBoxIn81);
            this.Controls.Add(this.checkBoxIn82);
            this.Controls.Add(this.checkBoxIn83);
            this.Controls.Add(this.checkBoxIn84);
            this.Controls.Add(this.checkBoxIn85);
            this.Controls.Add(this.checkBoxIn86);
            this.Controls.Add(this.checkBoxIn87);
            this.Controls.Add(this.checkBoxIn88);
            this.Controls.Add(this.tbAddress);
            this.Name = "DIO8Control";
            this.Size = new System.Drawing.Size(147, 215);
            this.ResumeLayout(false);
            this.PerformLayout();
		}

	}
}
