/*
 * Declares the enums frmMain uses for the kind of reply it expects, data format, message kinds,
 * and the indexes of its protocol, mode, baud and parity combo boxes, plus a delegate that takes
 * one received string. The two handlers below apply one rule to the IR mode boxes of the config
 * and test areas. An index of 0 to 2 shows all address and command inputs and enables the high
 * address field. A higher index, with firmware at LATEST_FW_VERSION or newer or with no serial
 * connection, only disables that high address field. Otherwise it hides the inputs, posts a status
 * message and calls ResetFlags and HideOneMoment.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace HR_4P_Programmer
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// None has the value 0, so a field of this type that was never assigned reads as None.
        /// </summary>
        public enum DataReadType
        {
            None,
            Config,                     // Config command
            IO_Info,                    // IO command for the device
            IR,                         // IR (Infrared)
            IS,                         // IS (serial settings)
            InputStatus,                // Current Status of IO Pins
            Download,
            FactoryDefault,             // Factory Default
            Upload,
            Program,                    // Program, Write to EEPROM
            LearnIR,
            StoreIR,
            RecallIR,
            SendIR,
            CmdFrm,
            RTS,
            CTS,
            Reset,
            Connect,
            Firmware
        }
        private enum DataType
        {
            Text,
            Hex
        }
        private enum MessageType
        {
            Incoming,
            Outgoing,
            Normal,
            Warning,
            Error
        }

        // Indexes of cboIRProtocol: the unit's IR protocols without code 2.
        private enum IRProtocol
        {
            NEC,
            Philips,
            JVC,
            Panasonic,
            Sony,
            ExtendedNEC,
            Samsung
        }
        // Indexes of cboModeConfig ("Text", "Hex").
        private enum CYVEDORMode
        {
            Program,
            Run
        }
        // Indexes of cboBaudConfig.
        private enum BaudRate
        {
            /// <summary>
            /// Index 0 is 600 baud, so BaudRate9600 is 4; COMPort.SetBaudRate fills its list
            /// starting at 1200, so its indexes are one lower for the same rate.
            /// </summary>
            BaudRate600,
            BaudRate1200,
            BaudRate2400,
            BaudRate4800,
            BaudRate9600,
            BaudRate19200,
            BaudRate38400,
            BaudRate57600
        }
        // Indexes of cboParityConfig ("None", "Odd", "Even").
        private enum ParityType
        {
            Off,
            Odd,
            Even
        }

        public delegate void UpdateSerialData(string RxString);

        private void cboIRModeConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For example index 4 with firmware below LATEST_FW_VERSION while connected takes the
            // else branch and hides the address and command inputs.
            if (cboIRModeConfig.SelectedIndex > 2)
            {
                // Only the high address label and box are disabled here; visibility set earlier is
                // left unchanged.
                if (currentFirmware >= LATEST_FW_VERSION || !SerialConnect)
                {
                    lblExtIRAddress.Enabled = false;
                    txtBoxIRAddressHBConfig.Enabled = false;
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
                    cboIRMemModeConfig.Visible = false;
                    statusStripMessageArea.Text = "Sony 12-bit Protocol ONLY supported with firmware 2.3 or newer.";
                    DefaultDisplayCount = 5;
                    DisplayStatusFlag = true;
                    // ResetFlags and HideOneMoment run only on this rejected path, after the
                    // status text and display count are set.
                    ResetFlags();
                    HideOneMoment();
                }
            }
            else
            {
                lblIRAddress.Visible = true;
                lblExtIRAddress.Visible = true;
                txtBoxIRAddressConfig.Visible = true;
                txtBoxIRAddressHBConfig.Visible = true;
                lblIRCommand.Visible = true;
                txtBoxIRCommandConfig.Visible = true;
                // The memory location, memory name and memory mode controls stay hidden on this
                // path as well, so restoring index 0 to 2 never shows them.
                cboIRMemoryLocation.Visible = false;
                lblIRMemoryLocation.Visible = false;
                lblIRMemoryName.Visible = false;
                txtBoxIRMemoryName.Visible = false;
                lblIRAddress.Text = "Lo Address (Hex):";
                cboIRMemModeConfig.Visible = false;
                lblIRMode.Visible = true;
                cboIRModeConfig.Visible = true;
                // Undoes the disabling from the first branch above, so switching back to index 0
                // to 2 leaves the high address field usable.
                lblExtIRAddress.Enabled = true;
                txtBoxIRAddressHBConfig.Enabled = true;
            }
        }
        /// <summary>
        /// Same rule as cboIRModeConfig_SelectedIndexChanged, applied to the test controls; here
        /// the firmware and connection check picks between disabling the high address field and
        /// hiding all test inputs.
        /// </summary>
        private void cboIRMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboIRMode.SelectedIndex > 2)
            {
                if (currentFirmware >= LATEST_FW_VERSION || !SerialConnect)
                {
                    lblExtIRAddrHB.Enabled = false;
                    txtBoxTestExtIRAddress.Enabled = false;
                }
                else
                {
                    lblTestIRAddress.Visible = false;
                    txtBoxTestIRAddress.Visible = false;
                    lblTestIRCommand.Visible = false;
                    txtBoxTestIRCommand.Visible = false;
                    lblExtIRAddrHB.Visible = false;
                    lblExtIRAddrLB.Visible = false;
                    txtBoxTestExtIRAddress.Visible = false;
                    statusStripMessageArea.Text = "Sony 12-bit Protocol ONLY supported with firmware 2.3 or newer.";
                    DefaultDisplayCount = 5;
                    DisplayStatusFlag = true;
                    ResetFlags();
                    HideOneMoment();
                }
            }
            else
            {
                // Restores every control the else branch hid and re-enables the pair the first
                // branch disabled, so a later index of 0 to 2 undoes either path.
                lblTestIRAddress.Visible = true;
                txtBoxTestIRAddress.Visible = true;
                lblTestIRCommand.Visible = true;
                txtBoxTestIRCommand.Visible = true;
                lblExtIRAddrHB.Visible = true;
                lblExtIRAddrLB.Visible = true;
                txtBoxTestExtIRAddress.Visible = true;
                lblTestIRMode.Visible = true;
                cboIRMode.Visible = true;
                lblExtIRAddrHB.Enabled = true;
                txtBoxTestExtIRAddress.Enabled = true;
            }
        }
    }
}
