/*
 * Takes product details for an EPC given to the constructor and adds one row to products_table in
 * the SQL Server CE file on the flash disk. Submit is enabled only while the EPC, code, name and
 * location boxes are non-blank. On Submit, a product code already in the table makes the form show
 * the stored rows and clear the entry. Otherwise it checks the storage location and EPC length and
 * derives the status from the expiration date. It then inserts the row and appends a copy of its
 * values to Program.insertions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlServerCe;

namespace RFID_2
{
    public class NewPrd_Form : Form
    {
        /// <summary>
        /// Both point to the same file: sql_con is opened on each Submit and carries the insert,
        /// and sql_con2 only reads rows for an existing code.
        /// </summary>
        SqlCeConnection sql_con = new SqlCeConnection(@"Data Source=\Flash Disk\product_info_db.sdf");
        SqlCeConnection sql_con2 = new SqlCeConnection(@"Data Source=\Flash Disk\product_info_db.sdf");
        SqlCeCommand sql_command;
        SqlCeCommand sql_command2;
        SqlCeDataReader sql_reader;

        /// <summary>
        /// These are the boxes that must be non-blank for Submit. The list is built in OnLoad, so
        /// it is null until the form loads.
        /// </summary>
        List<TextBox> textBoxes = null;
        /// <summary>
        /// Replaced by a new list on each insert, so lists already added to Program.insertions are
        /// not changed by later inserts.
        /// </summary>
        List<string> insert = new List<string>();
        private string select_query;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label epc_label;
        private System.Windows.Forms.Label code_label;
        private System.Windows.Forms.TextBox code_textBox;
        private System.Windows.Forms.Label name_label;
        private System.Windows.Forms.TextBox name_textBox;
        private System.Windows.Forms.Label date_label;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label location_label;
        private System.Windows.Forms.TextBox location_textBox;
        private System.Windows.Forms.Button clear_button;
        private System.Windows.Forms.Button submit_button;
        public System.Windows.Forms.TextBox epc_textBox;
        private System.Windows.Forms.Label status_label;
        private System.Windows.Forms.TextBox status_textBox;
        public System.Windows.Forms.Button back_button;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Handlers are attached here, after the constructor has already put the EPC in
            // epc_textBox. That first assignment therefore runs no check, and Submit stays
            // disabled until a watched box changes.
            textBoxes = new List<TextBox>();
            textBoxes.Add(epc_textBox);
            textBoxes.Add(code_textBox);
            textBoxes.Add(name_textBox);
            textBoxes.Add(location_textBox);
            epc_textBox.TextChanged += anyTextBox_TextChanged; 
            name_textBox.TextChanged += anyTextBox_TextChanged;
            code_textBox.TextChanged += anyTextBox_TextChanged;
            location_textBox.TextChanged += anyTextBox_TextChanged;
            // status_textBox triggers a recheck but is not in textBoxes, so its text never decides
            // whether Submit is enabled.
            status_textBox.TextChanged += anyTextBox_TextChanged;
        }

        void anyTextBox_TextChanged(object sender, EventArgs e)
        {
            submit_button_CheckState();
        }
        private void submit_button_CheckState()
        {
            bool isEnabled = true;
            foreach (TextBox textBox in textBoxes)
            {
                // Trim makes a box holding only spaces count as empty, and the loop stops at the
                // first empty box.
                if ("".Equals(textBox.Text.Trim()))
                {
                    isEnabled = false;
                    break;
                }
            }
            submit_button.Enabled = isEnabled;
        }

        private void back_Click(object sender, EventArgs e)
        {
            // Closes the two shared connections before the form closes; check_product_code uses
            // its own local connection.
            sql_con.Close();
            sql_con2.Close();
            
            this.Close();
        }
        private void clear_button_Click(object sender, EventArgs e)
        {
            // The date picker is not reset. Emptying epc_textBox also disables Submit through
            // anyTextBox_TextChanged.
            epc_textBox.Text = string.Empty;
            code_textBox.Text = string.Empty;
            name_textBox.Text = string.Empty;
            location_textBox.Text = string.Empty;
            status_textBox.Text = string.Empty;
            status_textBox.BackColor = System.Drawing.Color.White;
        }
        public NewPrd_Form(string epc_value)
        {
            InitializeComponent();
            submit_button.Enabled = false;
            epc_textBox.Text = epc_value;
        }
        private void submit_button_Click(object sender, EventArgs e)
        {
            // Opened before the existence check; each branch below closes it again.
            sql_con.Open();

            //Check if its an existing product.
            if (check_product_code(code_textBox.Text))
            {
                sql_con2.Open();

                // Matches on product_code alone, and every matching row is shown in its own
                // message box.
                select_query = "SELECT * FROM [products_table] WHERE product_code=@product_code;";

                sql_command2 = new SqlCeCommand(select_query, sql_con2);
                sql_command2.Parameters.AddWithValue("@product_code", code_textBox.Text);
                try
                {
                    sql_reader = sql_command2.ExecuteReader();

                    // Ordinals are looked up once before the loop. A column name missing from the
                    // table throws here and lands in the catch below.
                    int epc_num = sql_reader.GetOrdinal("epc");
                    int loc_num = sql_reader.GetOrdinal("storage_location");
                    int name_num = sql_reader.GetOrdinal("product_name");
                    int prod_num = sql_reader.GetOrdinal("product_code");
                    int date_num = sql_reader.GetOrdinal("expiration_date");
                    int status_num = sql_reader.GetOrdinal("status");

                    while (sql_reader.Read())
                    {
                                //Show feedback
                                MessageBox.Show("Product already exists " + "\nEPC: " + sql_reader.GetString(epc_num) + "\nProduct Code: " + sql_reader.GetString(prod_num) + "\nProduct Name: "
                                    + sql_reader.GetString(name_num) + "\nStorage Location: " + sql_reader.GetString(loc_num) + "\nExpiration Date: " + sql_reader.GetDateTime(date_num) + "\nStatus: " + sql_reader.GetString(status_num), "Alert");
                    }
                }
                catch(Exception er)
                {
                    MessageBox.Show(er.Message);
                }
                finally
                {
                // Clear fields
                code_textBox.Text = string.Empty;
                // Unlike the insert path, this path leaves epc_textBox filled, so the same EPC can
                // be resubmitted with another product code.
                name_textBox.Text = string.Empty;
                location_textBox.Text = string.Empty;
                status_textBox.Text = string.Empty;
                status_textBox.BackColor = System.Drawing.Color.White;
                if (sql_reader != null) sql_reader.Close();
                sql_command2.Dispose();
                sql_con.Close(); sql_con2.Close();
                // Repaints the emptied boxes before the handler returns.
                this.Refresh(); Application.DoEvents();
                }
            }
            else
            {
                // Exact, case-sensitive comparison against twelve codes, with no trimming.
                // "zlpa01" or "ZLPA01 " with a trailing space is rejected and the location box is
                // emptied.
                if (location_textBox.Text != "ZLPA01" && location_textBox.Text != "ZLPB03" && location_textBox.Text != "ZLPC09" && location_textBox.Text != "ZLPD02" && location_textBox.Text != "GCE01" &&
                        location_textBox.Text != "ZLPK07" && location_textBox.Text != "ZLPK08" && location_textBox.Text != "PBA01" && location_textBox.Text != "PBK09" && location_textBox.Text != "PCA03" &&
                        location_textBox.Text != "PCC06" && location_textBox.Text != "WSS06")
                {
                    MessageBox.Show("Invalid Storage Location", "Alert");
                    location_textBox.Text = string.Empty;
                    status_textBox.BackColor = System.Drawing.Color.White;
                    sql_con.Close();
                }
                else if (epc_textBox.Text.Length != 28)
                {
                    // 28 is the full EPC length, which Alter_epc builds from a 16-character prefix
                    // and a 12-character serial.
                    MessageBox.Show("Invalid EPC Format.\nEPC Should Consist of Exactly 28 Characters.", "Alert");
                    epc_textBox.Text = string.Empty;
                    status_textBox.BackColor = System.Drawing.Color.White;
                    sql_con.Close();

                }
                else
                {
                    sql_command = new SqlCeCommand("INSERT INTO [products_table] (product_code,epc,product_name,storage_location,expiration_date,status)VALUES " +
                        "(@product_code,@epc,@product_name,@storage_location,@expiration_date,@status)", sql_con);

                    //Form Completing the Product Information
                    sql_command.Parameters.Add("@product_code", code_textBox.Text);
                    sql_command.Parameters.Add("@epc", epc_textBox.Text);
                    sql_command.Parameters.Add("@product_name", name_textBox.Text);
                    sql_command.Parameters.Add("@storage_location", location_textBox.Text);
                    // The expiration date is stored as text, and .Date drops the time, so the time
                    // part is always "00:00".
                    sql_command.Parameters.Add("@expiration_date", dateTimePicker1.Value.Date.ToString("yyyy-MM-dd HH:mm"));

                    //Evaluate state of the product
                    string status;
                    // Same rule as dateTimePicker1_ValueChanged: a date of today counts as expired
                    // and only a later day is Healthy. Picking tomorrow gives Healthy; picking
                    // today gives Expired.
                    if (dateTimePicker1.Value.Date <= DateTime.Today)
                    {
                        status = "Expired";
                    }
                    else
                    {
                        status = "Healthy";
                    }
                    sql_command.Parameters.Add("@status", status);

                    // Execute Database. An insert that throws still closes the connection, so
                    // the next Submit can open it again.
                    try
                    {
                        sql_command.ExecuteNonQuery();
                    }
                    finally
                    {
                        sql_con.Close();
                    }
                    // Reached only when ExecuteNonQuery did not throw. A failed insert skips this
                    // message, leaves the fields filled and adds nothing to Program.insertions.
                    MessageBox.Show("Database was successfully updated.", "New Product Added");

                    // Add to list that stores successful insertions
                    insert = new List<string>();
                    // Six values in the insert's column order: code, EPC, name, location, date
                    // text, status.
                    insert.Add(code_textBox.Text);
                    insert.Add(epc_textBox.Text);
                    insert.Add(name_textBox.Text);
                    insert.Add(location_textBox.Text);
                    insert.Add(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd HH:mm"));
                    // The status computed for the row above, not the status box, which stays blank
                    // when the picker was never changed.
                    insert.Add(status);
                    Program.insertions.Add(insert);
                    Program.number_of_insertions++;

                    // Clear fields
                    code_textBox.Text = string.Empty;
                    epc_textBox.Text = string.Empty;
                    name_textBox.Text = string.Empty;
                    location_textBox.Text = string.Empty;
                    status_textBox.Text = string.Empty;
                    status_textBox.BackColor = System.Drawing.Color.White;
                    sql_con.Close();
                }
            }
        }

        //Check if product already exists in the database via code
        private bool check_product_code(string code_inDb)
        {
            // Connection to database
            SqlCeConnection sql_con = new SqlCeConnection(@"Data Source=\Flash Disk\product_info_db.sdf");
            // This local connection is separate from the field of the same name: it is opened for
            // each check and disposed by the using block below.
            sql_con.Open();

            string countSQL = "SELECT count(*) FROM [products_table] WHERE [product_code] = @code_inDb";
            // The using disposes this local connection even when an error leads to return true.
            using (SqlCeConnection connection = sql_con)
            using (SqlCeCommand countCommand = new SqlCeCommand())
            {
                countCommand.Connection = sql_con;
                countCommand.CommandText = countSQL;
                countCommand.CommandType = CommandType.Text;
                countCommand.Parameters.AddWithValue("@code_inDb", code_textBox.Text);
                try
                {
                    // ExecuteScalar returns the COUNT(*) value. Any count above zero means the
                    // code exists; with 2 matching rows, for example, the method returns true.
                    int count = Convert.ToInt32(countCommand.ExecuteScalar());
                    if (count != 0)
                    {
                        sql_con.Close();
                        return true;
                    }
                    else
                    {
                        sql_con.Close();
                        return false;
                    }
                }
                catch (SqlCeException ex)
                {
                    // An unanswered check counts as existing, so Submit does not insert.
                    MessageBox.Show(ex.Message);
                    return true;
                }
            }

        }
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            // Shows the status for the newly picked day on a red or green background. It runs only
            // when the picker's value changes.
            if (dateTimePicker1.Value.Date <= DateTime.Today)
            {
                status_textBox.Text = "Expired";
                status_textBox.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                status_textBox.Text = "Healthy";
                status_textBox.BackColor = System.Drawing.Color.LawnGreen;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.epc_label = new System.Windows.Forms.Label();
            this.epc_textBox = new System.Windows.Forms.TextBox();
            this.code_label = new System.Windows.Forms.Label();
            this.code_textBox = new System.Windows.Forms.TextBox();
            this.name_label = new System.Windows.Forms.Label();
            this.name_textBox = new System.Windows.Forms.TextBox();
            this.date_label = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.location_label = new System.Windows.Forms.Label();
            this.location_textBox = new System.Windows.Forms.TextBox();
            this.back_button = new System.Windows.Forms.Button();
            this.clear_button = new System.Windows.Forms.Button();
            this.submit_button = new System.Windows.Forms.Button();
            this.status_label = new System.Windows.Forms.Label();
            this.status_textBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // epc_label
            // 
            this.epc_label.Location = new System.Drawing.Point(0, 9);
            this.epc_label.Name = "epc_label";
            this.epc_label.Size = new System.Drawing.Size(50, 17);
            this.epc_label.Text = "EPC";
            // 
            // epc_textBox
            // 
            this.epc_textBox.Location = new System.Drawing.Point(0, 29);
            this.epc_textBox.MaxLength = 28;
            this.epc_textBox.Name = "epc_textBox";
            this.epc_textBox.Size = new System.Drawing.Size(235, 23);
            this.epc_textBox.TabIndex = 1;
            // 
            // code_label
            // 
            this.code_label.Location = new System.Drawing.Point(0, 55);
            this.code_label.Name = "code_label";
            this.code_label.Size = new System.Drawing.Size(92, 17);
            this.code_label.Text = "Product Code";
            // 
            // code_textBox
            // 
            this.code_textBox.Location = new System.Drawing.Point(0, 75);
            this.code_textBox.Name = "code_textBox";
            this.code_textBox.Size = new System.Drawing.Size(235, 23);
            this.code_textBox.TabIndex = 4;
            // 
            // name_label
            // 
            this.name_label.Location = new System.Drawing.Point(0, 101);
            this.name_label.Name = "name_label";
            this.name_label.Size = new System.Drawing.Size(92, 17);
            this.name_label.Text = "Product Name";
            // 
            // name_textBox
            // 
            this.name_textBox.Location = new System.Drawing.Point(0, 121);
            this.name_textBox.Name = "name_textBox";
            this.name_textBox.Size = new System.Drawing.Size(235, 23);
            this.name_textBox.TabIndex = 7;
            // 
            // date_label
            // 
            this.date_label.Location = new System.Drawing.Point(0, 147);
            this.date_label.Name = "date_label";
            this.date_label.Size = new System.Drawing.Size(100, 17);
            this.date_label.Text = "Expiration Date";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(0, 167);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(235, 24);
            this.dateTimePicker1.TabIndex = 10;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // location_label
            // 
            this.location_label.Location = new System.Drawing.Point(2, 196);
            this.location_label.Name = "location_label";
            this.location_label.Size = new System.Drawing.Size(111, 17);
            this.location_label.Text = "Storage Location";
            this.location_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // location_textBox
            // 
            this.location_textBox.Location = new System.Drawing.Point(3, 214);
            this.location_textBox.Name = "location_textBox";
            this.location_textBox.Size = new System.Drawing.Size(113, 23);
            this.location_textBox.TabIndex = 13;
            // 
            // back_button
            // 
            this.back_button.Location = new System.Drawing.Point(3, 243);
            this.back_button.Name = "back_button";
            this.back_button.Size = new System.Drawing.Size(65, 24);
            this.back_button.TabIndex = 14;
            this.back_button.Text = "Back";
            this.back_button.Click += new System.EventHandler(this.back_Click);
            // 
            // clear_button
            // 
            this.clear_button.Location = new System.Drawing.Point(74, 243);
            this.clear_button.Name = "clear_button";
            this.clear_button.Size = new System.Drawing.Size(65, 24);
            this.clear_button.TabIndex = 15;
            this.clear_button.Text = "Clear";
            this.clear_button.Click += new System.EventHandler(this.clear_button_Click);
            // 
            // submit_button
            // 
            this.submit_button.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.submit_button.Location = new System.Drawing.Point(154, 243);
            this.submit_button.Name = "submit_button";
            this.submit_button.Size = new System.Drawing.Size(70, 24);
            this.submit_button.TabIndex = 16;
            this.submit_button.Text = "Submit";
            this.submit_button.Click += new System.EventHandler(this.submit_button_Click);
            // 
            // status_label
            // 
            this.status_label.Location = new System.Drawing.Point(135, 196);
            this.status_label.Name = "status_label";
            this.status_label.Size = new System.Drawing.Size(100, 18);
            this.status_label.Text = "Status";
            this.status_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // status_textBox
            // 
            this.status_textBox.Location = new System.Drawing.Point(135, 214);
            this.status_textBox.Name = "status_textBox";
            this.status_textBox.Size = new System.Drawing.Size(100, 23);
            this.status_textBox.TabIndex = 23;
            // 
            // NewPrd_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.status_textBox);
            this.Controls.Add(this.status_label);
            this.Controls.Add(this.submit_button);
            this.Controls.Add(this.clear_button);
            this.Controls.Add(this.back_button);
            this.Controls.Add(this.location_textBox);
            this.Controls.Add(this.location_label);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.date_label);
            this.Controls.Add(this.name_textBox);
            this.Controls.Add(this.name_label);
            this.Controls.Add(this.code_textBox);
            this.Controls.Add(this.code_label);
            this.Controls.Add(this.epc_textBox);
            this.Controls.Add(this.epc_label);
            this.Name = "NewPrd_Form";
            this.Text = "Add Product Info";
            this.ResumeLayout(false);
        }
    }
}
