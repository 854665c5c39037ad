#region Namespace Inclusions
using System;
using System.Threading;
using System.Windows.Forms;

using Gardadex.SerialBus.Communications;
#endregion Namespace Inclusions

namespace Gardadex.SerialBus.Controls
{
    /// <summary>
    /// The control class for displaying and changing the state of a 24 bit digital output.
    /// </summary>
    public partial class DOUT24Control : SvControl, ISvIoControl
    {
        #region Member Data
        private SvPacket m_communication;       
        private Version m_firmwareVersion;
        private Byte m_moduleID = 0;
        private CheckBox[] m_readers;                     
        private CheckBox[] m_switches;          
        private CheckBox[] m_defaultStateCheckboxes;
        /// <summary>
        /// While true, SwitchClicked ignores switch changes. Code that sets Checked from module
        /// data sets it first, so a refresh is never taken as a user change and written back to the
        /// module.
        /// </summary>
        private Boolean m_refreshFormControls = false;
        /// <summary>
        /// Set by SwitchClicked when the user changes a switch. Cleared when the outputs are
        /// written to the module or handed out by GetNewOutputState or GetOutputState.
        /// </summary>
        private Boolean m_updated = false;
        /// <summary>
        /// Bit i mirrors m_switches[i]. It is rebuilt only from the 24 switches, so bits 24 to 31
        /// stay zero.
        /// </summary>
        private UInt32 m_outputs = 0;
        #endregion Member Data

        #region Construction
        /// <summary>
        /// Constructor.
        /// </summary>
        public DOUT24Control()
        {
            InitializeComponent();
        }
        #endregion Construction

        #region ISvControl Methods
        /// <summary>
        /// Initializes the control with the communications to be used in transactions with
        /// the IO module.
        /// </summary>
        /// <param name="packet">
        /// Reference to the communications object used when sending requests to the IO module
        /// to get or set the IO state.
        /// </param>
        /// <param name="firmwareVersion">
        /// Version of the IO module firmware.
        /// </param>
        /// <remarks>
        /// 1.1.9 : Updated to use 32 bit integers for the Digital Inputs and Digital Outputs
        /// as changed in the SerialBus.Communications.SvPacket class.
        /// </remarks>
        public override bool Init(SvPacket packet, Version firmwareVersion, params object[] args)
        {
            // Exactly one argument, the module ID, is accepted. Otherwise Init returns false
            // before any field is changed.
            if ((args == null) ||
                (args.Length != 1))
            {
                return false;
            }

            // Convert.ToByte throws OverflowException for values outside 0 to 255.
            m_moduleID = Convert.ToByte(args[0]);

            m_moduleIDTextBox.Text = string.Format(Localization.DigitalIO_ModuleId, m_moduleID);

            m_communication = packet;
            m_firmwareVersion = firmwareVersion;

            m_readers = new CheckBox[12];
            m_switches = new CheckBox[24];
            m_defaultStateCheckboxes = new CheckBox[24];
            // Controls are looked up by the names built from the localized formats. Find(...)[0]
            // throws if no control has that name, and the cast throws if the control found is not
            // a CheckBox. Only the first 12 indices have readers.
            for (int i = 0; i < 24; i++)
            {
                if (i < 12)
                {
                    m_readers[i] = (CheckBox)(Controls.Find(string.Format(  Localization.DigitalIO_Reader_NumberFormat, i+1 ), true)[0]);
                }

                m_switches[i] = (CheckBox)(Controls.Find(string.Format(     Localization.DigitalIO_Switch_NumberFormat, i+1 ), true)[0]);
                m_switches[ i ].CheckedChanged += new EventHandler( SwitchClicked );

                m_defaultStateCheckboxes[i] = (CheckBox)(Controls.Find(string.Format(Localization.DigitalIO_DefaultState_NumberFormat, i + 1), true)[0]);
            }

            // Clear the flags so the first UpdateControl does not write a stale output state.
            m_refreshFormControls = false;
            m_updated = false;
            m_outputs = 0;
            
            return true;
        }

