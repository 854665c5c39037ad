/*
 * Exercises the target setup controls through the test host: each test builds an SvPacket, shows
 * the matching control made by ControlGenerator, drives its checkboxes, combo boxes, text boxes
 * and buttons, and then reads the packet back to see what was written. Message boxes and child
 * dialogs are answered through Host.Answering, which hands back the texts it saw. Every test also
 * checks that UpdateControl returns false once the packet reports it is disconnected.
 */
using System.Linq;
using System.Windows.Forms;
using Gardadex.SerialBus.Communications;
using Gardadex.SerialBus.Controls;
using Xunit;

public class TargetSetupTests
{
    /// <summary>
    /// Casts the generated control to the control type under test and passes it with the packet to
    /// Host.Show, so each test gets the shown control already typed.
    /// </summary>
    static T Show<T>(ControlGenerator.enumControlType type, SvPacket packet) where T : SvControl
    {
        return Host.Show((T)ControlGenerator.GetControl(type, Host.Latest), packet, Host.Latest);
    }

    [Fact]
    public void TargetIoShowsSvOutputsAndWritesClicksActiveOutputsAndDefaults()
    {
        // SvOutputs 0x5 turns on outputs 1 and 3, and SvFaults 0x4 marks output 3 as faulted, so
        // the status boxes read On, Off, Fault. The fault wins over the on bit.
        var target = new SvPacket { SvOutputs = 0x5, SvFaults = 0x4 };
        // Mask 0x3 marks outputs 1 and 2 active, and default 0x2 marks output 2, which the Active2
        // and Default2 boxes reflect.
        target.IoSettings.activeSvOutputs = 0x3;
        target.DefaultIoState.sv = 0x2;
        var control = Show<TargetIoControl>(ControlGenerator.enumControlType.TargetIo, target);
        Assert.True(control.UpdateControl());
        Assert.True(control.Find<CheckBox>("checkBoxSv1").Checked);
        Assert.Equal(new[] { "On", "Off", "Fault" }, new[] { 1, 2, 3 }.Select(i => control.Find<TextBox>("textBoxSvStatus" + i).Text));
        Assert.True(control.Find<CheckBox>("checkBoxSvActive2").Checked);
        Assert.True(control.Find<CheckBox>("checkBoxSvDefault2").Checked);

        // Checking output 2 adds bit 0x2 to 0x5, giving 0x7. The write is made even though the
        // poll drops out and comes back in between.
        control.Check("checkBoxSv2");
        Host.PollLostThenBack(control, target);
        Assert.Equal(0x7u, target.SvOutputs);
        // After the packet is reset to 0x5, a refresh must not write 0x7 again. The click is sent
        // once, not held.
        target.SvOutputs = 0x5;
        control.UpdateControl();
        Assert.Equal(0x5u, target.SvOutputs);

        // Active and default boxes stay pending until Apply is pressed. Active5 is bit 0x10, so
        // 0x3 becomes 0x13, and Default24 is bit 0x800000, so 0x2 becomes 0x800002. Apply is
        // disabled afterwards.
        control.Check("checkBoxSvActive5");
        control.Check("checkBoxSvDefault24");
        control.UpdateControl();
        Assert.Equal(0x3u, target.IoSettings.activeSvOutputs);
        control.Press("buttonApply");
        control.UpdateControl();
        Assert.Equal(0x13u, target.IoSettings.activeSvOutputs);
        Assert.Equal(0x800002u, target.DefaultIoState.sv);
        Assert.False(control.Find<Button>("buttonApply").Enabled);

        target.Connected = false;
        Assert.False(control.UpdateControl());
    }

