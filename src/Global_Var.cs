namespace HR_4P_Programmer
{
    /// <summary>
    /// Values shared by the main form and the serial port wrapper.
    /// </summary>
    static class Global_Var
    {
        // Set before a command whose reply may arrive in several pieces: the next reception then
        // waits for the rest of the data before it is read (COMPort.comPort_DataReceived).
        public static bool RxDataDelay;
    }
}
