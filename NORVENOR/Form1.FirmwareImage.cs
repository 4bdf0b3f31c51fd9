/*
 * Builds, inspects and splits disk firmware images that consist of a header, a directory of
 * 22-byte module entries and sector-aligned module data, and also handles a pause button, a spin
 * editor and some log-view menu items. GenFirmWare assembles an image from a folder of 0x<ID>.bin
 * module files, following an XML template. The readers that start at byte 1072 list or extract the
 * modules of such an image back into 0x<ID>.bin files. Data passes through the shared
 * TaskFile.Base.ReadBuffer: the single-argument LANRANEX.BASE.ReadFileToReadBuffer loads a file
 * into it, and the code reads it right after each load. Grid rows live in dataSet1.Tables[8],
 * which radButton90, radButton92 and radButton95 refill and radButton91 saves as a template.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace NORVENOR
{
	public partial class Form1 : Form
	{
		static object lockObject = new object();
		private static DataSet DS = new DataSet();
		public static bool Resort = false;
		public static string MessageCaption = "";
		public static string MessageInfo = "";
		/// <summary>
		/// Base folder for the dialogs and for the fixed inputs loaded here: 0x100.bin, 0x101.bin,
		/// 0x101_.bin, Test.xml and FactoryFirmWare\null.xml.
		/// </summary>
		public static string MainDir = "";

		private void radSpinEditor7_ValueChanged(object sender, EventArgs e)
		{
			// Slot 5 of the verifier's TimeLine follows this spin editor, with the value truncated
			// to int.
			VerifySectors.VerifySec.TimeLine[5] = (int)radSpinEditor7.Value;
		}
		private void radButton66_Click(object sender, EventArgs e)
		{
			// The caption is the state. While it shows the pause label, a click stops verification
			// and timer2 polling and switches to the continue label; otherwise both are restored
			// and the caption switches back.
			if (radButton66.Text == "暂停")
			{
				VerifySectors.VerifySec.Continue = false;
				timer2.Enabled = false;
				StopPollStatus = false;
				radButton66.Text = "继续";
			}
			else
			{
				StopPollStatus = true;
				VerifySectors.VerifySec.Continue = true;
				radButton66.Text = "暂停";
				timer2.Enabled = true;
			}
		}
		/// <summary>
		/// Each log menu handler first closes the split-button drop-down, then opens its viewer
		/// only when rdfl returns true for the given number; otherwise nothing is shown.
		/// </summary>
		private void radMenuButtonItem11_Click(object sender, EventArgs e)
		{
			radSplitButton3.HideDropDown();
			if (LANRANEX.RDWRResFile.rdfl(201))
			{
				new ARCOLOG_cs(LANRANEX.ARCOLOG.VKFCI_Result());
			}
		}
		private void radMenuButtonItem15_Click_1(object sender, EventArgs e)
		{
			radSplitButton3.HideDropDown();
			if (LANRANEX.RDWRResFile.rdfl(156))
			{
				LANRANEX.ARCOLOG.Writer_Reader_Gap c = LANRANEX.ARCOLOG.Writer_Reader_Gap_Calibration_Result();
				new Writer_Reader_Gap(c);
			}
		}
		private void radMenuButtonItem16_Click(object sender, EventArgs e)
		{
			radSplitButton3.HideDropDown();
			if (LANRANEX.RDWRResFile.rdfl(198))
			{
				new TPI_Calibration(LANRANEX.ARCOLOG.TPICal_Result());
			}
		}
		private void radMenuButtonItem17_Click(object sender, EventArgs e)
		{
			radSplitButton3.HideDropDown();
			if (LANRANEX.RDWRResFile.rdfl((ushort)LANRANEX.RDWRResFile.BasicFlag.CommLog))
			{
				new CommLogView();
			}
		}

		/// <summary>
		/// Lists the module directory of a chosen image in radListView11 and writes each module's
		/// data as 0x&lt;ID&gt;.bin into a cf folder beside the file; File.Create replaces
		/// same-named files.
		/// </summary>
		private void radButton2_Click_1(object sender, EventArgs e)
		{
            radListView11.Items.Clear();
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
                LANRANEX.BASE.ReadFileToReadBuffer(openFileDialog1.FileName);
                DirectoryInfo p = Directory.GetParent(openFileDialog1.FileName);
				// These offsets line up with a 1024-byte header followed by the directory
				// GenFirmWare builds: the entry count at directory byte 48 (1072), the directory
				// size in sectors at byte 10 (1034), and 22-byte entries from byte 50 (1074).
				int index = 1072;
				string LCFPath;
				if (!Directory.Exists(LCFPath = p.ToString() + "\\" + "cf"))
				{
					Directory.CreateDirectory(LCFPath);
				}
				// Module data starts after the header and the directory; a directory of 2 sectors
				// gives 1024 + 2 * 512 = 2048.
				int BinLocation = 1024 + BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 1034) * 512;
                int q = Convert.ToUInt16(TaskFile.Base.ReadBuffer[index] + (TaskFile.Base.ReadBuffer[index + 1] << 8));
                index += 2;
                string ID = "";
				int Offset = 0;
				int Length = 0;
				bool IDOne = false;
				for (int i = 0; i < q; i++)
				{
					// Entry fields by offset: +1 a byte shown in the second column, +2 the ID, +4
					// the length in sectors, +6 a 32-bit value shown as hex, +10 the data offset
					// in sectors from BinLocation, +14 eight bytes shown as hex.
					index = 1074 + i * 22;
                    Offset = TaskFile.Base.ReadBuffer[index + 10] + (TaskFile.Base.ReadBuffer[index + 11] << 8) + (TaskFile.Base.ReadBuffer[index + 12] << 16) + (TaskFile.Base.ReadBuffer[index + 13] << 24);
                    ID = Convert.ToUInt16(TaskFile.Base.ReadBuffer[index + 2] + (TaskFile.Base.ReadBuffer[index + 3]<<8)).ToString("X");
                    Length = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, index + 4);
					radListView11.Items.Add
                        (
							i.ToString(),
                            TaskFile.Base.ReadBuffer[index + 1].ToString(),
							ID,
							Length.ToString("X"),
                            BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, index + 6).ToString("X"),
							Offset.ToString("X"),
							BitConverter.ToString(TaskFile.Base.ReadBuffer, index + 14, 8)
						);
					// & binds looser than ==, so this is IDOne & (Offset == 0). The first entry is
					// written even at offset 0, and any later entry at offset 0 is listed but not
					// written; GenFirmWare gives lengthless entries offset 0.
					if (IDOne & Offset == 0)
					{
						continue;
					}
					using (FileStream fs = File.Create(LCFPath + "\\0x" + ID + ".bin"))
					{
						// Copies Length sectors starting Offset sectors into the data area; with
						// BinLocation 2048, Offset 4 and Length 2 that is bytes 4096 to 5119.
						fs.Write(TaskFile.Base.ReadBuffer, BinLocation + Offset * 512, Length * 512);
						fs.Close();
					}
					IDOne = true;
				}
			}
		}

		/// <summary>
		/// CF builds get module 0x108 as their first entry, ahead of the template's CF modules.
		/// </summary>
		private void radButton67_Click(object sender, EventArgs e)
		{
			folderBrowserDialog1.SelectedPath = MainDir;
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				GenFirmWare("CF", folderBrowserDialog1.SelectedPath,radTextBox13.Text, 0x90);
			}
		}
		private struct BackUPChs
		{
			public ushort Head;
			public ushort[] TrackID;
			public ushort Start;
			public ushort Length;
			public string path;
			public bool Zero;
		}
		private struct BackupParam
		{
			public string path;
			public ushort[,] FileID;
			public ushort Copy;
		}
		private enum FindDCM : int
		{
			by47 = 0,
			by02 = 1,
			byc1 = 2,
		}
		private enum PST : int
		{
			TestA = 208,
			TestB = 209,
			TestC = 210,
		}
		private struct Path_
		{
			public bool Normal;
			public string Model;
			public string FWR;
		}
		private struct VerifySector_
		{
			public long StartLBA;
			public long EndLBA;
			public int BlockSize;
		}
		private struct VerifyStatus_
		{
			public long LBA;
			public verStatus status;
		}
		private enum verStatus : int
		{
			Good = 0,
			Bad = 1,
			TimeOut = 2,
		}
		/// <summary>
		/// Assembles an image from the module files in Path, leaves it in TaskFile.Base.ReadBuffer
		/// and shows it in hexEdit1. The layout is the 0x101 header in b_1, then the directory from
		/// n0 rounded up to whole sectors, then the module data collected in hexEdit1. Any
		/// exception, such as a missing file or template attribute, ends the build with a failure
		/// message box.
		/// </summary>
		private void GenFirmWare(string Type, string Path, string templateFile, byte fID)
		{
			byte[] b_1;
			try
			{
				XmlDocument xd = new XmlDocument();
				xd.XmlResolver = null;
				xd.Load(templateFile);
				string file = "";
				// n0 is the directory: 2048 bytes seeded from 0x100.bin, which must not be longer.
				// A 50-byte prefix and 22-byte entries mean 90 entries fit (50 + 90 * 22 = 2030);
				// a 91st makes Marshal.Copy throw into the catch.
				byte[] n0 = new byte[512 * 4];
				LANRANEX.BASE.ReadFileToReadBuffer( MainDir + "\\" + "0x100.bin");
				Array.Copy(TaskFile.Base.ReadBuffer, n0, TaskFile.Base.ReadBuffer.Length);
				// b_1 first holds the folder's 0x1.bin, which serves as the source for FindFile's
				// attributes and sizes; after the loop it is replaced by the header template.
				LANRANEX.BASE.ReadFileToReadBuffer( Path + "\\" + "0x1.bin",out b_1);
				LANRANEX.DMPTM.Director m0 = default(LANRANEX.DMPTM.Director);
				string id;
				ushort fileID;
				bool Zero;
				bool Le;
				bool b1 = false;
				bool b2;	
				byte dataModuleCount = 0;
				byte lengthlessCount = 0;
				byte[] version108 = new byte[8];
				int clearEnd;

				int entryPos = 50;
				hexEdit1.Clear();
				hexEdit1.SelectionStart = 0;
				// xmlNode is the template's group element named after Type; its children are the
				// modules, each read for ID, Length and Zero attributes.
				XmlNode xmlNode = xd.DocumentElement.SelectSingleNode(Type);
				Le = true;
				Zero = true;
				int sectorOffset = 0;
				ushort entryCount = 0;
				file = Path + "\\" + "0x108.bin";
				// Without 0x108.bin in the folder the method returns silently, leaving hexEdit1
				// cleared.
				if (!(b1 = File.Exists(file))) return;
				// For CF and CE the loop starts at -1, and file already points at 0x108.bin. That
				// first pass adds module 0x108 (264) as a data module without zeroing, copies its
				// bytes 16 to 23 into version108 and clears b2, so later passes read the template.
				b2 = Type == "CF" | Type == "CE";
				for (int i = b2 ? -1 : 0 ; i < xmlNode.ChildNodes.Count; i++)
				{
					if(b2 == true)
					{
						id = "0x108";
						fileID =  264;
						Le = true;
						Zero = false;
					}
					else
					{
						id = xmlNode.ChildNodes[i].Attributes["ID"].Value.Trim();
						// Convert.ToUInt16 with base 16 accepts the ID with or without a 0x
						// prefix.
						fileID = Convert.ToUInt16(id, 16);
						// Length="1" marks a module whose file data goes into the image; any other
						// value makes a lengthless entry. Zero="1" runs ClrFile and recomputes the
						// checksum.
						Le = xmlNode.ChildNodes[i].Attributes["Length"].Value == "1";
						Zero = xmlNode.ChildNodes[i].Attributes["Zero"].Value == "1";
						file = Path + "\\" + id + ".bin";

					}
					if(Le)
					{

						if (b1 = File.Exists(file))
						{
							LANRANEX.BASE.ReadFileToReadBuffer(file);
							if (b2 == true)
							{
								for (int m = 0; m < 8; m++)
								{
									version108[m] = TaskFile.Base.ReadBuffer[16 + m];
								}

								b2 = false;
							}
							dataModuleCount++;
							if (Zero)
							{
								LANRANEX.RDWRResFile.ClrFile(ref TaskFile.Base.ReadBuffer, fileID, false);
								LANRANEX.RDWRResFile.Chksum32(ref TaskFile.Base.ReadBuffer);
							}
							if (fileID == 12)
							{
								// Module 12 gets a byte range zeroed, with bounds taken from its
								// own tables. For off2 = 14, off is read at 14 / 2 * 8 + 0x34 =
								// 108 and rr at 112, and the end base is also read at (14 - 7) * 8
								// + 0x34 = 108, so clearEnd = off + rr.
								int off2 = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, 0x30);
								int off = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, off2 / 2 * 8 + 0x34);
								int rr = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, off2 / 2 * 8 + 0x38);
								clearEnd = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, (off2 - 7) * 8 + 0x34) + rr;
								for (; off < clearEnd; off++)
								{
									TaskFile.Base.ReadBuffer[off] = 0;
								}
								LANRANEX.RDWRResFile.Chksum32(ref TaskFile.Base.ReadBuffer);
							}
							if (fileID == 2)
							{
								// Module 2 gets this fixed text at (value at 50) + 2, and two
								// zeroed ranges: (value at 120) - 2 bytes from (value at 118) + 2,
								// and (value at 56) - 4 bytes from (value at 54) + 4. The checksum
								// is then recomputed.
								string str = "NORVENOR-DISK SN# XYZ---";
								short c, d;
								c = (short)(BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 50) + 2);
								for (int k = 0; k < str.Length; k++)
								{
									TaskFile.Base.ReadBuffer[c + k] = (byte)str[k];
								}
								c = (short)(BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 118) + 2);
								d = (short)(BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 120) - 2);
								for (int k = 0; k < d; k++)
								{
									TaskFile.Base.ReadBuffer[c + k] = 0;
								}
								c = (short)(BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 54) + 4);
								d = (short)(BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 56) - 4);
								for (int k = 0; k < d; k++)
								{
									TaskFile.Base.ReadBuffer[c + k] = 0;
								}
								LANRANEX.RDWRResFile.Chksum32(ref TaskFile.Base.ReadBuffer);

							}
							// hexEdit1 accumulates the processed modules; its contents become the
							// data area placed after the directory.
							hexEdit1.InsertData(TaskFile.Base.ReadBuffer);
						}
						else
						{
							// A data module whose file is missing is skipped entirely: no data, no
							// count and no directory entry.
							continue;
						}
					}
					else
					{
						// Lengthless modules still get a directory entry; setting b1 lets the
						// entry block below run.
						lengthlessCount++;
						b1 = true;
						Le = false;
					}
					if(b1)
					{
						// Entries are packed in the order they are added, starting at byte 50 of
						// n0.
						entryPos = entryCount * 22 + 50;
						// Attributes and size come from the first match for this ID in the
						// folder's 0x1.bin.
						LANRANEX.RDWRResFile.FileInformation[] fi = LANRANEX.RDWRResFile.FindFile(fileID, b_1);
						m0.Attrib = fi[0].FileAttrib;
						m0.CopyNum = 2;
						m0.FileID = fileID;
						m0.FileSize = fi[0].FileSize;
						m0.Length = 22;
						// Data modules get the running sector offset into the data area;
						// lengthless ones get 0, which is how the readers recognise them.
						if (Le & b1) m0.Offset = (ushort)sectorOffset;
						if(!Le)
						{
							m0.Offset = 0;
						}
						m0.Version = new byte[8];
						// The version is bytes 16 to 23 of ReadBuffer, which for a data module is
						// the file just read and processed.
						for (int m = 0; m < 8; m++)
						{
							m0.Version[m] = TaskFile.Base.ReadBuffer[16 + m];
						}
						// The Director struct is marshalled to unmanaged memory and 22 bytes of it
						// are copied into n0, so the entry layout is the struct's marshalled
						// layout.
						IntPtr intPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(22);
						System.Runtime.InteropServices.Marshal.StructureToPtr(m0, intPtr, false);
						System.Runtime.InteropServices.Marshal.Copy(intPtr, n0, entryPos, 22);
						System.Runtime.InteropServices.Marshal.FreeHGlobal(intPtr);
						// Offsets advance by whole sectors of the file length: a 1024-byte
						// 0x108.bin at offset 0 puts the next data module at offset 2. Any part of
						// a file past its last full 512 bytes is not counted.
						if (Le & b1) sectorOffset += (TaskFile.Base.ReadBuffer.Length / 512);
						entryCount++;
					}
				}
				// n0[48] holds the entry count as a single byte.
				int i2 = lengthlessCount + dataModuleCount;
				n0[48] = (byte)i2;
				int j = 0;
				
				// The directory size in sectors is rounded up: 20 entries take 490 bytes and 1
				// sector, 21 take exactly 512 bytes and still 1 sector, and 22 take 534 bytes and
				// 2 sectors.
				if(((i2 * 22 + 50) %512) > 0)
				{
					j = 1;
				}
				i2 = ((i2 * 22 + 50) / 512) + j;
				n0[10] = (byte)i2;
				LANRANEX.RDWRResFile.Chksum32(ref n0);
				// CF and CE use 0x101.bin with the 0x108 version written into header bytes 34 to
				// 41; other types use 0x101_.bin without that step.
				if (Type == "CF" | Type == "CE")
				{
					LANRANEX.BASE.ReadFileToReadBuffer(MainDir + "\\" + "0x101.bin", out b_1);
					for (int m = 0; m < 8; m++)
					{
						b_1[34 + m] = version108[m];
					}
				}
				else
				{
					LANRANEX.BASE.ReadFileToReadBuffer(MainDir + "\\" + "0x101_.bin", out b_1);
				}
				// Header byte 54 gets the data-module count plus one.
				b_1[54] = (byte)(dataModuleCount + 1);
				// The final buffer is the header, then i2 directory sectors, then the module data.
				// Header bytes 10 and 11 take its total size in 512-byte sectors, little-endian,
				// before the header checksum is recomputed.
				TaskFile.Base.ReadBuffer = new byte[512 * i2 + b_1.Length + hexEdit1.Length];
				int i3 = TaskFile.Base.ReadBuffer.Length /512;
				b_1[10] = (byte)i3;
				b_1[11] = (byte)(i3>>8);
				LANRANEX.RDWRResFile.Chksum32(ref b_1);
				Array.Copy(b_1, TaskFile.Base.ReadBuffer, b_1.Length);
				Array.Copy(n0, 0, TaskFile.Base.ReadBuffer, b_1.Length, i2 * 512);
				Array.Copy(hexEdit1.CopyToArray(), 0, TaskFile.Base.ReadBuffer, i2 * 512 + b_1.Length, hexEdit1.Length);
				// The assembled image replaces hexEdit1's contents, so the separate data area it
				// held is no longer there.
				hexEdit1.LoadFromByte(TaskFile.Base.ReadBuffer,TaskFile.Base.ReadBuffer.Length);
			}
			catch (Exception ex)
			{
				Telerik.WinControls.RadMessageBox.Show("固件生成失败！" + ex.Message, "", MessageBoxButtons.OK);
			}
		}

		private void radButton68_Click(object sender, EventArgs e)
		{
			folderBrowserDialog1.SelectedPath = MainDir;
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				// Same build as radButton67 with the CE group, which also gets the 0x108 first
				// entry and the 0x101.bin header.
				GenFirmWare("CE", folderBrowserDialog1.SelectedPath,radTextBox13.Text,0x90);
			}
		}

		private void radButton69_Click(object sender, EventArgs e)
		{
			openFileDialog1.InitialDirectory = MainDir;
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
                LANRANEX.BASE.ReadFileToReadBuffer(openFileDialog1.FileName);
				// DMPtm works on the buffer just loaded, so the file must be read first.
				LANRANEX.DMPTM.DMPtm();
			}
		}

		/// <summary>
		/// Fills table 8 from the directory in the chosen folder's 0x1.bin and matches each module
		/// against the template in radTextBox13 to set its group and flags. radButton96 is disabled
		/// at the start; radButton91 is enabled only after a folder was read.
		/// </summary>
		private void radButton90_Click(object sender, EventArgs e)
		{
			openFileDialog1.InitialDirectory = MainDir;
			dataSet1.Tables[8].Clear();
			dataSet1.Tables[8].BeginLoadData();
			radGridView3.BeginUpdate();
			string path;
			int Count = 0;
			byte ModuleType;
			ushort ID = 0;
			FileStream fs;
			string Ver = "";
			int DLength = 0, Offset = 0, Size = 0;
			int bin = 0;
			string ID_ = "";
			bool NewIDtype = false;
			radButton96.Enabled = false;
			// An empty path or a missing folder leaves the table empty but still ends the load and
			// the grid update.
			if((path = radTextBox12.Text.Trim()) != "")
			{
				if(Directory.Exists(radTextBox12.Text))
				{
					XmlDocument xd = new XmlDocument();
					xd.XmlResolver = null;
                    xd.Load(radTextBox13.Text);
                    LANRANEX.BASE.ReadFileToReadBuffer(path + "\\" + "0x1.bin");
                    byte[] XmlTemp = new byte[TaskFile.Base.ReadBuffer.Length];
                    Array.Copy(TaskFile.Base.ReadBuffer, XmlTemp, TaskFile.Base.ReadBuffer.Length);
					// This directory uses 18-byte entries from byte 50, with the count at byte 48:
					// +2 ID, +4 length, +6 size and +10 offset.
					Count = BitConverter.ToInt16(XmlTemp, 48);
					for (int i = 0; i < Count; i++)
					{
						bin = 50 + i * 18;
						ID = BitConverter.ToUInt16(XmlTemp, bin + 2);
                        // Slots with ID 0 are skipped, and row[0] keeps the slot index, so the
                        // numbering can have gaps.
                        if (ID == 0) continue;
						ModuleType = XmlTemp[bin + 1];
						DLength = BitConverter.ToUInt16(XmlTemp, bin + 4);
						Size = BitConverter.ToInt32(XmlTemp, bin + 6);
						Offset = BitConverter.ToInt32(XmlTemp, bin + 10);
						// The file name uses upper-case hex, as the program writes its module files.
						string temppath = path + "\\" + "0x" + ID.ToString("X") + ".bin";
						DataRow row = dataSet1.Tables[8].NewRow();
						// The version column is filled only when the module file exists, from its
						// bytes 16 to 23 read as characters.
						if (File.Exists(temppath))
						{
							byte[] b1 = new byte[512];
							fs = File.OpenRead(temppath);
							fs.Read(b1, 0, 512);
							fs.Close();
							Ver = "";
							for (int CI = 0; CI < 8; CI++)
							{
								Ver += (char)b1[16 + CI];
							}
							row[3] = Ver;
						}
						ID_ = "0x" + ID.ToString("X");
						row[1] = ID_;
						row[0] = i;
						NewIDtype = false;
						// The match is an exact string compare, so template IDs must read 0x plus
						// upper-case hex without leading zeros. The first group holding the ID
						// wins, and columns 6 and 7 are set only when its Zero or Length attribute
						// is 1.
						for (int k = 0; k < xd.DocumentElement.ChildNodes.Count; k++)
						{
							string type = xd.DocumentElement.ChildNodes[k].Name;
							foreach (XmlNode n in xd.DocumentElement.ChildNodes[k].ChildNodes)
							{

								XmlElement xe = (XmlElement)n;
								if (xe.GetAttribute("ID") == ID_)
								{
									row[5] = type;
									if (xe.GetAttribute("Length") == "1")
									{
										row[7] = true;
									}
									if (xe.GetAttribute("Zero") == "1") row[6] = true;
									NewIDtype = true;
									break;
								}
							}
							if (NewIDtype) break;
						}
						row[2] = "0x" + DLength.ToString("X");
						row[4] = "0x" + Size.ToString("X");
						dataSet1.Tables[8].Rows.Add(row);
					}
					radButton91.Enabled = true;
				}
			}
			dataSet1.Tables[8].EndLoadData();
			radGridView3.EndUpdate();
		}

		/// <summary>
		/// Saves the grid as a template. MainDir\FactoryFirmWare\null.xml is the skeleton, and each
		/// row with a group becomes a Module element under that group, with ID, Zero, Length, Size,
		/// Version and Attrib attributes.
		/// </summary>
		private void radButton91_Click(object sender, EventArgs e)
		{
			if(radGridView3.Rows.Count > 0)
			{
				if(saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					XmlDocument xml = new XmlDocument();
					xml.XmlResolver = null;
					xml.Load(MainDir + "\\" + "FactoryFirmWare" + "\\" +"null.xml");
					string type = "";
					string fzf = "0";
					bool b;
					for (int i = 0; i < radGridView3.Rows.Count; i++)
					{
						// Each row is selected and then read back through SelectedRows[0], so this
						// relies on the row just selected being the first selected one.
						radGridView3.MasterTemplate.Rows[i].IsSelected = true;
						try
						{
							type = (string)radGridView3.MasterTemplate.SelectedRows[0].Cells[5].Value;
						}
						catch { type = null; }
						if (type != null)
						{
							// null.xml must hold an element for every group name found in column
							// 5, or there is no parent to append to.
							XmlNode xmln = xml.DocumentElement.SelectSingleNode(type);
							XmlElement xmle = xml.CreateElement("Module");
							xmle.SetAttribute("ID", (string)radGridView3.MasterTemplate.SelectedRows[0].Cells[1].Value);
							// Columns 6 and 7 must hold booleans for these casts; they are written
							// as 1 or 0.
							b = (bool)radGridView3.MasterTemplate.SelectedRows[0].Cells[6].Value;
							if (b) fzf = "1";
							else fzf = "0";
							xmle.SetAttribute("Zero", fzf);
							if ((bool)radGridView3.MasterTemplate.SelectedRows[0].Cells[7].Value) fzf = "1";
							else fzf = "0";
							xmle.SetAttribute("Length", fzf);
							xmle.SetAttribute("Size", (string)radGridView3.MasterTemplate.SelectedRows[0].Cells[2].Value);
							xmle.SetAttribute("Version", (string)radGridView3.MasterTemplate.SelectedRows[0].Cells[3].Value);
							xmle.SetAttribute("Attrib", (string)radGridView3.MasterTemplate.SelectedRows[0].Cells[4].Value);
							xmln.AppendChild(xmle);
						}
					}
					xml.Save(saveFileDialog1.FileName);
				}
			}

		}

		/// <summary>
		/// Loads MainDir\Test.xml into table 8, one row per module element. Rows are numbered
		/// across all groups, the group name goes in column 5, and Zero and Length become true or
		/// false. Every module must carry all six attributes, or the lookup throws.
		/// </summary>
		private void radButton92_Click(object sender, EventArgs e)
		{
			XmlDocument xd = new XmlDocument();
			xd.XmlResolver = null;
			xd.Load(MainDir + "\\Test.xml");
			dataSet1.Tables[8].Clear();
			dataSet1.Tables[8].BeginLoadData();
			int rowIndex = 0;
			XmlNode xn;
			
			for (int i = 0; i < xd.DocumentElement.ChildNodes.Count; i++)
			{
				xn = xd.DocumentElement.ChildNodes[i];
				for (int j = 0; j < xn.ChildNodes.Count; j++)
				{
					DataRow newrow = dataSet1.Tables[8].NewRow();
					newrow[0] = rowIndex;
					newrow[1] = xn.ChildNodes[j].Attributes["ID"].Value;
					newrow[2] = xn.ChildNodes[j].Attributes["Size"].Value;
					newrow[3] = xn.ChildNodes[j].Attributes["Version"].Value;
					newrow[4] = xn.ChildNodes[j].Attributes["Attrib"].Value;
					newrow[5] = xn.Name;
					if (xn.ChildNodes[j].Attributes["Zero"].Value == "1")
					{
						newrow[6] = true;
					}
					else
					{
						newrow[6] = false;
					}

					if (xn.ChildNodes[j].Attributes["Length"].Value == "1")
					{
						newrow[7] = true;
					}
					else
					{
						newrow[7] = false;
					}
					rowIndex++;
					dataSet1.Tables[8].Rows.Add(newrow);
				}
			}
			dataSet1.Tables[8].EndLoadData();
		}

		private void radMultiColumnComboBox3_Initialized(object sender, EventArgs e)
		{
			radMultiColumnComboBox3.DataSource = FamilyID.FID.ID.Tables[0];
		}

		/// <summary>
		/// radTextBox12 and radTextBox13 hold the module folder and the template path that
		/// radButton90 and the build buttons read.
		/// </summary>
		private void radButton93_Click(object sender, EventArgs e)
		{
			folderBrowserDialog1.SelectedPath = MainDir + "\\" + "FirmWare";
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				radTextBox12.Text = folderBrowserDialog1.SelectedPath;
			}
		}

		private void radButton94_Click(object sender, EventArgs e)
		{
			openFileDialog1.InitialDirectory = MainDir + "\\" + "FactoryFirmWare";
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				radTextBox13.Text = openFileDialog1.FileName;
			}
		}

		/// <summary>
		/// Lists the directory of a complete image into table 8 using the same entry layout
		/// radButton2_Click_1 reads, and keeps the file path in radGridView3.Tag for radButton96.
		/// Extraction is enabled and template export disabled.
		/// </summary>
		private void radButton95_Click(object sender, EventArgs e)
		{
			dataSet1.Tables[8].Clear();
			dataSet1.Tables[8].EndLoadData();
			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
                LANRANEX.BASE.ReadFileToReadBuffer(openFileDialog1.FileName);
                radGridView3.Tag = openFileDialog1.FileName;
				int index;

				index = 1072;
				int offset_bin = 1024 + BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 1034) * 512;
                int q = Convert.ToUInt16(TaskFile.Base.ReadBuffer[index] + (TaskFile.Base.ReadBuffer[index + 1] << 8));
                index += 2;
					
				int Offset = 0;
				string Ver = "";
				for (int i = 0; i < q; i++)
				{
					DataRow row = dataSet1.Tables[8].NewRow();
					index = 1074 + i * 22;
                    Offset = TaskFile.Base.ReadBuffer[index + 10] + (TaskFile.Base.ReadBuffer[index + 11] << 8) + (TaskFile.Base.ReadBuffer[index + 12] << 16) + (TaskFile.Base.ReadBuffer[index + 13] << 24);
					if (Offset == 0) row[7] = true;
					row[1] = "0x" + Convert.ToUInt16(TaskFile.Base.ReadBuffer[index + 2] + (TaskFile.Base.ReadBuffer[index + 3] << 8)).ToString("X");
					row[2] = "0x" + BitConverter.ToInt16(TaskFile.Base.ReadBuffer, index + 4).ToString("X");
					Ver = "";
					for (int j = 0; j < 8; j++)
					{
						Ver += (char)TaskFile.Base.ReadBuffer[index + 14 + j];
					}
					row[3] = Ver;
					// Column 4 is hex without the 0x prefix, unlike the folder listing.
					row[4] = (TaskFile.Base.ReadBuffer[index + 6] + (TaskFile.Base.ReadBuffer[index + 7] << 8) + (TaskFile.Base.ReadBuffer[index + 8] << 16) + (TaskFile.Base.ReadBuffer[index + 9] << 24)).ToString("X");
					dataSet1.Tables[8].Rows.Add(row);

				}
				radButton96.Enabled = true;
				radButton91.Enabled = false;
			}
			dataSet1.Tables[8].EndLoadData();
		}

		/// <summary>
		/// Extracts the modules of the image named in radGridView3.Tag into the chosen folder,
		/// using the same rules as radButton2_Click_1. radButton95 sets Tag and enables this
		/// button, so it must run first.
		/// </summary>
		private void radButton96_Click(object sender, EventArgs e)
		{
			folderBrowserDialog1.SelectedPath = MainDir;
			if(folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				int index = 1072;
                LANRANEX.BASE.ReadFileToReadBuffer((string)radGridView3.Tag);
                int bin_of = 1024 + BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 1034) * 512;
                int q = Convert.ToUInt16(TaskFile.Base.ReadBuffer[index] + (TaskFile.Base.ReadBuffer[index +1]<<8));
                index += 2;
				string ID = "";
				int Offset = 0;
				int Length = 0;
				
				bool IDOne = false;
				for (int i = 0; i < q; i++)
				{
					index = 1074 + i * 22;
                    Offset = TaskFile.Base.ReadBuffer[index + 10] + (TaskFile.Base.ReadBuffer[index + 11] << 8) + (TaskFile.Base.ReadBuffer[index + 12] << 16) + (TaskFile.Base.ReadBuffer[index + 13] << 24);
                    ID = Convert.ToUInt16(TaskFile.Base.ReadBuffer[index + 2] + (TaskFile.Base.ReadBuffer[index + 3]<<8)).ToString("X");
                    Length = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, index + 4);
                    if (IDOne & Offset == 0)
					{
						continue;
					}
					using (FileStream fs = File.Create(folderBrowserDialog1.SelectedPath + "\\" + "0x" + ID + ".bin"))
					{
						fs.Write(TaskFile.Base.ReadBuffer, bin_of + Offset * 512, Length * 512);
						fs.Close();
					}
					IDOne = true;

				}

			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	}
}
