/*
 * The constructor only stores placement and options. Load applies them together with the captions
 * from cc.Comm0S to cc.Comm3S, and OK copies the text into cc.CommS before closing. Cancel and Esc
 * leave cc.CommS as it was, so only DialogResult.OK means the value is new.
 */
using System;
using System.Windows.Forms;

namespace WhiteNoise
{
    /// <summary>
    /// One-line input. cc.Comm0S is the title, cc.Comm1S the label before the box, cc.Comm2S the
    /// explanation and cc.Comm3S the cancel button's caption. OK puts the text into cc.CommS; Esc
    /// cancels. Position and size 0 mean centred on the menu window at the designed size; ime 1
    /// turns the IME on; maxLength 0 means no limit.
    /// </summary>
    public class Z_Input : Form
    {
        private int DlgLeft, DlgTop, DlgWidth, DlgHeight, Ime, MaxLength;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private Button buttonOK;
        private Button buttonCancel;

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            cc.CommS = textBox1.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        public Z_Input(int left, int top, int width, int height, int ime, int maxLength)
        {
            InitializeComponent();

            DlgLeft = left;
            DlgTop = top;
            DlgWidth = width;
            DlgHeight = height;
            Ime = ime;
            MaxLength = maxLength;
        }

        private void Z_Input_Load(object sender, EventArgs e)
        {
            this.Text = cc.Comm0S;
            label1.Text = cc.Comm1S;
            label2.Text = cc.Comm2S;
            buttonCancel.Text = cc.Comm3S == "" ? "Cancel" : cc.Comm3S;
            // The box always starts empty, with no default text.
            textBox1.Text = "";
            // Any ime value other than 1 disables the IME rather than merely leaving it off.
            textBox1.ImeMode = Ime == 1 ? ImeMode.On : ImeMode.Disable;
            if (MaxLength > 0)
                textBox1.MaxLength = MaxLength;
            if (cc.FontFix != null)
                this.Font = cc.FontFix;

            MaximizeBox = false;
            MinimizeBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;

            // Size is applied before position so that the centring below uses the new size. A
            // negative value is treated like 0.
            if (DlgWidth > 0)
                this.Width = DlgWidth;
            if (DlgHeight > 0)
                this.Height = DlgHeight;
            // Example: width 500, cc.FormLeft 100 and cc.FormWidth 1000 give Left 100 + 500 / 2 =
            // 350.
            this.Left = DlgLeft > 0 ? DlgLeft : cc.FormLeft + (cc.FormWidth - this.Width) / 2;
            this.Top = DlgTop > 0 ? DlgTop : cc.FormTop + (cc.FormHeight - this.Height) / 2;
            textBox1.Focus();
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
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "label2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(20, 75);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(360, 19);
            this.textBox1.TabIndex = 2;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(220, 110);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(305, 110);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Z_Input
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 150);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Name = "Z_Input";
            this.Text = "Z_Input";
            this.Load += new System.EventHandler(this.Z_Input_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
