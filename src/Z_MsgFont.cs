/*
 * Shows the text held in cc.CommS in a read-only, borderless dialog sized by the caller, with OK
 * and, unless opt is 0, Cancel in the bottom-right corner. The constructor only stores the size
 * and opt; Load does all the layout. It picks colours from cc.OpColor, centres the window,
 * stretches the text box over the whole form and pads its text. The result goes back through
 * DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WhiteNoise
{
    public class Z_MsgFont : Form
    {
        /// <summary>
        /// 0 moves Cancel out of sight; any other value shows both buttons.
        /// </summary>
        private byte Opt;
        private int DlgHeight, DlgWidth;

        private System.ComponentModel.IContainer components = null;
        private Button buttonOK;
        private Button buttonCancel;
        private RichTextBox richTextBox99;
        private TextBox textBox99;

        //ボタン
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        //フォーム初期化
        public Z_MsgFont(int width, int height, byte opt)
        {
            InitializeComponent();

            DlgWidth = width;
            DlgHeight = height;
            Opt = opt;

        }

        private void Z_MsgFont_Load(object sender, EventArgs e)
        {

            this.Text = "";

            textBox99.Font = cc.FontMeiryo;
            textBox99.Text = cc.CommS;
            textBox99.ReadOnly = true;

            if (cc.OpColor == 1)
            {
                this.BackColor = cc.ColorGeneralBack;
                this.ForeColor = cc.ColorGeneralFore;
                textBox99.BackColor = cc.ColorGeneralBack;
                textBox99.ForeColor = cc.ColorGeneralFore;
            }
            else
            {
                this.BackColor = SystemColors.Window;
                this.ForeColor = SystemColors.WindowText;
                textBox99.BackColor = SystemColors.Window;
                textBox99.ForeColor = SystemColors.WindowText;
            }

            //非表示となる要素
            MaximizeBox = false;
            MinimizeBox = false;

            //Alt+F4抑制
            FormBorderStyle = FormBorderStyle.None;

            // ダイアログサイズ固定
            this.Width = DlgWidth;
            this.Height = DlgHeight;
            // With DlgWidth 600 and cc.FormWidth 800, Left is cc.FormLeft + 100.
            this.Left = cc.FormLeft + (cc.FormWidth - DlgWidth) / 2;
            this.Top = cc.FormTop + (cc.FormHeight - DlgHeight) / 2;

            textBox99.Left = 0;
            textBox99.Top = 0;
            // The text box covers the whole form, so the buttons below sit on top of it.
            textBox99.Width = DlgWidth;
            textBox99.Height = DlgHeight;

            //ボタンサイズ固定
            buttonOK.Font = cc.FontMeiryo;
            // With DlgWidth 600, OK spans x 400 to 480 and Cancel 500 to 580, both 50 pixels above
            // the bottom edge.
            buttonOK.Left = DlgWidth - 200;
            buttonOK.Top = this.Height - 50;
            buttonOK.Width = 80;
            buttonOK.Height = 35;
            buttonOK.BackColor = System.Drawing.SystemColors.Window;
            buttonOK.ForeColor = System.Drawing.SystemColors.WindowText;

            //ボタンサイズ固定
            buttonCancel.Font = cc.FontMeiryo;
            buttonCancel.Left = DlgWidth - 100;
            buttonCancel.Top = this.Height - 50;
            buttonCancel.Width = 80;
            buttonCancel.Height = 35;
            buttonCancel.BackColor = System.Drawing.SystemColors.Window;
            buttonCancel.ForeColor = System.Drawing.SystemColors.WindowText;

            if (Opt == 0)
            {
                // Moved off-screen rather than hidden, so Esc through CancelButton can still reach
                // it.
                buttonCancel.Left = -100;
                buttonCancel.Top = -100;
            }

            //EscキーでCancel処理 各ボタン時に ESC に代わるオペレーションを登録 ダイアログボックスを閉じるボタンと認識される
            CancelButton = buttonCancel;

            //EnterキーでOK処理
            AcceptButton = buttonOK;

            //ボタンを前に持ってくる
            buttonCancel.BringToFront();
            // textBox99 was added to Controls first, which puts it on top of the z-order; without
            // these calls the full-size text box would cover both buttons.
            buttonOK.BringToFront();


            // EM_SETRECT sets the edit control's formatting rectangle: text keeps 15 pixels from
            // the left and right edges, so a client area 600 wide lays text out between x 15 and
            // 585.
            cc.RECT rect;
            rect.Left = 15;                               //パディング
            rect.Top = textBox99.ClientRectangle.Top;
            rect.Right = textBox99.ClientRectangle.Right - 15;  //ノートパッドサイズ
            rect.Bottom = textBox99.ClientRectangle.Bottom;

            cc.SendMessage(textBox99.Handle, cc.EM_SETRECT, System.IntPtr.Zero, ref rect);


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
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.richTextBox99 = new System.Windows.Forms.RichTextBox();
            this.textBox99 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(285, 92);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(145, 58);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(355, 170);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(115, 36);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // richTextBox99
            // 
            this.richTextBox99.Location = new System.Drawing.Point(400, 218);
            this.richTextBox99.Name = "richTextBox99";
            this.richTextBox99.Size = new System.Drawing.Size(120, 90);
            this.richTextBox99.TabIndex = 1;
            this.richTextBox99.Text = "";
            // 
            // textBox99
            // 
            this.textBox99.Location = new System.Drawing.Point(50, 58);
            this.textBox99.Multiline = true;
            this.textBox99.Name = "textBox99";
            this.textBox99.Size = new System.Drawing.Size(200, 194);
            this.textBox99.TabIndex = 3;
            // 
            // Z_MsgFont
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 338);
            this.Controls.Add(this.textBox99);
            this.Controls.Add(this.richTextBox99);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Z_MsgFont";
            this.Text = "Z_MsgFont";
            this.Load += new System.EventHandler(this.Z_MsgFont_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
