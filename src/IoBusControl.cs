using Divelbiss.Communications;
using Divelbiss.Util;
using Gardadex.SerialBus.Communications;
using System;
using System.Windows.Forms;

namespace Gardadex.SerialBus.Controls
{
    public partial class IoBusControl : SvControl
    {
        SvPacket m_packet = null;
        Version m_firmwareVersion = null;
        /// <summary>
        /// Stays false until GetModules succeeds, so module discovery is tried again on every
        /// update until then; Init clears it.
        /// </summary>
        bool m_initialized = false;
        /// <summary>
        /// Set by the button and cleared only when SetDefaultIoState2 succeeds, so a failed write
        /// is tried again on each later update.
        /// </summary>
        bool m_updateState = false;


        public IoBusControl()
        {
            InitializeComponent();
        }

        public override bool Init(SvPacket packet, Version firmwareVersion, params object[] args)
        {
            m_packet = packet;
            m_firmwareVersion = firmwareVersion;
            m_initialized = false;

            return true;
        }

        public override bool UpdateControl()
        {
            byte[] modules = null;
            if (m_initialized == false)
            {
                stDefaultIoState state = new stDefaultIoState();
                if (m_firmwareVersion > SupportedVersions.ver2_1_0_0)
                {
                    m_packet.GetDefaultIoState(ref state);
                }

                if (m_packet.GetModules(ref modules) == TargetCommunications.enumPacketError.NoError)
                {
                    m_initialized = true;

                    // the array may contain multiple modules per type.  We will have to iterate through the list
                    // so we know the base address.

                    for (int i = 0; i < 8; i++)
                    {
                        // Each byte of modules is a bitmap for module type i, and bit j marks a
                        // module at moduleAddress[i * 8 + j]; for example modules[2] = 0x05 sets
                        // bits 0 and 2, giving two type-2 entries at moduleAddress[16] and
                        // moduleAddress[18].
                        for (int j = 0; j < 8; j++)
                        {
                            if ((modules[i] & (1 << j)) == (1 << j))
                            {
                                ListViewItem items = new ListViewItem(string.Format("{0}", moduleAddress[i * 8 + j]));
                                items.SubItems.Add(((enumModuleType)i).GetStringValue());
                                m_listView.Items.Add(items);

                                // A child is added only if a control exists for the type and its
                                // Init accepts the module address; the list row above is added
                                // either way.
                                SvControl ctrl = ControlGenerator.GetControl((enumModuleType)i, m_firmwareVersion) as SvControl;
                                if (ctrl != null)
                                {
                                    if (ctrl.Init(m_packet, m_firmwareVersion, moduleAddress[i * 8 + j]))
                                    {
                                        m_flowLayoutPanel.Controls.Add(ctrl);

                                        if (m_firmwareVersion > SupportedVersions.ver2_1_0_0)
                                        {
                                            ctrl.SetDefaultState(ref state);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (m_updateState == true)
            {
                stDefaultIoState state = new stDefaultIoState();
                // A fresh, initialized state is passed to every child's GetDefaultState in panel
                // order, so the children fill it in before it is written.
                state.Init();

                for (int i = 0; i < m_flowLayoutPanel.Controls.Count; i++)
                {
                    SvControl ctrl = m_flowLayoutPanel.Controls[i] as SvControl;
                    ctrl.GetDefaultState(ref state);
                }

                if (m_packet.SetDefaultIoState2(state) == TargetCommunications.enumPacketError.NoError)
                {
                    m_updateState = false;
                    // Reading the state back after a successful write lets the children show what
                    // the target stored.
                    if (m_packet.GetDefaultIoState(ref state) == TargetCommunications.enumPacketError.NoError)
                    {
                        for (int i = 0; i < m_flowLayoutPanel.Controls.Count; i++)
                        {
                            SvControl ctrl = m_flowLayoutPanel.Controls[i] as SvControl;
                            ctrl.SetDefaultState(ref state);
                        }
                    }
                }
            }

            // Children are refreshed on every call, after any discovery or default-state write
            // above.
            foreach (Control c in m_flowLayoutPanel.Controls)
            {
                ((SvControl)c).UpdateControl();
            }

            return true;
        }

        private void m_listView_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void m_button_Click(object sender, EventArgs e)
        {
            // Only raises the flag; the write happens on the next UpdateControl, not in the click
            // handler.
            m_updateState = true;
        }
    }
}
