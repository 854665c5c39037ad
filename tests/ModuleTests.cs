/*
 * Exercises each I/O module control from ControlGenerator against one SvPacket, shown at
 * Host.Latest with the module address as the Init argument. Tests seed the target's Inputs or
 * Outputs, poll with UpdateControl and read the boxes. The output tests then toggle a box and poll
 * through Host.PollLostThenBack, so the first write fails and the second must land. After that
 * they feed values through the ISvIoControl overloads and round-trip a stDefaultIoState through
 * SetDefaultState and GetDefaultState. Checked and Bits turn boxes and values into bool arrays so
 * the two can be compared bit by bit.
 */
using System.Linq;
using System.Windows.Forms;
using Gardadex.SerialBus.Communications;
using Gardadex.SerialBus.Controls;
using Xunit;

/// <summary>Each module control as IoBusControl joins it: from ControlGenerator, Init-ed with its address.</summary>
public class ModuleTests
{
    /// <summary>
    /// xUnit makes a new class instance for each test, so each test gets a fresh target.
    /// </summary>
    readonly SvPacket target = new SvPacket();

    SvControl Show(enumModuleType type, byte address)
    {
        return Host.Show((SvControl)ControlGenerator.GetControl(type, Host.Latest), target, Host.Latest, address);
    }

    /// <summary>
    /// Reads boxes numbered from 1, so box 1 of "isS{0}" is isS1, which matches bit 0 in Bits.
    /// </summary>
    static bool[] Checked(Control control, string format, int count) =>
        Enumerable.Range(1, count).Select(i => control.Find<CheckBox>(string.Format(format, i)).Checked).ToArray();

    /// <summary>
    /// Takes bit i of the value, lowest first: Bits(0xA5, 8) is true, false, true, false, false,
    /// true, false, true.
    /// </summary>
    static bool[] Bits(uint value, int count) => Enumerable.Range(0, count).Select(i => (value >> i & 1) != 0).ToArray();

    /// <summary>
    /// Runs Init on a new stDefaultIoState before a test sets one field of it.
    /// </summary>
    static stDefaultIoState Defaults()
    {
        var state = new stDefaultIoState();
        state.Init();
        return state;
    }

    [Fact]
    public void Din8ShowsItsInputsFromEverySource()
    {
        target.Inputs[(0x40, 0)] = 0xA5;
        var control = Show(enumModuleType.DIN8, 0x40);
        control.UpdateControl();
        Assert.Equal(Bits(0xA5, 8), Checked(control, "isS{0}", 8));
        var io = (ISvIoControl)control;
        // Registers are read from the given offset, so with offset 1 the second register, 0x0F, is
        // shown.
        io.UpdateControl(new ushort[] { 0, 0x0F }, null, 1);
        Assert.Equal(Bits(0x0F, 8), Checked(control, "isS{0}", 8));
        // With attribute 3, the value lands on the input boxes.
        io.UpdateControl(3, 0x80);
        Assert.Equal(Bits(0x80, 8), Checked(control, "isS{0}", 8));
        uint data = 0;
        // An input module reports no new output state.
        Assert.False(io.GetNewOutputState(ref data));
    }

    [Fact]
    public void Din16ShowsItsInputsFromEverySource()
    {
        target.Inputs[(0x50, 0)] = 0x8001;
        var control = Show(enumModuleType.DIN16, 0x50);
        control.UpdateControl();
        Assert.Equal(Bits(0x8001, 16), Checked(control, "isS{0}", 16));
        var io = (ISvIoControl)control;
        io.UpdateControl(new ushort[] { 0x00F0 }, null, 0);
        Assert.Equal(Bits(0xF0, 16), Checked(control, "isS{0}", 16));
        io.UpdateControl(3, 0x4000);
        Assert.Equal(Bits(0x4000, 16), Checked(control, "isS{0}", 16));
    }

