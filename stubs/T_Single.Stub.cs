// STAND-IN: the half of T_Single that is not part of this source (its controls, constructor,
// FirstList, listBox1_DoubleClick and PARAFORMAT2). It lays out the declared controls, lists the
// current year's receipt items and shows a double-clicked row in richTextBox1. See README.md.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WhiteNoise
{
public partial class T_Single
	{
	[StructLayout(LayoutKind.Sequential)]
	private struct PARAFORMAT2
		{
		public uint cbSize;
		public uint dwMask;
		public short wNumbering;
		public short wReserved;
		public int dxStartIndent;
		public int dxRightIndent;
		public int dxOffset;
		public short wAlignment;
		public short cTabCount;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public int[] rgxTabs;
		public int dySpaceBefore;
		public int dySpaceAfter;
		public int dyLineSpacing;
		public short sStyle;
		public byte bLineSpacingRule;
		public byte bOutlineLevel;
		public short wShadingWeight;
		public short wShadingStyle;
		public short wNumberingStart;
		public short wNumberingStyle;
		public short wNumberingTab;
		public short wBorderSpace;
		public short wBorderWidth;
		public short wBorders;
		}

	public T_Single()
		{
		InitializeComponent();
		}

	// Lists the receipt items of the current year: number, code, name and points.
	private void FirstList()
		{
		byte[] countB = new byte[4];
		cc.InitNen(cc.Today, 0);
		cc.FileRead("nen", ref countB, cc.AdrRcptCount, 4);
		int n = Math.Min(cc.Byte2Int(countB, 0, 4), cc.RrPcodeA.Length);
		listBox1.Items.Clear();
		for(int i = 0; i < n; i++)
			{
			listBox1.Items.Add(string.Format("{0,4} {1,9} {2}  {3}点", i + 1, cc.RrPcodeA[i], cc.RrNameSA[i], cc.RrTenA[i]));
			}
		label99.Text = string.Format("{0} 件", n);
		}

	private void listBox1_DoubleClick(object sender, EventArgs e)
		{
		if(listBox1.SelectedIndex < 0)
			{
			return;
			}
		SelNo = listBox1.SelectedIndex;
		richTextBox1.Text = listBox1.Items[SelNo].ToString();
		}

	private void buttonCancel_Click(object sender, EventArgs e)
		{
		Close();
		}

	private void T_Single_Load(object sender, EventArgs e)
		{
		this.Text = "診療行為項目";
		if(cc.FontFix != null)
			{
			listBox1.Font = cc.FontFix;
			richTextBox1.Font = cc.FontFix;
			label9.Text = cc.FontInfo(cc.FontFix, 1);
			}
		AcceptButton = buttonOK;
		CancelButton = buttonCancel;
		FirstList();
		}

	protected override void Dispose(bool disposing)
		{
		if(disposing && (components != null))
			{
			components.Dispose();
			}
		base.Dispose(disposing);
		}

	private static Button NewButton(string textS, int x, int y, EventHandler click)
		{
		Button button = new Button();
		button.Text = textS;
		button.SetBounds(x, y, 110, 28);
		button.Click += click;
		return button;
		}

	private static Label NewLabel(string textS, int x, int y)
		{
		Label label = new Label();
		label.Text = textS;
		label.AutoSize = true;
		label.Location = new Point(x, y);
		return label;
		}

	private void InitializeComponent()
		{
		this.components = new System.ComponentModel.Container();
		this.label1 = NewLabel("年", 10, 12);
		this.label2 = NewLabel("月", 110, 12);
		this.label3 = NewLabel("日", 210, 12);
		this.label5 = NewLabel("検索", 310, 12);
		this.label8 = NewLabel("", 10, 420);
		this.label9 = NewLabel("", 370, 420);
		this.label99 = NewLabel("", 10, 40);
		this.textBox1 = new TextBox();
		this.textBox1.SetBounds(40, 8, 60, 20);
		this.textBox2 = new TextBox();
		this.textBox2.SetBounds(140, 8, 60, 20);
		this.textBox3 = new TextBox();
		this.textBox3.SetBounds(240, 8, 60, 20);
		this.textBox5 = new TextBox();
		this.textBox5.SetBounds(350, 8, 120, 20);
		this.textBox9 = new TextBox();
		this.textBox9.SetBounds(490, 8, 120, 20);
		this.listBox1 = new ListBox();
		this.listBox1.SetBounds(10, 60, 350, 350);
		this.listBox1.HorizontalScrollbar = true;
		this.listBox1.DoubleClick += new EventHandler(this.listBox1_DoubleClick);
		this.richTextBox1 = new RichTextBox();
		this.richTextBox1.SetBounds(370, 60, 370, 350);
		this.buttonFirstList = NewButton("リスト", 10, 450, this.buttonFirstList_Click);
		this.buttonList2File = NewButton("ファイルへ", 125, 450, this.buttonList2File_Click);
		this.buttonPrn = NewButton("印刷", 240, 450, this.buttonPrn_Click);
		this.buttonFont = NewButton("フォント", 355, 450, this.buttonFont_Click);
		this.buttonLineSpace = NewButton("行間", 470, 450, this.buttonLineSpace_Click);
		this.buttonOK = NewButton("OK", 585, 450, this.buttonOK_Click);
		this.buttonCancel = NewButton("閉じる", 630, 8, this.buttonCancel_Click);
		this.numericUpDown1 = new NumericUpDown();
		this.numericUpDown1.SetBounds(620, 40, 60, 20);
		this.panel1 = new Panel();
		this.panel1.SetBounds(700, 40, 40, 16);
		this.pictureBox1 = new PictureBox();
		this.pictureBox1.SetBounds(0, 0, 40, 16);
		this.panel1.Controls.Add(this.pictureBox1);
		this.printDialog1 = new PrintDialog();
		this.printDocument1 = new System.Drawing.Printing.PrintDocument();
		this.printDialog1.Document = this.printDocument1;
		this.SuspendLayout();
		this.ClientSize = new Size(760, 490);
		this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.label5, this.label8, this.label9, this.label99, this.textBox1, this.textBox2, this.textBox3, this.textBox5, this.textBox9, this.listBox1, this.richTextBox1, this.buttonFirstList, this.buttonList2File, this.buttonPrn, this.buttonFont, this.buttonLineSpace, this.buttonOK, this.buttonCancel, this.numericUpDown1, this.panel1 });
		this.Name = "T_Single";
		this.Load += new EventHandler(this.T_Single_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
		}
	}
}
