/*
 * Shows a small fixed-size dialog with the program name and cc.Version, centred on the menu
 * window, and closes with DialogResult.OK however it is dismissed.
 */
using System;
using System.Windows.Forms;

namespace WhiteNoise
{
    /// <summary>
    /// Version information: the program name and cc.Version.
    /// </summary>
    public class About : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Button buttonOK;

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        public About()
        {
            InitializeComponent();
        }

        private void About_Load(object sender, EventArgs e)
        {
            this.Text = "バージョン情報";
            label1.Text = "WhiteNoise\r\n\r\n" + string.Format("バージョン  {0}", cc.Version);
            MaximizeBox = false;
            MinimizeBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // OK is both the accept and the cancel button, so Enter and Esc close the dialog
            // exactly as a click does.
            AcceptButton = buttonOK;
            CancelButton = buttonOK;
            // Integer division centres on the menu window: with cc.FormWidth 801 and Width 316,
            // the left edge is cc.FormLeft + 485 / 2 = cc.FormLeft + 242.
            this.Left = cc.FormLeft + (cc.FormWidth - this.Width) / 2;
            this.Top = cc.FormTop + (cc.FormHeight - this.Height) / 2;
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
            this.label1 = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(200, 100);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 140);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.label1);
            this.Name = "About";
            this.Text = "About";
            this.Load += new System.EventHandler(this.About_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
