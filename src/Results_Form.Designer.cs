namespace RFID_2
{
    partial class Results_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.epc_label = new System.Windows.Forms.Label();
            this.name_textBox = new System.Windows.Forms.TextBox();
            this.name_label = new System.Windows.Forms.Label();
            this.date_label = new System.Windows.Forms.Label();
            this.location_label = new System.Windows.Forms.Label();
            this.code_textBox = new System.Windows.Forms.TextBox();
            this.epc_textBox = new System.Windows.Forms.TextBox();
            this.exp_textBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.location_textBox = new System.Windows.Forms.TextBox();
            this.back_button = new System.Windows.Forms.Button();
            this.status_label = new System.Windows.Forms.Label();
            this.status_textBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // epc_label
            // 
            this.epc_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.epc_label.Location = new System.Drawing.Point(1, 87);
            this.epc_label.Name = "epc_label";
            this.epc_label.Size = new System.Drawing.Size(34, 17);
            this.epc_label.Text = "EPC";
            // 
            // name_textBox
            // 
            this.name_textBox.Location = new System.Drawing.Point(3, 26);
            this.name_textBox.Name = "name_textBox";
            this.name_textBox.ReadOnly = true;
            this.name_textBox.Size = new System.Drawing.Size(232, 23);
            this.name_textBox.TabIndex = 2;
            // 
            // name_label
            // 
            this.name_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.name_label.Location = new System.Drawing.Point(3, 6);
            this.name_label.Name = "name_label";
            this.name_label.Size = new System.Drawing.Size(109, 17);
            this.name_label.Text = "Product Name";
            // 
            // date_label
            // 
            this.date_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.date_label.Location = new System.Drawing.Point(3, 130);
            this.date_label.Name = "date_label";
            this.date_label.Size = new System.Drawing.Size(112, 17);
            this.date_label.Text = "Expiration Date";
            // 
            // location_label
            // 
            this.location_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.location_label.Location = new System.Drawing.Point(3, 173);
            this.location_label.Name = "location_label";
            this.location_label.Size = new System.Drawing.Size(122, 17);
            this.location_label.Text = "Storage Location";
            // 
            // code_textBox
            // 
            this.code_textBox.Location = new System.Drawing.Point(115, 55);
            this.code_textBox.Name = "code_textBox";
            this.code_textBox.ReadOnly = true;
            this.code_textBox.Size = new System.Drawing.Size(120, 23);
            this.code_textBox.TabIndex = 11;
            // 
            // epc_textBox
            // 
            this.epc_textBox.Location = new System.Drawing.Point(32, 84);
            this.epc_textBox.Name = "epc_textBox";
            this.epc_textBox.ReadOnly = true;
            this.epc_textBox.Size = new System.Drawing.Size(203, 23);
            this.epc_textBox.TabIndex = 12;
            // 
            // exp_textBox
            // 
            this.exp_textBox.Location = new System.Drawing.Point(115, 113);
            this.exp_textBox.Multiline = true;
            this.exp_textBox.Name = "exp_textBox";
            this.exp_textBox.ReadOnly = true;
            this.exp_textBox.Size = new System.Drawing.Size(120, 47);
            this.exp_textBox.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(-1, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 23);
            this.label1.Text = "Product Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // location_textBox
            // 
            this.location_textBox.Location = new System.Drawing.Point(131, 167);
            this.location_textBox.Name = "location_textBox";
            this.location_textBox.ReadOnly = true;
            this.location_textBox.Size = new System.Drawing.Size(104, 23);
            this.location_textBox.TabIndex = 20;
            // 
            // back_button
            // 
            this.back_button.Location = new System.Drawing.Point(84, 241);
            this.back_button.Name = "back_button";
            this.back_button.Size = new System.Drawing.Size(70, 26);
            this.back_button.TabIndex = 21;
            this.back_button.Text = "Back";
            this.back_button.Click += new System.EventHandler(this.back_button_Click);
            // 
            // status_label
            // 
            this.status_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.status_label.Location = new System.Drawing.Point(62, 203);
            this.status_label.Name = "status_label";
            this.status_label.Size = new System.Drawing.Size(53, 17);
            this.status_label.Text = "Status";
            this.status_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // status_textBox
            // 
            this.status_textBox.Location = new System.Drawing.Point(131, 197);
            this.status_textBox.Name = "status_textBox";
            this.status_textBox.ReadOnly = true;
            this.status_textBox.Size = new System.Drawing.Size(104, 23);
            this.status_textBox.TabIndex = 29;
            // 
            // Results_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.status_textBox);
            this.Controls.Add(this.status_label);
            this.Controls.Add(this.back_button);
            this.Controls.Add(this.location_textBox);
            this.Controls.Add(this.exp_textBox);
            this.Controls.Add(this.epc_textBox);
            this.Controls.Add(this.code_textBox);
            this.Controls.Add(this.location_label);
            this.Controls.Add(this.date_label);
            this.Controls.Add(this.name_label);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.name_textBox);
            this.Controls.Add(this.epc_label);
            this.Name = "Results_Form";
            this.Text = "Product Information";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label epc_label;
        public System.Windows.Forms.TextBox name_textBox;
        private System.Windows.Forms.Label name_label;
        private System.Windows.Forms.Label date_label;
        private System.Windows.Forms.Label location_label;
        public System.Windows.Forms.TextBox code_textBox;
        public System.Windows.Forms.TextBox epc_textBox;
        public System.Windows.Forms.TextBox exp_textBox;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox location_textBox;
        private System.Windows.Forms.Button back_button;
        private System.Windows.Forms.Label status_label;
        public System.Windows.Forms.TextBox status_textBox;
    }
}
