namespace RFID_2
{
    partial class Scanner_Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Button NewPrd;
        private System.Windows.Forms.Button ClearBtn;
        private System.Windows.Forms.Button CloseBtn;
        public System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button CheckPrd;
        private System.Windows.Forms.Button alt_button;
        private System.Windows.Forms.Button remove_button;
        private System.Windows.Forms.Button add_to_path_button;
        private System.Windows.Forms.Button show_shortest_button;
        private System.Windows.Forms.Button start_session_button;
        private System.Windows.Forms.Button end_session_button;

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
            this.NewPrd = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.ClearBtn = new System.Windows.Forms.Button();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.CheckPrd = new System.Windows.Forms.Button();
            this.alt_button = new System.Windows.Forms.Button();
            this.remove_button = new System.Windows.Forms.Button();
            this.add_to_path_button = new System.Windows.Forms.Button();
            this.show_shortest_button = new System.Windows.Forms.Button();
            this.start_session_button = new System.Windows.Forms.Button();
            this.end_session_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // NewPrd
            // 
            this.NewPrd.Location = new System.Drawing.Point(3, 258);
            this.NewPrd.Name = "NewPrd";
            this.NewPrd.Size = new System.Drawing.Size(112, 25);
            this.NewPrd.TabIndex = 0;
            this.NewPrd.Text = "Add New Product";
            this.NewPrd.Click += new System.EventHandler(this.NewPrd_Click);
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(3, 6);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(232, 130);
            this.listBox1.TabIndex = 1;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // ClearBtn
            // 
            this.ClearBtn.Location = new System.Drawing.Point(121, 204);
            this.ClearBtn.Name = "ClearBtn";
            this.ClearBtn.Size = new System.Drawing.Size(112, 25);
            this.ClearBtn.TabIndex = 3;
            this.ClearBtn.Text = "Clear All";
            this.ClearBtn.Click += new System.EventHandler(this.ClearBtn_Click);
            // 
            // CloseBtn
            // 
            this.CloseBtn.Location = new System.Drawing.Point(121, 259);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(112, 24);
            this.CloseBtn.TabIndex = 4;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // CheckPrd
            // 
            this.CheckPrd.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.CheckPrd.Location = new System.Drawing.Point(3, 173);
            this.CheckPrd.Name = "CheckPrd";
            this.CheckPrd.Size = new System.Drawing.Size(112, 25);
            this.CheckPrd.TabIndex = 5;
            this.CheckPrd.Text = "Check Product";
            this.CheckPrd.Click += new System.EventHandler(this.CheckPrd_Click);
            // 
            // alt_button
            // 
            this.alt_button.Location = new System.Drawing.Point(121, 173);
            this.alt_button.Name = "alt_button";
            this.alt_button.Size = new System.Drawing.Size(112, 25);
            this.alt_button.TabIndex = 6;
            this.alt_button.Text = "Edit EPC";
            this.alt_button.Click += new System.EventHandler(this.alt_button_Click);
            // 
            // remove_button
            // 
            this.remove_button.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.remove_button.Location = new System.Drawing.Point(3, 204);
            this.remove_button.Name = "remove_button";
            this.remove_button.Size = new System.Drawing.Size(112, 25);
            this.remove_button.TabIndex = 7;
            this.remove_button.Text = "Remove(selected)";
            this.remove_button.Click += new System.EventHandler(this.remove_button_Click);
            // 
            // add_to_path_button
            // 
            this.add_to_path_button.Location = new System.Drawing.Point(3, 232);
            this.add_to_path_button.Name = "add_to_path_button";
            this.add_to_path_button.Size = new System.Drawing.Size(112, 25);
            this.add_to_path_button.TabIndex = 8;
            this.add_to_path_button.Text = "Add To Path";
            this.add_to_path_button.Click += new System.EventHandler(this.add_to_path_button_Click);
            // 
            // show_shortest_button
            // 
            this.show_shortest_button.Location = new System.Drawing.Point(121, 232);
            this.show_shortest_button.Name = "show_shortest_button";
            this.show_shortest_button.Size = new System.Drawing.Size(112, 25);
            this.show_shortest_button.TabIndex = 9;
            this.show_shortest_button.Text = "Shortest Path";
            this.show_shortest_button.Click += new System.EventHandler(this.show_shortest_button_Click);
            // 
            // start_session_button
            // 
            this.start_session_button.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.start_session_button.Location = new System.Drawing.Point(3, 143);
            this.start_session_button.Name = "start_session_button";
            this.start_session_button.Size = new System.Drawing.Size(112, 25);
            this.start_session_button.TabIndex = 10;
            this.start_session_button.Text = "Start Session";
            this.start_session_button.Click += new System.EventHandler(this.start_session_button_Click);
            // 
            // end_session_button
            // 
            this.end_session_button.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.end_session_button.Location = new System.Drawing.Point(121, 143);
            this.end_session_button.Name = "end_session_button";
            this.end_session_button.Size = new System.Drawing.Size(112, 25);
            this.end_session_button.TabIndex = 11;
            this.end_session_button.Text = "End Session";
            this.end_session_button.Click += new System.EventHandler(this.end_session_button_Click);
            // 
            // Scanner_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 290);
            this.Controls.Add(this.end_session_button);
            this.Controls.Add(this.start_session_button);
            this.Controls.Add(this.show_shortest_button);
            this.Controls.Add(this.add_to_path_button);
            this.Controls.Add(this.remove_button);
            this.Controls.Add(this.alt_button);
            this.Controls.Add(this.CheckPrd);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.ClearBtn);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.NewPrd);
            this.Name = "Scanner_Form";
            this.Text = "Scanner";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Scanner_Form_Closing);
            this.ResumeLayout(false);
        }
    }
}
