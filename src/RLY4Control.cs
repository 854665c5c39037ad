/*
 * Shows and drives one four-relay output module on the serial bus, at the address passed to Init.
 * A relay box changed by the user rebuilds a relay bitmask and raises a pending-write flag.
 * UpdateControl() writes that mask to the module, then reads the relay outputs back into the
 * boxes. The other UpdateControl overloads and the output-state getters let a caller move the same
 * mask through register arrays or attribute values instead. A second set of boxes holds the
 * module's default relay states, moved in and out of an stDefaultIoState by module index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Gardadex.SerialBus.Communications;
using Divelbiss.Communications;

namespace Gardadex.SerialBus.Controls
{
    public class RLY4Control : SvControl, ISvIoControl
    {
        private SvPacket m_packet;
        private Version m_firmwareVersion;

        private byte m_moduleAddress;
        private CheckBox[] m_rlyCb;
        private CheckBox[] m_defaultCb;
        /// <summary>
        /// Set while code rather than the user changes the relay boxes, so cb_CheckedChanged leaves
        /// m_rlyData and the send flag alone.
        /// </summary>
        private bool m_bUpdatingControls;
        /// <summary>
        /// Pending-write flag, raised by user edits and cleared by whichever consumer takes it
        /// first: UpdateControl() or one of the output-state getters.
        /// </summary>
        private bool m_bSendCommand;
        /// <summary>
        /// Relay bitmask with bit 0 for relay 1 through bit 3 for relay 4; for example, relays 2
        /// and 4 checked gives 0x0A.
        /// </summary>
        private byte m_rlyData;

        private IContainer components;
        private Label m_lblRelays;
        private CheckBox cbRly4;
        private CheckBox cbRly3;
        private CheckBox cbRly2;
        private CheckBox cbRly1;
        private Label m_lblAddress;
        private TextBox m_tbAddress;
        private Label m_lblDefaultRlys;
        private CheckBox cbDefRly4;
        private CheckBox cbDefRly3;
        private CheckBox cbDefRly2;
        private CheckBox cbDefRly1;

        public RLY4Control()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Needs exactly one argument, the module address, and returns false for a null or
        /// differently sized argument list; for example, an address of 74 is shown as "0x4A".
        /// </summary>
        public override bool Init(SvPacket packet, Version firmwareVersion, params System.Object[] args)
        {
            if (null == args)
                return false;

            if (args.Length != 1)
                return false;

            m_moduleAddress = Convert.ToByte(args[0]);

            m_tbAddress.Text = String.Format("0x{0:X}", m_moduleAddress);

            m_packet = packet;
            m_firmwareVersion = firmwareVersion;

            m_rlyCb = new CheckBox[4];
            m_defaultCb = new CheckBox[4];

            for (int x = 0; x < 4; x++)
            {
                // The boxes are looked up by their designer names, so renaming cbRly1..cbRly4 or
                // cbDefRly1..cbDefRly4 makes Find return an empty array and the [0] index throw.
                m_rlyCb[x] = (CheckBox)Controls.Find(String.Format("cbRly{0}", x + 1), true)[0];
                m_rlyCb[x].CheckedChanged += new EventHandler(cb_CheckedChanged);

                // Default boxes get no CheckedChanged handler, because changing a default must not
                // trigger a relay write.
                m_defaultCb[x] = (CheckBox)Controls.Find(String.Format("cbDefRly{0}", x + 1), true)[0];
            }

            m_bUpdatingControls = false;
            m_bSendCommand = false;
            m_rlyData = 0;

            return true;
        }

        public override bool UpdateControl()
        {
            if (m_bSendCommand)
            {
                m_bSendCommand = false;
                // Consumes the pending flag before writing; on failure the flag is raised again so
                // the next call retries the same mask.
                if (m_packet.WriteDigitalOutputs8(m_moduleAddress, (byte)enumDigitalOutputRegisters.Regular, 15, m_rlyData) != TargetCommunications.enumPacketError.NoError)
                {
                    Console.WriteLine("Failed to write module relay outputs");
                    m_bSendCommand = true;
                }

                // Short pause after a write attempt, before the read-back below.
                System.Threading.Thread.Sleep(10);
            }
            
            byte relayStates = 0;

            if (TargetCommunications.enumPacketError.NoError == m_packet.ReadDigitalOutputs8(m_moduleAddress, (byte)enumDigitalOutputRegisters.Regular, out relayStates))
            {
                m_bUpdatingControls = true;

                for (int x = 0; x < 4; x++)
                {
                    // Each bit of the read-back sets one box; relayStates 0x05 checks relays 1 and
                    // 3 and clears 2 and 4.
                    if ((relayStates & (1 << x)) == (1 << x))
                        m_rlyCb[x].Checked = true;
                    else
                        m_rlyCb[x].Checked = false;
                }

                m_bUpdatingControls = false;
            }
            
            return true;
        }

        /// <summary>
        /// Takes the relay states from the low four bits of regOut[offset]; the guard flag keeps
        /// these updates from being treated as user edits.
        /// </summary>
        public bool UpdateControl(ushort[] regIn, ushort[] regOut, int offset)
        {
            m_bUpdatingControls = true;

            for (int x = 0; x < 4; x++)
                m_rlyCb[x].Checked = ((regOut[offset] >> x) & 0x1) == 0 ? false : true;

            m_bUpdatingControls = false;

            return true;
        }

        public bool UpdateControl(int attrib, uint data)
        {
            // Attributes other than AttribSvCurrentOutputs are ignored, but the method still
            // returns true.
            if (attrib == (int)enumModuleAttribute.AttribSvCurrentOutputs)
            {
                m_bUpdatingControls = true;
                for (int x = 0; x < m_rlyCb.Length; x++)
                    m_rlyCb[x].Checked = ((data >> x) & 0x1) == 0 ? false : true;
                m_bUpdatingControls = false;
            }

            return true;
        }

        public bool GetNewOutputState(ushort[] regOut, int offset)
        {
            // Hands out the low four bits and clears the pending flag whether or not a user edit
            // happened.
            regOut[offset] = (ushort)(m_rlyData & 0xF);
            m_bSendCommand = false;
            return true;
        }

        public bool GetNewOutputState(ref uint data)
        {
            // Returns true and the mask only when a user edit is pending, consuming the flag;
            // otherwise data is left unchanged.
            if (m_bSendCommand != false)
            {
                m_bSendCommand = false;
                data = m_rlyData;
                return true;
            }

            return false;
        }

        public bool GetOutputState(ref byte[] data, int offset)
        {
            m_bSendCommand = false;
            // Writes two bytes in BitConverter's platform byte order, so data needs room for
            // offset + 2 bytes.
            BitConverter.GetBytes((Int16)m_rlyData).CopyTo(data, offset);
            return true;
        }

        private void cb_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bUpdatingControls == false)
            {
                // Rebuilt from all four boxes rather than only the sender, so the mask always
                // matches the whole set of boxes.
                m_rlyData = 0;
                for (int x = 0; x < 4; x++)
                {
                    if (m_rlyCb[x].Checked)
                        m_rlyData |= (byte)(1 << x);
                }

                m_bSendCommand = true;
            }
        }

        public override void SetDefaultState(ref stDefaultIoState ioState)
        {
            int index = GetModuleIndex(ModuleType, m_moduleAddress);

            // A null Rly4 array hides the default-relay label and boxes, and leaves them hidden.
            if (ioState.Rly4 == null)
            {
                m_lblDefaultRlys.Visible = false;

                for (int x = 0; x < m_defaultCb.Length; x++)
                    m_defaultCb[x].Visible = false;

                return;
            }

            // An index of -1 means the address is not in this module type's row of the address
            // table, so the boxes keep their states.
            if (index >= 0)
            {
                for (int x = 0; x < m_defaultCb.Length; x++)
                    m_defaultCb[x].Checked = (ioState.Rly4[index] & (byte)(1 << x)) == 0 ? false : true;
            }
        }

        public override void GetDefaultState(ref stDefaultIoState ioState)
        {
            int index = GetModuleIndex(ModuleType, m_moduleAddress);

            if (index >= 0)
            {
                // Replaces the whole byte for this module, taking bit x from default box x.
                ioState.Rly4[index] = 0;
                for (int x = 0; x < m_defaultCb.Length; x++)
                {
                    if (m_defaultCb[x].Checked)
                        ioState.Rly4[index] |= (byte)(1 << x);
                }
            }
        }

        public enumModuleType ModuleType
        {
            get
            {
                // Selects the address-table row used by GetModuleIndex in both default-state
                // methods.
                return enumModuleType.RLY4B;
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

        /// <summary>
        /// Designer layout; the check box Name values must match the strings Init passes to
        /// Controls.Find.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblRelays = new Label();
            this.cbRly4 = new CheckBox();
            this.cbRly3 = new CheckBox();
            this.cbRly2 = new CheckBox();
            this.cbRly1 = new CheckBox();
            this.m_lblAddress = new Label();
            this.m_tbAddress = new TextBox();
            this.m_lblDefaultRlys = new Label();
            this.cbDefRly4 = new CheckBox();
            this.cbDefRly3 = new CheckBox();
            this.cbDefRly2 = new CheckBox();
            this.cbDefRly1 = new CheckBox();
            this.SuspendLayout();
            // 
            // m_lblRelays
            // 
            this.m_lblRelays.AutoSize = true;
            this.m_lblRelays.Location = new Point(3, 39);
            this.m_lblRelays.Name = "m_lblRelays";
            this.m_lblRelays.Size = new Size(24, 13);
            this.m_lblRelays.TabIndex = 45;
            this.m_lblRelays.Text = "Rly";
            // 
            // cbRly4
            // 
            this.cbRly4.AutoSize = true;
            this.cbRly4.Location = new Point(44, 91);
            this.cbRly4.Name = "cbRly4";
            this.cbRly4.Size = new Size(15, 14);
            this.cbRly4.TabIndex = 3;
            this.cbRly4.UseVisualStyleBackColor = true;
            // 
            // cbRly3
            // 
            this.cbRly3.AutoSize = true;
            this.cbRly3.Location = new Point(3, 91);
            this.cbRly3.Name = "cbRly3";
            this.cbRly3.Size = new Size(15, 14);
            this.cbRly3.TabIndex = 2;
            this.cbRly3.UseVisualStyleBackColor = true;
            // 
            // cbRly2
            // 
            this.cbRly2.AutoSize = true;
            this.cbRly2.Location = new Point(44, 55);
            this.cbRly2.Name = "cbRly2";
            this.cbRly2.Size = new Size(15, 14);
            this.cbRly2.TabIndex = 1;
            this.cbRly2.UseVisualStyleBackColor = true;
            // 
            // cbRly1
            // 
            this.cbRly1.AutoSize = true;
            this.cbRly1.Location = new Point(3, 55);
            this.cbRly1.Name = "cbRly1";
            this.cbRly1.Size = new Size(15, 14);
            this.cbRly1.TabIndex = 0;
            this.cbRly1.UseVisualStyleBackColor = true;
            // 
            // m_lblAddress
            // 
            this.m_lblAddress.AutoSize = true;
            this.m_lblAddress.Location = new Point(41, 6);
            this.m_lblAddress.Name = "m_lblAddress";
            this.m_lblAddress.Size = new Size(40, 13);
            this.m_lblAddress.TabIndex = 40;
            this.m_lblAddress.Text = "Module";
            // 
            // m_tbAddress
            // 
            this.m_tbAddress.Location = new Point(3, 3);
            this.m_tbAddress.Name = "m_tbAddress";
            this.m_tbAddress.ReadOnly = true;
            this.m_tbAddress.Size = new Size(32, 20);
            this.m_tbAddress.TabIndex = 39;
            this.m_tbAddress.TextAlign = HorizontalAlignment.Center;
            // 
            // m_lblDefaultRlys
            // 
            this.m_lblDefaultRlys.AutoSize = true;
            this.m_lblDefaultRlys.Location = new Point(3, 123);
            this.m_lblDefaultRlys.Name = "m_lblDefaultRlys";
            this.m_lblDefaultRlys.Size = new Size(69, 13);
            this.m_lblDefaultRlys.TabIndex = 50;
            this.m_lblDefaultRlys.Text = "Default Rly";
            // 
            // cbDefRly4
            // 
            this.cbDefRly4.AutoSize = true;
            this.cbDefRly4.Location = new Point(44, 175);
            this.cbDefRly4.Name = "cbDefRly4";
            this.cbDefRly4.Size = new Size(15, 14);
            this.cbDefRly4.TabIndex = 7;
            this.cbDefRly4.UseVisualStyleBackColor = true;
            // 
            // cbDefRly3
            // 
            this.cbDefRly3.AutoSize = true;
            this.cbDefRly3.Location = new Point(3, 175);
            this.cbDefRly3.Name = "cbDefRly3";
            this.cbDefRly3.Size = new Size(15, 14);
            this.cbDefRly3.TabIndex = 6;
            this.cbDefRly3.UseVisualStyleBackColor = true;
            // 
            // cbDefRly2
            // 
            this.cbDefRly2.AutoSize = true;
            this.cbDefRly2.Location = new Point(44, 139);
            this.cbDefRly2.Name = "cbDefRly2";
            this.cbDefRly2.Size = new Size(15, 14);
            this.cbDefRly2.TabIndex = 5;
            this.cbDefRly2.UseVisualStyleBackColor = true;
            // 
            // cbDefRly1
            // 
            this.cbDefRly1.AutoSize = true;
            this.cbDefRly1.Location = new Point(3, 139);
            this.cbDefRly1.Name = "cbDefRly1";
            this.cbDefRly1.Size = new Size(15, 14);
            this.cbDefRly1.TabIndex = 4;
            this.cbDefRly1.UseVisualStyleBackColor = true;
            // 
            // RLY4Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.m_lblDefaultRlys);
            this.Controls.Add(this.cbDefRly4);
            this.Controls.Add(this.cbDefRly3);
            this.Controls.Add(this.cbDefRly2);
            this.Controls.Add(this.cbDefRly1);
            this.Controls.Add(this.m_lblRelays);
            this.Controls.Add(this.cbRly4);
            this.Controls.Add(this.cbRly3);
            this.Controls.Add(this.cbRly2);
            this.Controls.Add(this.cbRly1);
            this.Controls.Add(this.m_lblAddress);
            this.Controls.Add(this.m_tbAddress);
            this.Name = "RLY4Control";
            this.Size = new Size(82, 215);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
