/*
 * Dialog that shows DeviceNet diagnostics read through an SvPacket supplied by the caller. On load
 * and on Refresh it rebuilds a list of three connection states and a status line. The Read button
 * fetches one attribute chosen by class, instance and attribute numbers typed by the user and
 * prints it in the output box. Every query goes through the packet's GetDeviceNetInfo overloads,
 * and a failed query drops its row or prints an error instead of a value.
 */
using Divelbiss.Communications;
using Divelbiss.Util;
using Gardadex.SerialBus.Communications;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Gardadex.SerialBus.Controls
{
  public class DeviceNetDiagForm : Form
  {
    private SvPacket packet;
    private IContainer components;
    private ListView infoListView;
    private ColumnHeader nameColumnHeader;
    private ColumnHeader valueColumnHeader;
    private Label classLabel;
    private TextBox classTextBox;
    private TextBox instanceTextBox;
    private Label instanceLabel;
    private TextBox attributeTextBox;
    private Label attributeLabel;
    private Button readButton;
    private RichTextBox outputTextBox;
    private Button refreshButton;

    public DeviceNetDiagForm(SvPacket packet)
    {
      this.packet = packet;
      this.InitializeComponent();
    }

    private void DeviceNetDiagForm_Load(object sender, EventArgs e)
    {
      this.RefreshInfo();
    }

    private void AddConnectionState(string name, byte type)
    {
      byte[] data;
      // A row is added only when the query succeeds and returns exactly one byte; otherwise that
      // connection is left out of the list with no message.
      if (this.packet.GetDeviceNetInfo(14, 5, type, 1, out data) != TargetCommunications.enumPacketError.NoError || data == null || data.Length != 1)
        return;
      ListViewItem listViewItem = this.infoListView.Items.Add(name);
      // The raw byte is shown next to the text of the ConnectionState member with that value.
      listViewItem.SubItems.Add(string.Format(SerialBusStringTable.GetString(-1235805546), data[0].ToString(), StringEnum.GetStringValue((ConnectionState) data[0])));
    }

    private void RefreshInfo()
    {
      this.infoListView.Items.Clear();
      this.AddConnectionState(SerialBusStringTable.GetString(-1235805567), 1);
      this.AddConnectionState(SerialBusStringTable.GetString(-1235805535), 2);
      this.AddConnectionState(SerialBusStringTable.GetString(-1235805497), 4);
      ushort code;
      string statusText;
      // The output box is only replaced on success, so a failed status query leaves its previous
      // contents.
      if (this.packet.GetDeviceNetInfo(byte.MaxValue, out code, out statusText) != TargetCommunications.enumPacketError.NoError || statusText == null)
        return;
      this.outputTextBox.Text = string.Format(SerialBusStringTable.GetString(-1235805461), code, statusText);
    }

    private void ReadButton_Click(object sender, EventArgs e)
    {
      this.outputTextBox.Clear();
      byte classId;
      byte instanceId;
      byte attributeId;
      byte[] data;
      // All three fields must parse as bytes, 0 to 255, or only the input error message is shown.
      if (byte.TryParse(this.classTextBox.Text, out classId) && byte.TryParse(this.instanceTextBox.Text, out instanceId) && byte.TryParse(this.attributeTextBox.Text, out attributeId))
      {
        if (this.packet.GetDeviceNetInfo(14, classId, instanceId, attributeId, out data) == TargetCommunications.enumPacketError.NoError)
        {
          if (data == null)
          {
            this.outputTextBox.AppendText(SerialBusStringTable.GetString(-1235805691));
            return;
          }
          // Replies of 1, 2 or 4 bytes are shown as unsigned integers read with BitConverter in
          // the machine's byte order, and other lengths show only their byte count; two bytes
          // 0x34, 0x12 show 4660 on a little-endian machine.
          if (data.Length == 1)
          {
            this.outputTextBox.AppendText(string.Format(SerialBusStringTable.GetString(-1235805640), data[0]));
            return;
          }
          if (data.Length == 2)
          {
            this.outputTextBox.AppendText(string.Format(SerialBusStringTable.GetString(-1235805640), BitConverter.ToUInt16(data, 0)));
            return;
          }
          if (data.Length == 4)
          {
            this.outputTextBox.AppendText(string.Format(SerialBusStringTable.GetString(-1235805640), BitConverter.ToUInt32(data, 0)));
            return;
          }
          this.outputTextBox.AppendText(string.Format(SerialBusStringTable.GetString(-1235805656), data.Length));
        }
        else
          this.outputTextBox.AppendText(string.Format(SerialBusStringTable.GetString(-1235805629), this.packet.PacketErrorDescription));
      }
      else
        this.outputTextBox.AppendText(SerialBusStringTable.GetString(-1235805574));
    }

    private void RefreshButton_Click(object sender, EventArgs e)
    {
      this.RefreshInfo();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.infoListView = new ListView();
      this.nameColumnHeader = new ColumnHeader();
      this.valueColumnHeader = new ColumnHeader();
      this.classLabel = new Label();
      this.classTextBox = new TextBox();
      this.instanceTextBox = new TextBox();
      this.instanceLabel = new Label();
      this.attributeTextBox = new TextBox();
      this.attributeLabel = new Label();
      this.readButton = new Button();
      this.outputTextBox = new RichTextBox();
      this.refreshButton = new Button();
      this.SuspendLayout();
      this.infoListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.infoListView.Columns.AddRange(new ColumnHeader[]
      {
        this.nameColumnHeader,
        this.valueColumnHeader
      });
      this.infoListView.Location = new System.Drawing.Point(12, 41);
      this.infoListView.Name = SerialBusStringTable.GetString(-1235805306);
      this.infoListView.Size = new System.Drawing.Size(695, 320);
      this.infoListView.TabIndex = 0;
      this.infoListView.UseCompatibleStateImageBehavior = false;
      this.infoListView.View = View.Details;
      this.nameColumnHeader.Text = SerialBusStringTable.GetString(-1235805258);
      this.nameColumnHeader.Width = 178;
      this.valueColumnHeader.Text = SerialBusStringTable.GetString(-1235805251);
      this.valueColumnHeader.Width = 487;
      this.classLabel.AutoSize = true;
      this.classLabel.Location = new System.Drawing.Point(22, 370);
      this.classLabel.Name = SerialBusStringTable.GetString(-1235805272);
      this.classLabel.Size = new System.Drawing.Size(35, 13);
      this.classLabel.TabIndex = 1;
      this.classLabel.Text = SerialBusStringTable.GetString(-1235805227);
      this.classTextBox.Location = new System.Drawing.Point(63, 367);
      this.classTextBox.Name = SerialBusStringTable.GetString(-1235805242);
      this.classTextBox.Size = new System.Drawing.Size(100, 20);
      this.classTextBox.TabIndex = 2;
      this.instanceTextBox.Location = new System.Drawing.Point(263, 367);
      this.instanceTextBox.Name = SerialBusStringTable.GetString(-1235805199);
      this.instanceTextBox.Size = new System.Drawing.Size(100, 20);
      this.instanceTextBox.TabIndex = 4;
      this.instanceLabel.AutoSize = true;
      this.instanceLabel.Location = new System.Drawing.Point(206, 370);
      this.instanceLabel.Name = SerialBusStringTable.GetString(-1235805216);
      this.instanceLabel.Size = new System.Drawing.Size(51, 13);
      this.instanceLabel.TabIndex = 3;
      this.instanceLabel.Text = SerialBusStringTable.GetString(-1235805203);
      this.attributeTextBox.Location = new System.Drawing.Point(461, 367);
      this.attributeTextBox.Name = SerialBusStringTable.GetString(-1235805411);
      this.attributeTextBox.Size = new System.Drawing.Size(100, 20);
      this.attributeTextBox.TabIndex = 6;
      this.attributeLabel.AutoSize = true;
      this.attributeLabel.Location = new System.Drawing.Point(406, 370);
      this.attributeLabel.Name = SerialBusStringTable.GetString(-1235805428);
      this.attributeLabel.Size = new System.Drawing.Size(49, 13);
      this.attributeLabel.TabIndex = 5;
      this.attributeLabel.Text = SerialBusStringTable.GetString(-1235805383);
      this.readButton.Location = new System.Drawing.Point(632, 367);
      this.readButton.Name = SerialBusStringTable.GetString(-1235805394);
      this.readButton.Size = new System.Drawing.Size(75, 23);
      this.readButton.TabIndex = 7;
      this.readButton.Text = SerialBusStringTable.GetString(-1235805345);
      this.readButton.UseVisualStyleBackColor = true;
      this.readButton.Click += new EventHandler(this.ReadButton_Click);
      this.outputTextBox.Location = new System.Drawing.Point(12, 393);
      this.outputTextBox.Name = SerialBusStringTable.GetString(-1235805366);
      this.outputTextBox.ReadOnly = true;
      this.outputTextBox.Size = new System.Drawing.Size(695, 82);
      this.outputTextBox.TabIndex = 8;
      this.outputTextBox.Text = string.Empty;
      this.refreshButton.Location = new System.Drawing.Point(12, 12);
      this.refreshButton.Name = SerialBusStringTable.GetString(-1235805319);
      this.refreshButton.Size = new System.Drawing.Size(75, 23);
      this.refreshButton.TabIndex = 9;
      this.refreshButton.Text = SerialBusStringTable.GetString(-1235805331);
      this.refreshButton.UseVisualStyleBackColor = true;
      this.refreshButton.Click += new EventHandler(this.RefreshButton_Click);
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(719, 487);
      this.Controls.Add(this.refreshButton);
      this.Controls.Add(this.outputTextBox);
      this.Controls.Add(this.readButton);
      this.Controls.Add(this.attributeTextBox);
      this.Controls.Add(this.attributeLabel);
      this.Controls.Add(this.instanceTextBox);
      this.Controls.Add(this.instanceLabel);
      this.Controls.Add(this.classTextBox);
      this.Controls.Add(this.classLabel);
      this.Controls.Add(this.infoListView);
      this.Name = SerialBusStringTable.GetString(-1235806049);
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = SerialBusStringTable.GetString(-1235806025);
      this.Load += new EventHandler(this.DeviceNetDiagForm_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Gives display text to the connection-state byte read in AddConnectionState; the value 2 has
    /// no member here.
    /// </summary>
    private enum ConnectionState
    {
      [StringValue("Non Existent")] None = 0,
      [StringValue("Configuring")] Config = 1,
      [StringValue("Established")] Established = 3,
      [StringValue("Timed Out")] Timeout = 4,
      [StringValue("Deferred / Delete")] Delete = 5,
    }
  }
}