    [Fact]
    public void Dout8WritesToggledOutputsAndKeepsDefaults()
    {
        // Index 4 feeds the DIN status boxes and index 2 feeds the DOUT boxes.
        target.Inputs[(0xA0, 4)] = 0x01;
        target.Outputs[(0xA0, 2)] = 0x02;
        var control = Show(enumModuleType.DOUT8, 0xA0);
        control.UpdateControl();
        Assert.Equal(Bits(0x01, 8), Checked(control, "DIN{0}StatusCheckBox", 8));
        Assert.Equal(Bits(0x02, 8), Checked(control, "DOUT{0}CheckBox", 8));

        control.Check("DOUT3CheckBox");
        Host.PollLostThenBack(control, target);
        // DOUT3 is bit 2, so 0x02 | 0x04 = 0x06 reaches the target even though the write on the
        // first poll failed.
        Assert.Equal(0x06u, target.Outputs[(0xA0, 2)]);
        target.Outputs[(0xA0, 2)] = 0x02;
        control.UpdateControl();
        // Once written, the value is not written again: a later poll leaves the reset register
        // alone.
        Assert.Equal(0x02u, target.Outputs[(0xA0, 2)]);
        control.Check("DOUT3CheckBox");
        var io = (ISvIoControl)control;
        uint data = 0;
        // The toggle is reported once through GetNewOutputState and then cleared.
        Assert.True(io.GetNewOutputState(ref data));
        Assert.Equal(0x06u, data);
        Assert.False(io.GetNewOutputState(ref data));
        var registers = new ushort[2];
        // The register overload and the byte overload place the same value at the given index.
        io.GetNewOutputState(registers, 1);
        Assert.Equal(0x06, registers[1]);
        var bytes = new byte[2];
        io.GetOutputState(ref bytes, 0);
        Assert.Equal(0x06, bytes[0]);
        io.UpdateControl(4, 0x80);
        Assert.Equal(Bits(0x80, 8), Checked(control, "DOUT{0}CheckBox", 8));
        io.UpdateControl(new ushort[] { 0 }, new ushort[] { 0x40 }, 0);
        // Outputs set from the target do not count as new output state.
        Assert.False(io.GetNewOutputState(ref data));

        var defaults = Defaults();
        defaults.Dout8[0] = 0x81;
        control.SetDefaultState(ref defaults);
        Assert.Equal(Bits(0x81, 8), Checked(control, "checkBox{0}", 8));
        control.Check("checkBox2");
        defaults = Defaults();
        control.GetDefaultState(ref defaults);
        // 0x81 sets boxes 1 and 8; checking box 2 adds 0x02, giving 0x83.
        Assert.Equal(0x83, defaults.Dout8[0]);
    }

    [Fact]
    public void Dio8WritesToggledOutputsToTheOutputsRegister()
    {
        target.Inputs[(0xB0, 0)] = 0x01;
        target.Inputs[(0xB0, 4)] = 0x02;
        target.Outputs[(0xB0, 2)] = 0x04;
        var control = Show(enumModuleType.DIO8, 0xB0);
        control.UpdateControl();
        // Three index values seed three rows of boxes: index 0 the checkBoxIn8 row, index 4 the
        // checkBoxEdge8 row, and index 2 the checkBoxOut8 row.
        Assert.Equal(Bits(0x01, 8), Checked(control, "checkBoxIn8{0}", 8));
        Assert.Equal(Bits(0x02, 8), Checked(control, "checkBoxEdge8{0}", 8));
        Assert.Equal(Bits(0x04, 8), Checked(control, "checkBoxOut8{0}", 8));

        control.Check("checkBoxOut81");
        Host.PollLostThenBack(control, target);
        // checkBoxOut81 is bit 0, so 0x04 | 0x01 = 0x05.
        Assert.Equal(0x05u, target.Outputs[(0xB0, 2)]);
        Assert.Equal(Bits(0x05, 8), Checked(control, "checkBoxOut8{0}", 8));
        target.Outputs[(0xB0, 2)] = 0x04;
        control.UpdateControl();
        Assert.Equal(0x04u, target.Outputs[(0xB0, 2)]);

        var io = (ISvIoControl)control;
        // One input register holds two rows: the low byte 0x03 goes to checkBoxIn8 and the high
        // byte 0x02 to checkBoxEdge8. The output register goes to checkBoxOut8.
        io.UpdateControl(new ushort[] { 0x0203 }, new ushort[] { 0x10 }, 0);
        Assert.Equal(Bits(0x03, 8), Checked(control, "checkBoxIn8{0}", 8));
        Assert.Equal(Bits(0x02, 8), Checked(control, "checkBoxEdge8{0}", 8));
        Assert.Equal(Bits(0x10, 8), Checked(control, "checkBoxOut8{0}", 8));
        io.UpdateControl(4, 0x20);
        uint data = 0;
        Assert.False(io.GetNewOutputState(ref data));

        var defaults = Defaults();
        defaults.Dio8[0] = 0x11;
        control.SetDefaultState(ref defaults);
        Assert.Equal(Bits(0x11, 8), Checked(control, "checkBoxDef8{0}", 8));
        defaults = Defaults();
        control.GetDefaultState(ref defaults);
        Assert.Equal(0x11, defaults.Dio8[0]);
    }

