/*
 * Shows a small borderless dialog whose look and buttons depend on an option number passed to the
 * constructor with the message text. The constructor builds a rounded outline and a coloured pen
 * for that option. Load applies the text, colours, visible controls, window shape and centred
 * position, and Paint strokes the outline on every repaint. Option 9 adds a masked input box whose
 * text is copied to cc.CommS when OK fires. The mouse handlers let the user drag the window by its
 * body, and the caller reads DialogResult to tell OK from Cancel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WhiteNoise
{
    public class Z_Msg : Form
    {
        //フォーム間の受け渡し
        private int Option;
        private string MsgS;

        //フォームサイズ移動変更
        private Point MousePoint;

        /// <summary>
        /// The path and pen are built once in the constructor, stroked on every Paint and freed in
        /// Dispose.
        /// </summary>
        private GraphicsPath GraPath;
        private Pen GraPen;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Button buttonOK;
        private Button buttonCancel;
        private TextBox textBox1;

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {

            // Only option 9 shows the text box, so only then is its text kept; cancelling leaves
            // cc.CommS as it was.
            if (Option == 9) { cc.CommS = textBox1.Text; }

            DialogResult = DialogResult.OK;
            Close();
        }

        public Z_Msg(string msgS, int option)
        {

            InitializeComponent();

            MsgS = msgS;
            Option = option;


            GraPath = new System.Drawing.Drawing2D.GraphicsPath();

            int wd, ht, r;
            int z = 10;
            int y = 10;
            wd = 370;
            ht = 125;
            r = 10;

            // The outline is a 370 by 125 rectangle from (10, 10) with corners of radius 10: four
            // straight edges joined clockwise by quarter arcs, starting with the top-right arc
            // from 270° to 360°.
            GraPath.AddLine(z + r, y, z + wd - r, y);
            GraPath.AddArc(z + wd - 2 * r, y, 2 * r, 2 * r, 270, 90);
            GraPath.AddLine(z + wd, y + r, z + wd, y + ht - r);
            GraPath.AddArc(z + wd - 2 * r, y + ht - 2 * r, 2 * r, 2 * r, 0, 90);
            GraPath.AddLine(z + wd - r, y + ht, z + r, y + ht);
            GraPath.AddArc(z, y + ht - 2 * r, 2 * r, 2 * r, 90, 90);
            GraPath.AddLine(z, y + ht - r, z, y + r);
            GraPath.AddArc(z, y, 2 * r, 2 * r, 180, 90);

            // Values other than 0, 1 and 9 fall back to the option 0 pen, and every pen is 15
            // pixels wide.
            switch (Option)
            {
                case 0:
                    GraPen = new Pen(System.Drawing.Color.DarkGray, 15);
                    break;
                case 1:
                    GraPen = new Pen(Color.FromArgb(94, 55, 46), 15);
                    break;
                case 9:
                    GraPen = new Pen(Color.FromArgb(71, 107, 45), 15);
                    break;
                default:
                    GraPen = new Pen(System.Drawing.Color.DarkGray, 15);
                    break;
            }
        }

        private void Z_Msg_Load(object sender, EventArgs e)
        {
            //フォームサイズ移動変更

            this.Text = "";
            label1.Text = MsgS;
            FormBorderStyle = FormBorderStyle.None;
            this.Font = cc.FontFix;

            // Buttons are moved off-screen rather than hidden, so they remain Visible and Enter or
            // Esc, wired through AcceptButton and CancelButton below, can still reach their Click
            // handlers. Options 0 and 1 therefore close as Cancel on Esc, and option 9 stores the
            // typed text on Enter.
            if (Option == 0)
            {
                buttonCancel.Location = new Point(-100, -100);
                label1.ForeColor = System.Drawing.Color.Black;
                textBox1.Visible = false;
                this.BackColor = System.Drawing.Color.LightGray;
            }
            if (Option == 1)
            {
                buttonCancel.Location = new Point(-100, -100);
                label1.ForeColor = System.Drawing.Color.White;
                textBox1.Visible = false;
                this.BackColor = Color.FromArgb(84, 45, 36);
            }
            if(Option == 9)
            {
                buttonOK.Location = new Point(-100, -100);
                label1.ForeColor = System.Drawing.Color.White;
                this.BackColor = Color.FromArgb(51, 87, 25);

                // Focus() fails while the form is not yet shown; ActiveControl takes effect on show.
                this.ActiveControl = textBox1;
            }

            //丸い形の窓にする
            int x = 6, y = 6, panelRound = 8;
            // The inset is taken after the border is removed above, so a 300 by 150 form starts
            // from the rectangle (6, 6, 288, 138).
            Rectangle rectSunken = new Rectangle(x, y,
                            this.Width - 2 * x, this.Height - 2 * y);
            GraphicsPath a_Path = cc.RoundRect(rectSunken, panelRound, panelRound);
            this.Region = new Region(a_Path);


            AcceptButton = buttonOK;
            CancelButton = buttonCancel;

            // With cc.FormLeft 100, cc.FormWidth 800 and Width 300, Left becomes 100 + (800 - 300)
            // / 2 = 350; Top follows the same rule.
            this.Left = cc.FormLeft + (cc.FormWidth - this.Width) / 2;
            this.Top = cc.FormTop + (cc.FormHeight - this.Height) / 2;
        }

        private void Z_Msg_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Records the client-area point where the drag began; MouseMove measures from it.
                MousePoint = new Point(e.X, e.Y);
            }
        }

        private void Z_Msg_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // The form moves with the cursor, so the grabbed point stays under it and
                // MousePoint needs no update: a press at (40, 20) and then a move event at (45,
                // 18) shift the form 5 right and 2 up.
                this.Left = (this.Left + e.X - MousePoint.X);
                this.Top = (this.Top + e.Y - MousePoint.Y);
            }
        }

        private void Z_Msg_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawPath(GraPen, GraPath);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Pen and path are created on every path through the constructor, so both exist
                // here.
                GraPen.Dispose();
                GraPath.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(170, 64);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(230, 64);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(35, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "閉";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(25, 66);
            this.textBox1.Name = "textBox1";
            this.textBox1.PasswordChar = '*';
            this.textBox1.Size = new System.Drawing.Size(190, 19);
            this.textBox1.TabIndex = 4;
            // 
            // Z_Msg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 111);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.label1);
            this.Name = "Z_Msg";
            this.Text = "Z_Msg";
            this.Load += new System.EventHandler(this.Z_Msg_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Z_Msg_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Z_Msg_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Z_Msg_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