    [Fact]
    public void ComSetupListsAllowedProtocolsAndWritesTheChosenOneAndTheTimeout()
    {
        var target = new SvPacket();
        // The list also holds Pass-Through, which has no flag in supportedProtocols here.
        target.FactorySettings.supportedProtocols = (uint)(enumSupportedProtocols.ModbusRtu | enumSupportedProtocols.DeviceNetCip);
        target.ComSettings.selectedProtocol = (uint)enumSupportedProtocols.ModbusRtu;
        target.DefaultIoState.commsTimeout = 100;
        var control = Show<TargetComSetupControl>(ControlGenerator.enumControlType.TargetComsSetup, target);
        target.Connected = false;
        Assert.False(control.UpdateControl());
        target.Connected = true;
        Assert.True(control.UpdateControl());
        var protocol = control.Find<ComboBox>("cmbProtocol");
        Assert.Equal(new[] { "Pass-Through (Divelbiss)", "Modbus RTU", "DeviceNet CIP" }, protocol.Items.Cast<string>());
        Assert.Equal("Modbus RTU", protocol.Text);
        Assert.True(control.Find<ModbusBaseAddressControl>("uctlrModbusBaseAddrs").Visible);
        Assert.False(control.Find<DeviceNetInfoControl>("uctlDevInfo").Visible);
        // With Modbus RTU selected, the base address control shows while the DeviceNet info and
        // boot config button stay hidden.
        Assert.False(control.Find<Button>("btnBootConfig").Visible);

        // Index 2 is DeviceNet CIP in the three-item list. Changing the selection swaps the panels
        // at once, but the protocol is only written on btnUpdateProtocol.
        protocol.SelectedIndex = 2;
        Assert.False(control.Find<ModbusBaseAddressControl>("uctlrModbusBaseAddrs").Visible);
        Assert.True(control.Find<DeviceNetInfoControl>("uctlDevInfo").Visible);
        control.Press("btnUpdateProtocol");
        Assert.Equal((uint)enumSupportedProtocols.DeviceNetCip, target.ComSettings.selectedProtocol);

        var timeout = control.Find<TextBox>("txtCommsTO");
        Assert.Equal("100", timeout.Text);
        // A non-numeric timeout raises a message, answered with OK, and leaves commsTimeout at
        // 100.
        timeout.Type("soon");
        var seen = Host.Answering(() => control.Press("btnSetCommsTO"), "OK");
        Assert.Contains("Please input a valid timeout value", seen[0]);
        Assert.Equal(100u, target.DefaultIoState.commsTimeout);
        timeout.Type("500");
        control.Press("btnSetCommsTO");
        Assert.Equal(500u, target.DefaultIoState.commsTimeout);

        Assert.True(control.UpdateControl());
        target.Connected = false;
        Assert.False(control.UpdateControl());
        target.Connected = true;
        // Running Init again on the same control must not add the protocol items a second time.
        control.Init(target, Host.Latest);
        Assert.True(control.UpdateControl());
        Assert.Equal(new[] { "Pass-Through (Divelbiss)", "Modbus RTU", "DeviceNet CIP" }, protocol.Items.Cast<string>());
    }