    [Fact]
    public void Rly4WritesOnlyItsFourRelaysAndKeepsDefaults()
    {
        // The relay control shows and changes only the low four bits, so the high bits of 0xF1
        // must survive a write.
        target.Outputs[(0xE2, 2)] = 0xF1;
        var control = Show(enumModuleType.RLY4B, 0xE2);
        control.UpdateControl();
        Assert.Equal(Bits(0x01, 4), Checked(control, "cbRly{0}", 4));
        control.Check("cbRly3");
        Host.PollLostThenBack(control, target);
        // cbRly3 is bit 2, so 0xF1 | 0x04 = 0xF5, with the upper nibble kept.
        Assert.Equal(0xF5u, target.Outputs[(0xE2, 2)]);
        target.Outputs[(0xE2, 2)] = 0xF1;
        control.UpdateControl();
        Assert.Equal(0xF1u, target.Outputs[(0xE2, 2)]);
        var io = (ISvIoControl)control;
        io.UpdateControl(4, 0x2);
        Assert.Equal(Bits(0x2, 4), Checked(control, "cbRly{0}", 4));
        uint data = 0;
        Assert.False(io.GetNewOutputState(ref data));

        var defaults = Defaults();
        // The relay defaults are read from and written to Rly4[1] here.
        defaults.Rly4[1] = 0x08;
        control.SetDefaultState(ref defaults);
        Assert.Equal(Bits(0x08, 4), Checked(control, "cbDefRly{0}", 4));
        defaults = Defaults();
        control.GetDefaultState(ref defaults);
        Assert.Equal(0x08, defaults.Rly4[1]);
    }

    [Fact]
    public void Dout24WritesToggledOutputsAndKeepsDefaults()
    {
        target.Inputs[(0xC0, 0)] = 0x801;
        target.Outputs[(0xC0, 2)] = 0x800000;
        var control = Show(enumModuleType.DOUT24B, 0xC0);
        control.UpdateControl();
        // There are twelve reader boxes and twenty-four switch boxes; 0x800000 is bit 23, which is
        // box m_switch24.
        Assert.Equal(Bits(0x801, 12), Checked(control, "m_reader{0}", 12));
        Assert.Equal(Bits(0x800000, 24), Checked(control, "m_switch{0}", 24));
        control.Check("m_switch1");
        Host.PollLostThenBack(control, target);
        Assert.Equal(0x800001u, target.Outputs[(0xC0, 2)]);
        target.Outputs[(0xC0, 2)] = 0x800000;
        control.UpdateControl();
        Assert.Equal(0x800000u, target.Outputs[(0xC0, 2)]);

        var io = (ISvIoControl)control;
        // Output registers are joined low word first: 0x0004 | 0x0001 << 16 = 0x010004.
        io.UpdateControl(new ushort[] { 0x0002 }, new ushort[] { 0x0004, 0x0001 }, 0);
        Assert.Equal(Bits(0x2, 12), Checked(control, "m_reader{0}", 12));
        Assert.Equal(Bits(0x010004, 24), Checked(control, "m_switch{0}", 24));
        io.UpdateControl(4, 0x8);
        uint data = 0;
        Assert.False(io.GetNewOutputState(ref data));

        var defaults = Defaults();
        defaults.Dout24[0] = 0x400001;
        control.SetDefaultState(ref defaults);
        Assert.Equal(Bits(0x400001, 24), Checked(control, "m_defaultState{0}", 24));
        defaults = Defaults();
        control.GetDefaultState(ref defaults);
        Assert.Equal(0x400001u, defaults.Dout24[0]);
    }

