/*
 * Tests TargetInfoControl on an SvPacket target: showing the part number, firmware and serial
 * numbers, saving settings to EEpromSettings.cfg and loading them back, resetting the EEPROM, and
 * setting an unset module serial number. Dialogs that the control opens are answered through
 * Host.Answering. Several of them open during a later UpdateControl rather than on the button
 * press, so the tests answer them around that call.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Gardadex.SerialBus.Communications;
using Gardadex.SerialBus.Controls;
using Xunit;

public class TargetInfoTests
{
    /// <summary>
    /// Builds a target with fixed part number, firmware and serial numbers, which the tests then
    /// adjust.
    /// </summary>
    static SvPacket Target()
    {
        return new SvPacket
        {
            PartNumber = new byte[] { 1, 2, 3, 4 },
            FirmwareRevision = new byte[] { 2, 2, 1, 0 },
            SerialNumber = 123456,
            ModuleSerialNumber = 777,
        };
    }

    static TargetInfoControl Show(SvPacket packet, Version version)
    {
        var control = (TargetInfoControl)ControlGenerator.GetControl(ControlGenerator.enumControlType.TargetInfo, version);
        return Host.Show(control, packet, version, true, true);
    }

    [Fact]
    public void ShowsTheTargetAndPingsOnLaterUpdates()
    {
        var packet = Target();
        var control = Show(packet, Host.Latest);
        Assert.True(control.UpdateControl());
        // The first part number byte is shown as it is and the rest with two digits, so 1,2,3,4
        // gives 1.02.03.04.
        Assert.Equal("1.02.03.04", control.Find<TextBox>("textBoxPartNumber").Text);
        Assert.Equal("2.02.01.00", control.Find<TextBox>("textBoxFirmwareRevision").Text);
        Assert.Equal("123456", control.Find<TextBox>("textBoxSerialNumber").Text);
        Assert.Equal("777", control.Find<TextBox>("textBoxModuleSerialNumber").Text);
        // Later updates return true while the target answers and false once it is disconnected.
        Assert.True(control.UpdateControl());
        packet.Connected = false;
        Assert.False(control.UpdateControl());
    }

    [Fact]
    public void SavedSettingsLoadBackIntoATarget()
    {
        // Each save or load test runs in a new temporary folder, so it cannot pick up an
        // EEpromSettings.cfg left by another test. Host.Answering also places the file dialog's
        // file name in the current folder.
        Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        var source = Target();
        source.IoSettings.activeSvOutputs = 0xABCDEF;
        source.ModbusSettings.InputAddress = 1000;
        source.DefaultIoState.Dout8[1] = 0x5A;
        source.DefaultIoState.commsTimeout = 250;
        source.ComSettings.baud = 19200;
        var control = Show(source, Host.Latest);
        control.UpdateControl();
        control.Press("buttonSaveSettings");
        // The save dialog opens on the poll after the button press, and exactly one dialog must
        // appear.
        var seen = Host.Answering(() => control.UpdateControl(), "Save");
        Assert.Single(seen);
        using (var file = new BinaryReader(File.OpenRead("EEpromSettings.cfg")))
        {
            // The file starts with a fixed marker word and a second word of 1, followed by the
            // settings, with activeSvOutputs first.
            Assert.Equal(0xeb9778ebu, file.ReadUInt32());
            Assert.Equal(1u, file.ReadUInt32());
            Assert.Equal(0xABCDEFu, file.ReadUInt32());
        }

        var target = Target();
        // This MAC address must not be overwritten by the load.
        target.EthernetSetup.macAddr = new byte[] { 0, 1, 2, 3, 4, 5 };
        control = Show(target, Host.Latest);
        control.UpdateControl();
        // Loading asks for confirmation on the press, then shows the open dialog and the result
        // box on the next poll; seen[2] holds that result.
        seen = Host.Answering(() => control.Press("buttonLoadSettings"), "Yes");
        seen.AddRange(Host.Answering(() => control.UpdateControl(), "Open", "OK"));
        Assert.Contains("Settings successfully written to EEProm!", seen[2]);
        Assert.Equal(0xABCDEFu, target.IoSettings.activeSvOutputs);
        Assert.Equal(1000, target.ModbusSettings.InputAddress);
        Assert.Equal(0x5A, target.DefaultIoState.Dout8[1]);
        Assert.Equal(250u, target.DefaultIoState.commsTimeout);
        Assert.Equal(19200u, target.ComSettings.baud);
        Assert.Equal(new byte[] { 0, 1, 2, 3, 4, 5 }, target.EthernetSetup.macAddr);
        // Exactly one EEPROM write is made for the whole load.
        Assert.Equal(1, target.EEPromWrites);
    }

    [Fact]
    public void LoadRefusesAFileOfAnotherType()
    {
        Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        // The first word of these twelve bytes is not the marker the save test reads, so the load
        // is refused: nothing is copied and nothing is written.
        File.WriteAllBytes("EEpromSettings.cfg", new byte[] { 1, 2, 3, 4, 1, 0, 0, 0, 9, 9, 9, 9 });
        var target = Target();
        var control = Show(target, Host.Latest);
        control.UpdateControl();
        var seen = Host.Answering(() => control.Press("buttonLoadSettings"), "Yes");
        seen.AddRange(Host.Answering(() => control.UpdateControl(), "Open", "OK"));
        Assert.Contains("File is not of the correct type or version!", seen[2]);
        Assert.Equal(0u, target.IoSettings.activeSvOutputs);
        Assert.Equal(0, target.EEPromWrites);
    }

    [Fact]
    public void ResetEEpromWritesTheTargetOrSaysWhyNot()
    {
        var target = Target();
        var control = Show(target, Host.Latest);
        control.UpdateControl();
        var seen = Host.Answering(() => control.Press("buttonResetEEProm"), "OK");
        Assert.Contains("successfully reset", seen[0]);
        Assert.Equal(1, target.EEPromWrites);
        target.Connected = false;
        seen = Host.Answering(() => control.Press("buttonResetEEProm"), "OK");
        // With the target disconnected, the reset reports the missing response and makes no write.
        Assert.Contains("Failed to reset EEprom to defaults.No response from target", seen[0]);
        Assert.Equal(1, target.EEPromWrites);
    }

    [Fact]
    public void AnUnsetCioInterfaceSerialNumberIsAssigned()
    {
        var target = Target();
        target.ModuleSerialNumber = 0xFFFFFFFF;
        // At ver2_2_0_2, an all-ones module serial number is treated as unset and can be entered.
        var control = Show(target, SupportedVersions.ver2_2_0_2);
        control.UpdateControl();
        var box = control.Find<TextBox>("textBoxModuleSerialNumber");
        box.Type("12ab");
        var seen = Host.Answering(() => control.Press("buttonModuleSerialNumber"), "OK");
        // A value with letters is refused with a message and leaves the target unchanged. A valid
        // number is written without a dialog and locks the box.
        Assert.Contains("Please enter a valid serial number", seen[0]);
        Assert.Equal(0xFFFFFFFFu, target.ModuleSerialNumber);
        box.Type("4242");
        control.Press("buttonModuleSerialNumber");
        Assert.Equal(4242u, target.ModuleSerialNumber);
        Assert.True(box.ReadOnly);
    }

    [Fact]
    public void AnUnprogrammedTargetBeforeFirmware2202()
    {
        var target = Target();
        target.SerialNumber = 0xFFFFFFFF;
        // Before ver2_2_0_2, an all-ones serial number shows as Not Programmed and the module
        // serial box stays empty.
        var control = Show(target, SupportedVersions.ver2_2_0_0);
        control.UpdateControl();
        Assert.Equal("Not Programmed", control.Find<TextBox>("textBoxSerialNumber").Text);
        Assert.Equal("", control.Find<TextBox>("textBoxModuleSerialNumber").Text);
    }
}
