/*
 * The constructor only stores the two options. Load fills the list and preselects the current
 * cc.FontComm, each selection previews that face in label1, and OK or a double click builds the
 * new font from name, size box and bold box. Cancel and Esc return DialogResult.Cancel with
 * cc.FontComm unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WhiteNoise
{
    /// <summary>
    /// Font picker over the list cc.FontArrayMake built. It starts at cc.FontComm and OK puts the
    /// chosen font there. withSize 1 offers the size, withBold 1 the bold style.
    /// </summary>
    public class Z_FontSimple : Form
    {
        /// <summary>
        /// A value of 1 shows the matching control, and any other value hides it. OK still reads
        /// the hidden control's value.
        /// </summary>
        private int WithSize, WithBold;

        private System.ComponentModel.IContainer components = null;
        private ListBox listBox1;
        private NumericUpDown numericUpDown1;
        private CheckBox checkBold;
        private Label label1;
        private Button buttonOK;
        private Button buttonCancel;

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With no selection (SelectedIndex -1) the dialog stays open.
            if (listBox1.SelectedIndex < 0)
            {
                MessageBox.Show("フォントを選択してください");
                return;
            }
            FontStyle style = checkBold.Checked ? FontStyle.Bold : FontStyle.Regular;
            // The size always comes from the box, even when the box is hidden: 12 from
            // InitializeComponent, or cc.FontComm's size as Load set it.
            cc.FontComm = new Font(listBox1.SelectedItem.ToString(), (float) numericUpDown1.Value, style);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            buttonOK_Click(sender, e);
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The preview is always drawn at 12 points, whatever the size box says.
            if (listBox1.SelectedIndex >= 0)
                label1.Font = new Font(listBox1.SelectedItem.ToString(), 12f);
        }

        public Z_FontSimple(int withSize, int withBold)
        {
            InitializeComponent();

            WithSize = withSize;
            WithBold = withBold;
        }

        private void Z_FontSimple_Load(object sender, EventArgs e)
        {
            this.Text = "フォントの選択";
            label1.Text = "Aa あア亜 123";
            listBox1.Items.Clear();
            for (int i = 0; i < cc.FontNameSA.Length; i++)
            {
                // Only fonts with a regular style can be made with new Font(name, size).
                if (cc.FontNameSA[i] != "" && cc.FontCA[i] == 'R')
                    listBox1.Items.Add(cc.FontNameSA[i]);
            }
            numericUpDown1.Visible = WithSize == 1;
            checkBold.Visible = WithBold == 1;
            if (cc.FontComm != null)
            {
                // A name that is not in the list gives IndexOf -1, which leaves nothing selected.
                listBox1.SelectedIndex = listBox1.Items.IndexOf(cc.FontComm.Name);
                // Clamps to the box's range of 5 to 48, because setting Value outside it throws: a
                // 72-point font shows 48 and a 3-point font shows 5.
                numericUpDown1.Value = Math.Max(numericUpDown1.Minimum, Math.Min(numericUpDown1.Maximum, (decimal) cc.FontComm.SizeInPoints));
                checkBold.Checked = cc.FontComm.Bold;
            }

            MaximizeBox = false;
            MinimizeBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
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
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.checkBold = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(15, 15);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(260, 280);
            this.listBox1.TabIndex = 0;
            this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.DecimalPlaces = 1;
            this.numericUpDown1.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numericUpDown1.Location = new System.Drawing.Point(290, 15);
            this.numericUpDown1.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(80, 19);
            this.numericUpDown1.TabIndex = 1;
            this.numericUpDown1.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // checkBold
            // 
            this.checkBold.AutoSize = true;
            this.checkBold.Location = new System.Drawing.Point(290, 50);
            this.checkBold.Name = "checkBold";
            this.checkBold.Size = new System.Drawing.Size(48, 16);
            this.checkBold.TabIndex = 2;
            this.checkBold.Text = "太字";
            this.checkBold.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 305);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "label1";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(290, 240);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(290, 270);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Z_FontSimple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 340);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBold);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.listBox1);
            this.Name = "Z_FontSimple";
            this.Text = "Z_FontSimple";
            this.Load += new System.EventHandler(this.Z_FontSimple_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
