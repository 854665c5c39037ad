/*
 * Maps a requested panel or bus-module type to a new control instance, handing one out only when
 * the connected firmware version is at least the version gate for that type. Callers get null both
 * for a type with no case here and for firmware below the gate, so the result must be checked
 * before it is used. The two overloads differ only in the enum they switch on.
 */
using Gardadex.SerialBus.Communications;
using System;
using System.Windows.Forms;

namespace Gardadex.SerialBus.Controls
{
  public class ControlGenerator
  {
    public static UserControl GetControl(enumControlType type, Version version)
    {
      switch (type)
      {
        case enumControlType.TargetInfo:
          if (version >= SupportedVersions.ver1_0_0_0)
            return new TargetInfoControl();
          break;
        case enumControlType.TargetIo:
          if (version >= SupportedVersions.ver1_0_0_0)
            return new TargetIoControl();
          break;
        case enumControlType.TargetComsSetup:
          if (version >= SupportedVersions.ver1_0_0_0)
            return new TargetComSetupControl();
          break;
        case enumControlType.SerialConfig:
          if (version >= SupportedVersions.ver1_0_0_0)
            return new SerialConfigControl();
          break;
        case enumControlType.FactorySettings:
          if (version >= SupportedVersions.ver1_0_0_0)
            return new FactorySettingsControl();
          break;
        case enumControlType.IoBus:
          if (version >= SupportedVersions.ver2_0_0_2)
            return new IoBusControl();
          break;
        case enumControlType.ModbusSettings:
          if (version >= SupportedVersions.ver2_1_0_0)
            return new ModbusBaseAddressControl();
          break;
      }
      return null;
    }

    public static UserControl GetControl(enumModuleType type, Version version)
    {
      switch (type)
      {
        case enumModuleType.DIN8:
          if (version >= SupportedVersions.ver2_0_0_2)
            return new DIN8Control();
          break;
        case enumModuleType.DIN16:
          if (version >= SupportedVersions.ver2_0_0_2)
            return new DIN16Control();
          break;
        case enumModuleType.DOUT8:
          if (version >= SupportedVersions.ver2_0_0_2)
            return new DOUT8Control();
          break;
        case enumModuleType.DIO8:
          if (version >= SupportedVersions.ver2_0_0_2)
            return new DIO8Control();
          break;
        case enumModuleType.RLY4B:
          // The RLY4B and DOUT24B module types map to controls whose names lack the B.
          if (version >= SupportedVersions.ver2_0_0_2)
            return new RLY4Control();
          break;
        case enumModuleType.DOUT24B:
          if (version >= SupportedVersions.ver2_2_0_0)
            return new DOUT24Control();
          break;
        case enumModuleType.AOUT2:
          if (version >= SupportedVersions.ver2_2_0_0)
            return new AOUT2Control();
          break;
        case enumModuleType.AIN2:
          if (version >= SupportedVersions.ver2_2_0_0)
            return new AIN2Control();
          break;
        // SVOUT24 is the only case returned regardless of firmware version.
        case enumModuleType.SVOUT24:
          return new SVOUT24Control();
      }
      return null;
    }

    /// <summary>
    /// Selects the non-module panels created by the first GetControl overload.
    /// </summary>
    public enum enumControlType
    {
      TargetInfo,
      TargetIo,
      TargetComsSetup,
      SerialConfig,
      FactorySettings,
      IoBus,
      ModbusSettings,
    }

    public enum enumMenuType
    {
      Settings,
    }
  }
}
