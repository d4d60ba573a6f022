using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace HR_4P_Programmer
{
    class CYVEDOR_Mod
    {
        //============================ Get String Content ===============================
        //
        // This method strips a trailing comment introduced by " - " from a string.
        // 
        //==========================================================================
        public string GetStringContent(string InputString)
        {
            // Keeps the text before the last space that precedes a " - " marker, so the word just
            // before the marker is dropped too: "9600 Baud - default" gives "9600". Without a
            // marker the whole string is returned. An empty string gives "", and a null string
            // throws.
            bool exitwhile = false;
            int markerpoint;            // Position of a " - " marker in the string
            int markerpoint1;           // Position of the last space before the marker
            string Store;
            string MyString = "";       // Working string.

            while (exitwhile == false)
            {
                markerpoint = InputString.IndexOf(" - ");

                if (markerpoint >= 0)                           // if " - " is found within InputString
                {
                    Store = InputString.Substring(0, markerpoint);    // Get the entire Port string
                    markerpoint1 = Store.LastIndexOf(" ");
                    if (markerpoint1 >= 0)                   // if a space is found.
                    {
                        MyString += Store.Substring(0, markerpoint1); // Discard comments in the Inputstring
                        exitwhile = true;
                    }
                    else                                        // There is a embedded " - " in the comment so ignore it.
                    {
                        // With no space before the marker, the marker stays in the result and the
                        // search goes on after it: "A - B x - c" gives "A - B".
                        Store = InputString.Substring(0, markerpoint + 3);
                        MyString += Store;
                        InputString = InputString.Substring(Store.Length);
                        markerpoint = InputString.IndexOf(" - ");
                        if (markerpoint >= 0)
                        {
                            Store = InputString.Substring(0, markerpoint);
                            markerpoint1 = Store.LastIndexOf(" ");
                            if (markerpoint1 >= 0)                   // if a space is found.
                            {
                                Store = Store.Substring(0, markerpoint1 );
                                MyString += Store; // Discard comments in the Inputstring
                                // The loop does not end here. The remainder starts at the dropped
                                // space and is searched again on the next pass.
                                InputString = InputString.Substring(Store.Length);
                            }
                            else                                        // There is a embedded " - " in the comment so ignore it.
                            {
                                Store = InputString.Substring(0, markerpoint + 3);
                                MyString += Store;
                                InputString = InputString.Substring(Store.Length);
                            }
                        }
                        else
                        {
                            MyString += InputString.Substring(0);  // No more "-" exists in the string so use entire InputString.
                            exitwhile = true;
                        }
                    }
                }
                else
                {
                    MyString += InputString.Substring(0);   // No more "-" exists in the string so use entire InputString.
                    exitwhile = true;
                }
            }
            return MyString;
        }
    }
}
