/*
 * Displays and edits the two 16-bit analog outputs of one bus module, plus two default values kept
 * apart from the live outputs. Both live values are packed into outputState, with output 1 in the
 * low 16 bits and output 2 in the high 16 bits, and outputChanged marks that this word has not yet
 * been sent. Edits in the output boxes rebuild outputState; UpdateControl() writes it through the
 * packet and reads the values back, while GetNewOutputState and GetOutputState hand the word to
 * the caller instead. The updating flag is set around code-driven text changes so they are not
 * taken for user edits.
 */
using Gardadex.SerialBus.Communications;
using Divelbiss.Communications;
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace Gardadex.SerialBus.Controls
{
  public class AOUT2Control : SvControl, ISvIoControl
  {
    private IContainer components;
    private TextBox outputTextBox1;
    private Label outputsLabel;
    private TextBox outputTextBox2;
    private Label defaultsLabel;
    private TextBox defaultTextBox1;
    private TextBox defaultTextBox2;
    private Label moduleLabel;
    private TextBox addressTextBox;
    private SvPacket packet;
    private Version firmwareVersion;
    private byte address;
    private TextBox[] outputTextBoxes;
    private TextBox[] defaultTextBoxes;
    /// <summary>
    /// True while this control writes to the output boxes itself, so the TextChanged handler
    /// ignores those changes.
    /// </summary>
    private bool updating;
    /// <summary>
    /// Set by a user edit or a failed write, and cleared once outputState has been written or
    /// handed out.
    /// </summary>
    private bool outputChanged;
    private uint outputState;

    public AOUT2Control()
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
      this.outputTextBox1 = new TextBox();
      this.outputsLabel = new Label();
      this.outputTextBox2 = new TextBox();
      this.defaultsLabel = new Label();
      this.defaultTextBox1 = new TextBox();
      this.defaultTextBox2 = new TextBox();
      this.moduleLabel = new Label();
      this.addressTextBox = new TextBox();
      this.SuspendLayout();
      this.outputTextBox1.Location = new System.Drawing.Point(11, 66);
      this.outputTextBox1.MaxLength = 5;
      this.outputTextBox1.Name = SerialBusStringTable.GetString(-1235797414);
      this.outputTextBox1.Size = new System.Drawing.Size(100, 20);
      this.outputTextBox1.TabIndex = 0;
      this.outputsLabel.AutoSize = true;
      this.outputsLabel.Location = new System.Drawing.Point(17, 40);
      this.outputsLabel.Name = SerialBusStringTable.GetString(-1235797431);
      this.outputsLabel.Size = new System.Drawing.Size(24, 13);
      this.outputsLabel.TabIndex = 1;
      this.outputsLabel.Text = SerialBusStringTable.GetString(-1235806168);
      this.outputTextBox2.Location = new System.Drawing.Point(11, 92);
      this.outputTextBox2.MaxLength = 5;
      this.outputTextBox2.Name = SerialBusStringTable.GetString(-1235797382);
      this.outputTextBox2.Size = new System.Drawing.Size(100, 20);
      this.outputTextBox2.TabIndex = 2;
      this.defaultsLabel.AutoSize = true;
      this.defaultsLabel.Location = new System.Drawing.Point(17, 128);
      this.defaultsLabel.Name = SerialBusStringTable.GetString(-1235805216);
      this.defaultsLabel.Size = new System.Drawing.Size(61, 13);
      this.defaultsLabel.TabIndex = 3;
      this.defaultsLabel.Text = SerialBusStringTable.GetString(-1235797399);
      this.defaultTextBox1.Location = new System.Drawing.Point(11, 153);
      this.defaultTextBox1.MaxLength = 5;
      this.defaultTextBox1.Name = SerialBusStringTable.GetString(-1235797089);
      this.defaultTextBox1.Size = new System.Drawing.Size(100, 20);
      this.defaultTextBox1.TabIndex = 4;
      this.defaultTextBox2.Location = new System.Drawing.Point(11, 179);
      this.defaultTextBox2.MaxLength = 5;
      this.defaultTextBox2.Name = SerialBusStringTable.GetString(-1235797071);
      this.defaultTextBox2.Size = new System.Drawing.Size(100, 20);
      this.defaultTextBox2.TabIndex = 5;
      this.moduleLabel.AutoSize = true;
      this.moduleLabel.Location = new System.Drawing.Point(49, 9);
      this.moduleLabel.Name = SerialBusStringTable.GetString(-1235805428);
      this.moduleLabel.Size = new System.Drawing.Size(43, 13);
      this.moduleLabel.TabIndex = 6;
      this.moduleLabel.Text = SerialBusStringTable.GetString(-1235797077);
      this.addressTextBox.Location = new System.Drawing.Point(11, 6);
      this.addressTextBox.Name = SerialBusStringTable.GetString(-1235797035);
      this.addressTextBox.Size = new System.Drawing.Size(32, 20);
      this.addressTextBox.TabIndex = 7;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BorderStyle = BorderStyle.FixedSingle;
      this.Controls.Add(this.addressTextBox);
      this.Controls.Add(this.moduleLabel);
      this.Controls.Add(this.defaultTextBox2);
      this.Controls.Add(this.defaultTextBox1);
      this.Controls.Add(this.defaultsLabel);
      this.Controls.Add(this.outputTextBox2);
      this.Controls.Add(this.outputsLabel);
      this.Controls.Add(this.outputTextBox1);
      this.Name = SerialBusStringTable.GetString(-1235797044);
      this.Size = new System.Drawing.Size(124, 215);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    public override bool Init(SvPacket packet, Version firmwareVersion, params object[] args)
    {
      if (args == null || args.Length != 1)
        return false;
      this.address = Convert.ToByte(args[0]);
      this.addressTextBox.Text = string.Format(SerialBusStringTable.GetString(-1235805997), this.address);
      this.packet = packet;
      this.firmwareVersion = firmwareVersion;
      this.outputTextBoxes = new TextBox[2];
      this.defaultTextBoxes = new TextBox[2];
      for (int boxIndex = 0; boxIndex < 2; ++boxIndex)
      {
        this.outputTextBoxes[boxIndex] = (TextBox) this.Controls.Find(string.Format(SerialBusStringTable.GetString(-1235797021), boxIndex + 1), true)[0];
        this.outputTextBoxes[boxIndex].TextChanged += new EventHandler(this.OutputTextBox_TextChanged);
        this.defaultTextBoxes[boxIndex] = (TextBox) this.Controls.Find(string.Format(SerialBusStringTable.GetString(-1235797228), boxIndex + 1), true)[0];
      }
      this.updating = false;
      this.outputChanged = false;
      this.outputState = 0U;
      return true;
    }

    private void OutputTextBox_TextChanged(object obj, EventArgs e)
    {
      // Text set by the update methods returns here and leaves outputState alone.
      if (this.updating)
        return;
      this.outputState = 0U;
      // The whole word is rebuilt from both boxes on any edit: box 1 holding 5 and box 2 holding 7
      // gives 0x00070005.
      for (int index = 0; index < 2; ++index)
      {
        // ushort.Parse throws on empty text, non-digits or values above 65535, which sends that
        // box to the catch.
        try
        {
          this.outputState |= (uint) ushort.Parse(this.outputTextBoxes[index].Text) << 16 * index;
        }
        catch (Exception)
        {
          this.outputState &= (uint) ushort.MaxValue << (index - 2) * 16;
          this.outputTextBoxes[index].Text = SerialBusStringTable.GetString(-1235797236);
        }
      }
      this.outputChanged = true;
    }

    public override bool UpdateControl()
    {
      ushort value = 0;
      if (this.outputChanged)
      {
        // The flag is cleared before writing and set again if either channel fails, so the next
        // call retries both channels.
        this.outputChanged = false;
        for (byte index = 0; index < 2; ++index)
        {
          int shift = index * 16;
          uint mask = (uint) ushort.MaxValue << shift;
          ushort data = (ushort) ((this.outputState & mask) >> shift);
          if (this.packet.WriteAnalogOutputs16(this.address, index, data) != TargetCommunications.enumPacketError.NoError)
          {
            Console.WriteLine(SerialBusStringTable.GetString(-1235797196));
            this.outputChanged = true;
          }
        }
        // Pauses 10 ms after a write, before the values are read back below.
        Thread.Sleep(10);
      }
      this.updating = true;
      byte readIndex = 0;
      while (readIndex < 2)
      {
        TargetCommunications.enumPacketError error = this.packet.ReadAnalogOutputs16(this.address, readIndex, out value);
        // A focused box is skipped so read-back values do not overwrite a number the user is
        // typing; a failed read leaves the box as it was.
        if (error == TargetCommunications.enumPacketError.NoError && !this.outputTextBoxes[readIndex].Focused)
          this.outputTextBoxes[readIndex].Text = value.ToString();
        ++readIndex;
      }
      this.updating = false;
      return true;
    }

    public bool UpdateControl(ushort[] regIn, ushort[] regOut, int offset)
    {
      this.updating = true;
      for (int index = 0; index < 2; ++index)
      {
        // Reads regOut[offset] and regOut[offset + 1]; offset is a local copy.
        ushort value = regOut[offset];
        if (!this.outputTextBoxes[index].Focused)
          this.outputTextBoxes[index].Text = value.ToString();
        ++offset;
      }
      this.updating = false;
      return true;
    }

    public bool UpdateControl(int attrib, uint data)
    {
      if (attrib == (int)enumModuleAttribute.AttribSvCurrentOutputs)
      {
        this.updating = true;
        for (int index = 0; index < 2; ++index)
        {
          int shift = index * 16;
          uint mask = (uint) ushort.MaxValue << shift;
          // Same packing as outputState: data 0x00070005 shows 5 in box 1 and 7 in box 2.
          ushort value = (ushort) ((data & mask) >> shift);
          if (!this.outputTextBoxes[index].Focused)
            this.outputTextBoxes[index].Text = value.ToString();
        }
        this.updating = false;
      }
      return true;
    }

    public bool GetNewOutputState(ushort[] regOut, int offset)
    {
      // Writes the word as two registers, low half first, whether or not anything changed, and
      // marks it as sent.
      regOut[offset] = (ushort) (this.outputState & ushort.MaxValue);
      regOut[offset + 1] = (ushort) (this.outputState >> 16);
      this.outputChanged = false;
      return true;
    }

    public bool GetNewOutputState(ref uint data)
    {
      // Returns false and leaves data untouched when no edit is pending.
      if (!this.outputChanged)
        return false;
      this.outputChanged = false;
      data = this.outputState;
      return true;
    }

    public bool GetOutputState(ref byte[] data, int offset)
    {
      this.outputChanged = false;
      // BitConverter uses the machine's byte order, and data needs four bytes free from offset.
      BitConverter.GetBytes(this.outputState).CopyTo(data, offset);
      return true;
    }

    public override void SetDefaultState(ref stDefaultIoState ioState)
    {
      // GetModuleIndex locates this module's slot in the default-state arrays; a negative result
      // leaves the default boxes unchanged.
      int index = this.GetModuleIndex(enumModuleType.AOUT2, this.address);
      if (ioState.Aout2 == null)
        return;
      if (index >= 0)
      {
        for (int outputIndex = 0; outputIndex < this.defaultTextBoxes.Length; ++outputIndex)
        {
          int shift = outputIndex * 16;
          uint mask = (uint) ushort.MaxValue << shift;
          ushort value = (ushort) ((ioState.Aout2[index] & mask) >> shift);
          this.defaultTextBoxes[outputIndex].Text = value.ToString();
        }
      }
    }

    public override void GetDefaultState(ref stDefaultIoState ioState)
    {
      int index = this.GetModuleIndex(enumModuleType.AOUT2, this.address);
      if (index >= 0)
      {
        ioState.Aout2[index] = 0U;
        for (int boxIndex = 0; boxIndex < this.defaultTextBoxes.Length; ++boxIndex)
        {
          try
          {
            // An unparseable default box adds nothing, so its half of the word stays zero.
            ioState.Aout2[index] |= (uint) ushort.Parse(this.defaultTextBoxes[boxIndex].Text) << 16 * boxIndex;
          }
          catch (Exception)
          {
          }
        }
      }
    }

    public enumModuleType ModuleType
    {
      get
      {
        return enumModuleType.AOUT2;
      }
    }
  }
}
