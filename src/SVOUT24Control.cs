/*
 * A user control that shows 24 output checkboxes the user can toggle and 24 input checkboxes with
 * AutoCheck off, and keeps a 24-bit output mask in step with a module. Init finds the boxes by
 * name and hooks the output ones. After that, user clicks rebuild the mask and mark it pending.
 * UpdateControl either sends a pending mask through the packet and reads status back, or fills the
 * boxes from register arrays or attribute words the caller supplies. Callers collect the pending
 * mask through the GetNewOutputState and GetOutputState methods, which clear the pending mark.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Gardadex.SerialBus.Communications;
using Divelbiss.Communications;

namespace Gardadex.SerialBus.Controls
{
    public class SVOUT24Control : SvControl, ISvIoControl
    {
        SvPacket packet;
        Version version;

        CheckBox[] checkOutput;
        CheckBox[] checkInput;

        /// <summary>
        /// True while code itself sets checkboxes, so Configuration_CheckedChanged does not mistake
        /// those writes for user edits.
        /// </summary>
        bool updating;
        /// <summary>
        /// Set by a user edit and cleared once the mask is sent or handed to a caller; a failed
        /// send sets it again.
        /// </summary>
        bool outputsChanged;
        /// <summary>
        /// Bit i mirrors output box i+1, so OC01 is bit 0 and OC24 is bit 23; higher bits stay
        /// zero.
        /// </summary>
        uint outputs;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private Label outputLabel;
        private Label inputLabel;
        private CheckBox Ch01;
        private CheckBox Ch02;
        private CheckBox Ch03;
        private CheckBox Ch04;
        private CheckBox Ch05;
        private CheckBox Ch06;
        private CheckBox Ch07;
        private CheckBox Ch08;
        private Label ones;
        private CheckBox OC01;
        private CheckBox OC02;
        private CheckBox OC03;
        private CheckBox OC04;
        private CheckBox OC05;
        private CheckBox OC06;
        private CheckBox OC07;
        private CheckBox OC08;
        private CheckBox OC09;
        private CheckBox OC10;
        private CheckBox OC11;
        private CheckBox OC12;
        private CheckBox OC13;
        private CheckBox OC14;
        private CheckBox OC15;
        private CheckBox OC16;
        private CheckBox OC17;
        private CheckBox OC18;
        private CheckBox OC19;
        private CheckBox OC20;
        private CheckBox OC21;
        private CheckBox OC22;
        private CheckBox OC23;
        private CheckBox OC24;
        private CheckBox Ch09;
        private CheckBox Ch10;
        private CheckBox Ch11;
        private CheckBox Ch12;
        private CheckBox Ch13;
        private CheckBox Ch14;
        private CheckBox Ch15;
        private CheckBox Ch16;
        private CheckBox Ch17;
        private CheckBox Ch18;
        private CheckBox Ch19;
        private CheckBox Ch20;
        private CheckBox Ch21;
        private CheckBox Ch22;
        private CheckBox Ch23;
        private CheckBox Ch24;

		public SVOUT24Control()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

        /// <summary>
        /// Must run before any UpdateControl call or click, because the arrays are null until here.
        /// Format "00" gives names such as "Ch09" for i = 8; Find searches child controls too, and
        /// [0] throws if a name is absent. The mask starts at 0 without reading the boxes.
        /// </summary>
        public override bool Init(SvPacket packet, Version firmwareVersion, params object[] args)
        {
            this.packet = packet;
            this.version = firmwareVersion;

            checkInput = new CheckBox[24];
            checkOutput = new CheckBox[24];

            for (int i = 0; i < 24; ++i)
            {
                checkInput[i] = (CheckBox)(Controls.Find(String.Format("Ch{0:00}", i + 1), true))[0];
                checkOutput[i] = (CheckBox) (Controls.Find(String.Format("OC{0:00}", i + 1), true))[0];
                checkOutput[i].CheckedChanged += new EventHandler(Configuration_CheckedChanged);
            }
            updating = false;
            outputsChanged = false;
            outputs = 0;
            return true;
        }

        /// <summary>
        /// This function retrieves the current output and input status from the module 
        /// and updates all appropriate data and controls.
        /// </summary>
        public override bool UpdateControl()
        {
            // A pending mask is sent before status is read, so the read reflects it. It is split
            // into the low 16 bits and bits 16 to 23: for example, 0x00A50003 is sent as 0x0003
            // and 0xA5.
            if (outputsChanged)
            {
                outputsChanged = false;
                if (packet.SetSvOutputs((ushort)(outputs & 0xffff), (byte)((outputs >> 16)& 0xff)) != TargetCommunications.enumPacketError.NoError)
                {
                    Console.WriteLine("Error in SetUnivOutputs");
                    // Left pending so the next call tries the send again.
                    outputsChanged = true;
                }
                System.Threading.Thread.Sleep(100);
            }

                uint _outputs;
                uint _inputs;
                if (packet.GetSvStatus(out _outputs, out _inputs) == TargetCommunications.enumPacketError.NoError)
                {
                    // If GetSvStatus fails, the boxes keep their old state and the method still
                    // returns true.
                    updating = true;

                    for (int i = 0; i < 24; ++i)
                    {
                        checkInput[i].Checked = (((_inputs >> i) & 0x1) != 0);
                        checkOutput[i].Checked = (((_outputs >> i) & 0x1) != 0);
                    }
                    updating = false;
                }

                return true;
        }
        /// <summary>
        /// regIn[offset] and regOut[offset] hold channels 1 to 16, and the low byte of the next
        /// element holds channels 17 to 24; its high byte is ignored. For example, 0x0081 in
        /// regIn[offset + 1] checks Ch17 and Ch24. Because updating is true, the handler leaves the
        /// outputs field alone, so a pending mask survives these writes.
        /// </summary>
        public bool UpdateControl(ushort[] regIn, ushort[] regOut, int offset)
        {
            updating = true;
            int i = 0;
            for (; i < 16; ++i)
            {
                checkInput[i].Checked = (((regIn[offset] >> i) & 0x1) != 0);
                checkOutput[i].Checked = (((regOut[offset] >> i) & 0x1) != 0);
            }
            for (i = 0; i < 8; ++i)
            {
                checkInput[i + 16].Checked = (((regIn[offset + 1] >> i) & 0x1) != 0);
                checkOutput[i + 16].Checked = (((regOut[offset + 1] >> i) & 0x1) != 0);
            }
            updating = false;
            return true;
        }

        /// <summary>
        /// Any attribute other than the two inputs and outputs values changes no box and still
        /// returns true. Bits above 23 of data are ignored.
        /// </summary>
        public bool UpdateControl(int attrib, uint data)
        {
            updating = true;
            if (attrib == (int)enumModuleAttribute.AttribSvCurrentInputs)
            {
                for (int i = 0; i < checkInput.Length; ++i)
                {
                    checkInput[i].Checked = (((data >> i) & 0x1) != 0);
                }
            }
            else if (attrib == (int)enumModuleAttribute.AttribSvCurrentOutputs)
            {
                for (int i = 0; i < checkOutput.Length; ++i)
                {
                    checkOutput[i].Checked = (((data >> i) & 0x1) != 0);
                }
            }
            updating = false;
            return true;
        }

        /// <summary>
        /// Uses the same two-register layout that UpdateControl reads, and clears the pending mark
        /// whether or not anything changed.
        /// </summary>
        public bool GetNewOutputState(ushort[] regOut, int offset)
        {
            regOut[offset] = (ushort)(outputs & 0xffff);
            regOut[offset + 1] = (ushort)((outputs >> 16) & 0xff);
            outputsChanged = false;
            return true;
        }

        /// <summary>
        /// Copies the mask and returns true only when an edit is pending; otherwise data is left
        /// untouched.
        /// </summary>
        public bool GetNewOutputState(ref uint data)
        {
            if (outputsChanged)
            {
                outputsChanged = false;
                data = outputs;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Writes four bytes in the platform's byte order, so data needs room from offset through
        /// offset + 3; the top byte is always zero.
        /// </summary>
        public bool GetOutputState(ref byte[] data, int offset)
        {
            outputsChanged = false;
            BitConverter.GetBytes(outputs).CopyTo(data, offset);
            return true;
        }

        /// <summary>
        /// Callback fires when the status of one of the output checkboxes changes.
        /// </summary>
        void Configuration_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilds the whole mask from all 24 boxes instead of flipping one bit, so it always
            // matches the boxes. For example, with only OC01 and OC03 checked, outputs becomes
            // 0x5.
            if (!updating)
            {
                outputs = 0;
                for (int i = 0; i < 24; ++i)
                {
                    if (checkOutput[i].Checked)
                    {
                        outputs |= 0x1u << i;
                    }
                }
                outputsChanged = true;
            }
        }

        public enumModuleType ModuleType
        {
            get { return enumModuleType.SVOUT24; }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.outputLabel = new System.Windows.Forms.Label();
            this.inputLabel = new System.Windows.Forms.Label();
            this.Ch01 = new System.Windows.Forms.CheckBox();
            this.Ch02 = new System.Windows.Forms.CheckBox();
            this.Ch03 = new System.Windows.Forms.CheckBox();
            this.Ch04 = new System.Windows.Forms.CheckBox();
            this.Ch05 = new System.Windows.Forms.CheckBox();
            this.Ch06 = new System.Windows.Forms.CheckBox();
            this.Ch07 = new System.Windows.Forms.CheckBox();
            this.Ch08 = new System.Windows.Forms.CheckBox();
            this.ones = new System.Windows.Forms.Label();
            this.OC01 = new System.Windows.Forms.CheckBox();
            this.OC02 = new System.Windows.Forms.CheckBox();
            this.OC03 = new System.Windows.Forms.CheckBox();
            this.OC04 = new System.Windows.Forms.CheckBox();
            this.OC05 = new System.Windows.Forms.CheckBox();
            this.OC06 = new System.Windows.Forms.CheckBox();
            this.OC07 = new System.Windows.Forms.CheckBox();
            this.OC08 = new System.Windows.Forms.CheckBox();
            this.OC09 = new System.Windows.Forms.CheckBox();
            this.OC10 = new System.Windows.Forms.CheckBox();
            this.OC11 = new System.Windows.Forms.CheckBox();
            this.OC12 = new System.Windows.Forms.CheckBox();
            this.OC13 = new System.Windows.Forms.CheckBox();
            this.OC14 = new System.Windows.Forms.CheckBox();
            this.OC15 = new System.Windows.Forms.CheckBox();
            this.OC16 = new System.Windows.Forms.CheckBox();
            this.OC17 = new System.Windows.Forms.CheckBox();
            this.OC18 = new System.Windows.Forms.CheckBox();
            this.OC19 = new System.Windows.Forms.CheckBox();
            this.OC20 = new System.Windows.Forms.CheckBox();
            this.OC21 = new System.Windows.Forms.CheckBox();
            this.OC22 = new System.Windows.Forms.CheckBox();
            this.OC23 = new System.Windows.Forms.CheckBox();
            this.OC24 = new System.Windows.Forms.CheckBox();
            this.Ch09 = new System.Windows.Forms.CheckBox();
            this.Ch10 = new System.Windows.Forms.CheckBox();
            this.Ch11 = new System.Windows.Forms.CheckBox();
            this.Ch12 = new System.Windows.Forms.CheckBox();
            this.Ch13 = new System.Windows.Forms.CheckBox();
            this.Ch14 = new System.Windows.Forms.CheckBox();
            this.Ch15 = new System.Windows.Forms.CheckBox();
            this.Ch16 = new System.Windows.Forms.CheckBox();
            this.Ch17 = new System.Windows.Forms.CheckBox();
            this.Ch18 = new System.Windows.Forms.CheckBox();
            this.Ch19 = new System.Windows.Forms.CheckBox();
            this.Ch20 = new System.Windows.Forms.CheckBox();
            this.Ch21 = new System.Windows.Forms.CheckBox();
            this.Ch22 = new System.Windows.Forms.CheckBox();
            this.Ch23 = new System.Windows.Forms.CheckBox();
            this.Ch24 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // outputLabel
            // 
            this.outputLabel.AutoSize = true;
            this.outputLabel.Location = new System.Drawing.Point(63, 3);
            this.outputLabel.Name = "outputLabel";
            this.outputLabel.Size = new System.Drawing.Size(21, 13);
            this.outputLabel.TabIndex = 31;
            this.outputLabel.Text = "Out";
            // 
            // inputLabel
            // 
            this.inputLabel.AutoSize = true;
            this.inputLabel.Location = new System.Drawing.Point(83, 40);
            this.inputLabel.Name = "inputLabel";
            this.inputLabel.Size = new System.Drawing.Size(26, 13);
            this.inputLabel.TabIndex = 85;
            this.inputLabel.Text = "Inp.";
            // 
            // Ch01
            // 
            this.Ch01.AutoCheck = false;
            this.Ch01.AutoSize = true;
            this.Ch01.Location = new System.Drawing.Point(86, 196);
            this.Ch01.Name = "Ch01";
            this.Ch01.Size = new System.Drawing.Size(15, 14);
            this.Ch01.TabIndex = 84;
            this.Ch01.UseVisualStyleBackColor = true;
            // 
            // Ch02
            // 
            this.Ch02.AutoCheck = false;
            this.Ch02.AutoSize = true;
            this.Ch02.Location = new System.Drawing.Point(86, 176);
            this.Ch02.Name = "Ch02";
            this.Ch02.Size = new System.Drawing.Size(15, 14);
            this.Ch02.TabIndex = 83;
            this.Ch02.UseVisualStyleBackColor = true;
            // 
            // Ch03
            // 
            this.Ch03.AutoCheck = false;
            this.Ch03.AutoSize = true;
            this.Ch03.Location = new System.Drawing.Point(86, 156);
            this.Ch03.Name = "Ch03";
            this.Ch03.Size = new System.Drawing.Size(15, 14);
            this.Ch03.TabIndex = 82;
            this.Ch03.UseVisualStyleBackColor = true;
            // 
            // Ch04
            // 
            this.Ch04.AutoCheck = false;
            this.Ch04.AutoSize = true;
            this.Ch04.Location = new System.Drawing.Point(86, 136);
            this.Ch04.Name = "Ch04";
            this.Ch04.Size = new System.Drawing.Size(15, 14);
            this.Ch04.TabIndex = 81;
            this.Ch04.UseVisualStyleBackColor = true;
            // 
            // Ch05
            // 
            this.Ch05.AutoCheck = false;
            this.Ch05.AutoSize = true;
            this.Ch05.Location = new System.Drawing.Point(86, 116);
            this.Ch05.Name = "Ch05";
            this.Ch05.Size = new System.Drawing.Size(15, 14);
            this.Ch05.TabIndex = 80;
            this.Ch05.UseVisualStyleBackColor = true;
            // 
            // Ch06
            // 
            this.Ch06.AutoCheck = false;
            this.Ch06.AutoSize = true;
            this.Ch06.Location = new System.Drawing.Point(86, 96);
            this.Ch06.Name = "Ch06";
            this.Ch06.Size = new System.Drawing.Size(15, 14);
            this.Ch06.TabIndex = 79;
            this.Ch06.UseVisualStyleBackColor = true;
            // 
            // Ch07
            // 
            this.Ch07.AutoCheck = false;
            this.Ch07.AutoSize = true;
            this.Ch07.Location = new System.Drawing.Point(86, 76);
            this.Ch07.Name = "Ch07";
            this.Ch07.Size = new System.Drawing.Size(15, 14);
            this.Ch07.TabIndex = 78;
            this.Ch07.UseVisualStyleBackColor = true;
            // 
            // Ch08
            // 
            this.Ch08.AutoCheck = false;
            this.Ch08.AutoSize = true;
            this.Ch08.Location = new System.Drawing.Point(86, 56);
            this.Ch08.Name = "Ch08";
            this.Ch08.Size = new System.Drawing.Size(15, 14);
            this.Ch08.TabIndex = 77;
            this.Ch08.UseVisualStyleBackColor = true;
            // 
            // ones
            // 
            this.ones.AutoSize = true;
            this.ones.Location = new System.Drawing.Point(8, 40);
            this.ones.Name = "ones";
            this.ones.Size = new System.Drawing.Size(24, 13);
            this.ones.TabIndex = 76;
            this.ones.Text = "1\'s:";
            // 
            // OC01
            // 
            this.OC01.AutoSize = true;
            this.OC01.Location = new System.Drawing.Point(11, 196);
            this.OC01.Name = "OC01";
            this.OC01.Size = new System.Drawing.Size(15, 14);
            this.OC01.TabIndex = 75;
            this.OC01.UseVisualStyleBackColor = true;
            // 
            // OC02
            // 
            this.OC02.AutoSize = true;
            this.OC02.Location = new System.Drawing.Point(11, 176);
            this.OC02.Name = "OC02";
            this.OC02.Size = new System.Drawing.Size(15, 14);
            this.OC02.TabIndex = 74;
            this.OC02.UseVisualStyleBackColor = true;
            // 
            // OC03
            // 
            this.OC03.AutoSize = true;
            this.OC03.Location = new System.Drawing.Point(11, 156);
            this.OC03.Name = "OC03";
            this.OC03.Size = new System.Drawing.Size(15, 14);
            this.OC03.TabIndex = 73;
            this.OC03.UseVisualStyleBackColor = true;
            // 
            // OC04
            // 
            this.OC04.AutoSize = true;
            this.OC04.Location = new System.Drawing.Point(11, 136);
            this.OC04.Name = "OC04";
            this.OC04.Size = new System.Drawing.Size(15, 14);
            this.OC04.TabIndex = 72;
            this.OC04.UseVisualStyleBackColor = true;
            // 
            // OC05
            // 
            this.OC05.AutoSize = true;
            this.OC05.Location = new System.Drawing.Point(11, 116);
            this.OC05.Name = "OC05";
            this.OC05.Size = new System.Drawing.Size(15, 14);
            this.OC05.TabIndex = 71;
            this.OC05.UseVisualStyleBackColor = true;
            // 
            // OC06
            // 
            this.OC06.AutoSize = true;
            this.OC06.Location = new System.Drawing.Point(11, 96);
            this.OC06.Name = "OC06";
            this.OC06.Size = new System.Drawing.Size(15, 14);
            this.OC06.TabIndex = 70;
            this.OC06.UseVisualStyleBackColor = true;
            // 
            // OC07
            // 
            this.OC07.AutoSize = true;
            this.OC07.Location = new System.Drawing.Point(11, 78);
            this.OC07.Name = "OC07";
            this.OC07.Size = new System.Drawing.Size(15, 14);
            this.OC07.TabIndex = 69;
            this.OC07.UseVisualStyleBackColor = true;
            // 
            // OC08
            // 
            this.OC08.AutoSize = true;
            this.OC08.Location = new System.Drawing.Point(11, 56);
            this.OC08.Name = "OC08";
            this.OC08.Size = new System.Drawing.Size(15, 14);
            this.OC08.TabIndex = 68;
            this.OC08.UseVisualStyleBackColor = true;
            // 
            // OC09
            // 
            this.OC09.AutoSize = true;
            this.OC09.Location = new System.Drawing.Point(32, 196);
            this.OC09.Name = "OC09";
            this.OC09.Size = new System.Drawing.Size(15, 14);
            this.OC09.TabIndex = 93;
            this.OC09.UseVisualStyleBackColor = true;
            // 
            // OC10
            // 
            this.OC10.AutoSize = true;
            this.OC10.Location = new System.Drawing.Point(32, 176);
            this.OC10.Name = "OC10";
            this.OC10.Size = new System.Drawing.Size(15, 14);
            this.OC10.TabIndex = 92;
            this.OC10.UseVisualStyleBackColor = true;
            // 
            // OC11
            // 
            this.OC11.AutoSize = true;
            this.OC11.Location = new System.Drawing.Point(32, 156);
            this.OC11.Name = "OC11";
            this.OC11.Size = new System.Drawing.Size(15, 14);
            this.OC11.TabIndex = 91;
            this.OC11.UseVisualStyleBackColor = true;
            // 
            // OC12
            // 
            this.OC12.AutoSize = true;
            this.OC12.Location = new System.Drawing.Point(32, 136);
            this.OC12.Name = "OC12";
            this.OC12.Size = new System.Drawing.Size(15, 14);
            this.OC12.TabIndex = 90;
            this.OC12.UseVisualStyleBackColor = true;
            // 
            // OC13
            // 
            this.OC13.AutoSize = true;
            this.OC13.Location = new System.Drawing.Point(32, 116);
            this.OC13.Name = "OC13";
            this.OC13.Size = new System.Drawing.Size(15, 14);
            this.OC13.TabIndex = 89;
            this.OC13.UseVisualStyleBackColor = true;
            // 
            // OC14
            // 
            this.OC14.AutoSize = true;
            this.OC14.Location = new System.Drawing.Point(32, 96);
            this.OC14.Name = "OC14";
            this.OC14.Size = new System.Drawing.Size(15, 14);
            this.OC14.TabIndex = 88;
            this.OC14.UseVisualStyleBackColor = true;
            // 
            // OC15
            // 
            this.OC15.AutoSize = true;
            this.OC15.Location = new System.Drawing.Point(32, 78);
            this.OC15.Name = "OC15";
            this.OC15.Size = new System.Drawing.Size(15, 14);
            this.OC15.TabIndex = 87;
            this.OC15.UseVisualStyleBackColor = true;
            // 
            // OC16
            // 
            this.OC16.AutoSize = true;
            this.OC16.Location = new System.Drawing.Point(32, 56);
            this.OC16.Name = "OC16";
            this.OC16.Size = new System.Drawing.Size(15, 14);
            this.OC16.TabIndex = 86;
            this.OC16.UseVisualStyleBackColor = true;
            // 
            // OC17
            // 
            this.OC17.AutoSize = true;
            this.OC17.Location = new System.Drawing.Point(53, 196);
            this.OC17.Name = "OC17";
            this.OC17.Size = new System.Drawing.Size(15, 14);
            this.OC17.TabIndex = 101;
            this.OC17.UseVisualStyleBackColor = true;
            // 
            // OC18
            // 
            this.OC18.AutoSize = true;
            this.OC18.Location = new System.Drawing.Point(53, 176);
            this.OC18.Name = "OC18";
            this.OC18.Size = new System.Drawing.Size(15, 14);
            this.OC18.TabIndex = 100;
            this.OC18.UseVisualStyleBackColor = true;
            // 
            // OC19
            // 
            this.OC19.AutoSize = true;
            this.OC19.Location = new System.Drawing.Point(53, 156);
            this.OC19.Name = "OC19";
            this.OC19.Size = new System.Drawing.Size(15, 14);
            this.OC19.TabIndex = 99;
            this.OC19.UseVisualStyleBackColor = true;
            // 
            // OC20
            // 
            this.OC20.AutoSize = true;
            this.OC20.Location = new System.Drawing.Point(53, 136);
            this.OC20.Name = "OC20";
            this.OC20.Size = new System.Drawing.Size(15, 14);
            this.OC20.TabIndex = 98;
            this.OC20.UseVisualStyleBackColor = true;
            // 
            // OC21
            // 
            this.OC21.AutoSize = true;
            this.OC21.Location = new System.Drawing.Point(53, 116);
            this.OC21.Name = "OC21";
            this.OC21.Size = new System.Drawing.Size(15, 14);
            this.OC21.TabIndex = 97;
            this.OC21.UseVisualStyleBackColor = true;
            // 
            // OC22
            // 
            this.OC22.AutoSize = true;
            this.OC22.Location = new System.Drawing.Point(53, 96);
            this.OC22.Name = "OC22";
            this.OC22.Size = new System.Drawing.Size(15, 14);
            this.OC22.TabIndex = 96;
            this.OC22.UseVisualStyleBackColor = true;
            // 
            // OC23
            // 
            this.OC23.AutoSize = true;
            this.OC23.Location = new System.Drawing.Point(53, 78);
            this.OC23.Name = "OC23";
            this.OC23.Size = new System.Drawing.Size(15, 14);
            this.OC23.TabIndex = 95;
            this.OC23.UseVisualStyleBackColor = true;
            // 
            // OC24
            // 
            this.OC24.AutoSize = true;
            this.OC24.Location = new System.Drawing.Point(53, 56);
            this.OC24.Name = "OC24";
            this.OC24.Size = new System.Drawing.Size(15, 14);
            this.OC24.TabIndex = 94;
            this.OC24.UseVisualStyleBackColor = true;
            // 
            // Ch09
            // 
            this.Ch09.AutoCheck = false;
            this.Ch09.AutoSize = true;
            this.Ch09.Location = new System.Drawing.Point(107, 196);
            this.Ch09.Name = "Ch09";
            this.Ch09.Size = new System.Drawing.Size(15, 14);
            this.Ch09.TabIndex = 109;
            this.Ch09.UseVisualStyleBackColor = true;
            // 
            // Ch10
            // 
            this.Ch10.AutoCheck = false;
            this.Ch10.AutoSize = true;
            this.Ch10.Location = new System.Drawing.Point(107, 176);
            this.Ch10.Name = "Ch10";
            this.Ch10.Size = new System.Drawing.Size(15, 14);
            this.Ch10.TabIndex = 108;
            this.Ch10.UseVisualStyleBackColor = true;
            // 
            // Ch11
            // 
            this.Ch11.AutoCheck = false;
            this.Ch11.AutoSize = true;
            this.Ch11.Location = new System.Drawing.Point(107, 156);
            this.Ch11.Name = "Ch11";
            this.Ch11.Size = new System.Drawing.Size(15, 14);
            this.Ch11.TabIndex = 107;
            this.Ch11.UseVisualStyleBackColor = true;
            // 
            // Ch12
            // 
            this.Ch12.AutoCheck = false;
            this.Ch12.AutoSize = true;
            this.Ch12.Location = new System.Drawing.Point(107, 136);
            this.Ch12.Name = "Ch12";
            this.Ch12.Size = new System.Drawing.Size(15, 14);
            this.Ch12.TabIndex = 106;
            this.Ch12.UseVisualStyleBackColor = true;
            // 
            // Ch13
            // 
            this.Ch13.AutoCheck = false;
            this.Ch13.AutoSize = true;
            this.Ch13.Location = new System.Drawing.Point(107, 116);
            this.Ch13.Name = "Ch13";
            this.Ch13.Size = new System.Drawing.Size(15, 14);
            this.Ch13.TabIndex = 105;
            this.Ch13.UseVisualStyleBackColor = true;
            // 
            // Ch14
            // 
            this.Ch14.AutoCheck = false;
            this.Ch14.AutoSize = true;
            this.Ch14.Location = new System.Drawing.Point(107, 96);
            this.Ch14.Name = "Ch14";
            this.Ch14.Size = new System.Drawing.Size(15, 14);
            this.Ch14.TabIndex = 104;
            this.Ch14.UseVisualStyleBackColor = true;
            // 
            // Ch15
            // 
            this.Ch15.AutoCheck = false;
            this.Ch15.AutoSize = true;
            this.Ch15.Location = new System.Drawing.Point(107, 76);
            this.Ch15.Name = "Ch15";
            this.Ch15.Size = new System.Drawing.Size(15, 14);
            this.Ch15.TabIndex = 103;
            this.Ch15.UseVisualStyleBackColor = true;
            // 
            // Ch16
            // 
            this.Ch16.AutoCheck = false;
            this.Ch16.AutoSize = true;
            this.Ch16.Location = new System.Drawing.Point(107, 56);
            this.Ch16.Name = "Ch16";
            this.Ch16.Size = new System.Drawing.Size(15, 14);
            this.Ch16.TabIndex = 102;
            this.Ch16.UseVisualStyleBackColor = true;
            // 
            // Ch17
            // 
            this.Ch17.AutoCheck = false;
            this.Ch17.AutoSize = true;
            this.Ch17.Location = new System.Drawing.Point(128, 196);
            this.Ch17.Name = "Ch17";
            this.Ch17.Size = new System.Drawing.Size(15, 14);
            this.Ch17.TabIndex = 117;
            this.Ch17.UseVisualStyleBackColor = true;
            // 
            // Ch18
            // 
            this.Ch18.AutoCheck = false;
            this.Ch18.AutoSize = true;
            this.Ch18.Location = new System.Drawing.Point(128, 176);
            this.Ch18.Name = "Ch18";
            this.Ch18.Size = new System.Drawing.Size(15, 14);
            this.Ch18.TabIndex = 116;
            this.Ch18.UseVisualStyleBackColor = true;
            // 
            // Ch19
            // 
            this.Ch19.AutoCheck = false;
            this.Ch19.AutoSize = true;
            this.Ch19.Location = new System.Drawing.Point(128, 156);
            this.Ch19.Name = "Ch19";
            this.Ch19.Size = new System.Drawing.Size(15, 14);
            this.Ch19.TabIndex = 115;
            this.Ch19.UseVisualStyleBackColor = true;
            // 
            // Ch20
            // 
            this.Ch20.AutoCheck = false;
            this.Ch20.AutoSize = true;
            this.Ch20.Location = new System.Drawing.Point(128, 136);
            this.Ch20.Name = "Ch20";
            this.Ch20.Size = new System.Drawing.Size(15, 14);
            this.Ch20.TabIndex = 114;
            this.Ch20.UseVisualStyleBackColor = true;
            // 
            // Ch21
            // 
            this.Ch21.AutoCheck = false;
            this.Ch21.AutoSize = true;
            this.Ch21.Location = new System.Drawing.Point(128, 116);
            this.Ch21.Name = "Ch21";
            this.Ch21.Size = new System.Drawing.Size(15, 14);
            this.Ch21.TabIndex = 113;
            this.Ch21.UseVisualStyleBackColor = true;
            // 
            // Ch22
            // 
            this.Ch22.AutoCheck = false;
            this.Ch22.AutoSize = true;
            this.Ch22.Location = new System.Drawing.Point(128, 96);
            this.Ch22.Name = "Ch22";
            this.Ch22.Size = new System.Drawing.Size(15, 14);
            this.Ch22.TabIndex = 112;
            this.Ch22.UseVisualStyleBackColor = true;
            // 
            // Ch23
            // 
            this.Ch23.AutoCheck = false;
            this.Ch23.AutoSize = true;
            this.Ch23.Location = new System.Drawing.Point(128, 76);
            this.Ch23.Name = "Ch23";
            this.Ch23.Size = new System.Drawing.Size(15, 14);
            this.Ch23.TabIndex = 111;
            this.Ch23.UseVisualStyleBackColor = true;
            // 
            // Ch24
            // 
            this.Ch24.AutoCheck = false;
            this.Ch24.AutoSize = true;
            this.Ch24.Location = new System.Drawing.Point(128, 56);
            this.Ch24.Name = "Ch24";
            this.Ch24.Size = new System.Drawing.Size(15, 14);
            this.Ch24.TabIndex = 110;
            this.Ch24.UseVisualStyleBackColor = true;
            // 
            // SVOUT24Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.Ch17);
            this.Controls.Add(this.Ch18);
            this.Controls.Add(this.Ch19);
            this.Controls.Add(this.Ch20);
            this.Controls.Add(this.Ch21);
            this.Controls.Add(this.Ch22);
            this.Controls.Add(this.Ch23);
            this.Controls.Add(this.Ch24);
            this.Controls.Add(this.Ch09);
            this.Controls.Add(this.Ch10);
            this.Controls.Add(this.Ch11);
            this.Controls.Add(this.Ch12);
            this.Controls.Add(this.Ch13);
            this.Controls.Add(this.Ch14);
            this.Controls.Add(this.Ch15);
            this.Controls.Add(this.Ch16);
            this.Controls.Add(this.OC17);
            this.Controls.Add(this.OC18);
            this.Controls.Add(this.OC19);
            this.Controls.Add(this.OC20);
            this.Controls.Add(this.OC21);
            this.Controls.Add(this.OC22);
            this.Controls.Add(this.OC23);
            this.Controls.Add(this.OC24);
            this.Controls.Add(this.OC09);
            this.Controls.Add(this.OC10);
            this.Controls.Add(this.OC11);
            this.Controls.Add(this.OC12);
            this.Controls.Add(this.OC13);
            this.Controls.Add(this.OC14);
            this.Controls.Add(this.OC15);
            this.Controls.Add(this.OC16);
            this.Controls.Add(this.inputLabel);
            this.Controls.Add(this.Ch01);
            this.Controls.Add(this.Ch02);
            this.Controls.Add(this.Ch03);
            this.Controls.Add(this.Ch04);
            this.Controls.Add(this.Ch05);
            this.Controls.Add(this.Ch06);
            this.Controls.Add(this.Ch07);
            this.Controls.Add(this.Ch08);
            this.Controls.Add(this.ones);
            this.Controls.Add(this.OC01);
            this.Controls.Add(this.OC02);
            this.Controls.Add(this.OC03);
            this.Controls.Add(this.OC04);
            this.Controls.Add(this.OC05);
            this.Controls.Add(this.OC06);
            this.Controls.Add(this.OC07);
            this.Controls.Add(this.OC08);
            this.Controls.Add(this.outputLabel);
            this.Name = "SVOUT24Control";
            this.Size = new System.Drawing.Size(146, 215);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
