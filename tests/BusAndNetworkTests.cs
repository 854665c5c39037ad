using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gardadex.SerialBus.Communications;
using Gardadex.SerialBus.Controls;
using Xunit;

public class BusAndNetworkTests
{
    /// <summary>A DIN8 at 0x40 and a DOUT8 at 0xA2 on the bus.</summary>
    static SvPacket TwoModules()
    {
        var target = new SvPacket();
        // Bit 0 of a type's byte gives that type's first address, so DIN8 lands at 64 (0x40), as
        // the list in the first test shows.
        target.Modules[(int)enumModuleType.DIN8] = 0x01;
        // 0x02 is bit 1, so the DOUT8 sits at the second address of its row, 162 (0xA2), not the
        // first.
        target.Modules[(int)enumModuleType.DOUT8] = 0x02;
        return target;
    }

    /// <summary>
    /// Flattens the cells row by row, and a non-string or null value becomes "". With a column of
    /// -1 it keeps every cell, so on a nine-cell grid index r * 9 + c is row r, cell c. Otherwise
    /// it keeps one cell per row.
    /// </summary>
    static List<string> Cells(DataGridView grid, int column = -1) =>
        grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>().Where(c => column < 0 || c.ColumnIndex == column)).Select(c => c.Value as string ?? "").ToList();

    [Fact]
    public void IoBusListsPollsAndSavesTheModulesDefaults()
    {
        var target = TwoModules();
        // A RLY4B at bit 0 makes a third module at 224, and the one whose default is edited below.
        target.Modules[(int)enumModuleType.RLY4B] = 0x01;
        // Dout8[1] belongs to the DOUT8 at bit 1. This value and sv below must come through the
        // save unchanged.
        target.DefaultIoState.Dout8[1] = 0x81;
        target.DefaultIoState.sv = 0x42;
        target.Inputs[(0x40, 0)] = 0x03;
        var control = Host.Show((IoBusControl)ControlGenerator.GetControl(ControlGenerator.enumControlType.IoBus, Host.Latest), target, Host.Latest);
        Assert.True(control.UpdateControl());
        var list = control.Find<ListView>("m_listView");
        // Items come in address order, with the decimal address and then the module type's
        // StringValue text.
        Assert.Equal(new[] { "64 DIN8 - 8 Digital Inputs", "162 DOUT8 - 8 Digital Outputs", "224 RLY4B - 4 Relay Outputs" },
            list.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text));
        var modules = control.Find<FlowLayoutPanel>("m_flowLayoutPanel").Controls.Cast<Control>().ToList();
        Assert.Equal(new[] { typeof(DIN8Control), typeof(DOUT8Control), typeof(RLY4Control) }, modules.Select(m => m.GetType()));
        Assert.True(modules[0].Find<CheckBox>("isS2").Checked);
        Assert.True(modules[1].Find<CheckBox>("checkBox8").Checked);

        // 0x80 sets only bit 7, and DIN8Control names box idx as isS(idx + 1), so the eighth box
        // shows it.
        target.Inputs[(0x40, 0)] = 0x80;
        control.UpdateControl();
        Assert.True(modules[0].Find<CheckBox>("isS8").Checked);

        // Relay 2 is bit 1, so saving gives 0x02 in Rly4[0], index 0 because the RLY4B is at bit
        // 0.
        modules[2].Check("cbDefRly2");
        control.Press("m_button");
        // Polling again after the save re-reads the defaults from the target. The checked box then
        // proves the value was stored, not only shown.
        control.UpdateControl();
        Assert.Equal(0x02, target.DefaultIoState.Rly4[0]);
        Assert.Equal(0x81, target.DefaultIoState.Dout8[1]);
        Assert.Equal(0x42u, target.DefaultIoState.sv);
        Assert.True(modules[2].Find<CheckBox>("cbDefRly2").Checked);
    }

    [Fact]
    public void ModbusBaseAddressesShowAndApplyAndRefuseANonNumber()
    {
        var target = new SvPacket { ModbusSettings = new stModbusSettings { OutputAddress = 100, InputAddress = 200, ModuleStatusAddress = 300 } };
        var control = Host.Show((ModbusBaseAddressControl)ControlGenerator.GetControl(ControlGenerator.enumControlType.ModbusSettings, Host.Latest), target, Host.Latest);
        Assert.True(control.UpdateControl());
        Assert.Equal(new[] { "100", "200", "300" }, new[] { "m_outputBox", "m_inputBox", "m_statusBox" }.Select(n => control.Find<TextBox>(n).Text));

        // "2x0" is not a number, so the apply is refused with a message. The target keeps 200 for
        // all three addresses.
        control.Find<TextBox>("m_inputBox").Type("2x0");
        var seen = Host.Answering(() => control.Press("m_applyButton"), "OK");
        Assert.Contains("Please enter each base address as a number from 0 to 65535.", seen[0]);
        Assert.Equal(200, target.ModbusSettings.InputAddress);

        // A valid entry writes the three boxes together; the other two keep the values the control
        // read.
        control.Find<TextBox>("m_inputBox").Type("250");
        control.Press("m_applyButton");
        Assert.Equal(new ushort[] { 100, 250, 300 }, new[] { target.ModbusSettings.OutputAddress, target.ModbusSettings.InputAddress, target.ModbusSettings.ModuleStatusAddress });
    }

    [Fact]
    public void NetworkDataMapListsTheModbusBlocksInAddressOrder()
    {
        var target = TwoModules();
        target.FactorySettings.supportedProtocols = (uint)enumSupportedProtocols.ModbusRtu;
        target.ComSettings.selectedProtocol = (uint)enumSupportedProtocols.ModbusRtu;
        // The input block is set lowest and the output block highest, so address order differs
        // from field order.
        target.ModbusSettings = new stModbusSettings { OutputAddress = 300, InputAddress = 100, ModuleStatusAddress = 200 };
        var control = Host.Show((TargetComSetupControl)ControlGenerator.GetControl(ControlGenerator.enumControlType.TargetComsSetup, Host.Latest), target, Host.Latest);
        control.UpdateControl();
        List<string> addresses = null, data = null;
        Form shown = null;
        Host.Answering(() => control.Press("btnNetworkMap"), (Action<Form>)(map =>
        {
            shown = map;
            addresses = Cells(map.Find<DataGridView>("dataGridView1"), 0);
            data = Cells(map.Find<DataGridView>("dataGridView1"), 2);
        }));
        // The 100 block has four rows before the status block at 200. The Skip(12) below leaves
        // exactly four rows, so the map has sixteen in all.
        Assert.Equal(new[] { "100", "101", "102", "103", "200" }, addresses.Take(5));
        Assert.Equal(new[] { "Actual Mode", "Change Status", "DIN8 Input", "DOUT8 Status", "DIN8 Status" }, data.Take(5));
        Assert.Equal(new[] { "300", "301", "302", "303" }, addresses.Skip(12));
        Assert.Equal(new[] { "Operating Mode", "Reset", "", "DOUT8 OUT" }, data.Skip(12));
        // The map form was already disposed by the time the press returned.
        Assert.True(shown.IsDisposed);
    }

    [Fact]
    public void NetworkDataMapPlacesTheDeviceNetModulesWithAndWithoutExplicitMessaging()
    {
        var target = TwoModules();
        target.ComSettings.selectedProtocol = (uint)enumProtocolType.DeviceNet;
        // 0x3 makes two local SV points, which appear as Local In 0 and Local In 1.
        target.IoSettings.activeSvOutputs = 0x3;

        // This form is built straight from the target, without a host control or a dialog.
        var map = new NetworkDataMappingForm(target);
        var inputs = Cells(map.Find<DataGridView>("dataGridView1"));
        var outputs = Cells(map.Find<DataGridView>("dataGridView2"));
        // On these nine-cell rows cell 8 holds bit 0 and cell 7 bit 1. Without explicit messaging,
        // local inputs start at row 0, the DIN8 input is at row 3 and the DOUT8 status at row 7.
        Assert.Equal("Local In 0", inputs[8]);
        Assert.Equal("Slave 64 DIN8 IN0", inputs[3 * 9 + 8]);
        Assert.Equal("Slave 162 DOUT8 STAT0", inputs[7 * 9 + 8]);
        Assert.Equal("Slave 162 DOUT8 OUT0", outputs[3 * 9 + 8]);

        // With explicit messaging the module data move to the front: the DIN8 to row 0, the local
        // inputs to row 4 and the DOUT8 output to row 0, cell 4.
        target.DeviceNetInfo.deviceNetSettings.deviceNetSettings = enumDeviceNetSettings.ExplicitMessaging;
        map = new NetworkDataMappingForm(target);
        inputs = Cells(map.Find<DataGridView>("dataGridView1"));
        outputs = Cells(map.Find<DataGridView>("dataGridView2"));
        Assert.Equal(new[] { "Local In 0", "Local In 1" }, new[] { inputs[4 * 9 + 8], inputs[4 * 9 + 7] });
        Assert.Equal("Slave 64 DIN8 IN0", inputs[8]);
        Assert.Equal("Slave 162 DOUT8 STAT0", inputs[4 * 9 + 4]);
        Assert.Equal(new[] { "Local Out 0", "Slave 162 DOUT8 OUT0" }, new[] { outputs[8], outputs[4] });
    }
}
