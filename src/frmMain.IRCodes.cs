/*
 * Handles IR-code and user-string traffic between the main form and the connected device, and
 * loads a saved configuration file. Each request builds a hex record in UpdateString: a four-digit
 * memory address, then for writes a length byte and a payload. The record is turned into
 * UpdateByte, its DataReadType is stored in rdType, and the same type is passed to SendCommand
 * with a command word. Shared counters LoadMaxCount, LoadCount, ReadCount and AllFlag are reset
 * before each request. IRStringArray and IRNameArray cache each IR location's data and name, and
 * Display_IR_Data fills them from replies or file lines. The protocol and recall handlers show
 * only the fields a choice uses, some gated on firmware level.
 */
using System.IO;
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace HR_4P_Programmer
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Asks the device for the data behind the current tab, but only when ConnectionReady
		/// passes. Communications and Configuration share the RDIS request, I/O Control uses RDIO
		/// and IR uses RDIR. Any other tab sends nothing and only clears Global_Var.RxDataDelay.
		/// </summary>
		private void mnuItemRefresh_Click(object sender, EventArgs e)
		{
			if (ConnectionReady())
			{
				switch (CurrentTab) 
                {
                	case "Communications":
                	case "Configuration":
						rdType = DataReadType.IS;
						SendCommand("RDIS", DataReadType.IS);
						break;
					case "I/O Control":
						rdType = DataReadType.IO_Info;
						SendCommand("RDIO", DataReadType.IO_Info);
						break;
					case "IR":
						rdType = DataReadType.IR;
						SendCommand("RDIR", DataReadType.IR);
						break;
					default:
						Global_Var.RxDataDelay = false;
						break;
				}
			}
		}
		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (frmAbout dlg = new frmAbout())
			{
				dlg.ShowDialog();
			}
		}
		/// <summary>
		/// Writes the user string of slot prevFunctionIndex with the "we" command.
		/// Save_String_Setting runs before StartupString is read. A negative index does nothing.
		/// </summary>
		private void btnSingleUpload_Click(object sender, EventArgs e)
		{
			if (prevFunctionIndex >= 0)
			{
				Save_String_Setting();
				statusStrip.BackColor = Control.DefaultBackColor;
				statusStripMessageArea.Text = "Uploading User String ...";
				LoadMaxCount = 1;
				LoadCount = 0;
				ReadCount = 0;
				AllFlag = false;
				// Slots sit USERSTR_MAXSIZE bytes apart from USERSTRMEMSTART, and "X4" gives four
				// upper-case hex digits. For example, a start of 0x0100, a size of 0x40 and index
				// 2 would give "0180".
				UpdateString = (USERSTRMEMSTART + prevFunctionIndex * USERSTR_MAXSIZE).ToString("X4");
				int strlen = 0;
				string str = ConvertUserStringToHex(StartupString[prevFunctionIndex]);
				if (str != "")
				{
					// Each byte is two hex characters, so the halved length is the byte count. It
					// must fit within one slot.
					strlen = str.Length / 2;
					if (strlen <= USERSTR_MAXSIZE)
					{
						// Example: the 3-byte hex "414243" at address "0180" becomes
						// "018003414243", so byteCount is 6, counting the address bytes too.
						UpdateString += strlen.ToString("X2") + str;
						byteCount = UpdateString.Length / 2;
						UpdateByte = com.HexToByte(UpdateString);
						ResetFlags();
						rdType = DataReadType.Upload;
						Global_Var.RxDataDelay = false;
						SendCommand("we", DataReadType.Upload);
						ShowOneMoment();
					}
					else
					{
						ResetFlags();
						statusStrip.BackColor = Color.Red;
						statusStripMessageArea.Text = "Error: String Exceeds 250 byte limit";
					}
				}
				else
				{
					// An empty converted string sends nothing and just clears the status bar.
					statusStrip.BackColor = Control.DefaultBackColor;
					statusStripMessageArea.Text = "";
				}
			}
		}
		private void btnSingleDownload_Click(object sender, EventArgs e)
		{
			if (prevFunctionIndex >= 0)
			{
				statusStrip.BackColor = Control.DefaultBackColor;
				statusStripMessageArea.Text = "Downloading String ...";
				LoadMaxCount = 1;
				LoadCount = 0;
				ReadCount = 0;
				AllFlag = false;
				// Only the four-digit address is sent for a read, so byteCount is always 2 here.
				UpdateString = (USERSTRMEMSTART + prevFunctionIndex * USERSTR_MAXSIZE).ToString("X4");
				byteCount = UpdateString.Length / 2;
				UpdateByte = com.HexToByte(UpdateString);
				rdType = DataReadType.Download;
				SendCommand("re", DataReadType.Download);
				ShowOneMoment();
			}
		}
		private void btnIRClear_Click(object sender, EventArgs e)
		{
			rtbIRCommand.Clear();
			IRString = "";
			lblIRAltName.Text = "";
			txtAltName.Text = "";
		}
		private void cboOutputChannelConfig_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(cboOutputChannelConfig.Text))
				btnOutputConfigAdd.Enabled = true;
			else
				btnOutputConfigAdd.Enabled = false;
		}
		private void cboPulseChannelConfig_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(cboPulseChannelConfig.Text))
				btnPulseConfigAdd.Enabled = true;
			else
				btnPulseConfigAdd.Enabled = false;
		}
		/// <summary>
		/// Sony (on newer firmware), Extended NEC and Samsung (when allowed) split the address into
		/// a low-byte box and a high-byte box. Memory Recall shows the location picker instead of
		/// address and command. Mode combos appear only when currentFirmware is at least
		/// SUPPORTED_FW_VERSION.
		/// </summary>
		private void cboIRProtocolConfig_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (cboIRProtocolConfig.Text)
			{
				case "Reserved":
					lblIRAddress.Visible = false;
					lblExtIRAddress.Visible = false;
					txtBoxIRAddressConfig.Visible = false;
					txtBoxIRAddressHBConfig.Visible = false;
					lblIRCommand.Visible = false;
					txtBoxIRCommandConfig.Visible = false;
					cboIRMemoryLocation.Visible = false;
					lblIRMemoryLocation.Visible = false;
					lblIRMemoryName.Visible = false;
					txtBoxIRMemoryName.Visible = false;
					lblIRMode.Visible = false;
					cboIRModeConfig.Visible = false;
					cboIRMemModeConfig.Visible = false;
					break;
				case "Memory Recall":
					lblIRAddress.Visible = false;
					lblExtIRAddress.Visible = false;
					txtBoxIRAddressConfig.Visible = false;
					txtBoxIRAddressHBConfig.Visible = false;
					lblIRCommand.Visible = false;
					txtBoxIRCommandConfig.Visible = false;
					cboIRMemoryLocation.Visible = true;
					lblIRMemoryLocation.Visible = true;
					lblIRMemoryName.Visible = true;
					txtBoxIRMemoryName.Visible = true;
					cboIRModeConfig.Visible = false;
					if (currentFirmware >= SUPPORTED_FW_VERSION)
					{
						lblIRMode.Visible = true;
						cboIRMemModeConfig.Visible = true;
					}
					else
					{
						lblIRMode.Visible = false;
						cboIRMemModeConfig.Visible = false;
					}
					break;
				case "Sony":
					if (currentFirmware >= SUPPORTED_FW_VERSION)
					{
						lblIRAddress.Visible = true;
						lblExtIRAddress.Visible = true;
						txtBoxIRAddressConfig.Visible = true;
						txtBoxIRAddressHBConfig.Visible = true;
						lblIRCommand.Visible = true;
						txtBoxIRCommandConfig.Visible = true;
						cboIRMemoryLocation.Visible = false;
						lblIRMemoryLocation.Visible = false;
						lblIRMemoryName.Visible = false;
						txtBoxIRMemoryName.Visible = false;
						lblIRAddress.Text = "Lo Address (Hex):";
						lblIRMode.Visible = true;
						cboIRModeConfig.Visible = true;
						// Choosing Sony always resets the mode to the first entry.
						cboIRModeConfig.SelectedIndex = 0;
						cboIRMemModeConfig.Visible = false;
						lblExtIRAddress.Enabled = true;
						txtBoxIRAddressHBConfig.Enabled = true;
					}
					else
					{
						lblIRAddress.Visible = true;
						lblExtIRAddress.Visible = false;
						txtBoxIRAddressConfig.Visible = true;
						txtBoxIRAddressHBConfig.Visible = false;
						lblIRCommand.Visible = true;
						txtBoxIRCommandConfig.Visible = true;
						cboIRMemoryLocation.Visible = false;
						lblIRMemoryLocation.Visible = false;
						lblIRMemoryName.Visible = false;
						txtBoxIRMemoryName.Visible = false;
						lblIRAddress.Text = "Address (Hex):";
						lblIRMode.Visible = false;
						cboIRModeConfig.Visible = false;
						cboIRMemModeConfig.Visible = false;
					}
					break;
				case "Extended NEC":
					lblIRAddress.Visible = true;
					lblExtIRAddress.Visible = true;
					txtBoxIRAddressConfig.Visible = true;
					txtBoxIRAddressHBConfig.Visible = true;
					lblIRCommand.Visible = true;
					txtBoxIRCommandConfig.Visible = true;
					cboIRMemoryLocation.Visible = false;
					lblIRMemoryLocation.Visible = false;
					lblIRMemoryName.Visible = false;
					txtBoxIRMemoryName.Visible = false;
					lblIRAddress.Text = "Lo Address (Hex):";
					lblIRMode.Visible = false;
					cboIRModeConfig.Visible = false;
					cboIRMemModeConfig.Visible = false;
					lblExtIRAddress.Enabled = true;
					txtBoxIRAddressHBConfig.Enabled = true;
					break;
				case "Samsung":
					// Samsung fields are shown when firmware is at least LATEST_FW_VERSION, or
					// whenever SerialConnect is false, whatever currentFirmware holds.
					if (currentFirmware >= LATEST_FW_VERSION || !SerialConnect)
					{
						lblIRAddress.Visible = true;
						lblExtIRAddress.Visible = true;
						txtBoxIRAddressConfig.Visible = true;
						txtBoxIRAddressHBConfig.Visible = true;
						lblIRCommand.Visible = true;
						txtBoxIRCommandConfig.Visible = true;
						cboIRMemoryLocation.Visible = false;
						lblIRMemoryLocation.Visible = false;
						lblIRMemoryName.Visible = false;
						txtBoxIRMemoryName.Visible = false;
						lblIRAddress.Text = "Lo Address (Hex):";
						lblIRMode.Visible = false;
						cboIRModeConfig.Visible = false;
						cboIRMemModeConfig.Visible = false;
						lblExtIRAddress.Enabled = true;
						txtBoxIRAddressHBConfig.Enabled = true;
					}
					else
					{
						lblIRAddress.Visible = false;
						lblExtIRAddress.Visible = false;
						txtBoxIRAddressConfig.Visible = false;
						txtBoxIRAddressHBConfig.Visible = false;
						lblIRCommand.Visible = false;
						txtBoxIRCommandConfig.Visible = false;
						cboIRMemoryLocation.Visible = false;
						lblIRMemoryLocation.Visible = false;
						lblIRMemoryName.Visible = false;
						txtBoxIRMemoryName.Visible = false;
						lblIRMode.Visible = false;
						cboIRModeConfig.Visible = false;
						cboIRMemModeConfig.Visible = false;
						// On older connected firmware, every field is hidden and the status
						// message is shown with DefaultDisplayCount and DisplayStatusFlag set
						// beside it.
						statusStripMessageArea.Text = "Samsung Protocol ONLY supported with firmware 2.3 or newer.";
						DefaultDisplayCount = 5;
						DisplayStatusFlag = true;
						ResetFlags();
						HideOneMoment();
					}
					break;
				// Every protocol name not listed above gets a single address box and a command
				// box.
				default:
					lblIRAddress.Visible = true;
					lblExtIRAddress.Visible = false;
					txtBoxIRAddressConfig.Visible = true;
					txtBoxIRAddressHBConfig.Visible = false;
					lblIRCommand.Visible = true;
					txtBoxIRCommandConfig.Visible = true;
					cboIRMemoryLocation.Visible = false;
					lblIRMemoryLocation.Visible = false;
					lblIRMemoryName.Visible = false;
					txtBoxIRMemoryName.Visible = false;
					lblIRAddress.Text = "Address (Hex):";
					lblIRMode.Visible = false;
					cboIRModeConfig.Visible = false;
					cboIRMemModeConfig.Visible = false;
					break;
			}
		}
		/// <summary>
		/// "Test IR Code" reveals manual address, command and protocol entry. Any single location
		/// clears the editor and redisplays that location's cached data. "All Locations" leaves the
		/// editor as it is.
		/// </summary>
		private void cboIRRecall_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cboIRRecall.Text == "Test IR Code")
			{
				lblTestIRAddress.Visible = true;
				txtBoxTestIRAddress.Visible = true;
				lblTestIRCommand.Visible = true;
				txtBoxTestIRCommand.Visible = true;
				groupBox1.Visible = true;
				cboIRProtocol.Visible = true;
			}
			else
			{
				lblTestIRAddress.Visible = false;
				txtBoxTestIRAddress.Visible = false;
				lblTestIRCommand.Visible = false;
				txtBoxTestIRCommand.Visible = false;
				groupBox1.Visible = false;
				cboIRProtocol.Visible = false;
				
				if (cboIRRecall.Text != "All Locations")
				{
					rtbIRCommand.Clear();
					lblIRAltName.Text = "";
					txtAltName.Text = "";
					IRString = "";
					// The cached name comes first because Display_IR_Data reads the first 16 hex
					// characters of its input as the name.
					if (IRStringArray[cboIRRecall.SelectedIndex] != "" && IRStringArray[cboIRRecall.SelectedIndex] != null)
					{
						if (IRNameArray[cboIRRecall.SelectedIndex] != "" && IRNameArray[cboIRRecall.SelectedIndex] != null)
						{
							Display_IR_Data(IRNameArray[cboIRRecall.SelectedIndex] + IRStringArray[cboIRRecall.SelectedIndex], cboIRRecall.SelectedIndex);
						}
						else
						{
							Display_IR_Data(IRStringArray[cboIRRecall.SelectedIndex], cboIRRecall.SelectedIndex);
						}
					}
				}
			}
		}
		/// <summary>
		/// Writes IRString and its name to the chosen IR location with "IRW". The record is the
		/// address, a length byte cmdlen (data bytes plus IRLRNNAMESIZE), the padded name, a
		/// data-length byte, then the data. A null IRString sends nothing.
		/// </summary>
		private void btnIRStore_Click(object sender, EventArgs e)
		{
			int actlen, cmdlen;
			string tmps;
			string padstrng = "";
			if (cboIRStore.SelectedIndex >= 0)
			{
				statusStrip.BackColor = Control.DefaultBackColor;
				statusStripMessageArea.Text = "Storing IR data into memory location - " + (cboIRStore.SelectedIndex + 1).ToString();
				LoadMaxCount = 1;
				LoadCount = 0;
				ReadCount = 0;
				AllFlag = false;
				// Locations are IRLRNTOTALSIZE bytes apart from IRMEMSTART.
				UpdateString = (IRMEMSTART + cboIRStore.SelectedIndex * IRLRNTOTALSIZE).ToString("X4");
				if (IRString != null)
				{
					if (txtAltName.Text != "")
					{
						tmps = txtAltName.Text;
						ASCIIEncoding asciiEncoding = new ASCIIEncoding();
						byte[] byteArray = asciiEncoding.GetBytes(tmps);
						// actlen here counts the zero bytes needed to pad the name out to
						// IRLRNNAMESIZE. If the name already has that many bytes or more, the loop
						// adds nothing.
						actlen = IRLRNNAMESIZE - byteArray.Length;
						tmps = com.ByteToHex(byteArray);
						// Spaces are stripped so the name is contiguous hex pairs like the rest of
						// the record.
						tmps = tmps.Replace(" ", "");
						padstrng = tmps;
						for (int i = 0; i < actlen; i++)
						{
							padstrng += "00";
						}
					}
					else
					{
						// With no name, sixteen "0" characters, that is eight zero bytes, fill the
						// name field.
						padstrng = "0000000000000000";
					}
					actlen = IRString.Length / 2;
					cmdlen = actlen + IRLRNNAMESIZE;
					// The data may be up to IRLRNDTASIZE + 1 bytes.
					if (actlen <= IRLRNDTASIZE + 1)
					{
						// Example: data "00100020" is 4 bytes, so the record is the address, then
						// cmdlen as two hex digits, then the padded name, then "04", then
						// "00100020".
						UpdateString = UpdateString + cmdlen.ToString("X2") + padstrng + actlen.ToString("X2") + IRString;
						byteCount = UpdateString.Length / 2;
						UpdateByte = com.HexToByte(UpdateString);
						ResetFlags();
						rdType = DataReadType.StoreIR;
						SendCommand("IRW", DataReadType.StoreIR);
						ShowOneMoment();
					}
					else
					{
						ResetFlags();
						statusStrip.BackColor = Color.Red;
						statusStripMessageArea.Text = "Error: Invalid IR Data Received!";
					}
				}
				else
				{
					statusStrip.BackColor = Control.DefaultBackColor;
					statusStripMessageArea.Text = "";

				}
			}
		}
		/// <summary>
		/// Starts a store of every location: LoadMaxCount is IRMEMLOCATIONS and LoadCount is 0, and
		/// only location 0's record is sent from here. AllFlag is not changed.
		/// </summary>
		private void IRStoreAll()
		{
			LoadMaxCount = IRMEMLOCATIONS;
			LoadCount = 0;
			ReadCount = 0;
			UpdateString = IRMEMSTART.ToString("X4");
			if (IRStringArray[LoadCount] != null)
			{
				// Cached entries begin with their two-hex-digit length byte, as Display_IR_Data
				// stores them. Substring(2) drops it so the length can be rebuilt from the data.
				// An empty entry stays empty.
				IRString = IRStringArray[LoadCount].Length > 0 ? IRStringArray[LoadCount].Substring(2) : IRStringArray[LoadCount];
				int actlen = IRString.Length / 2;
				int cmdlen = actlen + IRLRNNAMESIZE;
				if (actlen <= IRLRNDTASIZE + 1)
				{
					// The cached name hex from IRNameArray goes in as it is, with no padding step.
					UpdateString = UpdateString + cmdlen.ToString("X2") + IRNameArray[LoadCount] + actlen.ToString("X2") + IRString;
					byteCount = UpdateString.Length / 2;
					UpdateByte = com.HexToByte(UpdateString);
					ResetFlags();
					rdType = DataReadType.StoreIR;
					SendCommand("IRW", DataReadType.StoreIR);
				}
				else
				{
					statusStrip.BackColor = Color.Red;
					statusStripMessageArea.Text = "Error: Received IR Data is not supported";
					ResetFlags();
				}
			}
			else
			{
				// A null first entry sends nothing and clears the status bar.
				statusStrip.BackColor = Control.DefaultBackColor;
				statusStripMessageArea.Text = "";
			}
		}
		private void btnIRRecall_Click(object sender, EventArgs e)
		{
			if (ConnectionReady())
			{
				// Indexes at or above IRMEMLOCATIONS send nothing.
				if (cboIRRecall.SelectedIndex >= 0 && cboIRRecall.SelectedIndex < IRMEMLOCATIONS)
				{
					statusStrip.BackColor = Control.DefaultBackColor;
					statusStripMessageArea.Text = "Recalling Current IR data from Memory Location - " + (cboIRRecall.SelectedIndex + 1).ToString();
					LoadMaxCount = 1;
					LoadCount = 0;
					ReadCount = 0;
					AllFlag = false;
					UpdateString = (IRMEMSTART + cboIRRecall.SelectedIndex * IRLRNTOTALSIZE).ToString("X4");
					byteCount = UpdateString.Length / 2;
					UpdateByte = com.HexToByte(UpdateString);
					ResetFlags();
					rdType = DataReadType.RecallIR;
					SendCommand("IRR", DataReadType.RecallIR);
					ShowOneMoment();
				}
			}
		}
		/// <summary>
		/// Starts a recall of every location from IRMEMSTART, with LoadMaxCount set to
		/// IRMEMLOCATIONS and LoadCount at 0.
		/// </summary>
		private void IRRecallAll()
		{
			if (ConnectionReady())
			{
				LoadMaxCount = IRMEMLOCATIONS;
				LoadCount = 0;
				ReadCount = 0;
				UpdateString = IRMEMSTART.ToString("X4");
				byteCount = UpdateString.Length / 2;
				UpdateByte = com.HexToByte(UpdateString);
				ResetFlags();
				rdType = DataReadType.RecallIR;
				SendCommand("IRR", DataReadType.RecallIR);
			}
		}
		/// <summary>
		/// Parses a learned IR reply made of four-hex-digit words. The reply is used only if its
		/// last word is "0D0A" (CR LF). The remaining words are taken as pairs: the first of each
		/// pair is adjusted by HighAdd and the second by LowMinus, both read as decimal.
		/// </summary>
		private void Display_IR_Learn(string Input)
		{

			string tmpstr = "";
			string delstr;
			int length = Input.Length / 4;
			delstr = Input.Substring((length - 1) * 4);
			if (delstr == "0D0A")
			{
				Input = Input.Substring(0, (length - 1) * 4);
				IRString = Input;
				rtbIRCommand.Clear();
				string irstr = "";
				// There are (length - 1) / 2 pairs, so an odd leftover word is dropped by integer
				// division.
				for (int i = 1; i <= (length - 1) / 2; i++)
				{
					tmpstr = Input.Substring(0, 4);
					Input = Input.Substring(4);
					int value = (int)Convert.ToUInt32(tmpstr, 16);
					// An empty box is written back as "0" so the decimal parse below has a value.
					if (HighAdd.Text == "")
						HighAdd.Text = "0";
					int highadvalue = (int)Convert.ToUInt32(HighAdd.Text.Replace(" ", ""), 10);
					// Example: HighAdd "100" and word "0200" (512). Since 512 >= 100 it becomes
					// 612, "0264". A word below 100 is unchanged.
					if (value >= highadvalue)
					{
						value = value + highadvalue;
					}
					tmpstr = value.ToString("X4");
					irstr += tmpstr;
					tmpstr = Input.Substring(0, 4);
					Input = Input.Substring(4);
					value = (int)Convert.ToUInt32(tmpstr, 16);
					if (LowMinus.Text == "")
						LowMinus.Text = "0";
					int lowminvalue = (int)Convert.ToUInt32(LowMinus.Text.Replace(" ", ""), 10);
					// Example: LowMinus "20" and word "0050" (80) gives 60, "003C". Zero words
					// stay zero.
					if (value > 0)
					{
						value = value - lowminvalue;
					}
					tmpstr = value.ToString("X4");
					irstr += tmpstr;
				}
				// IRString now holds the adjusted words without the terminator. The second loop
				// lists them, numbering both words of a pair with the same index.
				IRString = irstr;
				Input = IRString;
				for (int i = 1; i <= (length - 1) / 2; i++)
				{
					tmpstr = Input.Substring(0, 4);
					Input = Input.Substring(4);
					rtbIRCommand.AppendText("(" + i.ToString() + ") " + tmpstr);
					rtbIRCommand.AppendText("\r\n");
					tmpstr = Input.Substring(0, 4);
					Input = Input.Substring(4);
					rtbIRCommand.AppendText("(" + i.ToString() + ") " + tmpstr);
					rtbIRCommand.AppendText("\r\n");
				}
			}
		}
		/// <summary>
		/// Splits a record into a 16-hex-character name and length-prefixed data, caching them in
		/// IRNameArray[RdCnt] and IRStringArray[RdCnt]. The editor is updated only when RdCnt
		/// matches the selected recall entry. A FormatException is swallowed, so anything cached
		/// before it stays.
		/// </summary>
		private void Display_IR_Data(string Input, int RdCnt)
		{
			string tmpstr = "";
			string tmpstr1;
			string irAltname = "";
			try
			{
				tmpstr1 = Input.Substring(0, 16);
				IRNameArray[RdCnt] = tmpstr1;
				Input = Input.Substring(16);
				for (int i = 0; i < IRLRNNAMESIZE; i++)
				{
					// Each name byte becomes one char, so zero padding bytes become '\0'
					// characters in the name text.
					irAltname += Convert.ToChar(Convert.ToUInt32(tmpstr1.Substring(0, 2), 16)).ToString();
					tmpstr1 = tmpstr1.Substring(2);
				}
				if (Input != "")
				{
					// With no data after the name, the data cache for RdCnt is left untouched.
					int tmplen = Convert.ToUInt16(Input.Substring(0, 2), 16);
					// A zero length byte, or one above IRLRNDTASIZE + 1, marks the location empty.
					// Its cache is blanked, and the editor is cleared if it is selected.
					if (tmplen > 0 && tmplen <= IRLRNDTASIZE + 1)
					{
						IRStringArray[RdCnt] = Input;
						Input = Input.Substring(2);
						if (RdCnt == cboIRRecall.SelectedIndex)
						{
							IRString = Input;
							lblIRAltName.Text = irAltname;
							txtAltName.Text = irAltname;
							rtbIRCommand.Clear();
							// Each loop shows one pair of two-byte words. Example: a tmplen of 8
							// gives 2 pairs, which is four numbered lines.
							for (int i = 1; i <= tmplen / 4; i++)
							{
								tmpstr = Input.Substring(0, 4);
								Input = Input.Substring(4);
								rtbIRCommand.AppendText("(" + i.ToString() + ") " + tmpstr);
								rtbIRCommand.AppendText("\r\n");
								tmpstr = Input.Substring(0, 4);
								Input = Input.Substring(4);
								rtbIRCommand.AppendText("(" + i.ToString() + ") " + tmpstr);
								rtbIRCommand.AppendText("\r\n");
							}
						}
					}
					else
					{
						if (RdCnt == cboIRRecall.SelectedIndex)
						{
							rtbIRCommand.Clear();
							IRString = "";
							lblIRAltName.Text = "";
							txtAltName.Text = "";
						}
						IRStringArray[RdCnt] = "";
					}
				}
			}
			catch (FormatException)
			{ }
		}
		/// <summary>
		/// Takes one of three paths. Learn mode sends IRL with ConnectedOkFlag cleared. "Test IR
		/// Code" sends IRS plus comma-separated decimal fields: protocol, address, command and, for
		/// Samsung on newer firmware, mode. A single location sends IRS with its one-based number
		/// and send mode.
		/// </summary>
		private void btnIRLearnSend_Click(object sender, EventArgs e)
		{
			int protocol;
			if (ConnectionReady())
			{
				if (radBtnIRInput.Checked == true)
				{
					ResetFlags();
					ConnectedOkFlag = false;
					Cursor.Current = Cursors.WaitCursor;
					rdType = DataReadType.LearnIR;
					SendCommand("IRL", DataReadType.LearnIR);
				}
				else
				{
					if (cboIRRecall.Text == "Test IR Code")
					{
						protocol = cboIRProtocol.SelectedIndex;
						if (protocol == (int)IRProtocol.Samsung)
						{
							if (currentFirmware < SUPPORTED_FW_VERSION)
							{
								// On firmware below SUPPORTED_FW_VERSION, Samsung sends only three
								// fields and no mode.
								UpdateString = protocol + "," + Convert.ToUInt16(txtBoxTestIRAddress.Text, 16).ToString() + "," + Convert.ToUInt16(txtBoxTestIRCommand.Text, 16).ToString();
							}
							else
							{
								// The high-byte and low-byte boxes are joined and parsed as one
								// 16-bit value. Example: "12" + "34" gives 0x1234, sent as "4660".
								ushort address = Convert.ToUInt16(txtBoxTestExtIRAddress.Text + txtBoxTestIRAddress.Text, 16);
								UpdateString = protocol + "," + address.ToString() + "," + Convert.ToUInt16(txtBoxTestIRCommand.Text, 16).ToString() + "," + cboIRMode.SelectedIndex.ToString();
							}
						}
						else if (protocol == (int)IRProtocol.Sony || protocol == (int)IRProtocol.Philips)
						{
							ushort address = Convert.ToUInt16(txtBoxTestExtIRAddress.Text + txtBoxTestIRAddress.Text, 16);
							UpdateString = protocol + "," + address.ToString() + "," + Convert.ToUInt16(txtBoxTestIRCommand.Text, 16).ToString();
						}
						else
						{
							// Text that is not hex, or is longer than four digits, makes
							// Convert.ToUInt16 throw, and nothing in this method catches it.
							UpdateString = protocol + "," + Convert.ToUInt16(txtBoxTestIRAddress.Text, 16).ToString() + "," + Convert.ToUInt16(txtBoxTestIRCommand.Text, 16).ToString();
						}
						if (UpdateString != "")
						{
							statusStrip.BackColor = Control.DefaultBackColor;
							statusStripMessageArea.Text = "Sending Test IR";
							if (protocol == (int)IRProtocol.Samsung)
							{
								// The sent code is echoed into the editor as the joined hex boxes,
								// with Samsung adding its mode digit.
								rtbIRCommand.AppendText(txtBoxTestExtIRAddress.Text + txtBoxTestIRAddress.Text + txtBoxTestIRCommand.Text + cboIRMode.SelectedIndex.ToString());
							}
							else if (protocol == (int)IRProtocol.Sony)
							{
								rtbIRCommand.AppendText(txtBoxTestExtIRAddress.Text + txtBoxTestIRAddress.Text + txtBoxTestIRCommand.Text);
							}
							else
							{
								rtbIRCommand.AppendText(txtBoxTestIRAddress.Text + txtBoxTestIRCommand.Text);
							}
							rtbIRCommand.AppendText("\r\n");
							ResetFlags();
							rdType = DataReadType.SendIR;
							// Right after SendCommand, this method sets ConnectedOkFlag and resets
							// flags and status without waiting.
							SendCommand("IRS" + UpdateString, DataReadType.SendIR);
							ConnectedOkFlag = true;
							ResetFlags();
							statusStrip.BackColor = Control.DefaultBackColor;
							statusStripMessageArea.Text = "";
						}
					}
					else
					{
						if (cboIRRecall.Text != "All Locations")
						{
							statusStrip.BackColor = Control.DefaultBackColor;
							statusStripMessageArea.Text = "Sending IR data from '" + cboIRRecall.Text + "'";
							// The combo index is made one-based, so index 0 sends "9,1," followed
							// by the mode index.
							UpdateString = "9," + (cboIRRecall.SelectedIndex + 1).ToString() + "," + cboIRModeSend.SelectedIndex.ToString();
							ResetFlags();
							rdType = DataReadType.SendIR;
							SendCommand("IRS" + UpdateString, DataReadType.SendIR);
							ConnectedOkFlag = true;
							ResetFlags();
							statusStrip.BackColor = Control.DefaultBackColor;
							statusStripMessageArea.Text = "";
						}
						else
						{
							statusStrip.BackColor = Control.DefaultBackColor;
							statusStripMessageArea.Text = "Select an IR Memory Location from 1 to 32";
						}
					}
				}
			}
		}
		/// <summary>
		/// Reads a .hrt file in a fixed line order: mode, baud index, parity index, character
		/// delay, user-string lines, one hex line of two configuration bytes, one IR configuration
		/// byte, then IR location lines. Any exception shows one message box, and settings already
		/// applied stay applied.
		/// </summary>
		private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool AllOK;
			int idx = 0;
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "ConfigIR Files(*.hrt)|*.hrt";
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				CYVEDORConfigIR = dlg.FileName;
				if (File.Exists(CYVEDORConfigIR))
				{
					try
					{
						using (StreamReader sr = new StreamReader(CYVEDORConfigIR))
						{
							if ((LineRead = sr.ReadLine()) != null)
							{
								// A mode other than Program or Run falls back to Program. A
								// non-numeric line throws and lands in the catch.
								if (Convert.ToInt16(LineRead) == (int)CYVEDORMode.Program || Convert.ToInt16(LineRead) == (int)CYVEDORMode.Run)
									cboModeConfig.SelectedIndex = Convert.ToInt16(LineRead);
								else
									cboModeConfig.SelectedIndex = (int)CYVEDORMode.Program;
							}
							if ((LineRead = sr.ReadLine()) != null)
							{
								// Baud indexes 0 to 7 are taken as they are, and anything else
								// falls back to 9600.
								if (Convert.ToInt16(LineRead) >= 0 && Convert.ToInt16(LineRead) < 8)
									cboBaudConfig.SelectedIndex = Convert.ToInt16(LineRead);
								else
									cboBaudConfig.SelectedIndex = (int)BaudRate.BaudRate9600;
							}
							if ((LineRead = sr.ReadLine()) != null)
							{
								if (Convert.ToInt16(LineRead) == (int)ParityType.Off || Convert.ToInt16(LineRead) < 3)
									cboParityConfig.SelectedIndex = Convert.ToInt16(LineRead);
								else
									cboParityConfig.SelectedIndex = (int)ParityType.Off;
							}
							if ((LineRead = sr.ReadLine()) != null)
							{
								if (Convert.ToInt16(LineRead) == 1 || Convert.ToInt16(LineRead) < 6)
									numCharDelay.Value = Convert.ToInt16(LineRead);
								else
									numCharDelay.Value = 1;
							}
							// A line equal to a StartupList entry is a label that sets idx. Any
							// other line is content for slot idx. Content before any label goes to
							// slot 0, and the loop stops once content for slot 9 is converted.
							while ((LineRead = sr.ReadLine()) != null)
							{
								AllOK = true;
								for (int i = 0; i < USERSTR_COUNT; i++)
								{
									if (LineRead == StartupList[i])
									{
										idx = i;
										AllOK = false;
										break;
									}
								}
								if (AllOK == true)
								{
									ConvertUserStringToText(LineRead, idx);
									if (idx == 9)
										break;
								}
							}
							if ((LineRead = sr.ReadLine()) != null)
							{
								// Byte 0 sets the RTS/CTS configuration and byte 1 the I/O
								// configuration.
								byte[] temp = com.HexToByte(LineRead);
                                Init_RTS_CTS_Config(temp[0]);
                                Init_IO_Config(temp[1]);
							}
							if ((LineRead = sr.ReadLine()) != null)
							{
								byte[] irConfigByte = com.HexToByte(LineRead);
								Init_IR_configuration(irConfigByte[0]);
							}
							// IR lines follow the same label-then-content scheme against IRList,
							// and each content line is cached and shown through Display_IR_Data.
							while ((LineRead = sr.ReadLine()) != null)
							{
								AllOK = true;
								for (int i = 0; i < IRMEMLOCATIONS; i++)
								{
									if (LineRead == IRList[i])
									{
										idx = i;
										AllOK = false;
										break;
									}
								}
								if (AllOK == true)
								{
									Display_IR_Data(LineRead, idx);
								}
							}
						}
					}
					catch (Exception)
					{
						MessageBox.Show("Error Opening File", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
				else
				{
					MessageBox.Show("File Doesn't Exist", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				// The status bar is cleared after any load attempt, whether it succeeded or
				// failed.
				statusStrip.BackColor = Control.DefaultBackColor;
				statusStripMessageArea.Text = "";
			}
		}
	}
}
