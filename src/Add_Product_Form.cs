/*
 * Keeps the tag code given to the constructor until a button is pressed. Yes passes the code to a
 * new NewPrd_Form, shows that form and then closes this one, and the new form stays open on its
 * own. No only closes. InitializeComponent gives the label no text, so the question comes from
 * whatever fills the public confirm_label.
 */
using System;
using System.Windows.Forms;

namespace RFID_2
{
    /// <summary>
    /// Asks whether an unknown tag should be added as a new product; Yes opens Add Product Info
    /// with the tag code filled in.
    /// </summary>
    public class Add_Product_Form : Form
    {
        private string epc;
        NewPrd_Form new_prd;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        public System.Windows.Forms.Label confirm_label;
        private System.Windows.Forms.Button yes_button;
        private System.Windows.Forms.Button no_button;

        public Add_Product_Form(string epc_value)
        {
            InitializeComponent();
            epc = epc_value;
        }

        private void yes_button_Click(object sender, EventArgs e)
        {
            new_prd = new NewPrd_Form(epc);
            new_prd.Show();
            this.Close();
        }

        private void no_button_Click(object sender, EventArgs e)
        {
            this.Close();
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
            this.confirm_label = new System.Windows.Forms.Label();
            this.yes_button = new System.Windows.Forms.Button();
            this.no_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // confirm_label
            // 
            this.confirm_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.confirm_label.Location = new System.Drawing.Point(3, 40);
            this.confirm_label.Name = "confirm_label";
            this.confirm_label.Size = new System.Drawing.Size(232, 120);
            this.confirm_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // yes_button
            // 
            this.yes_button.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.yes_button.Location = new System.Drawing.Point(24, 190);
            this.yes_button.Name = "yes_button";
            this.yes_button.Size = new System.Drawing.Size(80, 30);
            this.yes_button.TabIndex = 1;
            this.yes_button.Text = "Yes";
            this.yes_button.Click += new System.EventHandler(this.yes_button_Click);
            // 
            // no_button
            // 
            this.no_button.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.no_button.Location = new System.Drawing.Point(134, 190);
            this.no_button.Name = "no_button";
            this.no_button.Size = new System.Drawing.Size(80, 30);
            this.no_button.TabIndex = 2;
            this.no_button.Text = "No";
            this.no_button.Click += new System.EventHandler(this.no_button_Click);
            // 
            // Add_Product_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.no_button);
            this.Controls.Add(this.yes_button);
            this.Controls.Add(this.confirm_label);
            this.Name = "Add_Product_Form";
            this.Text = "Add Product";
            this.ResumeLayout(false);
        }
    }
}
