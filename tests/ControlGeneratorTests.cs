/*
 * Checks, for each control type and module type, the first firmware version at which
 * ControlGenerator.GetControl returns a control and an older version at which it returns null.
 * Each table row holds the type, the first version that must yield an instance of the listed
 * class, and an older version that must yield null. The loop makes both calls for every row.
 */
using System;
using Gardadex.SerialBus.Communications;
using Gardadex.SerialBus.Controls;
using Xunit;

public class ControlGeneratorTests
{
    /// <summary>
    /// Version 0.9 is the older version for the types whose first version is ver1_0_0_0. It is also
    /// used to show that SVOUT24 gets a control at any version.
    /// </summary>
    static readonly Version TooOld = new Version(0, 9);

    [Fact]
    public void ControlTypesGetTheirControlFromTheirFirstFirmwareOnAndNullBefore()
    {
        var expected = new (ControlGenerator.enumControlType, Version, Version, Type)[]
        {
            (ControlGenerator.enumControlType.TargetInfo, SupportedVersions.ver1_0_0_0, TooOld, typeof(TargetInfoControl)),
            (ControlGenerator.enumControlType.TargetIo, SupportedVersions.ver1_0_0_0, TooOld, typeof(TargetIoControl)),
            (ControlGenerator.enumControlType.TargetComsSetup, SupportedVersions.ver1_0_0_0, TooOld, typeof(TargetComSetupControl)),
            (ControlGenerator.enumControlType.SerialConfig, SupportedVersions.ver1_0_0_0, TooOld, typeof(SerialConfigControl)),
            (ControlGenerator.enumControlType.FactorySettings, SupportedVersions.ver1_0_0_0, TooOld, typeof(FactorySettingsControl)),
            (ControlGenerator.enumControlType.IoBus, SupportedVersions.ver2_0_0_2, SupportedVersions.ver1_0_0_0, typeof(IoBusControl)),
            (ControlGenerator.enumControlType.ModbusSettings, SupportedVersions.ver2_1_0_0, SupportedVersions.ver2_0_0_2, typeof(ModbusBaseAddressControl)),
        };
        foreach (var (type, first, older, control) in expected)
        {
            // Assert.IsType needs the exact class, so a subclass of the listed control would fail
            // this check.
            Assert.IsType(control, ControlGenerator.GetControl(type, first));
            Assert.Null(ControlGenerator.GetControl(type, older));
        }
    }

    [Fact]
    public void ModuleTypesGetTheirControlFromTheirFirstFirmwareOnAndNullBefore()
    {
        var expected = new (enumModuleType, Version, Version, Type)[]
        {
            (enumModuleType.DIN8, SupportedVersions.ver2_0_0_2, SupportedVersions.ver1_0_0_0, typeof(DIN8Control)),
            (enumModuleType.DIN16, SupportedVersions.ver2_0_0_2, SupportedVersions.ver1_0_0_0, typeof(DIN16Control)),
            (enumModuleType.DOUT8, SupportedVersions.ver2_0_0_2, SupportedVersions.ver1_0_0_0, typeof(DOUT8Control)),
            (enumModuleType.DIO8, SupportedVersions.ver2_0_0_2, SupportedVersions.ver1_0_0_0, typeof(DIO8Control)),
            (enumModuleType.RLY4B, SupportedVersions.ver2_0_0_2, SupportedVersions.ver1_0_0_0, typeof(RLY4Control)),
            (enumModuleType.DOUT24B, SupportedVersions.ver2_2_0_0, SupportedVersions.ver2_1_0_0, typeof(DOUT24Control)),
            (enumModuleType.AOUT2, SupportedVersions.ver2_2_0_0, SupportedVersions.ver2_1_0_0, typeof(AOUT2Control)),
            (enumModuleType.AIN2, SupportedVersions.ver2_2_0_0, SupportedVersions.ver2_1_0_0, typeof(AIN2Control)),
        };
        foreach (var (type, first, older, control) in expected)
        {
            var created = ControlGenerator.GetControl(type, first);
            Assert.IsType(control, created);
            // The created control must report the module type it was made for. RLY4B and DOUT24B
            // map to RLY4Control and DOUT24Control, so this check shows that the requested variant
            // is kept.
            Assert.Equal(type, ((ISvIoControl)created).ModuleType);
            Assert.Null(ControlGenerator.GetControl(type, older));
        }
        // SVOUT24 has no row, because it yields SVOUT24Control even for the 0.9 version.
        Assert.IsType<SVOUT24Control>(ControlGenerator.GetControl(enumModuleType.SVOUT24, TooOld));
    }
}
