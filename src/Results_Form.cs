/*
 * Shows product details in public, read-only text boxes; the Back button closes the form.
 */
using System;
using System.Windows.Forms;

namespace RFID_2
{
    public partial class Results_Form : Form
    {
        public Results_Form()
        {
            InitializeComponent();
        }

        private void back_button_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
