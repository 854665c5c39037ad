// Stand-in for the types of Gardadex.SerialBus.Communications from the maker's communications library:
// supported firmware versions, the Serial Bus enums and the settings structs the target keeps.
using System;
using System.Runtime.InteropServices;
using Divelbiss.Util;

namespace Gardadex.SerialBus.Communications
{
    public static class SupportedVersions
    {
        public static readonly Version ver1_0_0_0 = new Version(1, 0, 0, 0);
        public static readonly Version ver2_0_0_2 = new Version(2, 0, 0, 2);
        public static readonly Version ver2_1_0_0 = new Version(2, 1, 0, 0);
        public static readonly Version ver2_2_0_0 = new Version(2, 2, 0, 0);
        public static readonly Version ver2_2_0_2 = new Version(2, 2, 0, 2);
        public static readonly Version ver2_2_1_0 = new Version(2, 2, 1, 0);
    }

    public enum enumModuleType
    {
        [StringValue("DIN8 - 8 Digital Inputs")] DIN8 = 0,
        [StringValue("DIN16 - 16 Digital Inputs")] DIN16 = 1,
        [StringValue("DOUT8 - 8 Digital Outputs")] DOUT8 = 2,
        [StringValue("DIO8 - 8 Digital Inputs / Outputs")] DIO8 = 3,
        [StringValue("RLY4B - 4 Relay Outputs")] RLY4B = 4,
        [StringValue("DOUT24B - 24 Digital Outputs")] DOUT24B = 5,
        [StringValue("AOUT2 - 2 Analog Outputs")] AOUT2 = 6,
        [StringValue("AIN2 - 2 Analog Inputs")] AIN2 = 7,
        [StringValue("SVOUT24 - 24 SV Outputs")] SVOUT24 = 8,
    }

    [Flags]
    public enum enumSupportedProtocols : uint
    {
        [StringValue("Pass-Through (Divelbiss)")] PassThrough = 0,
        [StringValue("Modbus RTU")] ModbusRtu = 1,
        [StringValue("Modbus ASCII")] ModbusAscii = 2,
        [StringValue("Modbus TCP/IP")] ModbusTcpIp = 4,
        [StringValue("DeviceNet CIP")] DeviceNetCip = 8,
        [StringValue("EtherNet/IP")] eSP_EthernetIp = 16,
        [StringValue("PROFINET IO")] eSP_ProfiNetIO = 32,
    }

    public enum enumProtocolType : uint
    {
        DeviceNet = (uint)enumSupportedProtocols.DeviceNetCip,
        Modbus = (uint)enumSupportedProtocols.ModbusRtu,
        Modbus11Bit = (uint)enumSupportedProtocols.ModbusAscii,
        ModbusFloat = (uint)enumSupportedProtocols.ModbusTcpIp,
    }

    [Flags]
    public enum enumDeviceNetSettings : byte
    {
        DND_CLEAR = 0,
        DND_TERMDRAIN = 1,
        DND_REVERSE = 2,
        DND_NORMAL = 4,
        ExplicitMessaging = 8,
        Negotiate = 16,
        PackedData = 32,
    }

    public enum enumDeviceNetBaudRate : byte
    {
        [StringValue("125 kbit/s")] Baud125k = 0,
        [StringValue("250 kbit/s")] Baud250k = 1,
        [StringValue("500 kbit/s")] Baud500k = 2,
    }

    public enum enumModuleAttribute
    {
        AttribSvCurrentInputs = 3,
        AttribSvCurrentOutputs = 4,
    }

    public enum enumDigitalInputRegisters
    {
        DigitalInputs = 0,
    }

    public enum enumDigitalOutputRegisters
    {
        Regular = 2,
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stComSettings
    {
        public uint selectedProtocol;
        public uint baud;
        public uint parity;
        public uint dataBits;
        public uint stopBits;
        public uint com2Mode;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stFactorySettings
    {
        public uint supportedProtocols;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stIoSettings
    {
        public uint activeSvOutputs;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stModbusSettings
    {
        public ushort OutputAddress;
        public ushort InputAddress;
        public ushort ModuleStatusAddress;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stDefaultIoState
    {
        public uint sv;
        public uint commsTimeout;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] Dout8;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] Dio8;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] Rly4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public uint[] Dout24;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public uint[] Aout2;

        public void Init()
        {
            Dout8 = new byte[8];
            Dio8 = new byte[8];
            Rly4 = new byte[8];
            Dout24 = new uint[8];
            Aout2 = new uint[8];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stDeviceNetSettings
    {
        public enumDeviceNetSettings deviceNetSettings;
        public byte fStaticModuleConfig;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] moduleConnected;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stDeviceNetSerial
    {
        public byte macId;
        public byte baudRate;
        public byte pwrPresent;
        public ushort IoInputSize;
        public ushort IoOutputSize;
        public stDeviceNetSettings deviceNetSettings;
    }
}
