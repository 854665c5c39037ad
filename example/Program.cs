// Plays the host tool: shows the library's controls, one tab each, and the factory settings dialog, on the stand-in target from stubs/.
using System;
using System.Windows.Forms;
using Gardadex.SerialBus.Communications;
using Gardadex.SerialBus.Controls;

/// <summary>
/// Hosts each library control on its own tab, all fed by one hand-filled packet, with a timer that
/// refreshes whichever tab is showing.
/// </summary>
static class Program
{
    [STAThread]
    static void Main()
    {
        // The generator returns null for any control whose minimum version is above this one, and
        // AddTab would then throw on Init. The I/O Bus tab needs at least ver2_0_0_2.
        Version version = SupportedVersions.ver2_2_1_0;
        SvPacket packet = new SvPacket
        {
            PartNumber = new byte[] { 1, 20, 35, 0 },
            FirmwareRevision = new byte[] { 2, 2, 1, 0 },
            SerialNumber = 100234,
            ModuleSerialNumber = 5001,
            SvOutputs = 0x000005,
            SvFaults = 0x000100,
            ModbusSettings = new stModbusSettings { OutputAddress = 1000, InputAddress = 2000, ModuleStatusAddress = 3000 },
            DeviceNetInfo = new stDeviceNetSerial
            {
                macId = 12,
                baudRate = (byte)enumDeviceNetBaudRate.Baud500k,
                IoInputSize = 16,
                IoOutputSize = 8,
                deviceNetSettings = new stDeviceNetSettings { deviceNetSettings = enumDeviceNetSettings.DND_NORMAL, moduleConnected = new byte[8] },
            },
        };
        packet.ComSettings.selectedProtocol = (uint)enumSupportedProtocols.ModbusRtu;
        packet.IoSettings.activeSvOutputs = 0x0000FF;
        // ORs every enumSupportedProtocols value into the supported mask.
        foreach (enumSupportedProtocols protocol in Enum.GetValues(typeof(enumSupportedProtocols)))
            packet.FactorySettings.supportedProtocols |= (uint)protocol;
        // one module of each bus type at the first address of its row, with some input signals
        for (int type = (int)enumModuleType.DIN8; type <= (int)enumModuleType.AIN2; type++)
            packet.Modules[type] = 0x01;
        // Inputs is indexed by an (address, index) tuple.
        packet.Inputs[(0x40, 0)] = 0x55;
        packet.Inputs[(0x50, 0)] = 0x0F0F;
        packet.Inputs[(0xA0, 4)] = 0x03;
        packet.Inputs[(0xB0, 0)] = 0x81;
        packet.Inputs[(0xC0, 0)] = 0x0A5;
        packet.Inputs[(0xA4, 0)] = 1234;
        packet.Inputs[(0xA4, 1)] = 4321;

        Form form = new Form { Text = "Serial Bus controls example", Width = 1000, Height = 640 };
        TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        // The two trailing values reach TargetInfoControl.Init as its args.
        AddTab(tabs, "Target Info", ControlGenerator.enumControlType.TargetInfo, packet, version, true, true);
        AddTab(tabs, "Target I/O", ControlGenerator.enumControlType.TargetIo, packet, version);
        AddTab(tabs, "Communications", ControlGenerator.enumControlType.TargetComsSetup, packet, version);
        AddTab(tabs, "I/O Bus", ControlGenerator.enumControlType.IoBus, packet, version);
        form.Controls.Add(tabs);
        // a dialog control, opened as TargetComSetupControl opens the serial port settings
        Button factorySettings = new Button { Text = "Factory Settings", Dock = DockStyle.Top };
        factorySettings.Click += (sender, e) =>
        {
            // A new control is built on each click and is disposed along with its window.
            UserControl control = ControlGenerator.GetControl(ControlGenerator.enumControlType.FactorySettings, version);
            ((SvControl)control).Init(packet, version);
            Form setupWindow = new Form { Text = "Factory Settings", ClientSize = control.Size };
            setupWindow.Controls.Add(control);
            setupWindow.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            setupWindow.Dispose();
        };
        // WinForms docks in reverse z-order, so this button, added after the Fill tab control,
        // takes the top strip and the tabs fill the rest.
        form.Controls.Add(factorySettings);

        Timer timer = new Timer { Interval = 250 };
        // The Windows Forms timer ticks on the UI thread and polls only the selected tab.
        // Controls[0] is the SvControl that AddTab placed there.
        timer.Tick += (sender, e) => ((SvControl)tabs.SelectedTab.Controls[0]).UpdateControl();
        timer.Start();
        Application.Run(form);
    }

    static void AddTab(TabControl tabs, string title, ControlGenerator.enumControlType type, SvPacket packet, Version version, params object[] args)
    {
        // The cast passes null through when the version is too low for this type, and Init then
        // throws.
        SvControl control = (SvControl)ControlGenerator.GetControl(type, version);
        control.Init(packet, version, args);
        control.Dock = DockStyle.Fill;
        TabPage page = new TabPage(title);
        page.Controls.Add(control);
        tabs.TabPages.Add(page);
    }
}
