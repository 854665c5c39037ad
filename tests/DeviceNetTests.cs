/*
 * Drives the DeviceNet parts of TargetComSetupControl against an SvPacket set up as a DeviceNet
 * target. One test reads and writes the settings panel; the other works the diagnostics dialog
 * opened from it. Both build the target with DeviceNetTarget, show the control at Host.Latest
 * through ControlGenerator, and poll once with UpdateControl before touching anything.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Gardadex.SerialBus.Communications;
using Gardadex.SerialBus.Controls;
using Xunit;

public class DeviceNetTests
{
    /// <summary>
    /// Makes a target that offers and has selected DeviceNet, with static module configuration on,
    /// reverse mode, and two nonzero entries in moduleConnected, at indexes 0 and 2.
    /// </summary>
    static SvPacket DeviceNetTarget()
    {
        var target = new SvPacket();
        target.FactorySettings.supportedProtocols = (uint)enumSupportedProtocols.DeviceNetCip;
        target.ComSettings.selectedProtocol = (uint)enumSupportedProtocols.DeviceNetCip;
        target.DeviceNetInfo = new stDeviceNetSerial
        {
            macId = 5,
            baudRate = (byte)enumDeviceNetBaudRate.Baud250k,
            pwrPresent = 1,
            IoInputSize = 10,
            IoOutputSize = 6,
            deviceNetSettings = new stDeviceNetSettings { deviceNetSettings = enumDeviceNetSettings.DND_REVERSE, fStaticModuleConfig = 1, moduleConnected = new byte[] { 0x01, 0, 0x02, 0, 0, 0, 0, 0 } },
        };
        return target;
    }

    static TargetComSetupControl Show(SvPacket target)
    {
        var control = Host.Show((TargetComSetupControl)ControlGenerator.GetControl(ControlGenerator.enumControlType.TargetComsSetup, Host.Latest), target, Host.Latest);
        control.UpdateControl();
        return control;
    }

    [Fact]
    public void DeviceNetSettingsShowAndApplyTerminationAndToggleStaticModules()
    {
        var target = DeviceNetTarget();
        var control = Show(target);
        // The baud rate byte is shown as a rate text, not as a number.
        Assert.Equal(new[] { "5", "250 kbit/s", "10", "6" }, new[] { "txtMacId", "txtBaudRate", "txtIoInSize", "txtIoOutSize" }.Select(n => control.Find<TextBox>(n).Text));
        Assert.True(control.Find<CheckBox>("chkStaticDevNet").Checked);
        Assert.True(control.Find<CheckBox>("chkStaticModule").Checked);
        // Only nonzero moduleConnected entries become rows, so the eight bytes give two items.
        // Each row joins the item text with its first subitem.
        Assert.Equal(new[] { "64 DIN8 - 8 Digital Inputs", "162 DOUT8 - 8 Digital Outputs" },
            control.Find<ListView>("viewDeviceNetMods").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text));
        Assert.True(control.Find<RadioButton>("rbtnReverse").Checked);

        control.Find<RadioButton>("rbtnNormal").Checked = true;
        // Applying opens one confirmation box. Host.Answering clicks OK and returns the box's text
        // in seen[0].
        var seen = Host.Answering(() => control.Press("btnApply"), "OK");
        Assert.Contains("DeviceNet Settings Set!", seen[0]);
        Assert.Equal(enumDeviceNetSettings.DND_NORMAL, target.DeviceNetInfo.deviceNetSettings.deviceNetSettings);
        // Changing the mode must leave the module list as it was.
        Assert.Equal(0x02, target.DeviceNetInfo.deviceNetSettings.moduleConnected[2]);
        control.Check("chkTermDrain");
        Host.Answering(() => control.Press("btnApply"), "OK");
        Assert.Equal(enumDeviceNetSettings.DND_TERMDRAIN, target.DeviceNetInfo.deviceNetSettings.deviceNetSettings);

        // btnDnSettings flips fStaticModuleConfig on the target directly. The check box and the
        // list only follow after the next UpdateControl, and a second press sets the flag back to
        // 1.
        control.Press("btnDnSettings");
        Assert.Equal(0, target.DeviceNetInfo.deviceNetSettings.fStaticModuleConfig);
        control.UpdateControl();
        Assert.False(control.Find<CheckBox>("chkStaticModule").Checked);
        Assert.False(control.Find<ListView>("viewDeviceNetMods").Visible);
        control.Press("btnDnSettings");
        Assert.Equal(1, target.DeviceNetInfo.deviceNetSettings.fStaticModuleConfig);
    }

    [Fact]
    public void DiagnosticsListConnectionsReadAttributesAndRefresh()
    {
        var target = DeviceNetTarget();
        // CipAttributes is keyed by class, instance and attribute. The class 5 entries here are
        // the connections that the dialog lists, each with its state byte.
        target.CipAttributes[(5, 1, 1)] = new byte[] { 3 };
        target.CipAttributes[(5, 2, 1)] = new byte[] { 1 };
        target.CipAttributes[(1, 1, 1)] = new byte[] { 0x34, 0x12 };
        target.CipAttributes[(1, 1, 6)] = new byte[] { 0x78, 0x56, 0x34, 0x12 };
        target.CipAttributes[(1, 1, 5)] = new byte[] { 1, 2, 3 };
        target.DeviceNetStatusCode = 7;
        target.DeviceNetStatusText = "Bus power present";
        var control = Show(target);
        string[] states = null, refreshed = null, outputs = null;
        Form shown = null;
        // The dialog is modal, so it is worked inside the Action given to Host.Answering, which
        // closes it afterwards. Results are copied out and asserted once Answering returns.
        Host.Answering(() => control.Press("btnOpenDiag"), (Action<Form>)(diag =>
        {
            shown = diag;
            states = diag.Find<ListView>("infoListView").Items.Cast<ListViewItem>().Select(i => i.Text + ": " + i.SubItems[1].Text).ToArray();
            var output = diag.Find<RichTextBox>("outputTextBox");
            Func<string, string, string, string> read = (cls, instance, attribute) =>
            {
                diag.Find<TextBox>("classTextBox").Text = cls;
                diag.Find<TextBox>("instanceTextBox").Text = instance;
                diag.Find<TextBox>("attributeTextBox").Text = attribute;
                diag.Press("readButton");
                return output.Text;
            };
            // The first entry is the text shown before any read. Multi-byte values are read
            // little-endian: 0x34,0x12 gives 0x1234 = 4660, and 0x78,0x56,0x34,0x12 gives
            // 0x12345678 = 305419896. Three bytes are only counted, an absent instance fails, and
            // a non-number is refused before any read is made.
            outputs = new[] { output.Text, read("5", "1", "1"), read("1", "1", "1"), read("1", "1", "6"), read("1", "1", "5"), read("1", "9", "1"), read("1", "one", "1") };
            // An attribute added while the dialog is open appears as a third connection, but only
            // after refreshButton is pressed.
            target.CipAttributes[(5, 4, 1)] = new byte[] { 4 };
            diag.Press("refreshButton");
            refreshed = diag.Find<ListView>("infoListView").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }));
        Assert.Equal(new[] { "Explicit Connection: 3 (Established)", "Polled I/O Connection: 1 (Configuring)" }, states);
        Assert.Equal(new[] { "Status 7: Bus power present", "Value: 3", "Value: 4660", "Value: 305419896", "3 bytes returned.",
            "Read failed: Request not supported by target", "Class, instance and attribute must be numbers from 0 to 255." }, outputs);
        Assert.Equal(new[] { "Explicit Connection", "Polled I/O Connection", "Change of State Connection" }, refreshed);
        // Closing the dialog must also dispose it.
        Assert.True(shown.IsDisposed);
    }
}
