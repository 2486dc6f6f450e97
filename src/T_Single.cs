/*
 * A dialog form built around a list box and a rich text box. Its button handlers set the rich text
 * box's line spacing through a Win32 message, choose its font with a Z_FontSimple dialog, write
 * the list to a file with cc.List2File, and print it with a Z_PrnSimple dialog. The font exchange
 * goes through cc.FontComm, which is set before the font dialog opens and read back after it
 * closes.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace WhiteNoise
{
public partial class T_Single : Form
	{
	// 行間設定
	public const int IDC_EDIT_LINESPACE = 1037;
	/// <summary>
	/// Rich edit message number, built as WM_USER (0x400) plus 71.
	/// </summary>
	private const int EM_SETPARAFORMAT = (0x400 + 71);
	private const uint PFM_LINESPACING = 0x00000100;

	[DllImport("user32.dll", EntryPoint = "SetDlgItemInt")]
	private static extern Boolean SetDlgItemInt(
		IntPtr hDlg,		// handle of the dialog box
		int nIDDlgItem,	// identifier of control
		uint uValue,	// value to set
		Boolean bSigned);

	[DllImport("user32.dll", EntryPoint = "GetDlgItemInt")]
	private static extern uint GetDlgItemInt(
		IntPtr hDlg,
		int nIDDlgItem,
		IntPtr lpTranslated,
		Boolean bSigned);

	[DllImport("User32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Winapi)]
		static extern int SendMessage(
			IntPtr hwnd,
			int msg,
			IntPtr wparam,
			ref PARAFORMAT2 pf2);
	// 行間設定

	const int CSIDL_PERSONAL = 5;
	[DllImport("shell32.dll")] 
	private static extern bool SHGetSpecialFolderPath(
		IntPtr hwndOwner, [Out] System.Text.StringBuilder lpszPath, int nFolder, bool fCreate);

	/// <summary>
	/// The buffer holds 255 characters, and the call's boolean result is not checked.
	/// </summary>
	private string getPath(int folderCSIDL)
		{
		StringBuilder myPath = new StringBuilder(255);
		SHGetSpecialFolderPath(IntPtr.Zero, myPath, folderCSIDL, false);
		return(myPath.ToString());
		}

	private Label label1;
	private Label label2;
	private Label label3;
	private TextBox textBox1;
	private TextBox textBox2;
	private TextBox textBox3;
	private ListBox listBox1;
	private Button buttonLineSpace;
	private Button buttonFirstList;
	private Label label5;
	private TextBox textBox5;
	private Button buttonList2File;
	private Label label99;
	private Button buttonCancel;
		private Button buttonPrn;
	private Label label8;
	private Button buttonOK;
	private RichTextBox richTextBox1;
	private Button buttonFont;
	private NumericUpDown numericUpDown1;
	private Label label9;
	private TextBox textBox9;
	private Panel panel1;
	private PictureBox pictureBox1;
	PrintDialog printDialog1;
	private PrintDocument printDocument1;
	private System.ComponentModel.IContainer components;

	private byte FlagDsp; 
	private int SelNo;

	private void buttonLineSpace_Click(object sender, EventArgs e)
		{
		// cbSize must equal the marshalled struct size, or the control may reject the message.
		int size = Marshal.SizeOf(typeof(PARAFORMAT2));
		PARAFORMAT2 pf2 = new PARAFORMAT2();
		pf2.cbSize = (uint)size;
		pf2.dwMask = PFM_LINESPACING;
		// Rule 4 makes dyLineSpacing an exact spacing in twips, so 500 twips is about 0.35 inch
		// per line.
		pf2.bLineSpacingRule = 4;
		pf2.dyLineSpacing = 500;
		// The caret or selection is saved here because SelectAll replaces it.
		int nSelStart = richTextBox1.SelectionStart;
		int nSelLength = richTextBox1.SelectionLength;
		// EM_SETPARAFORMAT only changes the selected paragraphs, so selecting everything applies
		// the spacing to the whole text.
		richTextBox1.SelectAll();
		SendMessage(richTextBox1.Handle, EM_SETPARAFORMAT, IntPtr.Zero, ref pf2);
		richTextBox1.Select(nSelStart, nSelLength);
		}

	private void buttonFirstList_Click(object sender, EventArgs e)
		{
		FirstList();
		}

	private void buttonFont_Click(object sender, System.EventArgs e)
		{
		cc.FontArrayMake();
		Activate();

		// The dialog starts from the text box's current font and writes its choice back into
		// cc.FontComm.
		cc.FontComm = this.richTextBox1.Font;
		Z_FontSimple font_dlg = new Z_FontSimple(1,1);

		// On cancel the text box font stays as it was.
		if(DialogResult.OK != font_dlg.ShowDialog())
			{
			font_dlg.Dispose();
			return;
			}
		font_dlg.Dispose();
		// The font is assigned even when cc.FontComm is null; only the label update is skipped in
		// that case.
		this.richTextBox1.Font = cc.FontComm;
		if(null != cc.FontComm)
			{
			this.label9.Text = cc.FontInfo(cc.FontComm,1);
			}
		}

	private void buttonList2File_Click(object sender, EventArgs e)
		{
		cc.List2File(listBox1,0);
		MessageBox.Show("Completed");
		}

	private void buttonOK_Click(object sender, EventArgs e)
		{
		// OK does nothing unless the list box has focus, and then it acts like a double-click.
		if(listBox1.Focused)
			{
			listBox1_DoubleClick(sender,e);
			}
		}

	private void buttonPrn_Click(object sender, EventArgs e)
		{
		// An empty list shows a message instead of opening the print dialog.
		if(listBox1.Items.Count <= 0)
			{
			MessageBox.Show("印刷させる症例はありません");
			return;
			}

		Z_PrnSimple prn_dlg = new Z_PrnSimple(cc.List2Text(listBox1),0,1);
		prn_dlg.ShowDialog();
		prn_dlg.Dispose();
		}
	}
}
