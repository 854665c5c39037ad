// Stand-in for SvPacket of the maker's communications library together with the Serial Bus target it talks to:
// the target's state is kept in the public fields below (the example and the tests set them), and every request
// works on that state. A new SvPacket is a freshly reset target.
using System;
using System.Collections.Generic;
using Divelbiss.Communications.DivelbissBootloader;
using Divelbiss.Communications.DivelbissPacket;
using static Divelbiss.Communications.TargetCommunications;

namespace Gardadex.SerialBus.Communications
{
    public class SvPacket : DivelbissCommonRequestPacket, IDivelbissPacketTargetOptions
    {
        public stComSettings ComSettings = new stComSettings { selectedProtocol = (uint)enumSupportedProtocols.PassThrough, baud = 9600, parity = 0, dataBits = 8, stopBits = 1, com2Mode = 0 };
        public stFactorySettings FactorySettings;
        public stIoSettings IoSettings;
        public stModbusSettings ModbusSettings;
        /// <summary>Power-up defaults; commsTimeout is the target's communications timeout.</summary>
        public stDefaultIoState DefaultIoState;
        public uint ModuleSerialNumber = 0xFFFFFFFF;
        public DivelbissBootloaderEthernetSetup EthernetSetup = new DivelbissBootloaderEthernetSetup { macAddr = new byte[6] };
        public int EEPromWrites;

        /// <summary>Bit e of Modules[t] is a module of type t at SvControl.moduleAddress[t * 8 + e].</summary>
        public byte[] Modules = new byte[8];
        /// <summary>Module input signals by (address, register or channel).</summary>
        public Dictionary<(byte, byte), uint> Inputs = new Dictionary<(byte, byte), uint>();
        /// <summary>Module outputs by (address, register or channel).</summary>
        public Dictionary<(byte, byte), uint> Outputs = new Dictionary<(byte, byte), uint>();

        public uint SvOutputs;
        public uint SvFaults;

        public stDeviceNetSerial DeviceNetInfo = new stDeviceNetSerial { deviceNetSettings = new stDeviceNetSettings { moduleConnected = new byte[8] } };
        /// <summary>CIP attributes by (class, instance, attribute).</summary>
        public Dictionary<(byte, byte, byte), byte[]> CipAttributes = new Dictionary<(byte, byte, byte), byte[]>();
        public ushort DeviceNetStatusCode;
        public string DeviceNetStatusText;

        public SvPacket()
        {
            DefaultIoState.Init();
        }

        private static T[] Copy<T>(T[] array) => (T[])array?.Clone();

        private static stDefaultIoState Copy(stDefaultIoState state)
        {
            state.Dout8 = Copy(state.Dout8);
            state.Dio8 = Copy(state.Dio8);
            state.Rly4 = Copy(state.Rly4);
            state.Dout24 = Copy(state.Dout24);
            state.Aout2 = Copy(state.Aout2);
            return state;
        }

        private static stDeviceNetSettings Copy(stDeviceNetSettings settings)
        {
            settings.moduleConnected = Copy(settings.moduleConnected);
            return settings;
        }

        private static uint Read(Dictionary<(byte, byte), uint> map, byte address, byte register)
        {
            map.TryGetValue((address, register), out uint value);
            return value;
        }

        public enumPacketError Ping() => Answer();

        public enumPacketError GetModules(ref byte[] modules)
        {
            modules = Copy(Modules);
            return Answer();
        }

        public enumPacketError GetComSettings(ref stComSettings settings)
        {
            settings = ComSettings;
            return Answer();
        }

        public enumPacketError SetComSettings(stComSettings settings)
        {
            if (Connected) ComSettings = settings;
            return Answer();
        }

        public enumPacketError GetFactorySettings(ref stFactorySettings settings)
        {
            settings = FactorySettings;
            return Answer();
        }

        public enumPacketError SetFactorySettings(stFactorySettings settings)
        {
            if (Connected) FactorySettings = settings;
            return Answer();
        }

        public enumPacketError GetIoSettings(ref stIoSettings settings)
        {
            settings = IoSettings;
            return Answer();
        }

        public enumPacketError SetIoSettings(stIoSettings settings)
        {
            if (Connected) IoSettings = settings;
            return Answer();
        }

        public enumPacketError GetModbusSettings(ref stModbusSettings settings)
        {
            settings = ModbusSettings;
            return Answer();
        }

        public enumPacketError SetModbusSettings(stModbusSettings settings)
        {
            if (Connected) ModbusSettings = settings;
            return Answer();
        }

        public enumPacketError GetDefaultIoState(ref stDefaultIoState state)
        {
            state = Copy(DefaultIoState);
            return Answer();
        }

        /// <summary>Writes the modules' power-up defaults; sv and the comms timeout have requests of their own.</summary>
        public enumPacketError SetDefaultIoState2(stDefaultIoState state)
        {
            if (Connected)
            {
                state = Copy(state);
                DefaultIoState.Dout8 = state.Dout8;
                DefaultIoState.Dio8 = state.Dio8;
                DefaultIoState.Rly4 = state.Rly4;
                DefaultIoState.Dout24 = state.Dout24;
                DefaultIoState.Aout2 = state.Aout2;
            }
            return Answer();
        }

