namespace RFID_2
{
    partial class ShortestPath
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Button next_button;
        private System.Windows.Forms.TextBox ZLPA01_textBox;
        private System.Windows.Forms.TextBox ZLPB03_textBox;
        private System.Windows.Forms.TextBox ZLPC09_textBox;
        private System.Windows.Forms.TextBox ZLPD02_textBox;
        private System.Windows.Forms.TextBox GCE01_textBox;
        private System.Windows.Forms.TextBox ZLPK07_textBox;
        private System.Windows.Forms.TextBox ZLPK08_textBox;
        private System.Windows.Forms.TextBox PBA01_textBox;
        private System.Windows.Forms.TextBox PBK09_textBox;
        private System.Windows.Forms.TextBox PCA03_textBox;
        private System.Windows.Forms.TextBox PCC06_textBox;
        private System.Windows.Forms.TextBox WSS06_textBox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button close_button;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortestPath));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.next_button = new System.Windows.Forms.Button();
            this.ZLPA01_textBox = new System.Windows.Forms.TextBox();
            this.ZLPB03_textBox = new System.Windows.Forms.TextBox();
            this.ZLPC09_textBox = new System.Windows.Forms.TextBox();
            this.ZLPD02_textBox = new System.Windows.Forms.TextBox();
            this.GCE01_textBox = new System.Windows.Forms.TextBox();
            this.ZLPK07_textBox = new System.Windows.Forms.TextBox();
            this.ZLPK08_textBox = new System.Windows.Forms.TextBox();
            this.PBA01_textBox = new System.Windows.Forms.TextBox();
            this.PBK09_textBox = new System.Windows.Forms.TextBox();
            this.PCA03_textBox = new System.Windows.Forms.TextBox();
            this.PCC06_textBox = new System.Windows.Forms.TextBox();
            this.WSS06_textBox = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.close_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // next_button
            // 
            this.next_button.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.next_button.Location = new System.Drawing.Point(145, 241);
            this.next_button.Name = "next_button";
            this.next_button.Size = new System.Drawing.Size(90, 26);
            this.next_button.TabIndex = 22;
            this.next_button.Text = "Next";
            this.next_button.Click += new System.EventHandler(this.next_button_Click);
            // 
            // ZLPA01_textBox
            // 
            this.ZLPA01_textBox.Location = new System.Drawing.Point(11, 178);
            this.ZLPA01_textBox.Name = "ZLPA01_textBox";
            this.ZLPA01_textBox.ReadOnly = true;
            this.ZLPA01_textBox.Size = new System.Drawing.Size(54, 23);
            this.ZLPA01_textBox.TabIndex = 24;
            this.ZLPA01_textBox.Text = "ZLPA01";
            // 
            // ZLPB03_textBox
            // 
            this.ZLPB03_textBox.Location = new System.Drawing.Point(11, 148);
            this.ZLPB03_textBox.Name = "ZLPB03_textBox";
            this.ZLPB03_textBox.ReadOnly = true;
            this.ZLPB03_textBox.Size = new System.Drawing.Size(54, 23);
            this.ZLPB03_textBox.TabIndex = 25;
            this.ZLPB03_textBox.Text = "ZLPB03";
            // 
            // ZLPC09_textBox
            // 
            this.ZLPC09_textBox.Location = new System.Drawing.Point(11, 117);
            this.ZLPC09_textBox.Name = "ZLPC09_textBox";
            this.ZLPC09_textBox.ReadOnly = true;
            this.ZLPC09_textBox.Size = new System.Drawing.Size(54, 23);
            this.ZLPC09_textBox.TabIndex = 26;
            this.ZLPC09_textBox.Text = "ZLPC09";
            // 
            // ZLPD02_textBox
            // 
            this.ZLPD02_textBox.Location = new System.Drawing.Point(11, 86);
            this.ZLPD02_textBox.Name = "ZLPD02_textBox";
            this.ZLPD02_textBox.ReadOnly = true;
            this.ZLPD02_textBox.Size = new System.Drawing.Size(54, 23);
            this.ZLPD02_textBox.TabIndex = 27;
            this.ZLPD02_textBox.Text = "ZLPD02";
            // 
            // GCE01_textBox
            // 
            this.GCE01_textBox.Location = new System.Drawing.Point(11, 55);
            this.GCE01_textBox.Name = "GCE01_textBox";
            this.GCE01_textBox.ReadOnly = true;
            this.GCE01_textBox.Size = new System.Drawing.Size(54, 23);
            this.GCE01_textBox.TabIndex = 28;
            this.GCE01_textBox.Text = "GCE01";
            // 
            // ZLPK07_textBox
            // 
            this.ZLPK07_textBox.Location = new System.Drawing.Point(58, 14);
            this.ZLPK07_textBox.Name = "ZLPK07_textBox";
            this.ZLPK07_textBox.ReadOnly = true;
            this.ZLPK07_textBox.Size = new System.Drawing.Size(54, 23);
            this.ZLPK07_textBox.TabIndex = 29;
            this.ZLPK07_textBox.Text = "ZLPK07";
            // 
            // ZLPK08_textBox
            // 
            this.ZLPK08_textBox.Location = new System.Drawing.Point(126, 14);
            this.ZLPK08_textBox.Name = "ZLPK08_textBox";
            this.ZLPK08_textBox.ReadOnly = true;
            this.ZLPK08_textBox.Size = new System.Drawing.Size(54, 23);
            this.ZLPK08_textBox.TabIndex = 30;
            this.ZLPK08_textBox.Text = "ZLPK08";
            // 
            // PBA01_textBox
            // 
            this.PBA01_textBox.Location = new System.Drawing.Point(174, 55);
            this.PBA01_textBox.Name = "PBA01_textBox";
            this.PBA01_textBox.ReadOnly = true;
            this.PBA01_textBox.Size = new System.Drawing.Size(54, 23);
            this.PBA01_textBox.TabIndex = 31;
            this.PBA01_textBox.Text = "PBA01";
            // 
            // PBK09_textBox
            // 
            this.PBK09_textBox.Location = new System.Drawing.Point(174, 86);
            this.PBK09_textBox.Name = "PBK09_textBox";
            this.PBK09_textBox.ReadOnly = true;
            this.PBK09_textBox.Size = new System.Drawing.Size(54, 23);
            this.PBK09_textBox.TabIndex = 32;
            this.PBK09_textBox.Text = "PBK09";
            // 
            // PCA03_textBox
            // 
            this.PCA03_textBox.Location = new System.Drawing.Point(174, 117);
            this.PCA03_textBox.Name = "PCA03_textBox";
            this.PCA03_textBox.ReadOnly = true;
            this.PCA03_textBox.Size = new System.Drawing.Size(54, 23);
            this.PCA03_textBox.TabIndex = 33;
            this.PCA03_textBox.Text = "PCA03";
            // 
            // PCC06_textBox
            // 
            this.PCC06_textBox.Location = new System.Drawing.Point(174, 148);
            this.PCC06_textBox.Name = "PCC06_textBox";
            this.PCC06_textBox.ReadOnly = true;
            this.PCC06_textBox.Size = new System.Drawing.Size(54, 23);
            this.PCC06_textBox.TabIndex = 34;
            this.PCC06_textBox.Text = "PCC06";
            // 
            // WSS06_textBox
            // 
            this.WSS06_textBox.Location = new System.Drawing.Point(174, 178);
            this.WSS06_textBox.Name = "WSS06_textBox";
            this.WSS06_textBox.ReadOnly = true;
            this.WSS06_textBox.Size = new System.Drawing.Size(54, 23);
            this.WSS06_textBox.TabIndex = 35;
            this.WSS06_textBox.Text = "WSS06";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(237, 233);
            // 
            // close_button
            // 
            this.close_button.Location = new System.Drawing.Point(3, 241);
            this.close_button.Name = "close_button";
            this.close_button.Size = new System.Drawing.Size(90, 26);
            this.close_button.TabIndex = 37;
            this.close_button.Text = "Close";
            this.close_button.Click += new System.EventHandler(this.close_button_Click);
            // 
            // ShortestPath
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.close_button);
            this.Controls.Add(this.WSS06_textBox);
            this.Controls.Add(this.PCC06_textBox);
            this.Controls.Add(this.PCA03_textBox);
            this.Controls.Add(this.PBK09_textBox);
            this.Controls.Add(this.PBA01_textBox);
            this.Controls.Add(this.ZLPK08_textBox);
            this.Controls.Add(this.ZLPK07_textBox);
            this.Controls.Add(this.GCE01_textBox);
            this.Controls.Add(this.ZLPD02_textBox);
            this.Controls.Add(this.ZLPC09_textBox);
            this.Controls.Add(this.ZLPB03_textBox);
            this.Controls.Add(this.ZLPA01_textBox);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.next_button);
            this.Name = "ShortestPath";
            this.Text = "Shortest Path";
            this.ResumeLayout(false);
        }
    }
}
