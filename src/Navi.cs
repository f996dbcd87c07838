/*
 * A form whose public web browser fills it, so callers can navigate it to a page.
 */
using System.Windows.Forms;

namespace RFID_2
{
    public partial class Navi : Form
    {
        public Navi()
        {
             InitializeComponent(); 

        }
    }
}