        public enumPacketError SetDefaultIoState_Sv(uint sv)
        {
            if (Connected) DefaultIoState.sv = sv;
            return Answer();
        }

        public enumPacketError GetCommsTimeout(ref uint timeout)
        {
            timeout = DefaultIoState.commsTimeout;
            return Answer();
        }

        public enumPacketError SetCommsTimeout(uint timeout)
        {
            if (Connected) DefaultIoState.commsTimeout = timeout;
            return Answer();
        }

        public enumPacketError GetModuleSerialNumber(ref uint serialNumber)
        {
            serialNumber = ModuleSerialNumber;
            return Answer();
        }

        public enumPacketError SetModuleSerialNumber(uint serialNumber)
        {
            if (Connected) ModuleSerialNumber = serialNumber;
            return Answer();
        }

        public enumPacketError WriteSettingsToEEProm()
        {
            if (Connected) EEPromWrites++;
            return Answer();
        }

        public bool TargetOptions(ref DivelbissBootloaderEthernetSetup setup, ref enumPacketError error)
        {
            setup.macAddr = Copy(EthernetSetup.macAddr);
            error = Answer();
            return error == enumPacketError.NoError;
        }

        public enumPacketError TargetOptions(DivelbissBootloaderEthernetSetup setup)
        {
            if (Connected) EthernetSetup.macAddr = Copy(setup.macAddr);
            return Answer();
        }

        public enumPacketError GetDeviceNetInfo(ref stDeviceNetSerial info)
        {
            info = DeviceNetInfo;
            info.deviceNetSettings = Copy(DeviceNetInfo.deviceNetSettings);
            return Answer();
        }

        /// <summary>An explicit message; service 14 (Get Attribute Single) reads one CIP attribute.</summary>
        public enumPacketError GetDeviceNetInfo(byte service, byte classId, byte instance, byte attribute, out byte[] data)
        {
            data = null;
            if (service != 14 || !CipAttributes.TryGetValue((classId, instance, attribute), out byte[] value))
                return Answer(enumPacketError.NotSupported);
            data = Copy(value);
            return Answer();
        }

        public enumPacketError GetDeviceNetInfo(byte item, out ushort code, out string text)
        {
            code = DeviceNetStatusCode;
            text = DeviceNetStatusText;
            return Answer();
        }

        public enumPacketError SetDeviceNetSettings(stDeviceNetSettings settings)
        {
            if (Connected) DeviceNetInfo.deviceNetSettings = Copy(settings);
            return Answer();
        }

        public enumPacketError SetDeviceNetStaticModConfig(bool enable)
        {
            if (Connected) DeviceNetInfo.deviceNetSettings.fStaticModuleConfig = (byte)(enable ? 1 : 0);
            return Answer();
        }

        public enumPacketError ReadDigitalInputs8(byte address, byte register, out byte data)
        {
            data = (byte)Read(Inputs, address, register);
            return Answer();
        }

        public enumPacketError ReadDigitalInputs16(byte address, byte register, out ushort data)
        {
            data = (ushort)Read(Inputs, address, register);
            return Answer();
        }

        public enumPacketError ReadDigitalOutputs8(byte address, byte register, out byte data)
        {
            data = (byte)Read(Outputs, address, register);
            return Answer();
        }

        /// <summary>Changes only the output bits set in mask.</summary>
        public enumPacketError WriteDigitalOutputs8(byte address, byte register, byte mask, byte data)
        {
            if (Connected) Outputs[(address, register)] = (Read(Outputs, address, register) & ~(uint)mask) | (uint)(data & mask);
            return Answer();
        }

        public enumPacketError WriteDigitalOutputs24(byte address, byte register, uint data)
        {
            if (Connected) Outputs[(address, register)] = data & 0xFFFFFF;
            return Answer();
        }

        public enumPacketError ReadDigitalOutputs24(byte address, byte register, out uint data)
        {
            data = Read(Outputs, address, register);
            return Answer();
        }

        public enumPacketError ReadAnalogInputs16(byte address, byte channel, out ushort data)
        {
            data = (ushort)Read(Inputs, address, channel);
            return Answer();
        }

        public enumPacketError ReadAnalogOutputs16(byte address, byte channel, out ushort data)
        {
            data = (ushort)Read(Outputs, address, channel);
            return Answer();
        }

        public enumPacketError WriteAnalogOutputs16(byte address, byte channel, ushort data)
        {
            if (Connected) Outputs[(address, channel)] = data;
            return Answer();
        }

        public enumPacketError SetSvOutputs(uint outputs)
        {
            if (Connected) SvOutputs = outputs & 0xFFFFFF;
            return Answer();
        }

        public enumPacketError SetSvOutputs(ushort outputs, byte highOutputs)
        {
            return SetSvOutputs(outputs | (uint)highOutputs << 16);
        }

        public enumPacketError GetSvStatus(out uint outputs, out uint faults)
        {
            outputs = SvOutputs;
            faults = SvFaults;
            return Answer();
        }
    }
}
