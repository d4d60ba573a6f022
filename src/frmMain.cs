/*
 * Drives a serial-connected unit from a Windows form: commands go out through the com port object,
 * and every reply comes back through DisplaySerialData, which picks its handling by rdType, the
 * read type SendCommand stores before each write. Multi-byte writes advance one byte per reply: a
 * handler that sees the go-ahead reply sends UpdateByte[ReadCount] and steps ReadCount up to
 * byteCount, then moves LoadCount to the next string or IR location. BusyFlag allows one
 * outstanding write, ConnectedOkFlag records that a reply came, and InitRxString joins a reply
 * that arrives in two parts. AllFlag and the ...ProgramFlag fields let one handler start the next
 * read or write, chaining whole transfers.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;

namespace HR_4P_Programmer
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Builds the designer controls first, then fills StartupList and IRList with 1-based
        /// default captions: the entry at index 0 reads "String 1" or "Location 1", and the last
        /// reads "String " plus USERSTR_COUNT or "Location " plus IRMEMLOCATIONS.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            for (int i = 0; i < USERSTR_COUNT; i++)
                StartupList[i] = "String " + (i + 1).ToString();
            for (int i = 0; i < IRMEMLOCATIONS; i++)
                IRList[i] = "Location " + (i + 1).ToString();
        }

        /// <summary>
        /// Prepares the form for first use: it hooks the reply event, fills and presets the serial
        /// combo boxes, restores the last port, sets the IR memory sizes and the unit-setting boxes
        /// to factory values, and then starts the timer.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // The handler is attached before anything else so that it is in place before any
            // command can be sent.
            com.ReceivedSerialData += new ReceivedDataHandler(com_ReceivedSerialData);

            // Each combo box is passed to the port object. The FindStringExact calls below rely on
            // those boxes holding entries, since a text that is not found gives -1, which leaves
            // the box with no selection.
            com.SetPort(cboPort);
            com.SetBaudRate(cboBaud);
            com.SetParity(cboParity);
            com.SetStopBits(cboStopBits);
            com.SetDataBits(cboDataBits);
            cboBaud.SelectedIndex = cboBaud.FindStringExact("9600");
            cboParity.SelectedIndex = cboParity.FindStringExact("None");
            cboStopBits.SelectedIndex = cboStopBits.FindStringExact("1");
            cboDataBits.SelectedIndex = cboDataBits.FindStringExact("8");

            // The last port picked is kept in a .CFG file in the user's profile.
            CYVEDORConfigSettings = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "HR-4P Programmer.CFG");
            // InitFlag is true only while the saved port is being put into cboPort, and it is
            // cleared right after, whether the read works or fails.
            InitFlag = true;
            try
            {
                if (System.IO.File.Exists(CYVEDORConfigSettings))
                {
                    using (System.IO.StreamReader inputFile = new System.IO.StreamReader(CYVEDORConfigSettings))
                    {
                        // Only the first line of the file is read. A port name that is no longer
                        // among the listed ports gives a negative index, so the current selection
                        // stays.
                        int index = cboPort.FindStringExact(inputFile.ReadLine());
                        if (index >= 0)
                            cboPort.SelectedIndex = index;
                    }
                }
            }
            catch (Exception)
            {
                // A failed read only shows a message; loading goes on with whatever port the combo
                // box already has.
                MessageBox.Show("Error reading file", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            InitFlag = false;

            // Runs the New menu item's handler as if it had been clicked. It runs before the sizes
            // and defaults below are set, so those values are the ones left in place.
            NewToolStripMenuItem_Click(sender, e);
            // The IR memory sizes of firmware 2.2 and later, until a connected unit tells its own.
            IRTRANSITIONS = 40;
            // Worked numbers: with 40 transitions the data area is 40 * 4 = 160 bytes.
            IRLRNDTASIZE = IRTRANSITIONS * 4;
            // IRLRNTOTALSIZE is the size of one IR memory location and the stride used by RecallIR
            // and StoreIR. Location n starts at n * IRLRNTOTALSIZE + IRMEMSTART, so with a
            // 160-byte data area, location 2 starts 2 * (160 + IRLRNNAMESIZE + IRLRNLENGTH) bytes
            // past IRMEMSTART.
            IRLRNTOTALSIZE = IRLRNDTASIZE + IRLRNNAMESIZE + IRLRNLENGTH;

            // The unit's factory settings until a unit or a file tells others.
            cboBaudConfig.SelectedIndex = (int)BaudRate.BaudRate9600;
            cboParityConfig.SelectedIndex = (int)ParityType.Off;
            cboModeConfig.SelectedIndex = (int)CYVEDORMode.Program;
            cboIRProtocol.SelectedIndex = (int)IRProtocol.NEC;
            cboIRProtocolConfig.SelectedIndex = 0;
            cboIRModeConfig.SelectedIndex = 0;
            cboIRMode.SelectedIndex = 0;
            cboIRMemModeConfig.SelectedIndex = 0;
            cboIRModeSend.SelectedIndex = 0;
            cboIRMemoryLocation.SelectedIndex = 0;
            cboIRStore.SelectedIndex = 0;
            cboIRRecall.SelectedIndex = 0;
            cboFunctionConfig.SelectedIndex = 0;
            cboStringConfig.SelectedIndex = 0;
            // CurrentTab is compared by its text in the Reset and Program cases of
            // DisplaySerialData, where it picks the status message and the read-back command.
            CurrentTab = "Communications";
            btnState = new bool[5];                 // indexed by the output buttons' captions 1-4
            // The timer starts only after every default above is set.
            timer.Start();
        }

        /// <summary>
        /// Called on the port's thread: the reply is handed to the form's thread.
        /// </summary>
        private void com_ReceivedSerialData()
        {
            // Invoke makes the port's thread wait until DisplaySerialData has returned on the
            // form's thread. com.RxData is read here, on the port's thread, at the moment the call
            // is made.
            this.Invoke(new UpdateSerialData(DisplaySerialData), new object[] { com.RxData });
        }

        #region Source Code

        #region Communications

        /// <summary>
        /// Handles one reply according to rdType. Each case does one of three things: it ends the
        /// operation with ResetFlags, it keeps the same rdType and sends the next byte, or it calls
        /// SendCommand to start the next step, which sets a new rdType. Replies in the hex cases
        /// arrive as hex digit pairs and replies in the text cases as plain text, matching the mode
        /// SendCommand chose. Any exception in a case is caught at the end, which resets the flags
        /// and shows one message.
        /// </summary>
        private void DisplaySerialData(string RxString)
        {
            string AlphaString;
            string TempString;
            bool DoneFlag = false;

            try
            {
                switch (rdType)
                {
                    case DataReadType.None:
                        // With no read pending, only the text error line is reported. Any reply,
                        // error or not, ends with the state reset and the wait form hidden.
                        if (RxString != "" && RxString == "Err\r\n")
                            statusStripMessageArea.Text = "Error Received from Unit";
                        ResetFlags();
                        HideOneMoment();
                        break;
                    case DataReadType.Reset:
                        // Only the exact reset reply is handled. Any other reply leaves rdType and
                        // BusyFlag as they are, so the reset stays pending.
                        if (RxString == "Reset HR-4P\r\n")
                        {
                            // When AllFlag is set, the reset closes a whole upload. Otherwise the
                            // message names the tab the upload came from, and no message is set
                            // for any other tab.
                            if (AllFlag)
                            {
                                AllFlag = false;
                                statusStripMessageArea.Text = "Uploading Completed";
                            }
                            else
                            {
                                DisplayStatusFlag = true;
                                DefaultDisplayCount = 3;
                                if (CurrentTab == "I/O Control")
                                    statusStripMessageArea.Text = "I/O Uploading Completed";
                                else if (CurrentTab == "IR")
                                    statusStripMessageArea.Text = "IR Uploading Completed";
                            }
                            ConnectedOkFlag = true;
                            ResetFlags();
                        }
                        break;
                    case DataReadType.SendIR:
                        ConnectedOkFlag = true;
                        ResetFlags();
                        break;
                    case DataReadType.Config:
                        // The reply is cut at its first line end before it is compared. A reply
                        // without a line end makes Substring throw, which lands in the catch at
                        // the end of this method.
                        RxString = RxString.Substring(0, RxString.IndexOf("\r\n"));
                        // UpdateString holds what the unit should echo back after a configuration
                        // update; it is set outside this method. A match starts a read-back of the
                        // I/O settings with RDIO, while any other reply just ends the operation.
                        if (RxString == UpdateString)
                        {
                            statusStrip.BackColor = Control.DefaultBackColor;
                            statusStripMessageArea.Text = "Update Completed";
                            DefaultDisplayCount = 1;
                            // DoEvents lets the status text repaint, and the 200 ms pause passes
                            // before the read-back is sent. Both run on the form's thread, so the
                            // form does not respond during the sleep.
                            Application.DoEvents();
                            Thread.Sleep(200);
                            ConnectedOkFlag = true;
                            RxString = "";
                            // BusyFlag must be cleared here because SendSerialData refuses to
                            // write while it is set.
                            BusyFlag = false;
                            Global_Var.RxDataDelay = true;
                            rdType = DataReadType.IO_Info;
                            SendCommand("RDIO", DataReadType.IO_Info);
                        }
                        else
                        {
                            DisplayStatusFlag = true;
                            ConnectedOkFlag = true;                                    
                            ResetFlags();
                        }
                        break;
                    case DataReadType.IO_Info:
                        // The reply comes as hex digit pairs. Spaces are removed and each pair
                        // becomes one character, so the reply can be compared with the text error
                        // line; for example, the pair "7E" gives the character with code 126. An
                        // odd trailing digit is ignored because the loop runs byteCount / 2 times.
                        AlphaString = RxString.Replace(" ", "");
                        byteCount = AlphaString.Length;
                        UpdateString = "";
                        for (int x = 0; x < byteCount/2; x++)
                        {
                            UpdateString = UpdateString + Convert.ToChar(Convert.ToUInt32(AlphaString.Substring(0, 2), 16)).ToString();
                            AlphaString = AlphaString.Substring(2);
                        }
                        if(UpdateString == "Err\r\n")
                        {
                            ConnectedOkFlag = true;
                            statusStripMessageArea.Text = "Error updating I/O configuration!";
                            ResetFlags();
                            HideOneMoment();
                        }
                        else
                        {
                            // A reply that holds the spaced end-of-line pair after its first
                            // position is the last part: it is joined to any earlier part and
                            // parsed. Otherwise it is the first part: it replaces InitRxString,
                            // BusyFlag is cleared, and rdType stays IO_Info so the next part comes
                            // here too.
                            if (RxString.IndexOf("0D 0A") > 0)
                            {
                                InitRxString = InitRxString + RxString;

                                Display_IO_Info(InitRxString);
                                ConnectedOkFlag = true;
                                InitRxString = "";
                                ResetFlags();
                            }
                            else
                            {
                                InitRxString = RxString;
                                ConnectedOkFlag = true;
                                BusyFlag = false;
                                Global_Var.RxDataDelay = false;
                            }

                            // The follow-up step is chosen after either branch above. In the
                            // AllFlag case, IR memory comes next: it is read with RDIR, or written
                            // by IRProgram when IRProgramFlag is set.
                            if (AllFlag)
                            {
                                AllFlag = false;
                                if (IRProgramFlag == false)
                                    SendCommand("RDIR", DataReadType.IR);
                                else
                                    IRProgram();
                            }
                            else if(ResetFlag)
                            {
                                // ResetFlag asks for a unit reset after the read, and the reply to
                                // RST is handled by the Reset case.
                                rdType = DataReadType.Reset;
                                ResetFlag = false;
                                SendCommand("RST", DataReadType.Reset);
                            }
                            else
                            {
                                // With no chained step the read ends here, showing a completion
                                // message and returning the status colours to default.
                                DisplayStatusFlag = true;
                                DefaultDisplayCount = 3;                               
                                statusStripConnection.BackColor = Control.DefaultBackColor;
                                statusStrip.BackColor = Control.DefaultBackColor;
                                statusStripMessageArea.Text = "I/O Downloading Completed";
                            }
                        }
                        break;
                    // Uses the same hex decoding and two-part joining as IO_Info, here for the IR
                    // settings read by RDIR; Display_IR_Info parses the completed text.
                    case DataReadType.IR:
                        AlphaString = RxString.Replace(" ", "");
                        byteCount = AlphaString.Length;
                        UpdateString = "";
                        DisplayStatusFlag = true;

                        for (int x = 0; x < byteCount / 2; x++)
                        {
                            UpdateString = UpdateString + Convert.ToChar(Convert.ToUInt32(AlphaString.Substring(0, 2), 16)).ToString();
                            AlphaString = AlphaString.Substring(2);
                        }
                        if (UpdateString == "Err\r\n")
                        {
                            ConnectedOkFlag = true;
                            statusStripMessageArea.Text = "Error updating IR Info!";
                            ResetFlags();
                            HideOneMoment();
                        }
                        else
                        {
                            if (RxString.IndexOf("0D 0A") > 0)
                            {
                                InitRxString = InitRxString + RxString;
                                Display_IR_Info(InitRxString);
                                ConnectedOkFlag = true;
                                statusStripConnection.BackColor = Control.DefaultBackColor;
                                statusStrip.BackColor = Control.DefaultBackColor;
                                // When AllFlag is set, this IR read is the last step of a whole
                                // download, so the message covers all of it.
                                if (AllFlag)
                                {
                                    AllFlag = false;
                                    statusStripMessageArea.Text = "Downloading Completed";
                                }
                                else
                                    statusStripMessageArea.Text = "IR Downloading Completed";
                                InitRxString = "";
                                ResetFlags();
                            }
                            else
                            {
                                InitRxString = RxString;
                                ConnectedOkFlag = true;
                                BusyFlag = false;
                                Global_Var.RxDataDelay = false;
                            }

                            // A pending ResetFlag sends RST once the IR reply has been handled,
                            // and it is cleared so the reset is asked for only once.
                            if (ResetFlag)
                            {
                                rdType = DataReadType.Reset;
                                ResetFlag = false;
                                SendCommand("RST", DataReadType.Reset);
                            }
                        }
                        break;
                    // Serial settings read by RDIS use the same hex decoding and two-part joining
                    // as IO_Info; Display_IS_Info parses the completed text.
                    case DataReadType.IS:
                        AlphaString = RxString.Replace(" ", "");
                        byteCount = AlphaString.Length;
                        UpdateString = "";
                        for (int x = 0; x < byteCount / 2; x++)
                        {
                            UpdateString = UpdateString + Convert.ToChar(Convert.ToUInt32(AlphaString.Substring(0, 2), 16)).ToString();
                            AlphaString = AlphaString.Substring(2);
                        }
                        if(UpdateString == "Err\r\n")
                        {
                            ConnectedOkFlag = true;
                            statusStripMessageArea.Text = "Error updating serial settings!";
                            ResetFlags();
                            HideOneMoment();
                        }
                        else
                        {
                            if (RxString.IndexOf("0D 0A") > 0)
                            {
                                InitRxString = InitRxString + RxString;

                                Display_IS_Info(InitRxString);
                                ConnectedOkFlag = true;
                                InitRxString = "";
                                ResetFlags();
                            }
                            else
                            {
                                InitRxString = RxString;
                                ConnectedOkFlag = true;
                                BusyFlag = false;
                                Global_Var.RxDataDelay = false;
                            }
                        
                            // With AllFlag set, the I/O settings come next: they are read with
                            // RDIO, or written by IOProgram when IOProgramFlag is set.
                            if (AllFlag)
                            {
                                AllFlag = false;
                                if(IOProgramFlag == false)
                                    SendCommand("RDIO", DataReadType.IO_Info);
                                else
                                    IOProgram();
                            }
                            else
                            {
                                statusStripConnection.BackColor = Control.DefaultBackColor;
                                statusStrip.BackColor = Control.DefaultBackColor;
                                // SerialProgramFlag tells whether this read follows a write of the
                                // serial settings, and it only changes the message.
                                if (!SerialProgramFlag)
                                    statusStripMessageArea.Text = "Downloading Serial Settings Completed";
                                else
                                    statusStripMessageArea.Text = "Uploading Serial Settings Completed";
                            }
                        }
                        // InitFlag is cleared after every serial-settings reply, error or not,
                        // provided the decoding above did not throw.
                        InitFlag = false;
                        break;
                    // The input-status reply goes to UpdateInputStatus as received; the operation
                    // then ends and the status area is cleared.
                    case DataReadType.InputStatus:
                        UpdateInputStatus(RxString);

                        ConnectedOkFlag = true;
                        ResetFlags();
                        HideOneMoment();
                        statusStrip.BackColor = Control.DefaultBackColor;
                        statusStripConnection.BackColor = Control.DefaultBackColor;
                        statusStripMessageArea.Text = "";
                        break;
                    // Reads the user strings from the unit. The "re" command is followed by the
                    // address bytes in UpdateByte, sent one per go-ahead reply; the unit then
                    // sends the string, which arrives in the last branch of this case.
                    case DataReadType.Download:
                        RxString = RxString.Replace(" ", "");

                        // On the go-ahead reply the next address byte is sent. RxDataDelay is set
                        // just before the last byte, when ReadCount is byteCount - 1. Once all
                        // bytes are out nothing more is sent, and the next reply is the string
                        // itself.
                        if (RxString == "060D0A")
                        {
                            ConnectedOkFlag = true;
                            Cursor.Current = Cursors.WaitCursor;
                            RxString = "";
                            BusyFlag = false;
                            if (ReadCount < byteCount)
                            {
                                if (ReadCount == byteCount - 1)
                                    Global_Var.RxDataDelay = true;
                                SendSerialData(UpdateByte[ReadCount].ToString("X2"), DataType.Hex);
                                ReadCount++;
                            }
                        }
                        else if(RxString == "54696D6564206F75740D0A")
                        {
                            // This reply and the next one are fixed unit messages, compared in
                            // their hex form; each ends the read with a red status.
                            ConnectedOkFlag = true;
                            statusStrip.BackColor = Color.Red;
                            statusStripMessageArea.Text = "Time Out Occurred";    
                            Cursor.Current = Cursors.Default;
                            ResetFlags();
                            HideOneMoment();
                        }
                        else if(RxString == "556E697420696E2052756E206D6F64650D0A")
                        {
                            ConnectedOkFlag = true;
                            statusStrip.BackColor = Color.Red;
                            statusStripMessageArea.Text = "Run Mode Detected. Put the switch in the CFG position.";    
                            Cursor.Current = Cursors.Default;
                            ResetFlags();
                            HideOneMoment();
                        }
                        else
                        {
                            ConnectedOkFlag = true;
                            RxString = RxString.Replace(" ", "");
                            BusyFlag = false;

                            // With LoadMaxCount 1, only one string was asked for, and it is stored
                            // at prevFunctionIndex; a negative index drops it. Otherwise the
                            // string goes to slot LoadCount.
                            if (LoadMaxCount == 1)
                            {
                                if (prevFunctionIndex >= 0)
                                {
                                    ConvertUserStringToText(RxString, prevFunctionIndex);
                                }
                            }
                            else
                            {
                                ConvertUserStringToText(RxString, LoadCount);
                            }
                            LoadCount++;

                            if (LoadCount < LoadMaxCount)
                            {
                                ReadCount = 0;

                                // The next string's address is LoadCount * USERSTR_MAXSIZE +
                                // USERSTRMEMSTART as four hex digits, so byteCount is 2. For
                                // example, if the sum came to 300, "X4" gives "012C", and those
                                // two bytes are sent one per go-ahead after "re".
                                UpdateString = ((USERSTR_MAXSIZE * LoadCount) + USERSTRMEMSTART).ToString("X4");

                                byteCount = UpdateString.Length / 2;
                                UpdateByte = com.HexToByte(UpdateString);
                                SendCommand("re", DataReadType.Download);
                            }
                            else
                            {
                                // After the last string, AllFlag carries a whole download on to
                                // reading all IR locations.
                                if (AllFlag)
                                {
                                    ResetFlags();
                                    IRRecallAll();
                                }
                                else
                                {
                                    statusStrip.BackColor = Control.DefaultBackColor;
                                    statusStripMessageArea.Text = "Downloading Completed.";
                                    Cursor.Current = Cursors.Default;

                                    ResetFlags();
                                    HideOneMoment();
                                }
                            }
                        }
                        break;
                    // Writes the user strings. "we" is followed by the bytes of UpdateString, sent
                    // one per go-ahead reply. When all of a string's bytes are out, the next
                    // non-empty string is prepared and sent.
                    case DataReadType.Upload:
                        RxString = RxString.Replace(" ", "");

                        if (RxString == "060D0A")
                        {
                            ConnectedOkFlag = true;
                            BusyFlag = false;
                            Cursor.Current = Cursors.WaitCursor;
                            RxString = "";

                            // ReadCount < byteCount means bytes of the current string remain to be
                            // sent.
                            if (ReadCount < byteCount)
                            {
                                rdType = DataReadType.Upload;
                                SendSerialData(UpdateByte[ReadCount].ToString("X2"), DataType.Hex);
                                ReadCount++;
                            }
                            else
                            {
                                LoadCount++;
                                
                                if (LoadCount < LoadMaxCount)
                                {
                                    ReadCount = 0;
                                    
                                    // Empty strings are skipped: LoadCount moves on until a string
                                    // converts to hex digits or the last slot is passed.
                                    while (DoneFlag == false)
                                    {
                                        UpdateString = ((USERSTR_MAXSIZE * LoadCount) + USERSTRMEMSTART).ToString("X4");
                                        TempString = ConvertUserStringToHex(StartupString[LoadCount]);
                                        
                                        if (TempString != "")
                                        {
                                            int x = TempString.Length / 2;
                                            // x counts bytes, at two hex digits each. A string
                                            // longer than USERSTR_MAXSIZE bytes stops the upload
                                            // with an error.
                                            if (x <= USERSTR_MAXSIZE)
                                            {
                                                // The record layout is four address digits, then the
                                                // length x as two digits, then the data. For
                                                // example, six data digits give x = 3 and twelve
                                                // digits in all, so byteCount is 6.
                                                UpdateString = UpdateString + x.ToString("X2") + TempString;

                                                byteCount = UpdateString.Length / 2;
                                                UpdateByte = com.HexToByte(UpdateString);
                                                rdType = DataReadType.Upload;
                                                SendCommand("we", DataReadType.Upload);
                                            }
                                            else
                                            {                                     
                                                statusStrip.BackColor = Color.Red;
                                                statusStripMessageArea.Text = "Error: String Exceeds 250 Byte Limit";
                                                ResetFlags();
                                            }
                                            DoneFlag = true;
                                        }
                                        else
                                        {
                                            LoadCount++;
                                            if (LoadCount == LoadMaxCount)
                                                DoneFlag = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // After the last string, AllFlag carries a whole upload on to
                                    // storing all IR locations.
                                    if (AllFlag)
                                    {
                                        IRStoreAll();
                                    }
                                    else
                                    {
                                        ResetFlags();

                                        ConnectedOkFlag = true;
                                        statusStrip.BackColor = Control.DefaultBackColor;
                                        statusStripConnection.BackColor = Control.DefaultBackColor;
                                        statusStripMessageArea.Text = "";
                                        HideOneMoment();
                                        Cursor.Current = Cursors.Default;
                                    }
                                }
                            }
                        }
                        else if(RxString == "556E697420696E2052756E206D6F64650D0A")
                        {
                            // The unit is in the wrong mode. Any other unexpected reply, handled
                            // below, also ends the upload with an error.
                            ConnectedOkFlag = true;
                            statusStrip.BackColor = Color.Red;
                            statusStripMessageArea.Text = "Run Mode Detected. Put the switch in the CFG position";
                            Cursor.Current = Cursors.Default;
                            ResetFlags();
                            HideOneMoment();
                        }
                        else
                        {
                            ConnectedOkFlag = true;
                            statusStrip.BackColor = Color.Red;
                            statusStripMessageArea.Text = "Error During Upload!";
                            Cursor.Current = Cursors.Default;
                            ResetFlags();
                            HideOneMoment();
                        }
                        break;
                    // Writes configuration bytes, one per go-ahead reply. UnitChangeFlag is set on
                    // each one, and Display_IO_Info clears it after a valid read-back.
                    case DataReadType.Program:
                        RxString = RxString.Replace(" ", "");

                        if (RxString == "060D0A")
                        {
                            ConnectedOkFlag = true;
                            BusyFlag = false;
                            UnitChangeFlag = true;
                            RxString = "";
                            if (ReadCount < byteCount)
                            {
                                SendSerialData(UpdateByte[ReadCount].ToString("X2"), DataType.Hex);
                                ReadCount++;
                            }
                            else
                            {
                                statusStrip.BackColor = Control.DefaultBackColor;
                                // After the last byte, the written settings are read back. The
                                // tests run in order: serial settings first, then I/O when its tab
                                // is open or IOProgramFlag is set, then IR the same way. Clearing
                                // the program flag keeps it from picking the same branch again.
                                if (SerialProgramFlag)
                                {
                                    if (!AllFlag)
                                        statusStripMessageArea.Text = "Uploading Serial Settings Completed";
                                    rdType = DataReadType.IS;
                                    SendCommand("RDIS", DataReadType.IS);
                                }
                                else if (CurrentTab == "I/O Control" || IOProgramFlag)
                                {
                                    if(IOProgramFlag)
                                        IOProgramFlag = false;
                                    rdType = DataReadType.IO_Info;
                                    SendCommand("RDIO", DataReadType.IO_Info);
                                }
                                else if (CurrentTab == "IR" || IRProgramFlag)
                                {
                                    if(IRProgramFlag)
                                        IRProgramFlag = false;
                                    rdType = DataReadType.IR;
                                    SendCommand("RDIR", DataReadType.IR);
                                }
                            }
                        }
                        else if (RxString == "556E697420696E2052756E206D6F64650D0A")
                        {
                            ConnectedOkFlag = true;
                            ResetFlags();
                            statusStrip.BackColor = Color.Red;
                            statusStripMessageArea.Text = "Run Mode Detected. Put the switch in the CFG position.";
                            HideOneMoment();
                        }
                        else
                        {
                            ConnectedOkFlag = true;
                            ResetFlags();
                            statusStrip.BackColor = Color.Red;
                            statusStripMessageArea.Text = "Uploading Error!";
                            HideOneMoment();
                        }
                        break;
                    // Recalls IR locations. Every reply counts as an answer, so ConnectedOkFlag is
                    // set first. "IRR" is followed by the address bytes, sent one per go-ahead,
                    // and the location's data then arrives in the last branch.
                    case DataReadType.RecallIR:
                        ConnectedOkFlag = true;
                        RxString = RxString.Replace(" ", "");

                        if (RxString == "060D0A")
                        {
                            BusyFlag = false;
                            RxString = "";
                            if (ReadCount < byteCount)
                            {
                                if (ReadCount == byteCount-1)
                                    Global_Var.RxDataDelay = true;
                                SendSerialData(UpdateByte[ReadCount].ToString("X2"), DataType.Hex);
                                ReadCount++;
                            }
                        }                       
                        else if (RxString == "556E697420696E2052756E206D6F64650D0A")
                        {
                            statusStrip.BackColor = Color.Red;
                            statusStripMessageArea.Text = "Run mode detected. Put the switch in the CFG position.";
                            ResetFlags();
                            HideOneMoment();
                        }
                        else if (RxString == "4572720D0A")
                        {
                            statusStrip.BackColor = Color.Red;
                            statusStripMessageArea.Text = "Error Received from Unit";
                            ResetFlags();
                            HideOneMoment();
                        }
                        else
                        {                           
                            // With LoadMaxCount 1, only the location chosen in cboIRRecall was
                            // asked for; otherwise the data goes to slot LoadCount. An empty reply
                            // shows nothing but still advances LoadCount.
                            if (LoadMaxCount == 1)
                            {
                                if (cboIRRecall.SelectedIndex >= 0 && RxString != "")
                                    Display_IR_Data(RxString, cboIRRecall.SelectedIndex);
                            }
                            else
                            {
                                if (RxString != "")
                                    Display_IR_Data(RxString, LoadCount);
                            }
                            BusyFlag = false;
                            LoadCount++;
                            if (LoadCount < LoadMaxCount)
                            {
                                ReadCount = 0;

                                // The next location's address is LoadCount * IRLRNTOTALSIZE +
                                // IRMEMSTART in four hex digits, giving byteCount 2.
                                UpdateString = ((IRLRNTOTALSIZE * LoadCount) + IRMEMSTART).ToString("X4");

                                byteCount = UpdateString.Length / 2;
                                UpdateByte = com.HexToByte(UpdateString);
                                SendCommand("IRR", DataReadType.RecallIR);
                            }
                            else
                            {
                                // At the end of a whole download, the serial settings are read
                                // next. AllFlag is cleared first, so the IS case ends the chain
                                // with its own message.
                                if (AllFlag)
                                {
                                    AllFlag = false;
                                    ResetFlags();
                                    HideOneMoment();
                                    IOProgramFlag = false;
                                    IRProgramFlag = false;
                                    SendCommand("RDIS", DataReadType.IS);
                                }
                                else
                                {
                                    statusStrip.BackColor = Control.DefaultBackColor;
                                    statusStripMessageArea.Text = "Recall Completed";
                                    ResetFlags();
                                    HideOneMoment();
                                }
                            }
                        }
                        break;
                    // Stores IR locations. "IRW" is followed by one record per location, sent a
                    // byte per go-ahead. When a record is done, LoadCount moves to the next
                    // location.
                    case DataReadType.StoreIR:
                        RxString = RxString.Replace(" ", "");

                        if (RxString == "060D0A")
                        {
                            ConnectedOkFlag = true;
                            BusyFlag = false;
                            RxString = "";
                            if (ReadCount < byteCount)
                            {
                                rdType = DataReadType.StoreIR;
                                SendSerialData(UpdateByte[ReadCount].ToString("X2"), DataType.Hex);
                                ReadCount++;
                            }
                            else
                            {
                                LoadCount++;
                                if (LoadCount < LoadMaxCount)
                                {
                                    ReadCount = 0;

                                    UpdateString = ((IRLRNTOTALSIZE * LoadCount) + IRMEMSTART).ToString("X4");

                                    if (IRStringArray[LoadCount] != null)
                                    {
                                        // A non-empty entry loses its first two hex digits, one
                                        // byte, before its length is taken.
                                        if (IRStringArray[LoadCount].Length > 0)
                                        {                                            
                                            IRString = IRStringArray[LoadCount].Substring(2);
                                        }
                                        else
                                        {                                            
                                            IRString = IRStringArray[LoadCount];
                                        }
                                        int x = IRString.Length / 2;
                                        // y is the record length written to the unit: the x data
                                        // bytes plus the IRLRNNAMESIZE bytes of the name.
                                        int y = x + IRLRNNAMESIZE;

                                        // The data may be at most IRLRNDTASIZE + 1 bytes, which
                                        // with 40 transitions is 161.
                                        if (x <= IRLRNDTASIZE + 1)
                                        {
                                            // The record layout is four address digits, the length
                                            // y, the name from IRNameArray, the data length x, and
                                            // then the data; byteCount counts the bytes of all of
                                            // it.
                                            UpdateString = UpdateString + y.ToString("X2") + IRNameArray[LoadCount] + x.ToString("X2") + IRString;
                                            byteCount = UpdateString.Length / 2;
                                            UpdateByte = com.HexToByte(UpdateString);
                                            rdType = DataReadType.StoreIR;
                                            SendCommand("IRW", DataReadType.StoreIR);
                                        }
                                        else
                                        {                                     
                                            statusStrip.BackColor = Color.Red;
                                            statusStripMessageArea.Text = "Error: IR Data Received Not Supported";
                                            ResetFlags();
                                            HideOneMoment();
                                        }
                                    }
                                    else
                                    {
                                        // A location with no data clears the status and sends
                                        // nothing more.
                                        statusStrip.BackColor = Control.DefaultBackColor;
                                        statusStripMessageArea.Text = "";
                                    }
                                }
                                else
                                {
                                    // After the last location, a whole upload goes on to the
                                    // serial settings. Both program flags are set before
                                    // SerialProgram is called, because the IS and Program cases
                                    // read them to choose between writing and reading.
                                    if (AllFlag)
                                    {
                                        AllFlag = false;
                                        ResetFlags();
                                        statusStripMessageArea.Text = "";
                                        HideOneMoment();
                                        IOProgramFlag = true;
                                        IRProgramFlag = true;
                                        SerialProgram();
                                    }
                                    else
                                    {
                                        statusStrip.BackColor = Control.DefaultBackColor;
                                        statusStripMessageArea.Text = "IR Upload Completed.";
                                        ResetFlags();
                                        HideOneMoment();
                                    }
                                }
                            }
                        }
                        else if (RxString == "556E697420696E2052756E206D6F64650D0A")
                        {
                            ConnectedOkFlag = true;
                            statusStrip.BackColor = Color.Red;
                            statusStripMessageArea.Text = "Run Mode Detected. Put the switch in the CFG position.";
                            ResetFlags();
                            HideOneMoment();
                        }
                        else
                        {
                            ConnectedOkFlag = true;
                            statusStrip.BackColor = Color.Red;
                            statusStripMessageArea.Text = "Error Storing IR Data!";
                            ResetFlags();
                            HideOneMoment();
                        }
                        
                        break;
                    // The factory reset is a text dialogue: the unit's question is answered with
                    // "Y", and rdType stays FactoryDefault for the final reply. A reply with no
                    // line end after its first position is kept as the first part and joined to
                    // the next one.
                    case DataReadType.FactoryDefault:
                        if (RxString.IndexOf("\r\n") > 0)
                        {
                            InitRxString = InitRxString + RxString;
                            if (InitRxString == "Are you sure (Y,N)?\r\n")
                            {
                                ConnectedOkFlag = true;
                                ResetFlags();
                                rdType = DataReadType.FactoryDefault;
                                // ResetFlags first clears BusyFlag; without that, SendSerialData
                                // would refuse to send the answer.
                                SendCommand("Y", DataReadType.FactoryDefault);
                            }
                            else if(InitRxString == "Factory Defaults\r\n")
                            {
                                ConnectedOkFlag = true;
                                statusStrip.BackColor = Control.DefaultBackColor;
                                statusStripMessageArea.Text = "Factory Defaults Completed.";
                                ResetFlags();
                                HideOneMoment();
                            }
                            else
                            {
                                ConnectedOkFlag = true;
                                statusStrip.BackColor = Color.Red;
                                statusStripMessageArea.Text = "Error Setting Factory Defaults.";
                                ResetFlags();
                                HideOneMoment();
                            }
                            InitRxString = "";
                        }
                        else
                        {
                            InitRxString = RxString;
                            ConnectedOkFlag = true;
                            BusyFlag = false;
                            Global_Var.RxDataDelay = true;
                        }
                        break;
                    // Learning an IR code takes two replies: first the go-ahead showing the unit
                    // is waiting for the remote, then the code or a failure message.
                    case DataReadType.LearnIR:
                        RxString = RxString.Replace(" ", "");

                        if (RxString == "060D0A")
                        {
                            ConnectedOkFlag = true;
                            // ResetFlags clears rdType and RxDataDelay, so both are set again
                            // afterwards; without that, the learned code would be handled by the
                            // None case.
                            ResetFlags();
                            Global_Var.RxDataDelay = true;
                            rdType = DataReadType.LearnIR;
                            statusStrip.BackColor = Control.DefaultBackColor;
                            statusStripMessageArea.Text = "Press Button on IR Remote Control";
                            Cursor.Current = Cursors.WaitCursor;
                        }
                        else
                        {
                            ConnectedOkFlag = true;
                            ResetFlags();
                            HideOneMoment();
                            Cursor.Current = Cursors.Default;

                            if (RxString == "54696D6564206F75740D0A")
                            {
                                statusStrip.BackColor = Color.Red;
                                statusStripMessageArea.Text = "Timed Out";
                            }
                            else if (RxString == "496E76616C696420436F64650D0A")
                            {
                                statusStrip.BackColor = Color.Red;
                                statusStripMessageArea.Text = "Invalid Code";
                            }
                            else
                            {
                                if (RxString != "")
                                    Display_IR_Learn(RxString);
                                statusStrip.BackColor = Control.DefaultBackColor;
                                statusStripMessageArea.Text = "";
                            }

                        }
                        break;
                    // On the go-ahead reply, the Refresh menu item is clicked in code; any other
                    // reply is reported as an invalid command.
                    case DataReadType.CmdFrm:
                        RxString = RxString.Replace(" ", "");

                        if (RxString == "060D0A")
                        {
                            ConnectedOkFlag = true;
                            ResetFlags();
                            statusStrip.BackColor = Control.DefaultBackColor;
                            statusStripMessageArea.Text = "";
                            mnuItemRefresh.PerformClick();
                            HideOneMoment();
                        }
                        else
                        {
                            ConnectedOkFlag = true;
                            ResetFlags();
                            statusStrip.BackColor = Color.Red;
                            statusStripMessageArea.Text = "Invalid Command";
                            HideOneMoment();
                        }
                        break;
                    // RTS and CTS replies go to their update methods as received, and the
                    // operation then ends.
                    case DataReadType.RTS:
                        UpdateRTSStatus(RxString);

                        ConnectedOkFlag = true;
                        ResetFlags();
                        statusStrip.BackColor = Control.DefaultBackColor;
                        statusStripMessageArea.Text = "";
                        HideOneMoment();
                        break;
                    case DataReadType.CTS:
                        UpdateCTSStatus(RxString);

                        ConnectedOkFlag = true;
                        ResetFlags();
                        statusStrip.BackColor = Control.DefaultBackColor;
                        statusStripMessageArea.Text = "";
                        HideOneMoment();
                        break;
                    // This answers the probe sent by ConnectionOn. Any reply except a single space
                    // counts, and the firmware is then read with RDIO, whose reply comes to the
                    // Firmware case. A single space leaves the probe pending.
                    case DataReadType.Connect:
                        if(RxString != " ")
                        {
                            ConnectedOkFlag = true;
                            ResetFlags();
                            statusStrip.BackColor = Control.DefaultBackColor;
                            statusStripConnection.BackColor = Control.DefaultBackColor;
                            statusStripMessageArea.Text = "";
                            HideOneMoment();
                            SendCommand("RDIO", DataReadType.Firmware);
                        }
                        break;
                    // SendCommand cleared ConnectedOkFlag and nothing in this case sets it before
                    // the check, so the I/O fields are filled only when
                    // Check_firmware_compatibility sets it. The case ends by asking for the
                    // current RTS state.
                    case DataReadType.Firmware:
                        AlphaString = RxString.Replace(" ", "");
                        byteCount = AlphaString.Length;
                        UpdateString = "";
                        for (int x = 0; x < byteCount / 2; x++)
                        {
                            UpdateString = UpdateString + Convert.ToChar(Convert.ToUInt32(AlphaString.Substring(0, 2), 16)).ToString();
                            AlphaString = AlphaString.Substring(2);
                        }
                        if(UpdateString == "Err\r\n")
                            statusStripMessageArea.Text = "Error reading firmware version!";
                        else
                        {
                            Check_firmware_compatibility(RxString);
                            if (ConnectedOkFlag)
                                Display_IO_Info(RxString);
                        }
                        ResetFlags();
                        statusStrip.BackColor = Control.DefaultBackColor;
                        statusStripConnection.BackColor = Control.DefaultBackColor;
                        statusStripMessageArea.Text = "";
                        HideOneMoment();
                        GetCurrentRTS();
                        break;
                    default:
                        // Any other read type ends the operation and clears the status.
                        ConnectedOkFlag = true;
                        statusStrip.BackColor = Control.DefaultBackColor;
                        statusStripMessageArea.Text = "";
                        ResetFlags();
                        HideOneMoment();
                        break;
                }
            }
            catch (Exception)
            {
                // Any exception above, such as a pair that is not hex or a reply too short to cut,
                // resets the flags. The status colours and the wait form are left as they were.
                ResetFlags();
                MessageBox.Show("Error Communicating with Unit.", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes one command or one hex byte string. Nothing happens when there is no connection,
        /// and while BusyFlag is set the data is dropped with a message. BusyFlag stays set until a
        /// reply handler clears it, so only one write is outstanding at a time.
        /// </summary>
        private void SendSerialData(string TxData, DataType TxType)
        {
            if (SerialConnect == true)
            {
                if (BusyFlag == false)
                {
                    BusyFlag = true;
                    if (TxType == DataType.Text)
                    {
                        com.CurrentTransmissionType = COMPort.TransmissionType.Text;
                    }
                    else
                    {
                        com.CurrentTransmissionType = COMPort.TransmissionType.Hex;
                    }
                    com.WriteData(TxData,true);
                    // The last data sent and its mode are kept in RetryString and txMode.
                    RetryString = TxData;
                    txMode = TxType;
                }
                else
                    MessageBox.Show("Busy", "Communications Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Sends a command line; its reply is read as ReadType. Replies that DisplaySerialData
        /// parses as hex are read in Hex mode, the others as text.
        /// </summary>
        private void SendCommand(string Command, DataReadType ReadType)
        {
            // rdType is set before the write so that the handler for this reply sees the new type.
            rdType = ReadType;
            // A reply sets the flag again; timer_Tick drops a unit that stays silent.
            ConnectedOkFlag = false;
            SendSerialData(Command, DataType.Text);
            // The command itself goes out as text, and the listed read types then switch the port
            // to Hex for the reply. The others, among them Connect, Reset, Config and
            // FactoryDefault, stay in Text mode.
            switch (ReadType)
            {
                case DataReadType.IO_Info:
                case DataReadType.IR:
                case DataReadType.IS:
                case DataReadType.InputStatus:
                case DataReadType.Download:
                case DataReadType.Upload:
                case DataReadType.Program:
                case DataReadType.RecallIR:
                case DataReadType.StoreIR:
                case DataReadType.LearnIR:
                case DataReadType.CmdFrm:
                case DataReadType.Firmware:
                    com.CurrentTransmissionType = COMPort.TransmissionType.Hex;
                    break;
            }
        }

        /// <summary>
        /// Ends an operation, leaving no write outstanding and no read pending. AllFlag,
        /// ConnectedOkFlag and InitRxString are not touched, so a chain and a partly joined reply
        /// survive it.
        /// </summary>
        private void ResetFlags()
        {
            BusyFlag = false;
            BusyCount = 0;
            rdType = DataReadType.None;
            Global_Var.RxDataDelay = false;
        }

        private void ShowOneMoment()
        {
            frmMsg.MessageText = "One Moment Please ...";
            frmMsg.Show();
        }

        private void HideOneMoment()
        {
            frmMsg.Hide();
        }

        /// <summary>
        /// Returns whether a connection is open; when there is none, it also marks the status red.
        /// </summary>
        private bool ConnectionReady()
        {
            if (SerialConnect)
                return true;
            statusStrip.BackColor = Color.Red;
            statusStripMessageArea.Text = "Unit Not Connected";
            return false;
        }

        /// <summary>
        /// SerialConnect is set before the probe because SendSerialData sends nothing without it.
        /// Day, Hour, Minute, Second and ConnectionTimer start from zero along with the "0:00:00"
        /// text.
        /// </summary>
        private void ConnectionOn()
        {
            SerialConnect = true;
            btnConnection.Text = "Disconnect";
            statusStripConnection.BackColor = Color.LightGreen;
            statusStripConnection.Text = "Connected 0:00:00";
            statusStripConnectionType.Text = com.PortName + " " + com.BaudRate + "," + com.Parity + "," + com.DataBits + "," + com.StopBits;
            Day = Hour = Minute = Second = 0;
            ConnectionTimer = 0;
            // The probe: any answer proves the unit is there, then its firmware is read.
            SendCommand("", DataReadType.Connect);
        }

        /// <summary>
        /// Only the form's state and labels change here; the status colours are left as they are.
        /// </summary>
        private void ConnectionOff()
        {
            SerialConnect = false;
            btnConnection.Text = "Connect";
            statusStripConnection.Text = "Disconnected";
            statusStripConnectionType.Text = "";
        }
        #endregion

        /// <summary>
        /// Parses the I/O read reply: spaces are removed, the text is split at each end-of-line
        /// pair, and only the first record is checked and shown. Returns 1 when that record passed
        /// the signature and length test, 0 otherwise. A pair at the very start, or no pair at all,
        /// ends the loop.
        /// </summary>
        private int Display_IO_Info(string Input)
        {
            int line_end;
            int string_count = 0;
            string TempString;
            int success = 0;
            Input = Input.Replace(" ", "");
            
            while (Input != "")
            {
                line_end = Input.IndexOf("0D0A");
                if (line_end > 0)
                {
                    TempString = Input.Substring(0, line_end);
                    Input = Input.Substring(line_end + 4);
                    string_count++;

                    switch (string_count)
                    {
                        case 1:
                            byte[] ReceivedData = com.HexToByte(TempString);
                            // line_end is the record's length in hex characters, so RDIO_SIZE is
                            // measured in hex digits and not bytes. The signature byte guards
                            // against a reply from a different kind of unit.
                            if (ReceivedData[RDIO_SIG] == FIRMWARESIGNATURE && line_end == RDIO_SIZE)
                            {
                                // The address is shown as two digits, so 5 becomes "05".
                                txtUnitAddress.Text = ReceivedData[RDIO_ADR].ToString("00");

                                UnitChangeFlag = false;
                                Init_RTS_CTS_Config(ReceivedData[RDIO_RTSCTS]);
                                Init_IO_Config(ReceivedData[RDIO_IOCFG]);

                                // Init_IO_Config runs before this test, so the enable states read
                                // here are the new ones. btnInputStatus is disabled only when all
                                // four output buttons are enabled.
                                if (btnOutput1.Enabled == true && btnOutput2.Enabled == true
                                    && btnOutput3.Enabled == true && btnOutput4.Enabled == true)
                                    btnInputStatus.Enabled = false;
                                else
                                    btnInputStatus.Enabled = true;

                                // The version comes from two bytes, so 2 and 3 give "2.3". The
                                // minor byte is not padded, so 2 and 10 give "2.10".
                                txtBoxFirmware.Text = ReceivedData[RDIO_FWVERHI].ToString()+ "."+ ReceivedData[RDIO_FWVERLO].ToString();
                                success = 1;
                            }
                            else
                            {
                                // Clearing Input ends the loop after a rejected record.
                                Input = "";
                                statusStrip.BackColor = Color.Red;
                                statusStripMessageArea.Text = "Communications Error";
                            }
                            break;
                    }
                }
                else
                    Input = "";
            }
            return success;
        }

        #endregion
    }
}
