/*
 * Shows the two 16-bit analog input readings of one bus module at a single address. Init must run
 * first: it stores the address, packet and firmware version and builds the box array that every
 * UpdateControl overload writes into. Readings come in three ways: polled per channel through the
 * packet, copied from a register array, or unpacked from one 32-bit attribute word. The
 * output-state methods write nothing.
 */
using Gardadex.SerialBus.Communications;
using Divelbiss.Communications;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Gardadex.SerialBus.Controls
{
  public class AIN2Control : SvControl, ISvIoControl
  {
    private IContainer components;
    private TextBox addressTextBox;
    private Label moduleLabel;
    private TextBox inputTextBox2;
    private Label inputsLabel;
    private TextBox inputTextBox1;
    private SvPacket packet;
    private Version firmwareVersion;
    private byte address;
    private TextBox[] inputTextBoxes;

    public AIN2Control()
    {
      this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.addressTextBox = new TextBox();
      this.moduleLabel = new Label();
      this.inputTextBox2 = new TextBox();
      this.inputsLabel = new Label();
      this.inputTextBox1 = new TextBox();
      this.SuspendLayout();
      this.addressTextBox.Location = new System.Drawing.Point(8, 18);
      this.addressTextBox.Name = SerialBusStringTable.GetString(-1235796984);
      this.addressTextBox.Size = new System.Drawing.Size(32, 20);
      this.addressTextBox.TabIndex = 12;
      this.moduleLabel.AutoSize = true;
      this.moduleLabel.Location = new System.Drawing.Point(46, 21);
      this.moduleLabel.Name = SerialBusStringTable.GetString(-1235805428);
      this.moduleLabel.Size = new System.Drawing.Size(35, 13);
      this.moduleLabel.TabIndex = 11;
      this.moduleLabel.Text = SerialBusStringTable.GetString(-1235796958);
      this.inputTextBox2.Location = new System.Drawing.Point(8, 104);
      this.inputTextBox2.MaxLength = 5;
      this.inputTextBox2.Name = SerialBusStringTable.GetString(-1235796945);
      this.inputTextBox2.Size = new System.Drawing.Size(100, 20);
      this.inputTextBox2.TabIndex = 10;
      this.inputsLabel.AutoSize = true;
      this.inputsLabel.Location = new System.Drawing.Point(14, 52);
      this.inputsLabel.Name = SerialBusStringTable.GetString(-1235797431);
      this.inputsLabel.Size = new System.Drawing.Size(16, 13);
      this.inputsLabel.TabIndex = 9;
      this.inputsLabel.Text = SerialBusStringTable.GetString(-1235804969);
      this.inputTextBox1.Location = new System.Drawing.Point(8, 78);
      this.inputTextBox1.MaxLength = 5;
      this.inputTextBox1.Name = SerialBusStringTable.GetString(-1235796899);
      this.inputTextBox1.Size = new System.Drawing.Size(100, 20);
      this.inputTextBox1.TabIndex = 8;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BorderStyle = BorderStyle.FixedSingle;
      this.Controls.Add(this.addressTextBox);
      this.Controls.Add(this.moduleLabel);
      this.Controls.Add(this.inputTextBox2);
      this.Controls.Add(this.inputsLabel);
      this.Controls.Add(this.inputTextBox1);
      this.Name = SerialBusStringTable.GetString(-1235796877);
      this.Size = new System.Drawing.Size(116, 215);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    public override bool Init(SvPacket packet, Version firmwareVersion, params object[] args)
    {
      // Exactly one argument, the module address, is accepted; anything else returns false and
      // leaves the control unset. Convert.ToByte throws if the value is outside 0–255.
      if (args == null || args.Length != 1)
        return false;
      this.address = Convert.ToByte(args[0]);
      this.addressTextBox.Text = string.Format(SerialBusStringTable.GetString(-1235805997), this.address);
      this.packet = packet;
      this.firmwareVersion = firmwareVersion;
      this.inputTextBoxes = new TextBox[2];
      // Boxes are found by a name built from the one-based channel number; Find(...)[0] throws if
      // no control matches.
      for (int boxIndex = 0; boxIndex < 2; ++boxIndex)
        this.inputTextBoxes[boxIndex] = (TextBox) this.Controls.Find(string.Format(SerialBusStringTable.GetString(-1235796895), boxIndex + 1), true)[0];
      return true;
    }

    public override bool UpdateControl()
    {
      ushort value = 0;
      for (byte index = 0; index < 2; ++index)
      {
        TargetCommunications.enumPacketError error = this.packet.ReadAnalogInputs16(this.address, index, out value);
        // A failed read leaves that channel's previous text in place, and the method still returns
        // true.
        if (error == TargetCommunications.enumPacketError.NoError)
          this.inputTextBoxes[index].Text = value.ToString();
      }
      return true;
    }

    public bool UpdateControl(ushort[] regIn, ushort[] regOut, int offset)
    {
      for (int index = 0; index < 2; ++index)
      {
        // The offset parameter is a local copy, so the caller's value is not advanced; channel 1
        // reads regIn[offset] and channel 2 reads regIn[offset + 1].
        ushort value = regIn[offset];
        this.inputTextBoxes[index].Text = value.ToString();
        ++offset;
      }
      return true;
    }

    public bool UpdateControl(int attrib, uint data)
    {
      if (attrib == (int)enumModuleAttribute.AttribSvCurrentInputs)
      {
        for (int index = 0; index < 2; ++index)
        {
          // Channel 1 is the low half and channel 2 the high half, so data 0x00030001 shows 1 and
          // 3.
          int shift = index * 16;
          uint mask = (uint) ushort.MaxValue << shift;
          ushort value = (ushort) ((data & mask) >> shift);
          this.inputTextBoxes[index].Text = value.ToString();
        }
      }
      return true;
    }

    public bool GetNewOutputState(ushort[] regOut, int offset)
    {
      return true;
    }

    public bool GetNewOutputState(ref uint data)
    {
      return false;
    }

    public bool GetOutputState(ref byte[] data, int offset)
    {
      return false;
    }

    public enumModuleType ModuleType
    {
      get
      {
        return enumModuleType.AIN2;
      }
    }
  }
}
