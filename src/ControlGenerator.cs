using Gardadex.SerialBus.Communications;
using System;
using System.Windows.Forms;

namespace Gardadex.SerialBus.Controls
{
  public class ControlGenerator
  {
    public static UserControl GetControl(ControlGenerator.enumControlType type, Version version)
    {
      switch (type)
      {
        case ControlGenerator.enumControlType.TargetInfo:
          if (version >= SupportedVersions.ver1_0_0_0)
            return (UserControl) new TargetInfoControl();
          break;
        case ControlGenerator.enumControlType.TargetIo:
          if (version >= SupportedVersions.ver1_0_0_0)
            return (UserControl) new TargetIoControl();
          break;
        case ControlGenerator.enumControlType.TargetComsSetup:
          if (version >= SupportedVersions.ver1_0_0_0)
            return (UserControl) new TargetComSetupControl();
          break;
        case ControlGenerator.enumControlType.SerialConfig:
          if (version >= SupportedVersions.ver1_0_0_0)
            return (UserControl) new SerialConfigControl();
          break;
        case ControlGenerator.enumControlType.FactorySettings:
          if (version >= SupportedVersions.ver1_0_0_0)
            return (UserControl) new FactorySettingsControl();
          break;
        case ControlGenerator.enumControlType.IoBus:
          if (version >= SupportedVersions.ver2_0_0_2)
            return (UserControl) new IoBusControl();
          break;
        case ControlGenerator.enumControlType.ModbusSettings:
          if (version >= SupportedVersions.ver2_1_0_0)
            return (UserControl) new ModbusBaseAddressControl();
          break;
      }
      return (UserControl) null;
    }

    public static UserControl GetControl(enumModuleType type, Version version)
    {
      switch (type)
      {
        case enumModuleType.DIN8:
          if (version >= SupportedVersions.ver2_0_0_2)
            return (UserControl) new DIN8Control();
          break;
        case enumModuleType.DIN16:
          if (version >= SupportedVersions.ver2_0_0_2)
            return (UserControl) new DIN16Control();
          break;
        case enumModuleType.DOUT8:
          if (version >= SupportedVersions.ver2_0_0_2)
            return (UserControl) new DOUT8Control();
          break;
        case enumModuleType.DIO8:
          if (version >= SupportedVersions.ver2_0_0_2)
            return (UserControl) new DIO8Control();
          break;
        case enumModuleType.RLY4B:
          if (version >= SupportedVersions.ver2_0_0_2)
            return (UserControl) new RLY4Control();
          break;
        case enumModuleType.DOUT24B:
          if (version >= SupportedVersions.ver2_2_0_0)
            return (UserControl) new DOUT24Control();
          break;
        case enumModuleType.AOUT2:
          if (version >= SupportedVersions.ver2_2_0_0)
            return (UserControl) new AOUT2Control();
          break;
        case enumModuleType.AIN2:
          if (version >= SupportedVersions.ver2_2_0_0)
            return (UserControl) new AIN2Control();
          break;
        case enumModuleType.SVOUT24:
          return (UserControl) new SVOUT24Control();
      }
      return (UserControl) null;
    }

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
