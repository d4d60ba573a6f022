using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace HR_4P_Programmer
{
    public delegate void ReceivedDataHandler();
    
    /// <summary>
    /// Wraps one SerialPort. Settings are kept as strings and only parsed in OpenPort, so a bad
    /// value shows up there as a message box and a false return.
    /// </summary>
    class COMPort
    {
        public enum TransmissionType
        {
            Hex,
            Text
        }
        #region Attributes

        public string RxData;
        string baud_rate = string.Empty;
        string parity = string.Empty;
        string stop_bits = string.Empty;
        string data_bits = string.Empty;
        string port_name = string.Empty;

        SerialPort comPort = new SerialPort();

        TransmissionType trans_type;

        private ReceivedDataHandler receivedSerialDataHandler;

        #endregion

        #region Encoding
        ASCIIEncoding AE = new ASCIIEncoding();
        #endregion

        #region Properties
        public string BaudRate
        {
            get { return baud_rate; }
            set { baud_rate = value; }
        }

        public string Parity
        {
            get { return parity; }
            set { parity = value; }
        }

        public string StopBits
        {
            get { return stop_bits; }
            set { stop_bits = value; }
        }

        public string DataBits
        {
            get { return data_bits; }
            set { data_bits = value; }
        }

        public string PortName
        {
            get { return port_name; }
            set { port_name = value; }
        }

        public TransmissionType CurrentTransmissionType
        {
            get { return trans_type; }
            set { trans_type = value; }
        }

        /// <summary>
        /// Subscribe and unsubscribe under a lock, since the handler is invoked from the serial
        /// worker thread while the UI thread may change it.
        /// </summary>
        public event ReceivedDataHandler ReceivedSerialData
        {
            add
            {
                lock (this)
                {
                    this.receivedSerialDataHandler += value;
                }
            }
            remove
            {
                lock (this)
                {
                    this.receivedSerialDataHandler -= value;
                }
            }
        }
        #endregion

        #region Constructors

        public COMPort()
        {
            //Set Defaults
            port_name = string.Empty;
            baud_rate = string.Empty;
            parity = string.Empty;
            stop_bits = string.Empty;
            data_bits = string.Empty;

            //Add Event Handler
            comPort.DataReceived += new SerialDataReceivedEventHandler(comPort_DataReceived);

            // Set buffer sizes
            comPort.ReadBufferSize = 2048;
            comPort.WriteBufferSize = 2048;

            // Trigger serial event on receipt of single bye
            comPort.ReceivedBytesThreshold = 1;

        }

        //Constructor
        public COMPort(string brate, string par, string sbits, string dbits, string pname, RichTextBox rtb)
        {
            // Unlike the parameterless constructor, this one leaves buffer sizes and the receive
            // threshold at SerialPort defaults.
            baud_rate = brate;
            parity = par;
            stop_bits = sbits;
            data_bits = dbits;
            port_name = pname;

            //Add Event Handler
            comPort.DataReceived += new SerialDataReceivedEventHandler(comPort_DataReceived);
        } 
        #endregion

        #region Methods

        /// <summary>
        /// Appends without clearing, so calling it again lists each port a second time.
        /// </summary>
        public void SetPort(Object obj)
        {
            string[] ports = SerialPort.GetPortNames();
            foreach (string port in ports)
                ((ComboBox)obj).Items.Add(port);
        }

        public void SetBaudRate(Object obj)
        {
            ((ComboBox)obj).Items.Clear();
            ((ComboBox)obj).Items.Add("1200");
            ((ComboBox)obj).Items.Add("2400");
            ((ComboBox)obj).Items.Add("4800");
            ((ComboBox)obj).Items.Add("9600");
            ((ComboBox)obj).Items.Add("19200");
            ((ComboBox)obj).Items.Add("38400");
            ((ComboBox)obj).Items.Add("57600");
            ((ComboBox)obj).Items.Add("115200");
        }

        public void SetParity(Object obj)
        {
            // Offers the Parity enum names, which OpenPort turns back into values with Enum.Parse.
            string[] pars = Enum.GetNames(typeof(Parity));
            foreach (string par in pars)
                ((ComboBox)obj).Items.Add(par);
        }

        /// <summary>
        /// OpenPort passes these to Enum.Parse. "1" and "2" parse as the numeric values of
        /// StopBits.One and StopBits.Two.
        /// </summary>
        public void SetStopBits(Object obj)
        {
            ((ComboBox)obj).Items.Clear();
            ((ComboBox)obj).Items.Add("1");
            ((ComboBox)obj).Items.Add("1.5");
            ((ComboBox)obj).Items.Add("2");
        }

        public void SetDataBits(Object obj)
        {
            ((ComboBox)obj).Items.Clear();
            ((ComboBox)obj).Items.Add("8");
            ((ComboBox)obj).Items.Add("7");
            ((ComboBox)obj).Items.Add("6");
            ((ComboBox)obj).Items.Add("5");
        }

        /// <summary>
        /// Text and Hex modes write only when the port is already open and otherwise do nothing.
        /// The default branch opens the port itself. Only FormatException is caught, so other write
        /// errors reach the caller.
        /// </summary>
        public void WriteData(string msg, bool CarriageReturn)
        {
            switch (CurrentTransmissionType)
            {
                case TransmissionType.Text:
                    try
                    {
                        if (comPort.IsOpen)
                        {
                            if (CarriageReturn)                                 // FunctionButton Send commands, so don't send CR
                                msg = msg + Char.ConvertFromUtf32(13);          // CR is optional
                            comPort.Write(msg);
                        }
                    }
                    catch (FormatException ex)
                    {
                        MessageBox.Show(ex.Message, "COM Port Text Write Data", MessageBoxButtons.OK);
                    }
        
                    break;
                case TransmissionType.Hex:
                    try {
                        // A null result means the conversion failed and its error was already
                        // shown, so nothing is sent.
                        byte[] newMsg = HexToByte(msg);
                        if (newMsg != null && comPort.IsOpen) {
                            comPort.Write(newMsg, 0, newMsg.Length);
                        } // if
                    }
                    catch (FormatException ex) {
                        MessageBox.Show(ex.Message, "COM Port Hex Write Data", MessageBoxButtons.OK);
                    }
                    break;
                default:
                    try {
                        if (!comPort.IsOpen) {
                            comPort.Open();
                        }
                        comPort.Write(msg);
                    }
                    catch (FormatException ex) {
                        MessageBox.Show(ex.Message, "COM Port Default Write Data", MessageBoxButtons.OK);
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs on the SerialPort worker thread, so everything here, including the subscriber call,
        /// is off the UI thread.
        /// </summary>
        public void comPort_DataReceived(Object sender, SerialDataReceivedEventArgs e)
        {
            int oldBytesToRead = comPort.BytesToRead;
            int newBytesToRead = oldBytesToRead;                          // initially set newBytesToRead equal to oldBytesToRead
            int timer = 0;
            int delay = 0;

        //--- DELAY IF NEED MORE RESPONSE TIME CHARACTERS ---
            if (Global_Var.RxDataDelay)                                     
            {
                // RxDataDelay is one-shot. It is cleared here, so only the next reception gets the
                // long wait and later ones fall back to the fixed 12 ms.
                Global_Var.RxDataDelay = false;
                delay = 25;                                               // default wait = 25mS before waiting for more data bytes
                // Long delay if new data in serial port buffer,
                // wait for more data before declaring end of data stream.
                do
                {
                   Application.DoEvents();
                   Thread.Sleep(1);                                       // Sleep for 1 msec before checking for more data, if no new data exit, else wait longer.
                   // The buffer count is first compared after about 26 one-millisecond passes. If
                   // no byte arrived since entry, the loop ends there. If more arrived, checking
                   // pauses until the timer passes 300, then repeats every pass until a pass adds
                   // nothing or the timer reaches 400. Sleep(1) sleeps at least 1 ms, so real
                   // times can run longer.
                   if (timer++ > delay)                                   // increase the timer (x 1 msec) == x delay in msec
                   {
                      if (comPort.IsOpen == false)
                      {
                          break;
                      }
                      newBytesToRead = comPort.BytesToRead;               // any more data in buffer
                      if (oldBytesToRead == newBytesToRead)               // if no more data read the data in buffer
                      {
                         break;                                           // break out of do loop, read data in buffer
                      }
                      else                                                // more data found, wait longer for more data
                      {
                         oldBytesToRead = newBytesToRead;                 // set oldBytesToRead equal to newBytesToRead
                         delay = 300;                                     // wait additional 300mS after data present in buffer
                      }
                   }
                }while(timer < 400);                                      // allow 400mS to wait for end of data string, 
                                                                          // multiple receives if data is sent across multiple service routines 
            }                                                             // EX: a single command echo may cross across 2 serial port receive events  
            // delay before assuming data complete in buffer for more than ~10 characters (default).
            else
            {
                Application.DoEvents();
                Thread.Sleep(12);                                           //  delay 12ms for end of data stream
            }
            // The port may have been closed while this reception waited; nothing is left to read.
            if (comPort.IsOpen == false)
                return;

            switch (CurrentTransmissionType)
            {
                case TransmissionType.Text:
                    RxData = comPort.ReadExisting();                        // read existing data in serial buffer
                    break;                                                  // break before hex
                case TransmissionType.Hex:
                {
                    // Only the bytes counted here are read. Anything arriving after this snapshot
                    // stays buffered for the next event.
                    int bytes = comPort.BytesToRead;
                    byte[] comBuffer = new byte[bytes];                     // read existing data in serial buffer
                    comPort.Read(comBuffer, 0, bytes);
                    RxData = ByteToHex(comBuffer);
                    break;                                                  // break before default
                }
                default:                                                    // default assume text
                    RxData = comPort.ReadExisting();                        // read existing data in serial buffer
                    break;                                                  // safe practice
            }

            // Requires at least one ReceivedSerialData subscriber by the time data arrives.
            RxDataReady();
        }

        public void RxDataReady()
        {
          receivedSerialDataHandler();
        }

        #region Conversions

        /// <summary>
        /// Spaces are removed first, then each pair of digits becomes one byte: "0A 1b" gives
        /// {0x0A, 0x1B}. An odd digit count or a non-hex pair shows an error and returns null. An
        /// empty string gives an empty array.
        /// </summary>
        public byte[] HexToByte(string msg)
        {
            try
            {
                //remove any spaces from the string
                msg = msg.Replace(" ", "");

                //create a byte array the length of the
                //divided by 2 (Hex is 2 characters in length)
                byte[] comBuffer = new byte[msg.Length / 2];

                for (int i = 0; i < msg.Length; i += 2)
                    comBuffer[i / 2] = Convert.ToByte(msg.Substring(i, 2), 16);

                //return the array
                return comBuffer;
            }
            catch (System.Exception)
            {
                MessageBox.Show("Error Converting Data.", "Conversion Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Each byte becomes two uppercase hex digits and a space: {0x0A, 0xFF} gives "0A FF ",
        /// trailing space included. An empty array gives "", and a null array shows an error and
        /// returns "00".
        /// </summary>
        public string ByteToHex(byte[] comByte)
        {
            string byteString;          // debug
            try
            {
                //create a new StringBuilder object
                StringBuilder builder = new StringBuilder(comByte.Length * 3);
                //loop through each byte in the array
                foreach (byte data in comByte)
                    builder.Append(Convert.ToString(data, 16).PadLeft(2, '0').PadRight(3, ' ')); //convert the byte to a string and add to the stringbuilder
                byteString = builder.ToString().ToUpper();                                      // debug
            }
            catch (System.Exception)
            {
                MessageBox.Show("Error converting data.", "Conversion Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                byteString = "00";                                                              // debug
            }
            return byteString;
        }

        /// <summary>
        /// ASCII encoding turns any character above 0x7F into '?' (0x3F). With spaces removed, "AB"
        /// gives "4142".
        /// </summary>
        public string CharToHex(string CharString)
        {
            string hexString = "";

            try
            {
                byte[] comByte = AE.GetBytes(CharString);
                hexString = ByteToHex(comByte);
                return (hexString = hexString.Replace(" ", ""));
            }
            catch (System.Exception)
            {
                MessageBox.Show("Error converting data.", "Conversion Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hexString;
            }
        }

        /// <summary>
        /// Reads two hex digits per character after removing spaces, so "41 42 4" gives "AB" and a
        /// lone trailing digit is ignored. On a bad pair the error is shown and the characters
        /// decoded so far are returned.
        /// </summary>
        public string HexToChar(string HexString)
        {
            string myString = "";
            int slen, n;
            uint hexd;

            try
            {
                HexString = HexString.Replace(" ", "");
                slen = HexString.Length;
                for (n = 0; n < slen / 2; n++)
                {
                    hexd = Convert.ToUInt32(HexString.Substring(0, 2), 16);
                    myString = myString + (char)hexd;
                    HexString = HexString.Substring(2);
                }
                return myString;
            }
            catch (System.Exception)
            {
                MessageBox.Show("Error converting data.", "Conversion Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return myString;
            }
        }
        #endregion

        #region Handles Opening & Closing Communication Port
        /// <summary>
        /// Closes first because PortName cannot be changed while the port is open.
        /// </summary>
        public bool OpenPort()
        {
            try
            {
                if (comPort.IsOpen) comPort.Close();

                // Settings are applied in this order. If one fails to parse, the later ones are
                // not applied, the port stays closed and false is returned.
                comPort.BaudRate = int.Parse(baud_rate);
                comPort.DataBits = int.Parse(data_bits);
                comPort.StopBits = (StopBits)Enum.Parse(typeof(StopBits), stop_bits);
                comPort.Parity = (Parity)Enum.Parse(typeof(Parity), parity);
                comPort.PortName = port_name;

                comPort.Open();
                return true;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "Open COM Port", MessageBoxButtons.OK);
                return false;
            }
        }
        public bool ClosePort()
        {
            try
            {
                // Returns true also when the port was already closed.
                if (comPort.IsOpen) comPort.Close();
                return true;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "Close COM Port", MessageBoxButtons.OK);
                return false;
            }
        }
        #endregion

        #endregion
    }
}