        /// <summary>
        /// Searches for and updates any outputs as well as the state of each input. The inputs are a 12 bit value
        /// with the LSB in the LSB.
        /// </summary>
        /// <returns>
        /// True for success, false for failure.
        /// </returns>
        /// <remarks>
        /// 1.1.9 : Updated to use 32 bit integers for the Digital Inputs and Digital Outputs
        /// as changed in the SerialBus.Communications.SvPacket class.
        /// 
        /// 1.2.10.0 : Changed to use the enumPacketError enumerated type for return values from communications
        /// operations and no longer attempts to guess if a communications operation successfully completed
        /// based on the type of response.
        /// </remarks>
        public override bool UpdateControl()
        {
            UInt16 inputs;
            UInt32 outputs;
            
            // A pending user change is written before the outputs are read back. The read-back
            // then shows the new state instead of briefly returning the switches to the old one.
            if (m_updated)
            {
                // Cleared before the write and set again on failure, so the next call retries the
                // same m_outputs.
                m_updated = false;
                if (m_communication.WriteDigitalOutputs24(m_moduleID, (byte)enumDigitalOutputRegisters.Regular, m_outputs) != Divelbiss.Communications.TargetCommunications.enumPacketError.NoError)
                {
                    Console.WriteLine(Localization.Console_UC_FailedToSendOutputs);
                    m_updated = true;
                }

                // Pause between the write and the reads that follow it.
                Thread.Sleep(10);
            }               


            // Only the low 12 bits of the 16-bit register are used. On a failed read the reader
            // boxes keep their last state.
            if (m_communication.ReadDigitalInputs16(m_moduleID, (byte)enumDigitalInputRegisters.DigitalInputs, out inputs ) == Divelbiss.Communications.TargetCommunications.enumPacketError.NoError)
            {
                for (int i = 0; i < 12; i++)
                {
                    // Example: inputs 0x0005 checks readers 0 and 2 and clears the rest.
                    if ((inputs & (1 << i)) == (1 << i)) m_readers[i].Checked = true;
                    else m_readers[i].Checked = false;
                }
            }

            if (m_communication.ReadDigitalOutputs24(m_moduleID, (byte)enumDigitalOutputRegisters.Regular, out outputs ) == Divelbiss.Communications.TargetCommunications.enumPacketError.NoError)
            {
                // Suppress SwitchClicked so this read-back does not set m_updated and start
                // another write.
                m_refreshFormControls = true;

                for (int i = 0; i < 24; i++)
                {
                    if ((outputs & (1 << i)) == (1 << i)) m_switches[i].Checked = true;                        
                    else m_switches[i].Checked = false;
                }

                m_refreshFormControls = false;
            }

            // Returns true even when the reads or the write fail.
            return true;    
        }

        /// <summary>
        /// Updates the control using the IO state in the register arrays. Bits in the registers are converted to Checked states
        /// of their respective control. Checked is true if the bit is 1, false if the bit is 0.
        /// </summary>
        /// <param name="regIn">
        /// Reference to the array which contains the state of the digital inputs. Inputs 0 -> 11 are in the register at the
        /// offset with 0 being the LSB of the register.
        /// </param>
        /// <param name="regOut">
        /// Reference to the array which contains the state of the digital outputs. Outputs 0 -> 15 are in the first register with
        /// 0 being the LSB of the register, and outputs 16 -> 23 are in the lower 8 bits of the second register.
        /// </param>
        /// <param name="offset">
        /// Offset into the register array that contains the IO state for this module.
        /// </param>
        /// <returns>
        /// True for success, false for failure.
        /// </returns>
        public bool UpdateControl(UInt16[] regIn, UInt16[] regOut, int offset)
        {
            // The input register holds inputs 0 to 11 in its low bits. regOut[offset] holds
            // outputs 0 to 15 and regOut[offset + 1] holds outputs 16 to 23, so regOut needs at
            // least offset + 2 entries.
            m_refreshFormControls = true;

            for (int i = 0; i < 16; i++)
            {
                if (i < 12)
                {
                    m_readers[i].Checked = !((regIn[offset] >> i & 0x01) == 0x00);
                }

                m_switches[i].Checked = !((regOut[offset] >> i & 0x01) == 0x00);
            }

            for (int i = 0; i < 8; i++)
            {
                // Example: regOut[offset + 1] = 0x0081 checks switches 16 and 23.
                m_switches[i + 16].Checked = !((regOut[offset + 1] >> i & 0x01) == 0x00);
            }

            m_refreshFormControls = false;

            return true;
        }

