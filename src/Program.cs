using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RFID_2
{
    public static class Program
    {
        /// <summary>
        /// Products added in this session, six fields each in the order code, epc, name,
        /// location, expiry and status, for End Session to send to the remote server.
        /// </summary>
        public static List<List<string>> insertions = new List<List<string>>();
        public static int number_of_insertions = 0;

        [MTAThread]
        public static void Main()
        {
            Application.Run(new Scanner_Form());
        }
    }
}
