/*
 * A small fixed-size dialog listing A to Z. Use Selected Letter stores the chosen item's text in
 * selectedLetter and hides the form, while Cancel hides it and leaves selectedLetter as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Final_Project_Scrabble
{
    public class SelectALetterMenu : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ListBox lstSelectALetter;
        private Label lblSelectALetter;
        private Button btnCancel;
        private Button btnUseSelectedLetter;

        public string selectedLetter = null;

        public SelectALetterMenu()
        {
            InitializeComponent();
            // Preselects A so the use button has an item to read.
            lstSelectALetter.SelectedIndex = 0;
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
            this.lstSelectALetter = new ListBox();
            this.lblSelectALetter = new Label();
            this.btnCancel = new Button();
            this.btnUseSelectedLetter = new Button();
            this.SuspendLayout();
            // 
            // lstSelectALetter
            // 
            this.lstSelectALetter.FormattingEnabled = true;
            this.lstSelectALetter.Items.AddRange(new object[] {
                "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M",
                "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z"});
            this.lstSelectALetter.Location = new Point(163, 12);
            this.lstSelectALetter.Name = "lstSelectALetter";
            this.lstSelectALetter.Size = new Size(37, 121);
            this.lstSelectALetter.TabIndex = 0;
            // 
            // lblSelectALetter
            // 
            this.lblSelectALetter.AutoSize = true;
            this.lblSelectALetter.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSelectALetter.Location = new Point(12, 12);
            this.lblSelectALetter.Name = "lblSelectALetter";
            this.lblSelectALetter.Size = new Size(130, 36);
            this.lblSelectALetter.TabIndex = 1;
            this.lblSelectALetter.Text = "Select The Letter \r\nYou Want To Use:";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(12, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(130, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnUseSelectedLetter
            // 
            this.btnUseSelectedLetter.Location = new Point(12, 64);
            this.btnUseSelectedLetter.Name = "btnUseSelectedLetter";
            this.btnUseSelectedLetter.Size = new Size(130, 40);
            this.btnUseSelectedLetter.TabIndex = 3;
            this.btnUseSelectedLetter.Text = "Use Selected Letter\r\n";
            this.btnUseSelectedLetter.UseVisualStyleBackColor = true;
            this.btnUseSelectedLetter.Click += new EventHandler(this.btnUseSelectedLetter_Click);
            // 
            // SelectALetterMenu
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(212, 156);
            this.Controls.Add(this.btnUseSelectedLetter);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblSelectALetter);
            this.Controls.Add(this.lstSelectALetter);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "SelectALetterMenu";
            this.Text = "Select A Letter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnUseSelectedLetter_Click(object sender, EventArgs e)
        {
            selectedLetter = lstSelectALetter.SelectedItem.ToString();
            // Hide leaves the form undisposed, so selectedLetter can still be read afterwards.
            this.Hide();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Hide();    
        }
    }
}