        /// <summary>
        /// Updates either the inputs or the outputs of the control from a single value. Bits in the value are
        /// converted to Checked states of their respective control.
        /// </summary>
        /// <param name="attrib">
        /// 3 to update the inputs, 4 to update the outputs. Other values are ignored.
        /// </param>
        /// <param name="data">
        /// The IO state with the first IO point in the LSB.
        /// </param>
        /// <returns>
        /// Always true.
        /// </returns>
        public bool UpdateControl(int attrib, UInt32 data)
        {
            // The reader boxes have no CheckedChanged handler, so this branch needs no
            // suppression.
            if (attrib == (int)enumModuleAttribute.AttribSvCurrentInputs)
            {
                for (int i = 0; i < m_readers.Length; i++)
                {
                    m_readers[i].Checked = !((data >> i & 0x01) == 0x00);
                }
            }
            else if (attrib == (int)enumModuleAttribute.AttribSvCurrentOutputs)
            {
                m_refreshFormControls = true;

                // Bits 24 to 31 of data are ignored.
                for (int i = 0; i < m_switches.Length; i++)
                {
                    m_switches[i].Checked = !((data >> i & 0x01) == 0x00);
                }

                m_refreshFormControls = false;
            }

            return true;
        }

        /// <summary>
        /// Writes the current output state of the control to the passed in array and clears the updated flag.
        /// </summary>
        /// <param name="regOut">
        /// Reference to an array of UInt16s used to represent the state of the outputs. Outputs 0 -> 15 are
        /// written to the register at the offset and outputs 16 -> 23 to the lower 8 bits of the next register.
        /// </param>
        /// <param name="offset">
        /// Offset into the the array for the byte that contains the IO state for this module type.
        /// </param>
        /// <returns>
        /// Always true.
        /// </returns>
        public bool GetNewOutputState(UInt16[] regOut, int offset)
        {
            // Example: m_outputs 0x00ABCDEF gives regOut[offset] = 0xCDEF and regOut[offset + 1] =
            // 0x00AB.
            regOut[offset] = (ushort)(m_outputs & 0x0000FFFF);
            regOut[offset + 1] = (ushort)((m_outputs >> 16) & 0x000000FF);

            // Clearing the flag stops UpdateControl from also writing this state to the module.
            m_updated = false;

            return true;
        }

        /// <summary>
        /// Provides the way for the com manager to get the changes in this types control.
        /// </summary>
        /// <param name="data">
        /// The type of this data must match the type of the Set method.
        /// </param>
        /// <returns>
        /// True if there were changes and the out parameter was returned containing the field
        /// to change and the value, false otherwise.
        /// </returns>
        /// <remarks>
        /// 1.1.9 : Updated to use 32 bit integers for the Digital Inputs and Digital Outputs
        /// as changed in the SerialBus.Communications.SvPacket class.
        /// </remarks>
        public bool GetNewOutputState(ref UInt32 data)
        {
            // Each user change is reported once, because the flag is cleared as it is read.
            if (m_updated)
            {
                m_updated = false;

                data = m_outputs;

                return true;
            }

            return false;
        }

