/*
 * Once its window is on screen, creates the Backup folder under cc.FolderDataS and copies every
 * *.wtn file there. While it copies, it names the current file, then closes itself whether or not
 * the copy succeeded.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace WhiteNoise
{
    /// <summary>
    /// Copies the data files (*.wtn of the data folder) into FolderDataS\Backup and closes.
    /// The option (0 at the end of the program) is unused.
    /// </summary>
    public class Z_Backup : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;

        public Z_Backup(int option)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The copy runs in Shown, not Load, so the window is already visible while the copy loop
        /// blocks the UI thread.
        /// </summary>
        private void Z_Backup_Shown(object sender, EventArgs e)
        {
            string backupS = cc.FolderDataS + "\\Backup";
            try
            {
                Directory.CreateDirectory(backupS);
                foreach (string fileS in Directory.GetFiles(cc.FolderDataS, "*.wtn"))
                {
                    label1.Text = "バックアップ中です\r\n\r\n" + Path.GetFileName(fileS);
                    // Forces an immediate repaint, because the loop never returns to the message
                    // loop and the new name would not show otherwise.
                    label1.Refresh();
                    // Overwrites any earlier backup of the same name.
                    File.Copy(fileS, backupS + "\\" + Path.GetFileName(fileS), true);
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the remaining copies, and files copied before it stay in
                // Backup.
                MessageBox.Show("バックアップできませんでした\r\n\r\n" + ex.Message);
            }
            Close();
        }

        private void Z_Backup_Load(object sender, EventArgs e)
        {
            this.Text = "バックアップ";
            label1.Text = "バックアップ中です";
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
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // Z_Backup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 100);
            this.Controls.Add(this.label1);
            this.Name = "Z_Backup";
            this.Text = "Z_Backup";
            this.Load += new System.EventHandler(this.Z_Backup_Load);
            this.Shown += new System.EventHandler(this.Z_Backup_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