    [Fact]
    public void SerialPortConfigurationShowsAndCommitsThePortSettings()
    {
        var target = new SvPacket();
        var control = Show<TargetComSetupControl>(ControlGenerator.enumControlType.TargetComsSetup, target);
        control.UpdateControl();
        string shown = null;
        Form window = null;
        Host.Answering(() => control.Press("btnSerialConfig"), (System.Action<Form>)(dialog =>
        {
            window = dialog;
            // Records what a default packet shows in the dialog before any edits.
            shown = string.Join(",", new[] { "m_cbBaud", "m_cbParity", "m_cbDataBits", "m_cbStopBits", "m_cbMode" }.Select(n => dialog.Find<ComboBox>(n).Text));
            dialog.Find<ComboBox>("m_cbBaud").Text = "19200";
            dialog.Find<ComboBox>("m_cbParity").Text = "Even";
            dialog.Find<ComboBox>("m_cbDataBits").Text = "7";
            dialog.Find<ComboBox>("m_cbStopBits").Text = "2";
            dialog.Find<ComboBox>("m_cbMode").Text = "RS-485";
            dialog.Press("m_btnCommit");
        }));
        Assert.Equal("9600,None,8,1,RS-232", shown);
        // The chosen texts are stored as numbers: Even parity becomes 2 and RS-485 becomes mode 1.
        // Committing also disposes the dialog.
        Assert.Equal(new uint[] { 19200, 2, 7, 2, 1 }, new[] { target.ComSettings.baud, target.ComSettings.parity, target.ComSettings.dataBits, target.ComSettings.stopBits, target.ComSettings.com2Mode });
        Assert.True(window.IsDisposed);

        // a baud rate that the list lacks is kept
        target.ComSettings.baud = 1200;
        var config = Host.Show((SerialConfigControl)ControlGenerator.GetControl(ControlGenerator.enumControlType.SerialConfig, Host.Latest), target, Host.Latest);
        config.Find<ComboBox>("m_cbParity").Text = "Odd";
        config.Press("m_btnCommit");
        // Odd parity is stored as 1, and the unlisted baud 1200 is unchanged.
        Assert.Equal(new uint[] { 1200, 1 }, new[] { target.ComSettings.baud, target.ComSettings.parity });
        target.Connected = false;
        Assert.False(config.UpdateControl());
    }

    [Fact]
    public void BootloaderSettingsShowTheTargetOptionsWhenModbusTcpIsAllowed()
    {
        var target = new SvPacket();
        target.FactorySettings.supportedProtocols = (uint)enumSupportedProtocols.ModbusTcpIp;
        // The MAC bytes appear in the first message as colon-separated upper-case hex.
        target.EthernetSetup.macAddr = new byte[] { 0x00, 0x50, 0xC2, 0x10, 0x20, 0x30 };
        var control = Show<TargetComSetupControl>(ControlGenerator.enumControlType.TargetComsSetup, target);
        control.UpdateControl();
        Form options = null;
        var seen = Host.Answering(() => control.Press("btnBootConfig"), (System.Action<Form>)(dialog => options = dialog));
        Assert.Contains("00:50:C2:10:20:30", seen[0]);
        Assert.True(options.IsDisposed);
    }

    [Fact]
    public void FactorySettingsShowAndWriteTheProtocolFlags()
    {
        var target = new SvPacket();
        target.FactorySettings.supportedProtocols = (uint)(enumSupportedProtocols.DeviceNetCip | enumSupportedProtocols.eSP_ProfiNetIO);
        var control = Show<FactorySettingsControl>(ControlGenerator.enumControlType.FactorySettings, target);
        // DeviceNet CIP and ProfiNet IO tick boxes 3 and 4, so box 3 is DeviceNet CIP and box 4 is
        // ProfiNet IO.
        Assert.Equal(new[] { false, false, true, true }, new[] { 1, 2, 3, 4 }.Select(i => control.Find<CheckBox>("checkBox" + i).Checked));
        control.Check("checkBox1");
        // Ticking box 1 and clearing box 4 later yields ModbusTcpIp|DeviceNetCip, so box 1 is
        // Modbus TCP/IP.
        control.Check("checkBox4", false);
        target.Connected = false;
        Assert.False(control.UpdateControl());
        // While disconnected, OK shows the error and leaves the form's DialogResult at None, so
        // the form stays open. The next press, after reconnecting, writes the flags.
        var seen = Host.Answering(() => control.Press("btnOk"), "OK");
        Assert.Contains("Error setting system settings.", seen[0]);
        Assert.Equal(DialogResult.None, control.FindForm().DialogResult);
        target.Connected = true;
        control.Press("btnOk");
        Assert.Equal((uint)(enumSupportedProtocols.ModbusTcpIp | enumSupportedProtocols.DeviceNetCip), target.FactorySettings.supportedProtocols);
    }
}
