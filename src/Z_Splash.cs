/*
 * Shows a borderless start-up window, centred on the screen and left out of the taskbar, with
 * white text on a dark green background.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WhiteNoise
{
    /// <summary>
    /// Borderless window shown while FormMain_Load prepares the data files; the option (0) is unused.
    /// </summary>
    public class Z_Splash : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;

        public Z_Splash(int option)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Colours and text are set in Load, before the window is first painted.
        /// </summary>
        private void Z_Splash_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(51, 87, 25);
            label1.ForeColor = Color.White;
            label1.Text = "WhiteNoise\r\n\r\n起動しています...";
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
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // Z_Splash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 120);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Z_Splash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Z_Splash";
            this.Load += new System.EventHandler(this.Z_Splash_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
