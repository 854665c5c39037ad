// Stand-in for Divelbiss.Communications from the maker's communications library: packet errors, the common
// request packet, the target options interface and the bootloader's target options form.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Divelbiss.Communications.DivelbissBootloader;
using Divelbiss.Util;

namespace Divelbiss.Communications
{
    public static class TargetCommunications
    {
        public enum enumPacketError
        {
            NoError = 0,
            [StringValue("No response from target")] NoResponse,
            [StringValue("Request not supported by target")] NotSupported,
        }
    }
}

namespace Divelbiss.Communications.DivelbissPacket
{
    using static TargetCommunications;

    /// <summary>The requests every Divelbiss target answers; the target's identity is kept here.</summary>
    public class DivelbissCommonRequestPacket
    {
        public byte[] PartNumber = new byte[4];
        public byte[] FirmwareRevision = new byte[4];
        public uint SerialNumber = 0xFFFFFFFF;
        /// <summary>False when the target no longer answers: every request then fails.</summary>
        public bool Connected = true;

        public string PacketErrorDescription { get; private set; } = string.Empty;

        protected enumPacketError Answer(enumPacketError error = enumPacketError.NoError)
        {
            if (!Connected)
                error = enumPacketError.NoResponse;
            PacketErrorDescription = error == enumPacketError.NoError ? string.Empty : error.GetStringValue();
            return error;
        }

        public enumPacketError GetTargetVersion(out byte[] partNumber, out byte[] firmware, out string error)
        {
            partNumber = (byte[])PartNumber.Clone();
            firmware = (byte[])FirmwareRevision.Clone();
            enumPacketError result = Answer();
            error = PacketErrorDescription;
            return result;
        }

        public enumPacketError GetSerialNumber(out uint serialNumber)
        {
            serialNumber = SerialNumber;
            return Answer();
        }
    }

    public interface IDivelbissPacketTargetOptions
    {
        bool TargetOptions(ref DivelbissBootloaderEthernetSetup setup, ref enumPacketError error);
        enumPacketError TargetOptions(DivelbissBootloaderEthernetSetup setup);
    }
}

namespace Divelbiss.Communications.DivelbissBootloader
{
    using Divelbiss.Communications.DivelbissPacket;

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DivelbissBootloaderEthernetSetup
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] macAddr;
    }

    /// <summary>A plain form that reads the target's options through the interface and shows them.</summary>
    public class DivelbissBootloaderTargetOptionsForm : Form
    {
        private readonly TextBox macTextBox = new TextBox { Name = "macTextBox", ReadOnly = true, Location = new Point(110, 12), Width = 150 };
        private readonly Button closeButton = new Button { Name = "closeButton", Text = "Close", DialogResult = DialogResult.OK, Location = new Point(185, 44) };

        public DivelbissBootloaderTargetOptionsForm()
        {
            Text = "Target Options";
            ClientSize = new Size(272, 80);
            Controls.Add(new Label { Text = "MAC Address:", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(macTextBox);
            Controls.Add(closeButton);
            AcceptButton = closeButton;
        }

        public void Init(IDivelbissPacketTargetOptions packet, bool readOnly)
        {
            DivelbissBootloaderEthernetSetup setup = new DivelbissBootloaderEthernetSetup();
            TargetCommunications.enumPacketError error = TargetCommunications.enumPacketError.NoError;
            macTextBox.Text = packet.TargetOptions(ref setup, ref error) ? BitConverter.ToString(setup.macAddr).Replace('-', ':') : error.GetStringValue();
        }
    }
}
