/*
 * A WinForms panel for one eight-channel digital output module on the serial bus: it shows eight
 * input bits, eight output bits the user can toggle, and eight default-state boxes. Init must run
 * first, because it stores the packet, firmware version and slave address and fills the din, dout
 * and default_ arrays by looking up the designer controls by name. A user click on an output box
 * packs all checked boxes into byOut and raises bNewState. The parameterless UpdateControl writes
 * that byte to the module, then reads inputs and outputs back, while the other overloads fill the
 * boxes from register or attribute data and the GetNewOutputState/GetOutputState methods hand
 * byOut to a caller. bUpdate is held true while code fills the output boxes, so the change handler
 * does not treat those changes as user edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Gardadex.SerialBus.Communications;
using static Divelbiss.Communications.TargetCommunications;

namespace Gardadex.SerialBus.Controls
{
    public class DOUT8Control : SvControl, ISvIoControl
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label DescriptionText;
        private System.Windows.Forms.CheckBox DIN1StatusCheckBox;
        private System.Windows.Forms.CheckBox DIN2StatusCheckBox;
        private System.Windows.Forms.CheckBox DIN3StatusCheckBox;
        private System.Windows.Forms.CheckBox DIN4StatusCheckBox;
        private System.Windows.Forms.CheckBox DIN5StatusCheckBox;
        private System.Windows.Forms.CheckBox DIN6StatusCheckBox;
        private System.Windows.Forms.CheckBox DIN7StatusCheckBox;
        private System.Windows.Forms.CheckBox DIN8StatusCheckBox;
        private System.Windows.Forms.Label StatusText;
        private System.Windows.Forms.CheckBox DOUT1CheckBox;
        private System.Windows.Forms.CheckBox DOUT2CheckBox;
        private System.Windows.Forms.CheckBox DOUT3CheckBox;
        private System.Windows.Forms.CheckBox DOUT4CheckBox;
        private System.Windows.Forms.CheckBox DOUT5CheckBox;
        private System.Windows.Forms.CheckBox DOUT6CheckBox;
        private System.Windows.Forms.CheckBox DOUT7CheckBox;
        private System.Windows.Forms.CheckBox DOUT8CheckBox;
        private System.Windows.Forms.Label AddressLabel;
        private System.Windows.Forms.TextBox ModuleAddressTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox8;

        /// <summary>
        /// Packet object used for every module read and write; it is null until Init runs.
        /// </summary>
        SvPacket svPacket;
        /// <summary>
        /// Firmware version given to Init; UpdateControl inverts the input bits for firmware older
        /// than 2.1.0.0.
        /// </summary>
        Version Firmware;
        /// <summary>
        /// Bus address of this module, taken from the single Init argument and shown read-only in
        /// ModuleAddressTextBox.
        /// </summary>
        byte bySlaveAddr;
        /// <summary>
        /// Output boxes in bit order: index i holds DOUT(i+1)CheckBox and stands for bit i of
        /// byOut, so bit 0 is the bottom box in the layout.
        /// </summary>
        CheckBox[] dout = new CheckBox[8];
        /// <summary>
        /// Input status boxes in bit order; index i holds DIN(i+1)StatusCheckBox, which has
        /// AutoCheck off so only code changes it.
        /// </summary>
        CheckBox[] din = new CheckBox[8];
        /// <summary>
        /// Default-state boxes checkBox1..checkBox8 in bit order, used by SetDefaultState and
        /// GetDefaultState.
        /// </summary>
        CheckBox[] default_ = new CheckBox[8];
        /// <summary>
        /// True while code, not the user, is setting dout boxes; dout8_CheckedChanged ignores
        /// changes while it is set.
        /// </summary>
        bool bUpdate;
        /// <summary>
        /// Set by a user edit and cleared by whichever path consumes byOut: the write in
        /// UpdateControl, or either GetNewOutputState or GetOutputState.
        /// </summary>
        bool bNewState;
        /// <summary>
        /// Output byte built from the dout boxes, with bit i set when DOUT(i+1) is checked.
        /// </summary>
        byte byOut;
        /// <summary>
        /// DOUT8Control Constructor
        /// </summary>		
        public DOUT8Control()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.DescriptionText = new System.Windows.Forms.Label();
            this.DIN1StatusCheckBox = new System.Windows.Forms.CheckBox();
            this.DIN2StatusCheckBox = new System.Windows.Forms.CheckBox();
            this.DIN3StatusCheckBox = new System.Windows.Forms.CheckBox();
            this.DIN4StatusCheckBox = new System.Windows.Forms.CheckBox();
            this.DIN5StatusCheckBox = new System.Windows.Forms.CheckBox();
            this.DIN6StatusCheckBox = new System.Windows.Forms.CheckBox();
            this.DIN7StatusCheckBox = new System.Windows.Forms.CheckBox();
            this.DIN8StatusCheckBox = new System.Windows.Forms.CheckBox();
            this.StatusText = new System.Windows.Forms.Label();
            this.DOUT1CheckBox = new System.Windows.Forms.CheckBox();
            this.DOUT2CheckBox = new System.Windows.Forms.CheckBox();
            this.DOUT3CheckBox = new System.Windows.Forms.CheckBox();
            this.DOUT4CheckBox = new System.Windows.Forms.CheckBox();
            this.DOUT5CheckBox = new System.Windows.Forms.CheckBox();
            this.DOUT6CheckBox = new System.Windows.Forms.CheckBox();
            this.DOUT7CheckBox = new System.Windows.Forms.CheckBox();
            this.DOUT8CheckBox = new System.Windows.Forms.CheckBox();
            this.AddressLabel = new System.Windows.Forms.Label();
            this.ModuleAddressTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // DescriptionText
            // 
            this.DescriptionText.AutoSize = true;
            this.DescriptionText.Location = new System.Drawing.Point(22, 39);
            this.DescriptionText.Name = "DescriptionText";
            this.DescriptionText.Size = new System.Drawing.Size(26, 13);
            this.DescriptionText.TabIndex = 67;
            this.DescriptionText.Text = "OUT";
            // 
            // DIN1StatusCheckBox
            // 
            this.DIN1StatusCheckBox.AutoCheck = false;
            this.DIN1StatusCheckBox.AutoSize = true;
            this.DIN1StatusCheckBox.Location = new System.Drawing.Point(25, 195);
            this.DIN1StatusCheckBox.Name = "DIN1StatusCheckBox";
            this.DIN1StatusCheckBox.Size = new System.Drawing.Size(15, 14);
            this.DIN1StatusCheckBox.TabIndex = 66;
            this.DIN1StatusCheckBox.UseVisualStyleBackColor = true;
            // 
            // DIN2StatusCheckBox
            // 
            this.DIN2StatusCheckBox.AutoCheck = false;
            this.DIN2StatusCheckBox.AutoSize = true;
            this.DIN2StatusCheckBox.Location = new System.Drawing.Point(25, 175);
            this.DIN2StatusCheckBox.Name = "DIN2StatusCheckBox";
            this.DIN2StatusCheckBox.Size = new System.Drawing.Size(15, 14);
            this.DIN2StatusCheckBox.TabIndex = 65;
            this.DIN2StatusCheckBox.UseVisualStyleBackColor = true;
            // 
            // DIN3StatusCheckBox
            // 
            this.DIN3StatusCheckBox.AutoCheck = false;
            this.DIN3StatusCheckBox.AutoSize = true;
            this.DIN3StatusCheckBox.Location = new System.Drawing.Point(25, 155);
            this.DIN3StatusCheckBox.Name = "DIN3StatusCheckBox";
            this.DIN3StatusCheckBox.Size = new System.Drawing.Size(15, 14);
            this.DIN3StatusCheckBox.TabIndex = 64;
            this.DIN3StatusCheckBox.UseVisualStyleBackColor = true;
            // 
            // DIN4StatusCheckBox
            // 
            this.DIN4StatusCheckBox.AutoCheck = false;
            this.DIN4StatusCheckBox.AutoSize = true;
            this.DIN4StatusCheckBox.Location = new System.Drawing.Point(25, 135);
            this.DIN4StatusCheckBox.Name = "DIN4StatusCheckBox";
            this.DIN4StatusCheckBox.Size = new System.Drawing.Size(15, 14);
            this.DIN4StatusCheckBox.TabIndex = 63;
            this.DIN4StatusCheckBox.UseVisualStyleBackColor = true;
            // 
            // DIN5StatusCheckBox
            // 
            this.DIN5StatusCheckBox.AutoCheck = false;
            this.DIN5StatusCheckBox.AutoSize = true;
            this.DIN5StatusCheckBox.Location = new System.Drawing.Point(25, 115);
            this.DIN5StatusCheckBox.Name = "DIN5StatusCheckBox";
            this.DIN5StatusCheckBox.Size = new System.Drawing.Size(15, 14);
            this.DIN5StatusCheckBox.TabIndex = 62;
            this.DIN5StatusCheckBox.UseVisualStyleBackColor = true;
            // 
            // DIN6StatusCheckBox
            // 
            this.DIN6StatusCheckBox.AutoCheck = false;
            this.DIN6StatusCheckBox.AutoSize = true;
            this.DIN6StatusCheckBox.Location = new System.Drawing.Point(25, 95);
            this.DIN6StatusCheckBox.Name = "DIN6StatusCheckBox";
            this.DIN6StatusCheckBox.Size = new System.Drawing.Size(15, 14);
            this.DIN6StatusCheckBox.TabIndex = 61;
            this.DIN6StatusCheckBox.UseVisualStyleBackColor = true;
            // 
            // DIN7StatusCheckBox
            // 
            this.DIN7StatusCheckBox.AutoCheck = false;
            this.DIN7StatusCheckBox.AutoSize = true;
            this.DIN7StatusCheckBox.Location = new System.Drawing.Point(25, 75);
            this.DIN7StatusCheckBox.Name = "DIN7StatusCheckBox";
            this.DIN7StatusCheckBox.Size = new System.Drawing.Size(15, 14);
            this.DIN7StatusCheckBox.TabIndex = 60;
            this.DIN7StatusCheckBox.UseVisualStyleBackColor = true;
            // 
            // DIN8StatusCheckBox
            // 
            this.DIN8StatusCheckBox.AutoCheck = false;
            this.DIN8StatusCheckBox.AutoSize = true;
            this.DIN8StatusCheckBox.Location = new System.Drawing.Point(25, 55);
            this.DIN8StatusCheckBox.Name = "DIN8StatusCheckBox";
            this.DIN8StatusCheckBox.Size = new System.Drawing.Size(15, 14);
            this.DIN8StatusCheckBox.TabIndex = 59;
            this.DIN8StatusCheckBox.UseVisualStyleBackColor = true;
            // 
            // StatusText
            // 
            this.StatusText.AutoSize = true;
            this.StatusText.Location = new System.Drawing.Point(1, 39);
            this.StatusText.Name = "StatusText";
            this.StatusText.Size = new System.Drawing.Size(24, 13);
            this.StatusText.TabIndex = 58;
            this.StatusText.Text = "IN: ";
            // 
            // DOUT1CheckBox
            // 
            this.DOUT1CheckBox.AutoSize = true;
            this.DOUT1CheckBox.Location = new System.Drawing.Point(4, 195);
            this.DOUT1CheckBox.Name = "DOUT1CheckBox";
            this.DOUT1CheckBox.Size = new System.Drawing.Size(15, 14);
            this.DOUT1CheckBox.TabIndex = 57;
            this.DOUT1CheckBox.UseVisualStyleBackColor = true;
            // 
            // DOUT2CheckBox
            // 
            this.DOUT2CheckBox.AutoSize = true;
            this.DOUT2CheckBox.Location = new System.Drawing.Point(4, 175);
            this.DOUT2CheckBox.Name = "DOUT2CheckBox";
            this.DOUT2CheckBox.Size = new System.Drawing.Size(15, 14);
            this.DOUT2CheckBox.TabIndex = 56;
            this.DOUT2CheckBox.UseVisualStyleBackColor = true;
            // 
            // DOUT3CheckBox
            // 
            this.DOUT3CheckBox.AutoSize = true;
            this.DOUT3CheckBox.Location = new System.Drawing.Point(4, 155);
            this.DOUT3CheckBox.Name = "DOUT3CheckBox";
            this.DOUT3CheckBox.Size = new System.Drawing.Size(15, 14);
            this.DOUT3CheckBox.TabIndex = 55;
            this.DOUT3CheckBox.UseVisualStyleBackColor = true;
            // 
            // DOUT4CheckBox
            // 
            this.DOUT4CheckBox.AutoSize = true;
            this.DOUT4CheckBox.Location = new System.Drawing.Point(4, 135);
            this.DOUT4CheckBox.Name = "DOUT4CheckBox";
            this.DOUT4CheckBox.Size = new System.Drawing.Size(15, 14);
            this.DOUT4CheckBox.TabIndex = 54;
            this.DOUT4CheckBox.UseVisualStyleBackColor = true;
            // 
            // DOUT5CheckBox
            // 
            this.DOUT5CheckBox.AutoSize = true;
            this.DOUT5CheckBox.Location = new System.Drawing.Point(4, 115);
            this.DOUT5CheckBox.Name = "DOUT5CheckBox";
            this.DOUT5CheckBox.Size = new System.Drawing.Size(15, 14);
            this.DOUT5CheckBox.TabIndex = 53;
            this.DOUT5CheckBox.UseVisualStyleBackColor = true;
            // 
            // DOUT6CheckBox
            // 
            this.DOUT6CheckBox.AutoSize = true;
            this.DOUT6CheckBox.Location = new System.Drawing.Point(4, 95);
            this.DOUT6CheckBox.Name = "DOUT6CheckBox";
            this.DOUT6CheckBox.Size = new System.Drawing.Size(15, 14);
            this.DOUT6CheckBox.TabIndex = 52;
            this.DOUT6CheckBox.UseVisualStyleBackColor = true;
            // 
            // DOUT7CheckBox
            // 
            this.DOUT7CheckBox.AutoSize = true;
            this.DOUT7CheckBox.Location = new System.Drawing.Point(4, 75);
            this.DOUT7CheckBox.Name = "DOUT7CheckBox";
            this.DOUT7CheckBox.Size = new System.Drawing.Size(15, 14);
            this.DOUT7CheckBox.TabIndex = 51;
            this.DOUT7CheckBox.UseVisualStyleBackColor = true;
            // 
            // DOUT8CheckBox
            // 
            this.DOUT8CheckBox.AutoSize = true;
            this.DOUT8CheckBox.Location = new System.Drawing.Point(4, 55);
            this.DOUT8CheckBox.Name = "DOUT8CheckBox";
            this.DOUT8CheckBox.Size = new System.Drawing.Size(15, 14);
            this.DOUT8CheckBox.TabIndex = 50;
            this.DOUT8CheckBox.UseVisualStyleBackColor = true;
            // 
            // AddressLabel
            // 
            this.AddressLabel.AutoSize = true;
            this.AddressLabel.Location = new System.Drawing.Point(42, 8);
            this.AddressLabel.Name = "AddressLabel";
            this.AddressLabel.Size = new System.Drawing.Size(50, 13);
            this.AddressLabel.TabIndex = 49;
            this.AddressLabel.Text = "Address/ID";
            // 
            // ModuleAddressTextBox
            // 
            this.ModuleAddressTextBox.Location = new System.Drawing.Point(4, 5);
            this.ModuleAddressTextBox.Name = "ModuleAddressTextBox";
            this.ModuleAddressTextBox.ReadOnly = true;
            this.ModuleAddressTextBox.Size = new System.Drawing.Size(32, 20);
            this.ModuleAddressTextBox.TabIndex = 48;
            this.ModuleAddressTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(74, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 26);
            this.label1.TabIndex = 76;
            this.label1.Text = "Default";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(77, 195);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 75;
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(77, 175);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(15, 14);
            this.checkBox2.TabIndex = 74;
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(77, 155);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(15, 14);
            this.checkBox3.TabIndex = 73;
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(77, 135);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(15, 14);
            this.checkBox4.TabIndex = 72;
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(77, 115);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(15, 14);
            this.checkBox5.TabIndex = 71;
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(77, 95);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(15, 14);
            this.checkBox6.TabIndex = 70;
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(77, 75);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(15, 14);
            this.checkBox7.TabIndex = 69;
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new System.Drawing.Point(77, 55);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(15, 14);
            this.checkBox8.TabIndex = 68;
            this.checkBox8.UseVisualStyleBackColor = true;
            // 
            // DOUT8Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.checkBox5);
            this.Controls.Add(this.checkBox6);
            this.Controls.Add(this.checkBox7);
            this.Controls.Add(this.checkBox8);
            this.Controls.Add(this.DescriptionText);
            this.Controls.Add(this.DIN1StatusCheckBox);
            this.Controls.Add(this.DIN2StatusCheckBox);
            this.Controls.Add(this.DIN3StatusCheckBox);
            this.Controls.Add(this.DIN4StatusCheckBox);
            this.Controls.Add(this.DIN5StatusCheckBox);
            this.Controls.Add(this.DIN6StatusCheckBox);
            this.Controls.Add(this.DIN7StatusCheckBox);
            this.Controls.Add(this.DIN8StatusCheckBox);
            this.Controls.Add(this.StatusText);
            this.Controls.Add(this.DOUT1CheckBox);
            this.Controls.Add(this.DOUT2CheckBox);
            this.Controls.Add(this.DOUT3CheckBox);
            this.Controls.Add(this.DOUT4CheckBox);
            this.Controls.Add(this.DOUT5CheckBox);
            this.Controls.Add(this.DOUT6CheckBox);
            this.Controls.Add(this.DOUT7CheckBox);
            this.Controls.Add(this.DOUT8CheckBox);
            this.Controls.Add(this.AddressLabel);
            this.Controls.Add(this.ModuleAddressTextBox);
            this.Name = "DOUT8SvControl";
            this.Size = new System.Drawing.Size(116, 215);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion		

        /// <summary>
        /// Initializes the control
        /// </summary>
        /// <param name="packet">SvPacket that can be used for communication.</param>
        /// <param name="firmwareVersion">Version of the firmware</param>
        /// <param name="args">Arguments needed</param>
        /// <returns>Returns true if the initialization succeeds</returns>
        public override bool Init(Gardadex.SerialBus.Communications.SvPacket packet, System.Version firmwareVersion, params object[] args)
        {
            // Exactly one argument is required, the slave address; null or any other count fails
            // without touching state.
            if (args == null || args.Length != 1)
            {
                ///We are expecting a single byte that represents the slave address.
                return false;
            }
            // Convert.ToByte throws for values outside 0 to 255 instead of returning false.
            bySlaveAddr = Convert.ToByte(args[0]);
            ModuleAddressTextBox.Text = string.Format("{0:d}", bySlaveAddr);
            svPacket = packet;
            Firmware = firmwareVersion;

            /// * Save a list that keeps track of the status checkboxes. */
            for (int i = 0; i < 8; i++)
            {
                // Controls.Find searches child controls by Name and [0] takes the first match, so
                // renaming a designer control makes this index throw.
                din[i] = (CheckBox)Controls.Find("DIN" + (i + 1).ToString() + "StatusCheckBox", true)[0];
                dout[i] = (CheckBox)Controls.Find("DOUT" + (i + 1).ToString() + "CheckBox", true)[0];
                dout[i].CheckedChanged += dout8_CheckedChanged;
                default_[i] = (CheckBox)Controls.Find("checkBox" + (i + 1).ToString(), true)[0];
            }
            
            // Init clears all three state fields, so no output write is pending until the user
            // changes a box.
            bUpdate = false;
            bNewState = false;
            byOut = 0;
            
            return true;
        }

        public override bool UpdateControl()
        {
            byte input = 0;
            /// * Request data from the DOUT8 Module */

            
            if (bNewState)
            {
                /// * Write the data first */
                bNewState = false;
                // The flag is cleared before the write and set again on failure, so the next
                // UpdateControl call retries the same byOut.
                enumPacketError error = svPacket.WriteDigitalOutputs8(bySlaveAddr, (byte)enumDigitalOutputRegisters.Regular, 255, byOut);
                if( error != enumPacketError.NoError)
                {
                    Console.WriteLine("Communications Error.  Unable to update Output Status.");
                    bNewState = true;
                }
                // Waits 10 ms after the write attempt before the reads below.
                System.Threading.Thread.Sleep(10);
            }
            
            // On a read error the input boxes keep their last shown state.
            enumPacketError packetError = svPacket.ReadDigitalInputs8(bySlaveAddr, 4, out input);
            if (packetError == enumPacketError.NoError)
            {
                if (Firmware < SupportedVersions.ver2_1_0_0)
                {
                    input = (byte)~input;
                }
                for (int i = 0; i < 8; i++)
                {
                    // Bit i maps to din[i]; e.g. input 0x05 checks DIN1 and DIN3.
                    if ((input & (byte)(1 << i)) == (byte)(1 << i))
                        din[i].Checked = true;
                    else
                        din[i].Checked = false;
                }
            }
            // The outputs are read back after any write, and bUpdate is held around the box
            // updates so the handler does not rebuild byOut and queue a write of the module's own
            // state.
            packetError = svPacket.ReadDigitalOutputs8(bySlaveAddr, (byte)enumDigitalOutputRegisters.Regular, out input);
            if (packetError == enumPacketError.NoError)
            {
                bUpdate = true;
                for (int i = 0; i < 8; i++)
                {
                    if ((input & (byte)(1 << i)) == (byte)(1 << i))
                        dout[i].Checked = true;
                    else
                        dout[i].Checked = false;
                }
                bUpdate = false;
            }


            // Returns true even when a read or write failed; errors show only as console text and
            // unchanged boxes.
            return true;
        }

        /// <summary>
        /// This function is used to update the control from a series of 16bit data items.
        /// </summary>
        /// <param name="regIn">A pointer to an array of registers that represent the "In" data.</param>
        /// <param name="regOut">A pointer to an array of registers that represent the "Out" data.</param>
        /// <param name="offset">An offset into regIn and regOut to locate data specific to this module type.</param>
        /// <returns></returns>
        public bool UpdateControl(ushort[] regIn, ushort[] regOut, int offset)
        {
            // Only the low 8 bits of regIn[offset] and regOut[offset] are used, and offset must
            // index both arrays.
            bUpdate = true;
            for (int i = 0; i < 8; i++)
            {
                din[i].Checked = ((regIn[offset] >> i) & 0x01) == 0 ? false : true;
                dout[i].Checked = ((regOut[offset] >> i) & 0x01) == 0 ? false : true;
            }
            bUpdate = false;
            return true;
        }

        /// <summary>
        /// This function is used to update the control from a 32 bit data item.
        /// </summary>
        /// <param name="attrib">The attribute that was changed.</param>
        /// <param name="data">The data item returned from a Get function.</param>
        /// <returns></returns>
        public bool UpdateControl(int attrib, uint data)
        {
            // Any other attribute changes nothing and still returns true; only bits 0 to 7 of data
            // are used, because each array has 8 boxes.
            if (attrib == (int)enumModuleAttribute.AttribSvCurrentInputs) /* Digital Input */
            {
                for (int i = 0; i < din.Length; i++)
                {
                    din[i].Checked = ((data >> i) & 0x01) == 0 ? false : true;
                }
            }
            else if (attrib == (int)enumModuleAttribute.AttribSvCurrentOutputs) /* Digital Outputs */
            {
                bUpdate = true;
                for (int i = 0; i < dout.Length; i++)
                {
                    dout[i].Checked = ((data >> i) & 0x01) == 0 ? false : true;
                }
                bUpdate = false;
            }            
            return true;
        }

        /// <summary>
        /// GetNewOutputState is used to get register data to be sent out to the PLC.
        /// </summary>
        /// <param name="regOut">The array to save data</param>
        /// <param name="offset">The offset into the array</param>
        /// <returns></returns>
        public bool GetNewOutputState(ushort[] regOut, int offset)
        {
            // Copies byOut into the register and clears the pending flag, so the parameterless
            // UpdateControl will not also write it.
            regOut[offset] = (ushort)(byOut & 0xFF);
            bNewState = false;
            return true;
        }

        /// <summary>
        /// This function returns true when new output state information is
        /// available. Also returns whether or not the output needs "busmaster" support.
        /// </summary>
        /// <param name="data">The 32bit data item</param>
        /// <returns></returns>
        public bool GetNewOutputState(ref uint data)
        {
            // Hands out each user change once; a second call with no new edit returns false and
            // leaves data unchanged.
            if (bNewState)
            {
                bNewState = false;
                data = byOut;
                return true;
            }
            return false;
        }

        /// <summary>
        /// This function returns true always.  The GetNewOutputState is always the most recently updated information, so there is no difference.
        /// </summary>
        /// <param name="data">The array to save data</param>
        /// <returns></returns>
        public bool GetOutputState(ref byte[] data, int offset)
        {
            bNewState = false;

            // Writes two bytes starting at offset, in BitConverter's byte order, with the high
            // byte zero, so data needs room for offset + 2.
            BitConverter.GetBytes((short)byOut).CopyTo(data, offset);

            return true;
        }

        /// <summary>
        /// Returns the module type
        /// </summary>
        public enumModuleType ModuleType
        {
            get { return enumModuleType.DOUT8; }
        }

        /// <summary>
        /// Sets the default state for the I/O modules.
        /// </summary>
        /// <param name="ioState"></param>
        public override void SetDefaultState(ref stDefaultIoState ioState)
        {
            // A negative index leaves the default boxes as they are.
            int index = GetModuleIndex(enumModuleType.DOUT8, bySlaveAddr);
            // A null Dout8 array hides the whole Default column, including label1.
            if (ioState.Dout8 == null)
            {
                label1.Visible = false;
                for (int i = 0; i < default_.Length; i++)
                {
                    default_[i].Visible = false;
                }
                return;
            }
            if (index >= 0)
            {
                for (int i = 0; i < default_.Length; i++)
                {
                    // Bit i of this module's default byte sets default_[i]; e.g. 0x80 checks only
                    // checkBox8.
                    default_[i].Checked = ((ioState.Dout8[index] & (byte)(1 << i)) == 0 ? false : true);
                }
            }
            return;
        }

        /// <summary>
        /// Returns the default state information.
        /// </summary>
        /// <param name="ioState"></param>
        public override void GetDefaultState(ref stDefaultIoState ioState)
        {
            // When index is not negative, Dout8 must be non-null, because the byte is cleared and
            // rebuilt from the boxes.
            int index = GetModuleIndex(enumModuleType.DOUT8, bySlaveAddr);
            if (index >= 0)
            {
                ioState.Dout8[index] = 0;
                for (int i = 0; i < default_.Length; i++)
                {
                    if (default_[i].Checked)
                        ioState.Dout8[index] |= (byte)(1 << i);
                }
            }

            return;
        }
        /// <summary>
        /// Event handler that responds when the state of a digital
        /// output changes.
        /// </summary>
        private void dout8_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilds the whole byte from all eight boxes, e.g. DOUT1 and DOUT4 checked gives
            // byOut 0x09.
            if (!bUpdate)
            {
                byOut = 0;
                for (int i = 0; i < 8; i++)
                {
                    if (dout[i].Checked)
                        byOut |= (byte)(1 << i);
                }
                bNewState = true;
            }
        }



    }
}
