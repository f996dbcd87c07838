/*
 * Lets the user replace the last 12 characters of a tag's EPC with a new 12-digit hex serial and
 * writes that serial to the tag through Scanner_Form.RFID. epc_textBox is public and read-only,
 * and nothing in this form sets it, so it must be filled before Modify is used. Typing exactly 12
 * characters enables Modify. The click validates the trimmed serial, writes it to the tag, and
 * shows the new EPC in newEpc_textBox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Runtime.InteropServices;
namespace RFID_2
{
    public class Alter_epc : Form
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Button modify_button;
        private System.Windows.Forms.TextBox new_val_textBox;
        private System.Windows.Forms.Button back_button;
        public System.Windows.Forms.TextBox epc_textBox;
        private System.Windows.Forms.Label epc_label;
        private System.Windows.Forms.Label new_val_label;
        public System.Windows.Forms.TextBox newEpc_textBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label info_label;

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Combined with bitwise OR for PlaySound's flags. PlaySuccess passes SND_ASYNC |
        /// SND_FILENAME, which is 0x00020001: the call returns at once and the string is read as a
        /// file path.
        /// </summary>
        enum PlaySoundFlags : int 
        {
            SND_SYNC = 0x0000,
            SND_ASYNC = 0x0001,
            SND_NODEFAULT = 0x0002,
            SND_MEMORY = 0x0004,
            SND_LOOP = 0x0008,
            SND_NOSTOP = 0x0010,
            SND_NOWAIT = 0x00002000,
            SND_ALIAS = 0x00010000,
            SND_ALIAS_ID = 0x00110000,
            SND_FILENAME = 0x00020000,
            SND_RESOURCE = 0x00040004,
        }

        /// <summary>
        /// PlaySuccess ignores the native call's integer result.
        /// </summary>
        [DllImport( "coredll.dll", EntryPoint = "PlaySound" ) ]
        static extern int PlaySound( string szSound, IntPtr hModule, int flags);
        public static void PlaySuccess()
        {
            PlaySound(@"\Windows\Success.wav", IntPtr.Zero, (int)(PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_FILENAME));
        }

        private void InitializeComponent()
        {
            mainMenu1 = new System.Windows.Forms.MainMenu();
            epc_textBox = new System.Windows.Forms.TextBox();
            modify_button = new System.Windows.Forms.Button();
            new_val_textBox = new System.Windows.Forms.TextBox();
            back_button = new System.Windows.Forms.Button();
            epc_label = new System.Windows.Forms.Label();
            new_val_label = new System.Windows.Forms.Label();
            newEpc_textBox = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            info_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // epc_textBox
            // 
            this.epc_textBox.Location = new System.Drawing.Point(0, 36);
            this.epc_textBox.Name = "epc_textBox";
            this.epc_textBox.ReadOnly = true;
            this.epc_textBox.Size = new System.Drawing.Size(237, 23);
            this.epc_textBox.TabIndex = 0;
            // 
            // modify_button
            // 
            this.modify_button.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.modify_button.Location = new System.Drawing.Point(76, 209);
            this.modify_button.Name = "modify_button";
            this.modify_button.Size = new System.Drawing.Size(90, 26);
            this.modify_button.TabIndex = 1;
            this.modify_button.Text = "Modify";
            this.modify_button.Click += new System.EventHandler(this.modify_button_Click);
            // 
            // new_val_textBox
            // 
            this.new_val_textBox.Location = new System.Drawing.Point(128, 110);
            this.new_val_textBox.MaxLength = 12;
            this.new_val_textBox.Name = "new_val_textBox";
            this.new_val_textBox.Size = new System.Drawing.Size(109, 23);
            this.new_val_textBox.TabIndex = 2;
            this.new_val_textBox.TextChanged += new System.EventHandler(this.new_val_textBox_TextChanged);
            // 
            // back_button
            // 
            this.back_button.Location = new System.Drawing.Point(76, 241);
            this.back_button.Name = "back_button";
            this.back_button.Size = new System.Drawing.Size(90, 26);
            this.back_button.TabIndex = 4;
            this.back_button.Text = "Back";
            this.back_button.Click += new System.EventHandler(this.back_button_Click);
            // 
            // epc_label
            // 
            this.epc_label.Location = new System.Drawing.Point(3, 16);
            this.epc_label.Name = "epc_label";
            this.epc_label.Size = new System.Drawing.Size(50, 17);
            this.epc_label.Text = "EPC";
            // 
            // new_val_label
            // 
            this.new_val_label.Location = new System.Drawing.Point(-1, 110);
            this.new_val_label.Name = "new_val_label";
            this.new_val_label.Size = new System.Drawing.Size(125, 23);
            this.new_val_label.Text = "New Serial Number";
            this.new_val_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // newEpc_textBox
           
            this.newEpc_textBox.Location = new System.Drawing.Point(-1, 180);
            this.newEpc_textBox.Name = "newEpc_textBox";
            this.newEpc_textBox.ReadOnly = true;
            this.newEpc_textBox.Size = new System.Drawing.Size(238, 23);
            this.newEpc_textBox.TabIndex = 9;
            // 
            // label1
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(3, 160);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 17);
            this.label1.Text = "New EPC";
            // 
            // info_label
            // 
            this.info_label.Location = new System.Drawing.Point(128, 136);
            this.info_label.Name = "info_label";
            this.info_label.Size = new System.Drawing.Size(96, 18);
            this.info_label.Text = "(Last 12 digits)";
            // 
            // Alter_epc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.info_label);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.newEpc_textBox);
            this.Controls.Add(this.new_val_label);
            this.Controls.Add(this.epc_label);
            this.Controls.Add(this.back_button);
            this.Controls.Add(this.new_val_textBox);
            this.Controls.Add(this.modify_button);
            this.Controls.Add(this.epc_textBox);
            this.Name = "Alter_epc";
            this.Text = "Edit Tag Data";
            this.ResumeLayout(false);
        }

        public Alter_epc()
        {
            InitializeComponent();
            // Modify stays disabled until new_val_textBox holds exactly 12 characters, as enforced
            // by new_val_textBox_TextChanged.
            modify_button.Enabled = false;
        }

        private void back_button_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void modify_button_Click(object sender, EventArgs e)
        {
            string old_epc = epc_textBox.Text;
            // Keeps the first 16 characters of the current EPC, so epc_textBox must hold at least
            // 16 or Substring throws. The 16 kept plus the 12 new give the 28 characters that
            // NewPrd_Form requires.
            string new_epc_part1 = old_epc.Substring(0, 16);
            string new_epc_part2 = new_val_textBox.Text.Trim();
            // The serial is checked after trimming: 12 characters, each a hex digit as in the
            // rest of the tag code.
            if (new_epc_part2.Length != 12 || !Array.TrueForAll(new_epc_part2.ToCharArray(), Uri.IsHexDigit))
            {
               MessageBox.Show("Serial Number requires 12 digits.", "Error");
            }
            else
            {
                    // Only the 12-character serial is sent, starting at word pointer 5 of the EPC
                    // bank, not the whole EPC.
                    uint wordPtr = 0x05u;
                    Scanner_Form.RFID.AT570UHF_BankSelectWrite(AT570UHF_NET.AT570UHF_NET.MEMBANK_CODE.MEMBANK_EPC, wordPtr, new_epc_part2);
                    string new_epc = new_epc_part1 + new_epc_part2;
                    // Only the display changes. epc_textBox keeps the old EPC, so a second Modify
                    // still takes its prefix from it.
                    newEpc_textBox.Text = new_epc;
                    newEpc_textBox.BackColor = System.Drawing.SystemColors.Window;
            }    
        }

        private void new_val_textBox_TextChanged(object sender, EventArgs e)
        {
                // Counts raw characters, spaces included. " 12345678901" is 12 long and enables
                // Modify, but the click trims it to 11 and shows the error.
                if (new_val_textBox.Text.Length == 12)
                {
                    modify_button.Enabled = true;
                }
                else
                {
                    modify_button.Enabled = false;
                }
        }
    }
    
}