    [Fact]
    public void Aout2WritesTypedOutputsAndKeepsDefaults()
    {
        // outputTextBox1 shows index 0 and outputTextBox2 shows index 1.
        target.Outputs[(0x28, 0)] = 1000;
        target.Outputs[(0x28, 1)] = 2000;
        var control = Show(enumModuleType.AOUT2, 0x28);
        control.UpdateControl();
        Assert.Equal("2000", control.Find<TextBox>("outputTextBox2").Text);
        // Type marks the box as modified, as typing does. The poll then writes only the first
        // output and leaves 2000 in place.
        control.Find<TextBox>("outputTextBox1").Type("3000");
        Host.PollLostThenBack(control, target);
        Assert.Equal(3000u, target.Outputs[(0x28, 0)]);
        Assert.Equal(2000u, target.Outputs[(0x28, 1)]);
        target.Outputs[(0x28, 0)] = 1000;
        control.UpdateControl();
        Assert.Equal(1000u, target.Outputs[(0x28, 0)]);

        // Focus is moved to the address box before values come in through ISvIoControl.
        control.Find<TextBox>("addressTextBox").Focus();
        var io = (ISvIoControl)control;
        // Both outputs are packed in one value, with the low 16 bits for box 1 and the high 16
        // bits for box 2: 7 | 8 << 16 = 0x00080007.
        io.UpdateControl(4, 7 | 8u << 16);
        Assert.Equal(new[] { "7", "8" }, new[] { "outputTextBox1", "outputTextBox2" }.Select(n => control.Find<TextBox>(n).Text));

        var defaults = Defaults();
        defaults.Aout2[0] = 5 | 6u << 16;
        control.SetDefaultState(ref defaults);
        Assert.Equal(new[] { "5", "6" }, new[] { "defaultTextBox1", "defaultTextBox2" }.Select(n => control.Find<TextBox>(n).Text));
        defaults = Defaults();
        control.GetDefaultState(ref defaults);
        Assert.Equal(5 | 6u << 16, defaults.Aout2[0]);
    }

    [Fact]
    public void Ain2ShowsItsInputsFromEverySource()
    {
        target.Inputs[(0xA4, 0)] = 111;
        target.Inputs[(0xA4, 1)] = 222;
        var control = Show(enumModuleType.AIN2, 0xA4);
        control.UpdateControl();
        Assert.Equal(new[] { "111", "222" }, new[] { "inputTextBox1", "inputTextBox2" }.Select(n => control.Find<TextBox>(n).Text));
        var io = (ISvIoControl)control;
        io.UpdateControl(3, 1 | 2u << 16);
        Assert.Equal(new[] { "1", "2" }, new[] { "inputTextBox1", "inputTextBox2" }.Select(n => control.Find<TextBox>(n).Text));
        // From offset 1, the next two registers, 30 and 40, fill the two boxes, and register 0 is
        // skipped.
        io.UpdateControl(new ushort[] { 0, 30, 40 }, null, 1);
        Assert.Equal(new[] { "30", "40" }, new[] { "inputTextBox1", "inputTextBox2" }.Select(n => control.Find<TextBox>(n).Text));
    }

    [Fact]
    public void Svout24WritesToggledOutputsAndShowsFaults()
    {
        // SVOUT24 reads SvOutputs and SvFaults rather than the per-address Inputs and Outputs, and
        // it is shown with address 0.
        target.SvOutputs = 0x000001;
        target.SvFaults = 0x000002;
        var control = Show(enumModuleType.SVOUT24, 0);
        control.UpdateControl();
        // Boxes are named with two digits: OC01 to OC24 and Ch01 to Ch24.
        Assert.Equal(Bits(0x1, 24), Checked(control, "OC{0:00}", 24));
        Assert.Equal(Bits(0x2, 24), Checked(control, "Ch{0:00}", 24));
        control.Check("OC20");
        Host.PollLostThenBack(control, target);
        // OC20 is bit 19, which is 0x080000, added to the existing 0x000001.
        Assert.Equal(0x080001u, target.SvOutputs);
        target.SvOutputs = 0x000001;
        control.UpdateControl();
        Assert.Equal(0x000001u, target.SvOutputs);
        var io = (ISvIoControl)control;
        io.UpdateControl((int)enumModuleAttribute.AttribSvCurrentOutputs, 0x800000);
        Assert.Equal(Bits(0x800000, 24), Checked(control, "OC{0:00}", 24));
    }
}
