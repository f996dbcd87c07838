/*
 * Drives a handheld UHF reader. A key press requests an EPC read, each tag reply is added to the
 * list box, and the selected tag can then be looked up in a local SQL CE database, edited, removed
 * or handed to other forms. A successful lookup stores the product's storage location in node,
 * which add_to_path maps to a letter in selected_nodes for the shortest-path form. Starting a
 * session zeroes Program.number_of_insertions, and ending one sends each row of Program.insertions
 * to a remote server as a web page request before clearing both. Button enabled states follow the
 * list contents and the last step taken.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AT570UHF_NET;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.Configuration;

namespace RFID_2
{
    public partial class Scanner_Form : Form
    {
        /// <summary>
        /// Shared by CheckPrd_Click for the product lookup and reassigned on each check.
        /// </summary>
        private SqlCeCommand sql_command;
        private SqlCeDataReader sql_reader;
        private String select_query;
      
        /// <summary>
        /// Static, so other forms can reach the reader the constructor creates; each new
        /// Scanner_Form replaces it.
        /// </summary>
        public static AT570UHF_NET.AT570UHF_NET RFID;
        NewPrd_Form new_prd;
        Results_Form res;
        Add_Product_Form add_prd;
        Navi nav;
        Uri uri;


        /// <summary>
        /// Storage location of the last row read by CheckPrd_Click, which add_to_path_button_Click
        /// maps to a path letter. It is null until a product has been found, and a null node falls
        /// to the switch's default case.
        /// </summary>
        string node;

        /// <summary>
        /// PlaySound from the Windows CE core library; its flags are combined from PlaySoundFlags.
        /// </summary>
        [DllImport("coredll.dll")]
        private static extern int PlaySound(string szSound, IntPtr hModule, int flags);

        private enum PlaySoundFlags : int
        {
            SND_SYNC = 0x0000,   /* play synchronously (default) */
            SND_ASYNC = 0x0001,   /* play asynchronously */
            SND_NODEFAULT = 0x0002,   /* silence not default, if sound not found */
            SND_MEMORY = 0x0004,   /* pszSound points to a memory file */
            SND_LOOP = 0x0008,   /* loop the sound until next sndPlaySound */
            SND_NOSTOP = 0x0010,   /* don't stop any currently playing sound */
            SND_NOWAIT = 0x00002000, /* don't wait if the driver is busy */
            SND_ALIAS = 0x00010000, /* name is a registry alias */
            SND_ALIAS_ID = 0x00110000, /* alias is a predefined ID
                                          */
            SND_FILENAME = 0x00020000, /* name is file name */
            SND_RESOURCE = 0x00040004, /* name is resource name or atom */
        }

        /// <summary>
        /// SND_FILENAME makes the string a file path and SND_ASYNC returns at once, so the key
        /// handler does not wait for the sound to finish.
        /// </summary>
        public static void PlaySuccess()
        {
            PlaySound(@"\Windows\Success.wav", IntPtr.Zero, (int)(PlaySoundFlags.SND_FILENAME | PlaySoundFlags.SND_ASYNC));
        }


        /// <summary>
        /// One connection to the database file on the device, opened and closed on each check in
        /// CheckPrd_Click.
        /// </summary>
        SqlCeConnection sql_con = new SqlCeConnection(@"Data Source=\Flash Disk\product_info_db.sdf"); //local

        /// <summary>
        /// Path letters in the order they were added. Duplicates are kept, and only ClearBtn_Click
        /// empties the list.
        /// </summary>
        List<char> selected_nodes = new List<char>();



         public Scanner_Form()
         {
             InitializeComponent();
             this.KeyPreview = true;

             // Actions that need a selected tag or a checked product start disabled, as does
             // ending a session that has not begun.
             CheckPrd.Enabled = false;
             alt_button.Enabled = false;
             remove_button.Enabled = false;
             add_to_path_button.Enabled = false;
             show_shortest_button.Enabled = false;
             end_session_button.Enabled = false;

             // The reader is powered and its port opened before the event handlers are attached;
             // Scanner_Form_Closing closes the port and powers it off.
             RFID = new AT570UHF_NET.AT570UHF_NET();
             RFID.AT570UHF_PowerON();
             RFID.AT570UHF_HWND();

             RFID.AT570UHF_Open();                //open com port

             // Read results come back through these events rather than as return values of
             // AT570UHF_ReadUID.
             RFID.GetMemoryData += new AT570UHF_NET.AT570UHF_NET.UHF_GET_MEMORY_DATAEventHandler(this.RFID_GetMemoryData);
             RFID.GetReply += new AT570UHF_NET.AT570UHF_NET.UHF_GET_REPLYEventHandler(this.RFID_GetReply);
         }


         //Session control functions
         private void start_session_button_Click(object sender, EventArgs e)
         {

             // Only one of the two session buttons is enabled at a time.
             start_session_button.Enabled = false;
             end_session_button.Enabled = true;
             // End_session_button_Click checks this counter to decide whether anything is sent.
             Program.number_of_insertions = 0;
         }

         private void end_session_button_Click(object sender, EventArgs e)
         {

             end_session_button.Enabled = false;
             start_session_button.Enabled = true;

             // With no insertions the remote server is not contacted and Program.insertions is
             // left as it is.
             if (Program.number_of_insertions == 0)
             {
                 MessageBox.Show("Session is over. No products added to Database.", "Alert");
                
             }
             else
             {
                 MessageBox.Show("Session is over. Updating Remote Database...", "Remote Database");

                 // Each row supplies six fields at indexes 0 to 5, sent as code, epc, name,
                 // location, exp and status in that order, together with the session's total
                 // count.
                 for (int i = 0; i < Program.insertions.Count; i++)
                 {

                     // The host comes from the remote_server app setting, and the field values are
                     // joined into the query string as they are.
                     uri = new Uri("http://" + ConfigurationManager.AppSettings["remote_server"] + "/check_epc.php?code="+Program.insertions[i][0]+"&epc="+Program.insertions[i][1]+"&name="+Program.insertions[i][2]+"&location="+Program.insertions[i][3]+"&exp="+Program.insertions[i][4]+"&status="+Program.insertions[i][5]+"&inserts="+Program.number_of_insertions.ToString());
                     // A new Navi is created for each row and replaces the previous one in nav, so
                     // only the form from the last row is shown below.
                     nav = new Navi();
                     nav.webBrowser1.Navigate(uri);
                 }

                 nav.Show();


                 // Both are reset so the next session starts from an empty list and a zero count.
                 Program.insertions.Clear();
                 Program.number_of_insertions = 0;
                 
             }
         }

         private void NewPrd_Click(object sender, EventArgs e)
         {
             // With no tag selected the EPC starts blank; Mono's GetItemText throws on null.
             new_prd = new NewPrd_Form(listBox1.SelectedItem == null ? "" : listBox1.GetItemText(listBox1.SelectedItem));
             new_prd.Show();

         }

         private void CheckPrd_Click(object sender, EventArgs e)
         {

             // SelectedIndex is -1 when nothing is selected.
             if (listBox1.SelectedIndex == -1)
             {
                 MessageBox.Show("No Item Selected.", "Alert");
             }
             else
             {


                 // The connection is opened here and closed in the finally block or after the else
                 // branch.
                 sql_con.Open();

                 //Check if epc already exists in db.

                 SqlCeCommand check_code_qry = new SqlCeCommand("SELECT COUNT(*) FROM [products_table] WHERE ([epc] = @epc)", sql_con);

                 // The EPC is passed as a parameter, so the list box text is never spliced into
                 // the SQL.
                 check_code_qry.Parameters.AddWithValue("@epc", listBox1.GetItemText(listBox1.SelectedItem));
                 int count = (int)check_code_qry.ExecuteScalar();


                 // A positive count leads to the detail lookup, and zero leads to the add-product
                 // form.
                 if (count>0)  // if code exsits
                 {
                     // This is enabled only after a product is found, so node has just been set by
                     // this lookup.
                     add_to_path_button.Enabled = true;
                     res = new Results_Form();

                     string epc = listBox1.GetItemText(listBox1.SelectedItem);
                     select_query = @"SELECT [product_code],[product_name],[storage_location],[expiration_date],[status] FROM [products_table] WHERE [epc]=@epc;";

                     sql_command = new SqlCeCommand(select_query, sql_con);
                     sql_command.Parameters.AddWithValue("@epc", epc);
                     try
                     {

                         sql_reader = sql_command.ExecuteReader();
                         // Ordinals are looked up once, so each row is read by column position.
                         int location_pos = sql_reader.GetOrdinal("storage_location");
                         int name_pos = sql_reader.GetOrdinal("product_name");
                         int code_pos = sql_reader.GetOrdinal("product_code");
                         int exp_pos = sql_reader.GetOrdinal("expiration_date");
                         int status_pos = sql_reader.GetOrdinal("status");


                         // Every row fills the same Results_Form. If one EPC has several rows, the
                         // form and node end up with the last row's values.
                         while (sql_reader.Read())
                         {

                             node = sql_reader.GetString(location_pos);

                             res.name_textBox.Text = sql_reader.GetString(name_pos);
                             res.name_textBox.BackColor = SystemColors.Window;
                             res.code_textBox.Text = sql_reader.GetString(code_pos);
                             res.code_textBox.BackColor = SystemColors.Window;
                             res.epc_textBox.Text = listBox1.GetItemText(listBox1.SelectedItem);
                             res.epc_textBox.BackColor = SystemColors.Window;
                             res.exp_textBox.Text = sql_reader.GetDateTime(exp_pos).ToString();
                             res.exp_textBox.BackColor = SystemColors.Window;
                             res.location_textBox.Text = sql_reader.GetString(location_pos);
                             res.location_textBox.BackColor = SystemColors.Window;

                             res.status_textBox.Text = sql_reader.GetString(status_pos);
                             // An expiry on or before today counts as expired: a product expiring
                             // today shows red, and one expiring tomorrow shows green.
                             if (sql_reader.GetDateTime(exp_pos) <= DateTime.Today)
                             {
                                 res.status_textBox.BackColor = Color.Red;
                             }
                             else
                             {
                                 res.status_textBox.BackColor = Color.LawnGreen;
                             }
                             res.Show();
                         }


                     }
                     catch (Exception ex)
                     {
                         // Reader or type errors are shown and the check ends; the finally block
                         // still closes the connection.
                         MessageBox.Show(ex.Message);
                     }
                     finally
                     {
                         sql_con.Close();
                     }
                 }

                 else //epc not in db and need to add new product.
                 {
                     // The unknown EPC is passed to the add form's constructor.
                     add_prd = new Add_Product_Form(listBox1.GetItemText(listBox1.SelectedItem));
                     add_prd.confirm_label.Text = "Product does not exist.\n Would you like to add a new product to the Database?";
                     add_prd.Show();

                 }


                     sql_con.Close();

             }
         }

         /// <summary>
         /// Session state and the two session buttons are left untouched.
         /// </summary>
         private void ClearBtn_Click(object sender, EventArgs e)
         {
             listBox1.Items.Clear();
             selected_nodes.Clear();

             CheckPrd.Enabled = false;
             alt_button.Enabled = false;
             remove_button.Enabled = false;
             add_to_path_button.Enabled = false;
             show_shortest_button.Enabled = false;
         }

         private void CloseBtn_Click(object sender, EventArgs e)
         {
             this.Close();
         }


         private void alt_button_Click(object sender, EventArgs e)
         {

             if (listBox1.SelectedIndex == -1)
             {
                 MessageBox.Show("No Item Selected.", "Alert");
             }
             else
             {
                 Alter_epc alt = new Alter_epc();

                 alt.epc_textBox.Text = listBox1.GetItemText(listBox1.SelectedItem);
                 alt.epc_textBox.BackColor = SystemColors.Window;

                 alt.Show();
             }
         }

         private void remove_button_Click(object sender, EventArgs e)
         {
             if (listBox1.SelectedIndex == -1)
             {
                 MessageBox.Show("No Item Selected.", "Alert");
             }
             else
             {
                 listBox1.Items.Remove(listBox1.SelectedItem);
                 // Called directly so the buttons are refreshed against the list that remains
                 // after the removal.
                 listBox1_SelectedIndexChanged(listBox1, EventArgs.Empty);
             }
         }

         private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
         {
             // This also runs after a removal, so the empty check turns the buttons off again
             // once the last tag has been removed.
             if (listBox1.Items.Count == 0)
             {
                 CheckPrd.Enabled = false;
                 alt_button.Enabled = false;
                 remove_button.Enabled = false;

                 add_to_path_button.Enabled = false;
                 show_shortest_button.Enabled = false;
             }
             else
             {
                 // The path buttons are not changed here; their state follows CheckPrd_Click and
                 // add_to_path_button_Click.
                 CheckPrd.Enabled = true;
                 alt_button.Enabled = true;
                 remove_button.Enabled = true;
             }
         }


         /// <summary>
         /// Replies are received but not acted on, and empty ones return early.
         /// </summary>
         void RFID_GetReply(string Reply)
         {
             if (Reply.Length < 1)
             {
                 return;
             }

         }

         /// <summary>
         /// Each nonempty tag read becomes one list entry, so an EPC read twice appears twice.
         /// </summary>
         void RFID_GetMemoryData(string MemoryData)
         {
             if (MemoryData.Length < 1)
             {
                 return;
             }

             listBox1.Items.Add(MemoryData);
         }

         /// <summary>
         /// KeyPreview, set in the constructor, lets the form see this key even when a button or
         /// the list has focus.
         /// </summary>
         protected override void OnKeyDown(KeyEventArgs e)
         {

             if (e.KeyCode == Keys.F19)
             {
                 // This only requests the read; the EPC arrives later through RFID_GetMemoryData.
                 RFID.AT570UHF_ReadUID(AT570UHF_NET.AT570UHF_NET.UIDREAD_CODE.AT570UHF_READEPC); //read epc
                 // The sound plays when the read is requested, whether or not a tag answers.
                 PlaySuccess();

             }
         }

         /// <summary>
         /// Closes the port and powers the reader off, the reverse of the setup in the constructor.
         /// </summary>
         private void Scanner_Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
         {
             RFID.AT570UHF_Close();
             RFID.AT570UHF_PowerOFF();
         }


         private void add_to_path_button_Click(object sender, EventArgs e)
         {
             // Maps each of twelve known storage locations to a letter from A to L. A null or
             // unknown node shows an alert and adds nothing.
             switch (node)
             {
                 case "ZLPA01":
                     selected_nodes.Add('A');
                     break;
                 case "ZLPB03":
                     selected_nodes.Add('B');
                     break;
                 case "ZLPC09":
                     selected_nodes.Add('C');
                     break;
                 case "ZLPD02":
                     selected_nodes.Add('D');
                     break;
                 case "GCE01":
                     selected_nodes.Add('E');
                     break;
                 case "ZLPK07":
                     selected_nodes.Add('F');
                     break;
                 case "ZLPK08":
                     selected_nodes.Add('G');
                     break;
                 case "PBA01":
                     selected_nodes.Add('H');
                     break;
                 case "PBK09":
                     selected_nodes.Add('I');
                     break;
                 case "PCA03":
                     selected_nodes.Add('J');
                     break;
                 case "PCC06":
                     selected_nodes.Add('K');
                     break;
                 case "WSS06":
                     selected_nodes.Add('L');
                     break;
                 default:
                     MessageBox.Show("Invalid Location Detected", "Alert");
                     break;
             }

             // The button is disabled after one use, so another product must be checked before
             // another letter is added. The shortest path button is enabled even when the location
             // was invalid.
             add_to_path_button.Enabled = false;
             show_shortest_button.Enabled = true;

         }

         private void show_shortest_button_Click(object sender, EventArgs e)
         {
             // The whole letter list is passed as collected, including any repeats.
             ShortestPath path = new ShortestPath(selected_nodes);
             path.Show();
         }


    }
}
