// Stand-in for AT570UHF_NET, the vendor library of the AT570 UHF RFID reader (a device). The tags
// in the reader's field are the lines of the text file named by the environment variable
// AT570UHF_TAGS; the reader reads and writes only while it is powered on and open.
using System;
using System.IO;

namespace AT570UHF_NET
{
    public class AT570UHF_NET
    {
        public enum UIDREAD_CODE { AT570UHF_READEPC }

        public enum MEMBANK_CODE { MEMBANK_EPC }

        public delegate void UHF_GET_MEMORY_DATAEventHandler(string MemoryData);

        public delegate void UHF_GET_REPLYEventHandler(string Reply);

        public event UHF_GET_MEMORY_DATAEventHandler GetMemoryData;

        // The device posts its command replies here; this stand-in has none to post.
#pragma warning disable 67
        public event UHF_GET_REPLYEventHandler GetReply;
#pragma warning restore 67

        bool powered;
        bool opened;

        public void AT570UHF_PowerON()
        {
            powered = true;
        }

        public void AT570UHF_HWND()
        {
            // The device library takes the window that receives its messages; events are raised
            // directly here.
        }

        public void AT570UHF_Open()
        {
            opened = powered;
        }

        public void AT570UHF_Close()
        {
            opened = false;
        }

        public void AT570UHF_PowerOFF()
        {
            powered = false;
            opened = false;
        }

        /// <summary>
        /// Raises GetMemoryData with the EPC of each tag in the field.
        /// </summary>
        public void AT570UHF_ReadUID(UIDREAD_CODE code)
        {
            if (!opened || GetMemoryData == null)
            {
                return;
            }
            foreach (string tag in read_tags())
            {
                GetMemoryData(tag);
            }
        }

        /// <summary>
        /// Writes data into the EPC of the first tag in the field, from word wordPtr (four
        /// characters a word, counted from 1), and saves the field.
        /// </summary>
        public void AT570UHF_BankSelectWrite(MEMBANK_CODE bank, uint wordPtr, string data)
        {
            string[] tags = read_tags();
            if (!opened || tags.Length == 0)
            {
                return;
            }
            int start = ((int)wordPtr - 1) * 4;
            string tag = tags[0].PadRight(start + data.Length);
            tags[0] = tag.Substring(0, start) + data + tag.Substring(start + data.Length);
            File.WriteAllLines(Environment.GetEnvironmentVariable("AT570UHF_TAGS"), tags);
        }

        static string[] read_tags()
        {
            string path = Environment.GetEnvironmentVariable("AT570UHF_TAGS");
            return path != null && File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }
    }
}