        /// <summary>
		/// Writes the state of the module to the passed in array. It will be a four byte value. to convert this to a control state
		/// use the BitConverter.ToUInt32() method.
		/// </summary>
		/// <returns>
		/// Always true.
		/// </returns>		
		public bool GetOutputState(ref Byte[] data, Int32 offset)
		{
            m_updated = false;
            // Four bytes in the machine's byte order. data needs room for offset + 4 bytes, or
            // CopyTo throws.
            BitConverter.GetBytes(m_outputs).CopyTo(data, offset);

            return true;
		}
        
		/// <summary>
		/// Updates the controls that are used to let the user select the desired default state 
		/// for an output.
		/// </summary>
		/// <param name="ioState">
		/// Default IO states which designate the desired default state of the outputs. If no
		/// 24 bit output states are present the default state controls are hidden.
		/// </param>
        /// <remarks>
        /// 1.1.9 : Updated to use 32 bit integers for the Digital Inputs and Digital Outputs
        /// as changed in the SerialBus.Communications.SvPacket class.
        /// </remarks>
		public override void SetDefaultState(ref stDefaultIoState ioState )
		{
            // A negative index means this module has no entry in the default-state arrays.
            int index = GetModuleIndex( enumModuleType.DOUT24B, m_moduleID );

            // No 24-bit default table: the default-state controls are hidden rather than filled.
            if (ioState.Dout24 == null)
            {
                m_defaultStateLabel.Visible = false;

                for (int i = 0; i < m_defaultStateCheckboxes.Length; i++)
                    m_defaultStateCheckboxes[i].Visible = false;

                return;
            }

            // With no matching module entry, the checkboxes keep their current state.
            if (index >= 0)
                for (int i = 0; i < m_defaultStateCheckboxes.Length; i++)
                    m_defaultStateCheckboxes[i].Checked = (((ioState.Dout24[index] & (1 << i)) != 0));
		}
        /// <summary>
		/// Updates the state of the currently selected controls for all of the outputs for this module.
		/// </summary>
		/// <param name="ioState">
		/// Send a reference to the default IO states.  The outputs default state selected in the
		/// controls will be written to the entry for this module.
		/// </param>
        /// <remarks>
        /// 1.1.9 : Updated to use 32 bit integers for the Digital Inputs and Digital Outputs
        /// as changed in the SerialBus.Communications.SvPacket class.
        /// </remarks>
		public override void GetDefaultState( ref stDefaultIoState ioState )
		{
		    int index = GetModuleIndex( enumModuleType.DOUT24B, m_moduleID );
            if (index >= 0)
            {
                // Start from zero so that unchecked boxes clear their bits instead of leaving old
                // ones set.
                ioState.Dout24[index] = 0;
                for (int i = 0; i < m_defaultStateCheckboxes.Length; i++)
                    if (m_defaultStateCheckboxes[i].Checked)
                        ioState.Dout24[index] |= (UInt32)(1L << i);
            }
		}
        #endregion ISvControl Methods

        #region ISvIoControl Methods
        /// <summary>
        /// Returns the module type that a control refers to.
        /// </summary>
        /// <returns>
        /// A valid member of the enmModuleType enumeration.
        /// </returns>
        public enumModuleType ModuleType
        {
            get
            {
                return enumModuleType.DOUT24B;
            }
        }
        #endregion ISvIoControl Methods

        #region Event handlers                
        /// <summary>
        /// When the value of an output switch changes update the output state
        /// and set the updated flag.
        /// </summary>
        private void SwitchClicked( object sender, EventArgs e )
        {
            // The whole value is rebuilt from all 24 switches, so m_outputs always matches the
            // switches whatever the sender was.
            if (!m_refreshFormControls)
            {
                m_outputs = 0;

                for (int i = 0; i < 24; i++)
                {
                    if (m_switches[i].Checked) m_outputs |= ((uint)1 << i);
                }

                m_updated = true;
            }
        }
        #endregion Event handlers
    }
}
