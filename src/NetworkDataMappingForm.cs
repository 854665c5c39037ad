/*
 * Shows, in read-only grids, where each input, status and output word of the installed serial bus
 * modules sits in the network data, built once in the constructor from settings read through an
 * SvPacket. The constructor reads the communication, module and I/O settings, then branches on the
 * selected protocol. DeviceNet fills an input grid and an output grid with eight byte columns per
 * word. The Modbus variants hide the second box and list one register per row. All builders share
 * the row buffers inArray_ and outArray_ and the per-module word counts, which
 * SetModuleIOInformation overwrites for every module visited.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Divelbiss.Communications;
using Gardadex.SerialBus.Communications;
namespace Gardadex.SerialBus.Controls
{
	/// <summary>
	///  Allows the GUI to show the network data mapping to the user.
	/// </summary>
	public class NetworkDataMappingForm : Form
	{
		#region component designer generated code
		/// <summary>
		/// Releases the designer container only on an explicit Dispose call, then lets the base
		/// form release its child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds two group boxes, each holding a read-only grid anchored on all four sides so it
		/// resizes with its box. No columns are created here; the protocol-specific initializers
		/// add them at runtime. Layout stays suspended until every property is set, and the form's
		/// SizeChanged event is wired to share the height between the boxes.
		/// </summary>
		private void InitializeComponent()
		{
			this.networkDataMappingGridView = new System.Windows.Forms.DataGridView();
			this.networkInputDataGroupBox = new System.Windows.Forms.GroupBox();
			this.networkOutputDataGroupBox = new System.Windows.Forms.GroupBox();
			this.networkOutputDataMappingGridView = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.networkDataMappingGridView)).BeginInit();
			this.networkInputDataGroupBox.SuspendLayout();
			this.networkOutputDataGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.networkOutputDataMappingGridView)).BeginInit();
			this.SuspendLayout();
			//
			// dataGridView1
			//
			this.networkDataMappingGridView.AllowUserToAddRows = false;
			this.networkDataMappingGridView.AllowUserToDeleteRows = false;
			this.networkDataMappingGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.networkDataMappingGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.networkDataMappingGridView.Location = new System.Drawing.Point(6, 19);
			this.networkDataMappingGridView.Name = "dataGridView1";
			this.networkDataMappingGridView.ReadOnly = true;
			this.networkDataMappingGridView.RowHeadersWidth = 20;
			this.networkDataMappingGridView.Size = new System.Drawing.Size(848, 277);
			this.networkDataMappingGridView.TabIndex = 0;
			//
			// gbx
			//
			this.networkInputDataGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.networkInputDataGroupBox.Controls.Add(this.networkDataMappingGridView);
			this.networkInputDataGroupBox.Location = new System.Drawing.Point(12, 12);
			this.networkInputDataGroupBox.Name = "gbx";
			this.networkInputDataGroupBox.Size = new System.Drawing.Size(860, 302);
			this.networkInputDataGroupBox.TabIndex = 1;
			this.networkInputDataGroupBox.TabStop = false;
			this.networkInputDataGroupBox.Text = "Network Data Mapping";
			//
			// gbx2
			//
			this.networkOutputDataGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.networkOutputDataGroupBox.Controls.Add(this.networkOutputDataMappingGridView);
			this.networkOutputDataGroupBox.Location = new System.Drawing.Point(12, 331);
			this.networkOutputDataGroupBox.Name = "gbx2";
			this.networkOutputDataGroupBox.Size = new System.Drawing.Size(860, 302);
			this.networkOutputDataGroupBox.TabIndex = 2;
			this.networkOutputDataGroupBox.TabStop = false;
			this.networkOutputDataGroupBox.Text = "Network Data Mapping";
			//
			// dataGridView2
			//
			this.networkOutputDataMappingGridView.AllowUserToAddRows = false;
			this.networkOutputDataMappingGridView.AllowUserToDeleteRows = false;
			this.networkOutputDataMappingGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.networkOutputDataMappingGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.networkOutputDataMappingGridView.Location = new System.Drawing.Point(6, 19);
			this.networkOutputDataMappingGridView.Name = "dataGridView2";
			this.networkOutputDataMappingGridView.ReadOnly = true;
			this.networkOutputDataMappingGridView.RowHeadersWidth = 20;
			this.networkOutputDataMappingGridView.Size = new System.Drawing.Size(848, 277);
			this.networkOutputDataMappingGridView.TabIndex = 0;
			//
			// NetworkDataMappingForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(884, 645);
			this.Controls.Add(this.networkOutputDataGroupBox);
			this.Controls.Add(this.networkInputDataGroupBox);
			this.Name = "NetworkDataMappingForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Network Data Mapping";
			this.SizeChanged += new System.EventHandler(this.NetworkDataMappingForm_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.networkDataMappingGridView)).EndInit();
			this.networkInputDataGroupBox.ResumeLayout(false);
			this.networkOutputDataGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.networkOutputDataMappingGridView)).EndInit();
			this.ResumeLayout(false);
		}
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Input-side grid; in Modbus mode it is the only visible grid and lists register
		/// addresses.
		/// </summary>
		private System.Windows.Forms.DataGridView networkDataMappingGridView;
		private System.Windows.Forms.GroupBox networkInputDataGroupBox;
		private System.Windows.Forms.GroupBox networkOutputDataGroupBox;
		/// <summary>
		/// Output-side grid, filled only for DeviceNet.
		/// </summary>
		private System.Windows.Forms.DataGridView networkOutputDataMappingGridView;
		#endregion
		#region construction/destruction
		/// <summary>
		/// Reads the com settings first because the protocol branch depends on selectedProtocol,
		/// then the modules, the I/O settings and the protocol-specific settings. Any failed read
		/// shows a message box and returns early, leaving the form open with empty grids instead of
		/// throwing.
		/// </summary>
		public NetworkDataMappingForm(SvPacket packet)
		{
			#region initialize components
			// required for Windows Form Designer support
			InitializeComponent();
			packet_ = packet;
			#endregion
			#region get static network configuration settings
			// The Get calls fill the fields by ref and return an error code; only NoError lets
			// construction continue.
			if (packet.GetComSettings(ref comSettings_) != TargetCommunications.enumPacketError.NoError)
			{
				System.Windows.Forms.MessageBox.Show("Failed to get communications settings.");
				return;
			}
			if (packet.GetModules(ref modules_) != TargetCommunications.enumPacketError.NoError)
			{
				System.Windows.Forms.MessageBox.Show("Failed to get module types.");
				return;
			}
			if (packet.GetIoSettings(ref ioSettings_) != TargetCommunications.enumPacketError.NoError)
			{
				System.Windows.Forms.MessageBox.Show("Failed to get I/O settings.");
				return;
			}
			#endregion
			#region get protocol specific settings
			if (comSettings_.selectedProtocol == (uint)enumProtocolType.DeviceNet)
			{
                if (packet.GetDeviceNetInfo(ref deviceNetSerialInfo_) !=
					TargetCommunications.enumPacketError.NoError)
				{
					System.Windows.Forms.MessageBox.Show(
						"Failed to get Device Net settings.");
					return;
				}
				// Nine cells per row: the Word/Range column followed by eight byte columns.
				inArray_ = new object[9];
				outArray_ = new object[9];
				// initialize the network static information component ...
				#region initialize network static configuration display
				DeviceNetInitialization();
				#endregion
			}
			else if (comSettings_.selectedProtocol == (uint)enumProtocolType.Modbus ||
				comSettings_.selectedProtocol == (uint)enumProtocolType.Modbus11Bit ||
				comSettings_.selectedProtocol == (uint)enumProtocolType.ModbusFloat)
			{
				if (packet.GetModbusSettings(ref modbusSettings_) !=
					TargetCommunications.enumPacketError.NoError)
				{
					System.Windows.Forms.MessageBox.Show(
						"Failed to get Modbus settings.");
					return;
				}
				// Three cells per row to match the Address, Slave and Data columns; outArray_
				// stays null because Modbus uses only the input grid.
				inArray_ = new object[3];
				// intialize the modbus network configuration display ...
				#region initialize modbus network configuration display
				ModbusInitialization();
				#endregion
			}
			#endregion
		}
		#endregion
		#region network data helper methods ...
		/// <summary>
		/// Sets the shared input, output and status word counts for one module type, so DOUT24B
		/// gets 24 output and 12 status words. Unknown types get all zeros, so no words are mapped
		/// for them. Each call overwrites all three counts, so callers must use them before setting
		/// up the next module.
		/// </summary>
		private void SetModuleIOInformation(enumModuleType type)
		{
			switch (type)
			{
				case enumModuleType.DIN8:
					moduleInputWordCount_ = 8;
					moduleOutputWordCount_ = 0;
					moduleStatusWordCount_ = 0;
					break;
				case enumModuleType.DIN16:
					moduleInputWordCount_ = 16;
					moduleOutputWordCount_ = 0;
					moduleStatusWordCount_ = 0;
					break;
				case enumModuleType.DOUT8:
					moduleInputWordCount_ = 0;
					moduleOutputWordCount_ = 8;
					moduleStatusWordCount_ = 8;
					break;
				case enumModuleType.DIO8:
					moduleInputWordCount_ = 8;
					moduleOutputWordCount_ = 8;
					moduleStatusWordCount_ = 8;
					break;
				case enumModuleType.RLY4B:
					moduleInputWordCount_ = 0;
					moduleOutputWordCount_ = 4;
					moduleStatusWordCount_ = 0;
					break;
				case enumModuleType.DOUT24B:
					moduleInputWordCount_ = 0;
					moduleOutputWordCount_ = 24; //16 + 8
					moduleStatusWordCount_ = 12; //8 + 4
					break;
				case enumModuleType.AIN2:
					moduleInputWordCount_ = 32;
					moduleOutputWordCount_ = 0;
					moduleStatusWordCount_ = 0;
					break;
				case enumModuleType.AOUT2:
					moduleInputWordCount_ = 0;
					moduleOutputWordCount_ = 32;
					moduleStatusWordCount_ = 0;
					break;
				default:
					moduleInputWordCount_ = moduleOutputWordCount_ = moduleStatusWordCount_ = 0;
					break;
			};
		}
		/// <summary>
		/// Used only with explicit messaging. Scans activeSvOutputs from bit 31 down and takes the
		/// highest set bit as the last local byte; with no bits set nMaxByteValue_ ends at -1 and
		/// no local entries are written. It then adds 8 numbered rows to the input grid and 5 to
		/// the output grid for DeviceNetBodyDataNoExplicit to fill.
		/// </summary>
		private void DeviceNetInitialData()
		{
			for (nMaxByteValue_ = 31; nMaxByteValue_ >= 0; nMaxByteValue_--)
			{
				if ((ioSettings_.activeSvOutputs & (1 << nMaxByteValue_))!=0)
					break;
			}
			// Local byte count is the highest index plus one, so bits up to 10 give 11 bytes.
			// DeviceNetBodyDataNoExplicit reads this to find where module data starts.
			moduleOutputWordCount_ = nMaxByteValue_ + 1;
			// populate the word/range column ...
			for (int j = 0; j < 8; j++)
			{
				// Column 0 holds the word number; the other buffer cells are still null here, so
				// the rows start empty.
				inArray_[0] = j.ToString();
				networkDataMappingGridView.Rows.Add(inArray_);
				if (j < 5)
				{
					outArray_[0] = j.ToString();
					networkOutputDataMappingGridView.Rows.Add(outArray_);
				}
				
			}
			// populate first set of data with address and local inputs ...
			for (int j = 0; j < moduleOutputWordCount_; j += 8)
			{
				for (int e = 0; e < 8; e++)
				{
					// Byte e of a word goes in column 8 - e because the byte columns run Byte7 to
					// Byte0 from left to right. Local inputs use input rows 4-7 and local outputs
					// use output rows 0-3.
					if ((j + e) <= nMaxByteValue_)
					{
						// populate the headers ...
                        networkDataMappingGridView.Rows[j / 8 + 4].Cells[8 - e].Value =
							String.Format("Local In {0}", j + e);
						networkOutputDataMappingGridView.Rows[j / 8].Cells[8 - e].Value =
							String.Format("Local Out {0}", (j + e));

						// populate the data string ...
						inArray_[8 - e] = String.Format("Local In {0}", j + e);
						outArray_[8 - e] = String.Format("Local Out {0}", (j + e));
					}
					else
					{
						networkDataMappingGridView.Rows[j / 8 + 4].Cells[8 - e].Value = "";
						networkOutputDataMappingGridView.Rows[j / 8].Cells[8 - e].Value = "";
					}
					// Once the local bytes run out, the row stops after byte 3 and leaves bytes 4
					// to 7 unset. With nMaxByteValue_ 10, word 1 shows bytes 8-10, a blank at byte
					// 11 and nothing after it.
					if ((deviceNetSerialInfo_.deviceNetSettings.deviceNetSettings & 
						enumDeviceNetSettings.ExplicitMessaging) != 0 && e == 3 && (j + e) > nMaxByteValue_)
						break;
				}
			}
		}
		/// <summary>
		/// Packs each installed module's data end to end into the fixed rows: inputs into input
		/// rows 0-3, status words into input rows 4-7 after the local inputs, and outputs into
		/// output rows after the local outputs. Each area stops at 32 cells, and the cells left
		/// over are then cleared.
		/// </summary>
		private void DeviceNetBodyDataNoExplicit()
		{
			int inAddress = 0;

			// Local copies are taken because SetModuleIOInformation overwrites
			// moduleOutputWordCount_ for every module below.
			int outDataHeightForRightModules = moduleOutputWordCount_;
			int outDataHeightForLeftModules = moduleOutputWordCount_;
			// Module data starts at the next 4-byte boundary after the local bytes. For example,
			// 11 local bytes give 11 + (4 - 3) = 12, so the first module starts at byte 4 of word
			// 1.
			if (moduleOutputWordCount_ % 4 != 0)
			{
				outDataHeightForRightModules += (4 - moduleOutputWordCount_ % 4);
				outDataHeightForLeftModules += (4 - moduleOutputWordCount_ % 4);
			}
			// modules_ is indexed by module type, and each of its 8 bits marks one installed
			// instance. SvControl.moduleAddress is looked up at type * 8 + bit.
			for (int i = 0; i < modules_.Length; i++)
			{
				if (modules_[i] != 0)
				{
					for (int e = 0; e < 8; e++)
					{
						if ((modules_[i] & (1 << e)) != 0)
						{
							// populate the values for this module ...
							SetModuleIOInformation((enumModuleType)i);
							for (int j = 0; j < moduleInputWordCount_; j += 8)
							{
								// inAddress advances only for cells actually written, because the
								// break comes before the increment, so the next module continues
								// right after. Cell n maps to row n / 8 and column 8 - n % 8; a
								// DIN8 followed by a DIN16 fills cells 0-7 and then 8-23.
								for (int k = 0; k < 8 && inAddress < 32; inAddress++, k++)
								{
									if (j + k >= moduleInputWordCount_)
										break;
									// populate the rows ...
                                    networkDataMappingGridView.Rows[inAddress / 8].Cells[8 - inAddress % 8].Value =
										String.Format("Slave {0} {1} IN{2}",
										SvControl.moduleAddress[i * 8 + e], (enumModuleType)i, j + k);
								}
							}
							for (int j = 0; j < moduleStatusWordCount_; j += 8)
							{
								// Status words share input rows 4-7 with the local inputs and
								// continue from the aligned offset.
								for (int k = 0; k < 8 && outDataHeightForRightModules < 32; outDataHeightForRightModules++, k++)
								{
									if (j + k >= moduleStatusWordCount_)
										break;
                                    networkDataMappingGridView.Rows[outDataHeightForRightModules / 8 + 4].Cells[8 - outDataHeightForRightModules % 8].Value =
										String.Format("Slave {0} {1} STAT{2}",
										SvControl.moduleAddress[i * 8 + e], (enumModuleType)i, j + k);
								}
							}
							for (int j = 0; j < moduleOutputWordCount_; j += 8)
							{
								for (int k = 0; k < 8 && outDataHeightForLeftModules < 32; outDataHeightForLeftModules++, k++)
								{
									if (j + k >= moduleOutputWordCount_)
										break;
                                    networkOutputDataMappingGridView.Rows[outDataHeightForLeftModules / 8].Cells[8 - outDataHeightForLeftModules % 8].Value =
										String.Format("Slave {0} {1} OUT{2}",
										SvControl.moduleAddress[i * 8 + e], (enumModuleType)i, j + k);
								}
							}
						}
					}
				}
			}
			// just empty the rest of the data since it's possible to have input, and not input modules ...
			for (; inAddress < 32; inAddress++)
                networkDataMappingGridView.Rows[inAddress / 8].Cells[8 - inAddress % 8].Value = "";
			// Clears the rest of the status area in input rows 4-7.
			for (; outDataHeightForRightModules < 32; outDataHeightForRightModules++)
                networkDataMappingGridView.Rows[outDataHeightForRightModules / 8 + 4].Cells[8 - outDataHeightForRightModules % 8].Value = "";
			// The output grid has five rows, so clearing runs through cell 39 and also covers row
			// 4.
			for (; outDataHeightForLeftModules < 40; outDataHeightForLeftModules++)
				networkOutputDataMappingGridView.Rows[outDataHeightForLeftModules / 8].Cells[8 - outDataHeightForLeftModules % 8].Value = "";
		}
		/// <summary>
		/// Adds the Word/Range column and the byte columns Byte7 down to Byte0 to both grids. With
		/// explicit messaging it hands off to the two fixed-layout methods. Otherwise it appends
		/// rows in sequence, local rows first and then each installed module, numbered by
		/// inputDataRow_ and outputDataRow_.
		/// </summary>
		private void DeviceNetInitialization()
		{
			#region add column header rows and set stuff up
			networkDataMappingGridView.Columns.Add("Word/Range", "Word/Range");
			networkOutputDataMappingGridView.Columns.Add("Word/Range", "Word/Range");
			networkDataMappingGridView.Columns[0].Width = 85;
			networkOutputDataMappingGridView.Columns[0].Width = 85;
			// add columns to the grid view for the mappings ...
			#region add column header
			for (int i = 0; i < 8; i++)
			{
				networkDataMappingGridView.Columns.Add(String.Format("Byte{0}", 7 - i), String.Format("Byte{0}", 7 - i));
				networkOutputDataMappingGridView.Columns.Add(String.Format("Byte{0}", 7 - i), String.Format("Byte{0}", 7 - i));
			}
			for (int i = 1; i < 9; i++)
			{
				networkDataMappingGridView.Columns[i].Width = 130;
				networkOutputDataMappingGridView.Columns[i].Width = 130;
			}
			#endregion
			#endregion
			// if explicit messaging is enabled ...
			if ((deviceNetSerialInfo_.deviceNetSettings.deviceNetSettings &
				enumDeviceNetSettings.ExplicitMessaging) != 0)
			{
				DeviceNetInitialData();
				DeviceNetBodyDataNoExplicit();
				// all done with the initialization ...
				return;
			}
			// Without explicit messaging, the local area is 32 bytes when Negotiate is set and 24
			// otherwise, giving 4 or 3 local rows.
			if ((deviceNetSerialInfo_.deviceNetSettings.deviceNetSettings &
				enumDeviceNetSettings.Negotiate) != 0)
			{
				// negotiated is 32 words ...
				moduleOutputWordCount_ = 32;
			}
			else
			{
				// hard coded setting is 24 words ...
				moduleOutputWordCount_ = 24;
			}
			#region add rows for input data and local IO words
			for (int i = 0; i < moduleOutputWordCount_; i += 8)
			{
				inArray_[0] = inputDataRow_.ToString();
				outArray_[0] = outputDataRow_.ToString();
				// populate the rows ...
				for (int j = 0; j < 8; j++)
				{
					// On this path nMaxByteValue_ keeps its default of 23, so with Negotiate the
					// fourth local row (bytes 24-31) is blank.
					if ((i + j) <= nMaxByteValue_)
					{
						inArray_[8 - j] = String.Format("Local In {0}", i + j);
						outArray_[8 - j] = String.Format("Local Out {0}", (i + j));
					}
					else
					{
						inArray_[8 - j] = "";
						outArray_[8 - j] = "";
					}
					if ((deviceNetSerialInfo_.deviceNetSettings.deviceNetSettings &
						enumDeviceNetSettings.ExplicitMessaging) != 0 && j == 3 && (i+j) > nMaxByteValue_)
						break;
				}
				// add the rows now ...
				networkDataMappingGridView.Rows.Add(inArray_);
				networkOutputDataMappingGridView.Rows.Add(outArray_);
				inputDataRow_++;
				outputDataRow_++;
			}
			#endregion
			// Each installed instance gets up to four input rows (32 bytes) and up to four output
			// rows.
			for (int j = 0; j < modules_.Length; j++)
			{
				if (modules_[j] != 0)
				{
					// populate the modules ...
					for (int i = 0; i < 8; i++)
					{
						if ((modules_[j] & (1 << i)) != 0)
						{
							SetModuleIOInformation((enumModuleType)j);
							// this module is enabled so populate the grid view ...
							#region populate input and module status values
							if (moduleInputWordCount_ + moduleStatusWordCount_ > 0)
							{
								// add rows for the module ...
								for (int e = 0; e < 32; e += 8)
								{
									// update the row number ...
									inArray_[0] = inputDataRow_.ToString();
									// With PackedData, rows past the module's input plus status
									// words are dropped; otherwise every module takes four rows. A
									// DIO8 gives a row IN0-IN7, a row STAT0-STAT7 and, when
									// unpacked, two blank rows.
									if ((deviceNetSerialInfo_.deviceNetSettings.deviceNetSettings &
										enumDeviceNetSettings.PackedData) != 0 && e>=(moduleInputWordCount_+moduleStatusWordCount_))
										break;
									for (int k = 0; k < 8; k++)
									{
										// populate the rows ...
										if ((e + k) < moduleInputWordCount_)
										{
											// have an input ...
											inArray_[8 - k] = String.Format("Slave {0} {1} IN{2}",
												SvControl.moduleAddress[j * 8 + i], (enumModuleType)j, e + k);
										}
										else if ((e + k) < (moduleInputWordCount_ + moduleStatusWordCount_))
										{
											// Status indices restart at 0 after the inputs, hence
											// the offset by the input count.
											inArray_[8 - k] = String.Format("Slave {0} {1} STAT{2}",
												SvControl.moduleAddress[j * 8 + i], (enumModuleType)j, (e - moduleInputWordCount_) + k);
										}
										else
										{
											inArray_[8 - k] = "";
										}
									}
									networkDataMappingGridView.Rows.Add(inArray_);
									inputDataRow_++;
								}
							}
							#endregion
							#region populate output values
							// Output rows follow the same four-row, PackedData-trimmed pattern in
							// the output grid. A module with no outputs, such as DIN16, adds no
							// output rows.
							if (moduleOutputWordCount_ > 0)
							{
								// add rows for the module ...
								for (int e = 0; e < 32; e += 8)
								{
									// update the row number ...
									outArray_[0] = outputDataRow_.ToString();
									if ((deviceNetSerialInfo_.deviceNetSettings.deviceNetSettings &
										enumDeviceNetSettings.PackedData) != 0 && e>=moduleOutputWordCount_)
										break;
									// populate the rows ...
									for (int k = 0; k < 8; k++)
									{
										if ((e + k) < moduleOutputWordCount_)
										{
											if ((j == (int)enumModuleType.RLY4B) && (k >= 4))
											{
												outArray_[8 - k] = "";
											}
											else
											{
												outArray_[8 - k] = String.Format("Slave {0} {1} OUT{2}",
													SvControl.moduleAddress[j * 8 + i], (enumModuleType)j, e + k);
											}
										}
										else
										{
											outArray_[8 - k] = "";
										}
									}
									networkOutputDataMappingGridView.Rows.Add(outArray_);
									outputDataRow_++;
								}
							}
							#endregion
						}
					}
				}
			}
		}
		/// <summary>
		/// Lists the output register block starting at OutputAddress: two fixed registers, then one
		/// register for each installed module instance with any I/O, plus a second when any of its
		/// counts exceeds 16. The count test matches ModbusRegisterInputHelper, so each module
		/// takes the same number of registers in both blocks. Registers for modules without outputs
		/// get a blank Slave and Data.
		/// </summary>
		private void ModbusRegisterOutputHelper()
		{
			int nCurrentAddress = modbusSettings_.OutputAddress;
			inArray_[0] = String.Format("{0}", nCurrentAddress);
			// Clears the Slave cell for the fixed rows, since the shared buffer may still hold a
			// value from an earlier helper.
			inArray_[1] = null;
			inArray_[2] = "Operating Mode";
			networkDataMappingGridView.Rows.Add(inArray_);
			inArray_[0] = String.Format("{0}", nCurrentAddress + 1);
			inArray_[2] = "Reset";
			networkDataMappingGridView.Rows.Add(inArray_);
			// add two extra for the operating mode and reset ...
			nCurrentAddress += 2;
			// cycle through each module and determine if registers are populated ...
			for (int i = 0; i < modules_.Length; i++)
			{
				if (modules_[i] != 0)
				{
					for (int e = 0; e < 8; e++)
					{
						if ((modules_[i] & (1 << e)) != 0)
						{
							SetModuleIOInformation((enumModuleType)i);
							// For example, with OutputAddress 100 and a single DOUT24B installed,
							// the rows are 100 Operating Mode, 101 Reset, 102 DOUT24B OUT and 103
							// DOUT24B OUT2.
							if (moduleOutputWordCount_ > 0 || moduleInputWordCount_ > 0 || moduleStatusWordCount_ > 0)
							{
								inArray_[0] = String.Format("{0}", nCurrentAddress);
								if (i == (int)enumModuleType.DOUT24B)
								{
									inArray_[1] = String.Format("Slave {0:D}", SvControl.moduleAddress[i * 8 + e]);
									inArray_[2] = String.Format("{0} OUT", (enumModuleType)i);
								}
								else if(i== (int)enumModuleType.AOUT2)
								{
									inArray_[1] = String.Format("Slave {0:D}", SvControl.moduleAddress[i * 8 + e]);
									inArray_[2] = String.Format("{0} OUT", (enumModuleType)i);
								}
								else if (moduleOutputWordCount_ > 0)
								{
                                    inArray_[1] = String.Format("Slave {0:D}", SvControl.moduleAddress[i * 8 + e]);
									inArray_[2] = String.Format("{0} OUT", (enumModuleType)i);
								}
								else
								{
									inArray_[1] = inArray_[2] = "";
								}
								networkDataMappingGridView.Rows.Add(inArray_);
								nCurrentAddress++;
							}
							// Adds a second register when any count exceeds 16, so AIN2 gets two
							// blank registers here because it has no outputs.
							if (moduleOutputWordCount_ > 16 ||
								moduleInputWordCount_ > 16 ||
								moduleStatusWordCount_ > 16)
							{
								inArray_[0] = String.Format("{0}", nCurrentAddress);
								if (i == (int)enumModuleType.DOUT24B)
								{
									inArray_[1] = String.Format("Slave {0:D}", SvControl.moduleAddress[i * 8 + e]);
									inArray_[2] = String.Format("{0} OUT2", (enumModuleType)i);
								}
								else if(i == (int)enumModuleType.AOUT2)
								{
									inArray_[1] = String.Format("Slave {0:D}", SvControl.moduleAddress[i * 8 + e]);
									inArray_[2] = String.Format("{0} OUT2", (enumModuleType)i);
								}
								else if (moduleOutputWordCount_ > 16)
								{
									inArray_[1] = String.Format("Slave {0:D}", SvControl.moduleAddress[i * 8 + e]);
									inArray_[2] = String.Format("{0}", (enumModuleType)i);
								}
								else
								{
									inArray_[1] = inArray_[2] = "";
								}
								networkDataMappingGridView.Rows.Add(inArray_);
								nCurrentAddress++;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Lists the input block starting at InputAddress: the fixed Actual Mode and Change Status
		/// registers, then one or two registers per installed instance by the same count rule as
		/// the output block. DOUT24B and AIN2 are labelled Status Bits; output-only modules get a
		/// blank register.
		/// </summary>
		private void ModbusRegisterInputHelper()
		{
			int nCurrentAddress = modbusSettings_.InputAddress;
			inArray_[0] = String.Format("{0}", nCurrentAddress);
			inArray_[1] = null;
			inArray_[2] = "Actual Mode";
			networkDataMappingGridView.Rows.Add(inArray_);
			inArray_[0] = String.Format("{0}", nCurrentAddress + 1);
			inArray_[2] = "Change Status";
			networkDataMappingGridView.Rows.Add(inArray_);
			nCurrentAddress += 2;
			// cycle through each module and determine if registers are populated ...
			for (int i = 0; i < modules_.Length; i++)
			{
				if (modules_[i] != 0)
				{
					for (int e = 0; e < 8; e++)
					{
						if ((modules_[i] & (1 << e)) != 0)
						{
							SetModuleIOInformation((enumModuleType)i);
							if (moduleOutputWordCount_ > 0 || moduleInputWordCount_ > 0 || moduleStatusWordCount_ > 0)
							{
								inArray_[0] = String.Format("{0}", nCurrentAddress);
								if (i == (int)enumModuleType.DOUT24B)
								{
									inArray_[1] = String.Format("Slave {0:D}", SvControl.moduleAddress[i * 8 + e]);
									inArray_[2] = String.Format("{0} Status Bits", (enumModuleType)i);
								}
								else if (i == (int)enumModuleType.AIN2)
								{
									inArray_[1] = String.Format("Slave {0:D}", SvControl.moduleAddress[i * 8 + e]);
									inArray_[2] = String.Format("{0} Status Bits", (enumModuleType)i);
								}
								else if (moduleInputWordCount_ + moduleStatusWordCount_ > 0)
								{
                                    inArray_[1] = String.Format("Slave {0:D}", SvControl.moduleAddress[i * 8 + e]);
									inArray_[2] = String.Format("{0}", (enumModuleType)i);
									// The suffix depends on which counts are non-zero: DIO8 (8
									// inputs, 8 status) reads "DIO8 & Status", DOUT8 (status only)
									// reads "DOUT8 Status" and DIN16 reads "DIN16 Input".
									if (moduleStatusWordCount_ > 0 && moduleInputWordCount_ > 0)
									{
										inArray_[2] += " & Status";
									}
									else if (moduleStatusWordCount_ >= 0 && moduleInputWordCount_ == 0)
									{
										inArray_[2] += " Status";
									}
									else if (moduleStatusWordCount_ == 0 && moduleInputWordCount_ >= 0)
									{
										inArray_[2] += " Input";
									}
								}
								else
								{
									inArray_[1] = inArray_[2] = "";
								}
								networkDataMappingGridView.Rows.Add(inArray_);
								nCurrentAddress++;
							}
							// The second register reads Input2 for DOUT24B and AIN2. AOUT2 has
							// only outputs above 16, so its second register here is blank.
							if (moduleOutputWordCount_ > 16 ||
								moduleInputWordCount_ > 16 ||
								moduleStatusWordCount_ > 16)
							{
								inArray_[0] = String.Format("{0}", nCurrentAddress);
								if (i == (int)enumModuleType.DOUT24B)
								{
									inArray_[1] = String.Format("Slave {0:D}", SvControl.moduleAddress[i * 8 + e]);
									inArray_[2] = String.Format("{0} Input2", (enumModuleType)i);
								}
								else if (i == (int)enumModuleType.AIN2)
								{
									inArray_[1] = String.Format("Slave {0:D}", SvControl.moduleAddress[i * 8 + e]);
									inArray_[2] = String.Format("{0} Input2", (enumModuleType)i);
								}
								else if (moduleInputWordCount_ + moduleStatusWordCount_ > 16)
								{
									inArray_[1] = String.Format("Slave {0:D}", SvControl.moduleAddress[i * 8 + e]);
									inArray_[2] = String.Format("{0}", (enumModuleType)i);
								}
								else
								{
									inArray_[1] = inArray_[2] = "";
								}
								networkDataMappingGridView.Rows.Add(inArray_);
								nCurrentAddress++;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Adds one register for each entry of modules_, that is for each module type whether or
		/// not any instance is installed, at consecutive addresses from ModuleStatusAddress.
		/// </summary>
		private void ModbusRegisterModuleStatusHelper()
		{
			int nCurrentAddress = modbusSettings_.ModuleStatusAddress;
			for (int i = 0; i < modules_.Length; i++)
			{
				inArray_[0] = String.Format("{0}", nCurrentAddress);
				inArray_[1] = null;
				inArray_[2] = String.Format("{0} Status", (enumModuleType)i);
				networkDataMappingGridView.Rows.Add(inArray_);
				nCurrentAddress++;
			}
		}
		/// <summary>
		/// Switches to the single-box layout and builds the Address, Slave and Data columns. It
		/// then calls the three block helpers in ascending order of their start addresses, so the
		/// list reads top to bottom by address.
		/// </summary>
		private void ModbusInitialization()
		{
			// hide the second middle mapping box ...
			networkOutputDataGroupBox.Visible = false;
			// resize the top groupbox to fit ...
			networkInputDataGroupBox.Text = "Network Mapping";
			// Called directly so the input box takes the full height now that the output box is
			// hidden.
			NetworkDataMappingForm_SizeChanged(null, null);
			networkDataMappingGridView.Columns.Add("Address", "Address");
			networkDataMappingGridView.Columns[0].Width = 70;
			networkDataMappingGridView.Columns.Add("Slave", "Slave");
			networkDataMappingGridView.Columns[1].Width = 50;
			networkDataMappingGridView.Columns.Add("Data", "Data");
			networkDataMappingGridView.Columns[2].Width = 200;
			// list the register blocks in the order of their addresses ...
			if (
				modbusSettings_.InputAddress < modbusSettings_.OutputAddress &&
				modbusSettings_.OutputAddress < modbusSettings_.ModuleStatusAddress)
			{
				ModbusRegisterInputHelper();
				ModbusRegisterOutputHelper();
				ModbusRegisterModuleStatusHelper();
			}
			else if (
				modbusSettings_.InputAddress < modbusSettings_.ModuleStatusAddress &&
				modbusSettings_.ModuleStatusAddress < modbusSettings_.OutputAddress)
			{
				ModbusRegisterInputHelper();
				ModbusRegisterModuleStatusHelper();
				ModbusRegisterOutputHelper();
			}
			else if (
				modbusSettings_.ModuleStatusAddress < modbusSettings_.InputAddress &&
				modbusSettings_.InputAddress < modbusSettings_.OutputAddress)
			{
				ModbusRegisterModuleStatusHelper();
				ModbusRegisterInputHelper();
				ModbusRegisterOutputHelper();
			}
			else if (
				modbusSettings_.ModuleStatusAddress < modbusSettings_.OutputAddress &&
				modbusSettings_.OutputAddress < modbusSettings_.InputAddress)
			{
				ModbusRegisterModuleStatusHelper();
				ModbusRegisterOutputHelper();
				ModbusRegisterInputHelper();
			}
			else if (
				modbusSettings_.OutputAddress < modbusSettings_.ModuleStatusAddress &&
				modbusSettings_.ModuleStatusAddress < modbusSettings_.InputAddress)
			{
				ModbusRegisterOutputHelper();
				ModbusRegisterModuleStatusHelper();
				ModbusRegisterInputHelper();
			}
			else
			{
				// Reached for Output < Input < ModuleStatus, and also whenever two start addresses
				// are equal, because every test above uses strict comparisons.
				ModbusRegisterOutputHelper();
				ModbusRegisterInputHelper();
				ModbusRegisterModuleStatusHelper();
			}
		}
		/// <summary>
		/// With both boxes shown, splits the client height between them after three 12-pixel gaps
		/// (top, middle and bottom). A client height of 645 gives (645 - 36) / 2 = 304 per box and
		/// puts the output box at y 328. With one box, the input box fills the height minus the top
		/// and bottom gaps, and the anchored grids follow their boxes.
		/// </summary>
		private void NetworkDataMappingForm_SizeChanged(object sender, System.EventArgs e)
		{
			if (networkOutputDataGroupBox.Visible)
			{
				System.Drawing.Size size = this.ClientSize;
				int height = size.Height;
				height = (height - 36) / 2;
				// set the top box ...
				networkInputDataGroupBox.Height = height;
				networkOutputDataGroupBox.Height = height;
				networkOutputDataGroupBox.Location = 
                    new System.Drawing.Point(12, 12 + height + 12);
			}
			else
			{
				networkInputDataGroupBox.Height = this.ClientSize.Height - 24;
			}
		}
		#endregion
		#region member variables
		SvPacket packet_;
		stComSettings comSettings_;
		stDeviceNetSerial deviceNetSerialInfo_;
		stModbusSettings modbusSettings_;
		stIoSettings ioSettings_;
		/// <summary>
		/// One byte per module type, read as a bitmask of installed instances where bit n is
		/// instance n.
		/// </summary>
		byte[] modules_;
		/// <summary>
		/// Shared row buffers reused by all builders; any cell not rewritten keeps its last value.
		/// </summary>
		object[] inArray_;
		object[] outArray_;
		/// <summary>
		/// Counts for the module being mapped, set by SetModuleIOInformation.
		/// moduleOutputWordCount_ also carries the local byte count into
		/// DeviceNetBodyDataNoExplicit and the local area size within DeviceNetInitialization.
		/// </summary>
		int moduleInputWordCount_;
		int moduleOutputWordCount_;
		int moduleStatusWordCount_;
		/// <summary>
		/// Highest local byte index. The default of 23 means local bytes 0-23 unless
		/// DeviceNetInitialData recomputes it.
		/// </summary>
		private int nMaxByteValue_ = 23;
		/// <summary>
		/// Row numbers shown in the Word/Range column of the non-explicit DeviceNet layout. They
		/// keep counting from the local rows into the module rows.
		/// </summary>
		private int inputDataRow_ = 0;
		private int outputDataRow_ = 0;
		#endregion
	}
}
