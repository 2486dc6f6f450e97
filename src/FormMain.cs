/*
 * Runs the main menu window of a desktop application: a scrollable panel of ninety flat buttons
 * grouped under eight headings, driven by mouse and keyboard. FormMain_Load fills shared state in
 * cc, checks and creates yearly data files, and builds the buttons in a fixed order that gives
 * each menu its number. ButtonAlign then lays the buttons out and fills the RowcolA grid, which
 * ButtonFocus and the key handler read. A single click arms Timer1, while a double click or Enter
 * calls ButtonClick at once; ButtonClick runs its checks and opens the dialog for cc.Menu. Closing
 * stores the window geometry and the focused button for the next start.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WhiteNoise.Properties;

namespace WhiteNoise
{
    public class FormMain : Form
    {
        /// <summary>
        /// Scratch buffer shared by almost every file read, file write and byte conversion in this
        /// class. Its contents mean something only right after the call that filled it, so never
        /// carry a value in it across another cc call. The largest read here is 60 bytes.
        /// </summary>
        private byte[] AnyB = new byte[300];
        /// <summary>
        /// Menu buttons indexed by menu number from 1 to cc.Mtotal; index 0 is never assigned.
        /// Stays null until FormMain_Load builds it, and FormMain_Resize tests for that null.
        /// </summary>
        private Button[] ButtonA;
        /// <summary>
        /// Single-instance lock created in the constructor. The static field keeps the Mutex object
        /// referenced for the life of the process, so ownership is not lost while the application
        /// runs.
        /// </summary>
        private static Mutex _mutex;
        /// <summary>
        /// Layout grid [row, col] holding the menu number shown in that cell, with 0 for an empty
        /// cell. ButtonAlign rebuilds it, No2Rowcol searches it, and ButtonFocus and
        /// FormMain_PreviewKeyDown move through it. FormMain_Load allocates it as Rowz by Colz.
        /// </summary>
        private int[,] RowcolA;
        /// <summary>
        /// Remembered column for Up and Down moves. Those keys search leftward from Col but leave
        /// it unchanged, so passing through a short row and into a full one returns to the original
        /// column.
        /// </summary>
        private int Col;
        /// <summary>
        /// Column count of RowcolA (20). ButtonAlign caps buttons per row at Colz - 1, which keeps
        /// the col + 1 lookup in the Right key handler inside the array.
        /// </summary>
        private int Colz;
        /// <summary>
        /// Row count of RowcolA (100). That allows one button per row for all ninety buttons, which
        /// is the layout ButtonAlign produces when the window is very narrow.
        /// </summary>
        private int Rowz;
        /// <summary>
        /// Index of the last grid row that holds a button. Ctrl+End and Page Down jump to it, and
        /// ButtonFocus scrolls to pictureBox1 for any row at or past it.
        /// </summary>
        private int RowLast;
        /// <summary>
        /// Menu number of the highlighted button. ButtonFocus repaints this button to its normal
        /// colors before it highlights the new one, so the value must always name the button that
        /// is currently painted. It is saved at close and restored at load.
        /// </summary>
        private int FocusNo;
        /// <summary>
        /// Menu number of the exit button, the last button Load creates. At startup a saved focus
        /// on this button is replaced with button 1.
        /// </summary>
        private int FocusNoEnd;
        /// <summary>
        /// Reading of cc.Swatch taken at the last single click; Timer1_Tick waits until more than
        /// 300 ms have passed since this value.
        /// </summary>
        private long SwatchMs;
        /// <summary>
        /// Set to 1 by a single click and cleared at the top of ButtonClick. While it is 1,
        /// Timer1_Tick calls ButtonClick once the 300 ms wait is over.
        /// </summary>
        private int FlagClick;
        /// <summary>
        /// Created in FormMain_Load rather than in InitializeComponent. It ticks every 100 ms for
        /// the whole session.
        /// </summary>
        private System.Windows.Forms.Timer Timer1;
        private IContainer components;
        /// <summary>
        /// label1 through label8 are the eight section headings. ButtonAlign sets their text and
        /// position, ButtonColor sets their colors, and FormMain_Load sets their font.
        /// </summary>
        private Label label1;
        /// <summary>
        /// Scrolling container for the headings, the menu buttons and the two picture boxes.
        /// ButtonAlign sizes it to fill the client area below the menu strip.
        /// </summary>
        private Panel panel1;
        /// <summary>
        /// Empty marker that ButtonAlign places at the panel origin. ButtonFocus scrolls to it when
        /// the first row gains focus, so the first heading above that row stays visible.
        /// </summary>
        private PictureBox pictureBox0;
        /// <summary>
        /// Empty marker that ButtonAlign places one button height below the last row. ButtonFocus
        /// scrolls to it when the last row gains focus, so that row is not left at the bottom edge.
        /// </summary>
        private PictureBox pictureBox1;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem MenuFile;
        private ToolStripMenuItem MenuFileExit;
        private ToolStripMenuItem MenuHelp;
        /// <summary>
        /// Enabled or disabled each time the Help menu opens, according to cc.FlagFloatManual.
        /// </summary>
        private ToolStripMenuItem MenuHelpManual;
        /// <summary>
        /// Enabled or disabled each time the Help menu opens, according to cc.FlagFloatFirst.
        /// </summary>
        private ToolStripMenuItem MenuHelpFirst;
        private ToolStripMenuItem MenuHelpAbout;
        /// <summary>
        /// Places the panel, the headings and every button for the current cc.FormWidth, then
        /// refills RowcolA to match. It walks menu numbers 1 to cc.Mtotal in order and starts a new
        /// section at 1, 11, 22, 33, 43, 55, 66 and 78. Those numbers match the order in which
        /// FormMain_Load assigns menu numbers, so adding or moving a menu there means changing
        /// these thresholds as well. It ends with Col at 0 and FocusNo at 1, so callers must
        /// repaint the focus afterwards.
        /// </summary>
        private void ButtonAlign()
        {
            // The top 25 pixels of the client area are left for the menu strip; the panel fills
            // everything below them.
            this.panel1.Size = new Size(this.ClientRectangle.Width, this.ClientRectangle.Height - 25);
            this.panel1.Location = new Point(0, 25);
            // Clears the whole grid first, because a wider earlier layout would otherwise leave
            // numbers in cells the new layout does not use. Navigation treats 0 as empty.
            for (int i = 0; i < this.RowcolA.GetLength(0); ++i)
            {
                for (int j = 0; j < this.RowcolA.GetLength(1); ++j)
                    this.RowcolA[i, j] = 0;
            }
            // Left margin, button width and button height in pixels. The column pitch is width +
            // 1, which leaves a one-pixel gap between neighbouring buttons.
            int left = 20;
            int width = 100;
            int height = 40;
            this.pictureBox0.Size = new Size(width, height);
            this.pictureBox0.Location = new Point(0, 0);
            int row = 0;
            // Columns per row come from cc.FormWidth, not from the panel width. Example: a
            // FormWidth of 1000 gives (1000 - 20 - 30) / 101 = 9. If the result is 1 or less,
            // every button wraps and ends up on a row of its own.
            int colMax = (cc.FormWidth - left - 30) / (width + 1);
            int col = 0;
            int wrapped = 0;
            string line = "";
            // Builds the underline tail shared by all headings, using colMax - 2 copies of the
            // segment; for colMax 9 that is 7 copies. When colMax is 2 or less the loop adds
            // nothing.
            for (int i = 0; i < colMax - 2; ++i)
                line += "＿＿＿＿＿＿";
            this.label1.Text = "＿＿＿ 診療入力、領収書 ＿＿＿" + line;
            this.label2.Text = "＿＿＿ 患者登録、検索 ＿＿＿＿" + line;
            this.label3.Text = "＿＿＿ レセプト ＿＿＿＿＿＿＿" + line;
            this.label4.Text = "＿＿＿ 診療集計 ＿＿＿＿＿＿＿" + line;
            this.label5.Text = "＿＿＿ 患者リスト ＿＿＿＿＿＿" + line;
            this.label6.Text = "＿＿＿ 項目作成 ＿＿＿＿＿＿＿" + line;
            this.label7.Text = "＿＿＿ 帳簿関係 ＿＿＿＿＿＿＿" + line;
            this.label8.Text = "＿＿＿ その他 ＿＿＿＿＿＿＿＿" + line;
            // The cap is applied after the heading tails are built, so the tails still grow with
            // very wide windows. Example: a width that gives 25 columns is cut to 19, which keeps
            // col + 1 inside RowcolA.
            if (colMax > this.Colz - 1)
                colMax = this.Colz - 1;
            // posX and posY form the pixel cursor for the next button. posY starts one button
            // height down from the panel top, below pictureBox0.
            int posX = left;
            int posY = height;
            for (int no = 1; no <= cc.Mtotal; ++no)
            {
                // The first section heading goes at the starting cursor, and its buttons begin 20
                // pixels lower, in grid row 0.
                if (no == 1)
                {
                    posX = left;
                    this.label1.Location = new Point(posX, posY);
                    posY += 20;
                    row = 0;
                    col = 0;
                }
                // Each later section starts at a fixed menu number. Headings take 20 pixels of
                // vertical space but no grid row, so keyboard moves go straight from the last row
                // of one section to the first row of the next.
                if (no == 11)
                {
                    // A partly filled row (col > 0) is closed by moving down one button height
                    // plus 10 pixels and advancing the grid row. If the previous button wrapped,
                    // col is already 0 and the row already advanced, so no empty row is inserted.
                    if (col > 0)
                    {
                        posY += height + 10;
                        ++row;
                    }
                    posX = left;
                    this.label2.Location = new Point(posX, posY);
                    posY += 20;
                    col = 0;
                }
                if (no == 22)
                {
                    if (col > 0)
                    {
                        posY += height + 10;
                        ++row;
                    }
                    posX = left;
                    this.label3.Location = new Point(posX, posY);
                    posY += 20;
                    col = 0;
                }
                if (no == 33)
                {
                    if (col > 0)
                    {
                        posY += height + 10;
                        ++row;
                    }
                    posX = left;
                    this.label4.Location = new Point(posX, posY);
                    posY += 20;
                    col = 0;
                }
                if (no == 43)
                {
                    if (col > 0)
                    {
                        posY += height + 10;
                        ++row;
                    }
                    posX = left;
                    this.label5.Location = new Point(posX, posY);
                    posY += 20;
                    col = 0;
                }
                if (no == 55)
                {
                    if (col > 0)
                    {
                        posY += height + 10;
                        ++row;
                    }
                    posX = left;
                    this.label6.Location = new Point(posX, posY);
                    posY += 20;
                    col = 0;
                }
                if (no == 66)
                {
                    if (col > 0)
                    {
                        posY += height + 10;
                        ++row;
                    }
                    posX = left;
                    this.label7.Location = new Point(posX, posY);
                    posY += 20;
                    col = 0;
                }
                if (no == 78)
                {
                    if (col > 0)
                    {
                        posY += height + 10;
                        ++row;
                    }
                    posX = left;
                    this.label8.Location = new Point(posX, posY);
                    posY += 20;
                    col = 0;
                }
                // Size and position are set on every pass because layout runs again whenever the
                // window is resized.
                this.ButtonA[no].Size = new Size(width, height);
                this.ButtonA[no].Location = new Point(posX, posY);
                // The menu number comes back from the button's Name, which FormMain_Load sets to
                // the button's own index, so each cell holds a value from 1 to cc.Mtotal.
                this.RowcolA[row, col] = cc.Str2Int(this.ButtonA[no].Name);
                ++col;
                // Reset for every button, so after the loop it reports only whether the last
                // button caused a wrap.
                wrapped = 0;
                posX = left + col * (width + 1);
                // A full row wraps to the left margin 5 pixels lower. Rows inside a section are
                // spaced 5 pixels apart and sections 10 pixels apart. Example with colMax 9: after
                // the ninth button col is 9, so the tenth button starts row + 1 at column 0.
                if (col >= colMax)
                {
                    posX = left;
                    posY += height + 5;
                    col = 0;
                    ++row;
                    wrapped = 1;
                }
            }
            // Scans column 0 from the bottom up. Rows fill from the left, so every used row has a
            // button in column 0, and the first non-empty row found is the last row. If no row
            // qualifies, RowLast stays 0.
            this.RowLast = 0;
            for (int i = this.Rowz - 1; i >= 0; --i)
            {
                if (this.RowcolA[i, 0] > 0)
                {
                    this.RowLast = i;
                    break;
                }
            }
            // When the last button wrapped, posY already points at an unused row; stepping back
            // puts pictureBox1 exactly one height below the real last row.
            if (wrapped == 1)
                posY -= height + 5;
            this.pictureBox1.Size = new Size(width, height);
            this.pictureBox1.Location = new Point(left, posY + height);
            // Callers get column 0 and focus number 1 back; FormMain_Resize and FormMain_ResizeEnd
            // then paint that focus with ButtonFocus(0, 0).
            this.Col = 0;
            this.FocusNo = 1;
        }

        /// <summary>
        /// Opens the feature for cc.Menu after a chain of checks, and the caller must set cc.Menu
        /// first. Each failed check shows a message and returns without opening anything; two of
        /// them end the process. Called from a double click, from Enter and from Timer1_Tick. When
        /// a dialog opens and closes, focus goes back to the button that was chosen.
        /// </summary>
        private void ButtonClick()
        {
            // Cleared first because Timer1 keeps ticking while the modal dialogs below are open.
            // Without this, an armed single click would call this method again for the same click.
            this.FlagClick = 0;
            int row;
            int col;
            // Grid position of the chosen button, taken now so that focus can return to it after
            // the dialog closes.
            this.No2Rowcol(cc.Menu, out row, out col);
            this.Col = col;
            string message;
            // A nonzero result from cc.FileRandomCheck shows its message and ends the process at
            // once, before any dialog opens. FormMain_Load passes the random stamp to
            // cc.FileWrite.
            if (cc.FileRandomCheck(out message) > 0)
            {
                MessageBox.Show(message);
                Process.GetCurrentProcess().Kill();
            }
            else
            {
                int fontChange = 0;
                // The font size cc.FontSizeOptimal reports for the current screen; the checks
                // below compare the stored setting with it.
                float fontSize = cc.FontSizeOptimal();
                // A stored size of 0 means no user setting. A nonzero size outside 5 to 18 is
                // reset to 0 and passed to cc.FileWrite with the same "pat", 306 and 4 arguments
                // used for the replacement size further down.
                if (cc.OpFontSizeDsp != 0.0 && (cc.OpFontSizeDsp < 5.0 || cc.OpFontSizeDsp > 18.0))
                {
                    cc.OpFontSizeDsp = 0.0f;
                    cc.Float2Byte(cc.OpFontSizeDsp, ref this.AnyB);
                    cc.FileWrite("pat", this.AnyB, 306, 4);
                }
                // Fonts are rebuilt when none exist yet or when Font5 differs from the setting.
                // With a setting of 0, Font5.Size never equals it, so in that case the fonts are
                // rebuilt on every menu open.
                if (cc.Font5 == null)
                    fontChange = 1;
                if (fontChange == 0 && cc.OpFontSizeDsp != cc.Font5.Size)
                    fontChange = 1;
                // A setting more than 2 points from the optimal size is replaced and stored.
                // Example: with an optimal size of 11, a setting of 14 is above 13, so the message
                // shows and 11 is used from then on; 12.5 would be kept.
                if (cc.OpFontSizeDsp != 0.0 && (cc.OpFontSizeDsp < fontSize - 2.0 || cc.OpFontSizeDsp > fontSize + 2.0))
                {
                    message = "\r\n" + string.Format("それぞれの画面で表示するフォントのサイズとして{0,5:F1}が\r\n", cc.OpFontSizeDsp) + "指定されていますが、この画面の大きさでは適当ではありません。\r\n\r\n" + string.Format("今後は{0,5:F1}で表示します\r\n", fontSize);
                    MessageBox.Show(message);
                    cc.OpFontSizeDsp = fontSize;
                    cc.Float2Byte(fontSize, ref this.AnyB);
                    cc.FileWrite("pat", this.AnyB, 306, 4);
                    fontChange = 1;
                }
                // Rebuilds the five shared fonts around a base size, using the optimal size when
                // the setting is 0. Each old font is disposed before it is replaced. Example: base
                // 12 gives Font3 to Font7 sizes 10, 11, 12, 13 and 14.
                if (fontChange == 1)
                {
                    float size = cc.OpFontSizeDsp;
                    if (size == 0.0)
                        size = fontSize;
                    if (cc.Font3 != null)
                        cc.Font3.Dispose();
                    cc.Font3 = new Font("ＭＳ ゴシック", size - 2f);
                    if (cc.Font4 != null)
                        cc.Font4.Dispose();
                    cc.Font4 = new Font("ＭＳ ゴシック", size - 1f);
                    if (cc.Font5 != null)
                        cc.Font5.Dispose();
                    cc.Font5 = new Font("ＭＳ ゴシック", size);
                    if (cc.Font6 != null)
                        cc.Font6.Dispose();
                    cc.Font6 = new Font("ＭＳ ゴシック", size + 1f);
                    if (cc.Font7 != null)
                        cc.Font7.Dispose();
                    cc.Font7 = new Font("ＭＳ ゴシック", size + 2f);
                }
                // When cc.OpLan is 1, the versatile and patient state is read again before every
                // menu, not only at startup.
                if (cc.OpLan == 1)
                {
                    cc.InitVersatile();
                    cc.InitPat();
                }
                // The menu password applies only when cc.MenuPassS is non-empty and cc.MenuOpenB
                // flags this menu. Cancelling the prompt returns silently. The check compares
                // cc.CommS, read after the prompt closes, with cc.MenuPassS.
                if (cc.Menu >= 0 && !string.IsNullOrEmpty(cc.MenuPassS) && cc.MenuOpenB[cc.Menu] == 1)
                {
                    Z_Msg zMsg = new Z_Msg("\r\nメニューパスワードを入力してください", 9);
                    if (zMsg.ShowDialog() != DialogResult.OK)
                    {
                        zMsg.Dispose();
                        return;
                    }
                    zMsg.Dispose();
                    if (cc.CommS != cc.MenuPassS)
                    {
                        Z_Msg zMsg2 = new Z_Msg("メニューパスワードが違います\r\n\r\nこのメニューは開くことができません", 1);
                        zMsg2.ShowDialog();
                        zMsg2.Dispose();
                        return;
                    }
                }
                // If the patient file named by cc.FNpatS is missing, only a message appears and
                // nothing opens.
                if (!File.Exists(cc.FNpatS))
                {
                    MessageBox.Show("患者ファイルが存在しません");
                }
                else
                {
                    // Reads 6 bytes at 228 of "pat" and decodes them with cc.CipherIntDecode. If
                    // cc.Version, set in FormMain_Load, is lower than the decoded value, a message
                    // shows and the process ends.
                    cc.FileRead("pat", ref this.AnyB, 228, 6);
                    int version = cc.CipherIntDecode(this.AnyB);
                    if (cc.Version < version)
                    {
                        MessageBox.Show(string.Format("{0} 以降のバージョンを使ってください 0", version));
                        Process.GetCurrentProcess().Kill();
                    }
                    // Window shape guards. The width must be at least 400 pixels, and the integer
                    // quotient of width by height must not exceed 2. Example: 1300 by 600 gives 2
                    // and passes, while 1800 by 600 gives 3 and is refused. Because the division
                    // truncates, any ratio below 3:1 passes.
                    if (this.Width < 400)
                    {
                        MessageBox.Show("横幅が狭すぎるため表示できません");
                    }
                    else
                    {
                        int ratio = this.Width / this.Height;
                        if (ratio > 2)
                        {
                            MessageBox.Show("もう少し縦幅を広げて表示してください");
                        }
                        else
                        {
                            // Once cc.Today reaches a fixed cutoff, only an expiry message appears
                            // and no menu opens. During a short period before that cutoff, a
                            // warning appears and work continues.
                            if (cc.Today >= 20260101)
                            {
                                message = "このアプリケーションは有効期限を過ぎています\r\n" + "下のサイトから新しいものをダウンロードしてください\r\n\r\n" + "　http://software-download.example/\r\n";
                                MessageBox.Show(message);
                            }
                            else
                            {
                                if (cc.Today >= 20251210 && cc.Today < 20260101)
                                {
                                    message = "このアプリケーションの有効期限は今月の末までです\r\n" + "下のサイトから新しいものをダウンロードしてください\r\n\r\n" + "　http://software-download.example/\r\n";
                                    MessageBox.Show(message);
                                }
                                // The trial counter comes from one of two cc routines, picked by
                                // comparing cc.Today with a fixed value. A result from 44 to 53
                                // shows a warning only. At 54 or above, a warning shows and the
                                // six menus in the test below return without opening.
                                int certify = cc.Today < 20250101 ? cc.Certify2024() : cc.Certify2025();
                                if (certify >= 44 && certify < 54)
                                {
                                    message = "試用期間の終了が近づいています\r\nもうすぐ次のメニュー項目が使えなくなります\r\n\n";
                                    MessageBox.Show(message + "レセプト印刷\r\n" + "レセプト総括\r\n" + "個別印刷\r\n" + "電子レセプト\r\n" + "日計表\r\n" + "保険診療内容（月単位）\r\n");
                                }
                                if (certify >= 54)
                                {
                                    message = "試用期間が終了しました\r\n次のメニュー項目が使えません\r\n\n";
                                    MessageBox.Show(message + "レセプト印刷\r\n" + "レセプト総括\r\n" + "個別印刷\r\n" + "電子レセプト\r\n" + "日計表\r\n" + "保険診療内容（月単位）\r\n");
                                    // These six menu numbers match the six entries listed in the
                                    // message above; every other menu still opens after the trial
                                    // ends.
                                    if (cc.Menu == cc.MrPrn || cc.Menu == cc.MrDenshi || (cc.Menu == cc.MrSummary || cc.Menu == cc.MrCustom) || (cc.Menu == cc.MsDay || cc.Menu == cc.MrMonth))
                                        return;
                                }
                                // cc.YearKi and cc.Comm are reset before every dialog, so values
                                // left by an earlier dialog do not carry into the next one.
                                cc.YearKi = 0;
                                cc.Comm = 0;
                                // Dispatch on cc.Menu: each branch creates a modal dialog, waits
                                // for it to close and disposes it. Several menus share one class,
                                // such as X_Listr, X_Listb, X_List3e, S_Ryoshu, S_Meisai and
                                // S_Ten; only cc.Menu, still set while the dialog runs, tells them
                                // apart. A menu number with no branch opens nothing. A new menu
                                // needs an entry in FormMain_Load and a branch here.
                                if (cc.Menu == cc.MeByomeiAdd)
                                {
                                    E_ByomeiAdd eByomeiAdd = new E_ByomeiAdd();
                                    eByomeiAdd.ShowDialog();
                                    eByomeiAdd.Dispose();
                                }
                                else if (cc.Menu == cc.MeByomeiCorrect)
                                {
                                    X_List2h xList2h = new X_List2h();
                                    xList2h.ShowDialog();
                                    xList2h.Dispose();
                                }
                                else if (cc.Menu == cc.MeColor)
                                {
                                    E_Color eColor = new E_Color();
                                    eColor.ShowDialog();
                                    eColor.Dispose();
                                    // The buttons are repainted after this dialog closes, so any
                                    // change to the color settings ButtonColor reads takes effect
                                    // without a restart.
                                    this.ButtonColor();
                                }
                                else if (cc.Menu == cc.MeHyojunYoko)
                                {
                                    E_Ryoshu eRyoshu = new E_Ryoshu();
                                    eRyoshu.ShowDialog();
                                    eRyoshu.Dispose();
                                }
                                else if (cc.Menu == cc.MeIyakuhinAdd)
                                {
                                    E_IyakuhinAdd eIyakuhinAdd = new E_IyakuhinAdd();
                                    eIyakuhinAdd.ShowDialog();
                                    eIyakuhinAdd.Dispose();
                                }
                                else if (cc.Menu == cc.MeIyakuhinDel)
                                {
                                    X_Listb xListb = new X_Listb();
                                    xListb.ShowDialog();
                                    xListb.Dispose();
                                }
                                else if (cc.Menu == cc.MeKohi)
                                {
                                    E_Kohi eKohi = new E_Kohi();
                                    eKohi.ShowDialog();
                                    eKohi.Dispose();
                                }
                                else if (cc.Menu == cc.MeMedicine)
                                {
                                    E_Medicine eMedicine = new E_Medicine();
                                    eMedicine.ShowDialog();
                                    eMedicine.Dispose();
                                }
                                else if (cc.Menu == cc.MeMpass)
                                {
                                    X_Listr xListr = new X_Listr();
                                    xListr.ShowDialog();
                                    xListr.Dispose();
                                }
                                else if (cc.Menu == cc.MeSetting)
                                {
                                    E_Setting eSetting = new E_Setting();
                                    eSetting.ShowDialog();
                                    eSetting.Dispose();
                                    // Repainted for the same reason as after the color dialog.
                                    this.ButtonColor();
                                }
                                else if (cc.Menu == cc.MePost)
                                {
                                    X_List3e xList3e = new X_List3e();
                                    xList3e.ShowDialog();
                                    xList3e.Dispose();
                                }
                                else if (cc.Menu == cc.MeStaffNew)
                                {
                                    X_Listr xListr = new X_Listr();
                                    xListr.ShowDialog();
                                    xListr.Dispose();
                                }
                                else if (cc.Menu == cc.MeStaffOld)
                                {
                                    X_Listr xListr = new X_Listr();
                                    xListr.ShowDialog();
                                    xListr.Dispose();
                                }
                                else if (cc.Menu == cc.MeTekiyoFixed)
                                {
                                    X_Listb xListb = new X_Listb();
                                    xListb.ShowDialog();
                                    xListb.Dispose();
                                }
                                else if (cc.Menu == cc.MeUtility)
                                {
                                    E_Utility eUtility = new E_Utility();
                                    eUtility.ShowDialog();
                                    eUtility.Dispose();
                                }
                                else if (cc.Menu == cc.MfBirth)
                                {
                                    X_Listr xListr = new X_Listr();
                                    xListr.ShowDialog();
                                    xListr.Dispose();
                                }
                                else if (cc.Menu == cc.MfBt)
                                {
                                    X_List3e xList3e = new X_List3e();
                                    xList3e.ShowDialog();
                                    xList3e.Dispose();
                                }
                                else if (cc.Menu == cc.MfFurigana)
                                {
                                    X_Listr xListr = new X_Listr();
                                    xListr.ShowDialog();
                                    xListr.Dispose();
                                }
                                else if (cc.Menu == cc.MfHokensho)
                                {
                                    F_Hokensho fHokensho = new F_Hokensho();
                                    fHokensho.ShowDialog();
                                    fHokensho.Dispose();
                                }
                                else if (cc.Menu == cc.MfLast)
                                {
                                    X_Listr xListr = new X_Listr();
                                    xListr.ShowDialog();
                                    xListr.Dispose();
                                }
                                else if (cc.Menu == cc.MfName)
                                {
                                    X_Listr xListr = new X_Listr();
                                    xListr.ShowDialog();
                                    xListr.Dispose();
                                }
                                else if (cc.Menu == cc.MfPhone)
                                {
                                    X_Listr xListr = new X_Listr();
                                    xListr.ShowDialog();
                                    xListr.Dispose();
                                }
                                else if (cc.Menu == cc.MfShishiki)
                                {
                                    F_Shishiki fShishiki = new F_Shishiki();
                                    fShishiki.ShowDialog();
                                    fShishiki.Dispose();
                                }
                                else if (cc.Menu == cc.MiDenpyo)
                                {
                                    I_Denpyo iDenpyo = new I_Denpyo();
                                    iDenpyo.ShowDialog();
                                    iDenpyo.Dispose();
                                }
                                else if (cc.Menu == cc.MiHenmi)
                                {
                                    X_Listb xListb = new X_Listb();
                                    xListb.ShowDialog();
                                    xListb.Dispose();
                                }
                                else if (cc.Menu == cc.MiHiyoshueki)
                                {
                                    X_List12 xList12 = new X_List12();
                                    xList12.ShowDialog();
                                    xList12.Dispose();
                                }
                                else if (cc.Menu == cc.MiHokensho)
                                {
                                    I_Hokensho iHokensho = new I_Hokensho();
                                    iHokensho.ShowDialog();
                                    iHokensho.Dispose();
                                }
                                else if (cc.Menu == cc.MiJihi)
                                {
                                    S_Ryoshu sRyoshu = new S_Ryoshu();
                                    sRyoshu.ShowDialog();
                                    sRyoshu.Dispose();
                                }
                                else if (cc.Menu == cc.MiKarte)
                                {
                                    I_Karte iKarte = new I_Karte();
                                    iKarte.ShowDialog();
                                    iKarte.Dispose();
                                }
                                else if (cc.Menu == cc.MiKishu)
                                {
                                    X_Listb xListb = new X_Listb();
                                    xListb.ShowDialog();
                                    xListb.Dispose();
                                }
                                else if (cc.Menu == cc.MiMatome)
                                {
                                    S_Ryoshu sRyoshu = new S_Ryoshu();
                                    sRyoshu.ShowDialog();
                                    sRyoshu.Dispose();
                                }
                                else if (cc.Menu == cc.MiMeisaiDay)
                                {
                                    S_Meisai sMeisai = new S_Meisai();
                                    sMeisai.ShowDialog();
                                    sMeisai.Dispose();
                                }
                                else if (cc.Menu == cc.MiMeisaiMonth)
                                {
                                    S_Meisai sMeisai = new S_Meisai();
                                    sMeisai.ShowDialog();
                                    sMeisai.Dispose();
                                }
                                else if (cc.Menu == cc.MiMoneyh)
                                {
                                    S_Ryoshu sRyoshu = new S_Ryoshu();
                                    sRyoshu.ShowDialog();
                                    sRyoshu.Dispose();
                                }
                                else if (cc.Menu == cc.MiOneDay)
                                {
                                    S_Ryoshu sRyoshu = new S_Ryoshu();
                                    sRyoshu.ShowDialog();
                                    sRyoshu.Dispose();
                                }
                                else if (cc.Menu == cc.MiShochi0)
                                {
                                    // The two I_Shochi menus use the same class and differ only in
                                    // the string given to its constructor.
                                    I_Shochi iShochi = new I_Shochi("iShochi0");
                                    iShochi.ShowDialog();
                                    iShochi.Dispose();
                                }
                                else if (cc.Menu == cc.MiShochi1)
                                {
                                    I_Shochi iShochi = new I_Shochi("iShochi1");
                                    iShochi.ShowDialog();
                                    iShochi.Dispose();
                                }
                                else if (cc.Menu == cc.MiZasshu)
                                {
                                    S_Ryoshu sRyoshu = new S_Ryoshu();
                                    sRyoshu.ShowDialog();
                                    sRyoshu.Dispose();
                                }
                                else if (cc.Menu == cc.MkEdit)
                                {
                                    K_Edit kEdit = new K_Edit();
                                    kEdit.ShowDialog();
                                    kEdit.Dispose();
                                }
                                else if (cc.Menu == cc.MkIncome)
                                {
                                    X_Listr xListr = new X_Listr();
                                    xListr.ShowDialog();
                                    xListr.Dispose();
                                }
                                else if (cc.Menu == cc.MkList)
                                {
                                    K_List kList = new K_List();
                                    kList.ShowDialog();
                                    kList.Dispose();
                                }
                                else if (cc.Menu == cc.MkMonth)
                                {
                                    X_List3e xList3e = new X_List3e();
                                    xList3e.ShowDialog();
                                    xList3e.Dispose();
                                }
                                else if (cc.Menu == cc.MkMotocho)
                                {
                                    X_Listb xListb = new X_Listb();
                                    xListb.ShowDialog();
                                    xListb.Dispose();
                                }
                                else if (cc.Menu == cc.MkSearch)
                                {
                                    X_Listb xListb = new X_Listb();
                                    xListb.ShowDialog();
                                    xListb.Dispose();
                                }
                                else if (cc.Menu == cc.MkShiwake)
                                {
                                    X_Listb xListb = new X_Listb();
                                    xListb.ShowDialog();
                                    xListb.Dispose();
                                }
                                else if (cc.Menu == cc.MkTrial)
                                {
                                    X_Listb xListb = new X_Listb();
                                    xListb.ShowDialog();
                                    xListb.Dispose();
                                }
                                else if (cc.Menu == cc.MkWorksheet)
                                {
                                    X_Listb xListb = new X_Listb();
                                    xListb.ShowDialog();
                                    xListb.Dispose();
                                }
                                else if (cc.Menu == cc.Mp2hokensho)
                                {
                                    X_Listr xListr = new X_Listr();
                                    xListr.ShowDialog();
                                    xListr.Dispose();
                                }
                                else if (cc.Menu == cc.MpExport)
                                {
                                    P_Export pExport = new P_Export();
                                    pExport.ShowDialog();
                                    pExport.Dispose();
                                }
                                else if (cc.Menu == cc.MpFree)
                                {
                                    P_Free pFree = new P_Free();
                                    pFree.ShowDialog();
                                    pFree.Dispose();
                                }
                                else if (cc.Menu == cc.MpImport)
                                {
                                    X_Listb xListb = new X_Listb();
                                    xListb.ShowDialog();
                                    xListb.Dispose();
                                }
                                else if (cc.Menu == cc.MpJihi)
                                {
                                    X_List3e xList3e = new X_List3e();
                                    xList3e.ShowDialog();
                                    xList3e.Dispose();
                                }
                                else if (cc.Menu == cc.MpJitsugai)
                                {
                                    X_List3e xList3e = new X_List3e();
                                    xList3e.ShowDialog();
                                    xList3e.Dispose();
                                }
                                else if (cc.Menu == cc.MpKabu)
                                {
                                    X_Listr xListr = new X_Listr();
                                    xListr.ShowDialog();
                                    xListr.Dispose();
                                }
                                else if (cc.Menu == cc.MpKaishibiFix)
                                {
                                    X_Listr xListr = new X_Listr();
                                    xListr.ShowDialog();
                                    xListr.Dispose();
                                }
                                else if (cc.Menu == cc.MpList)
                                {
                                    X_List3e xList3e = new X_List3e();
                                    xList3e.ShowDialog();
                                    xList3e.Dispose();
                                }
                                else if (cc.Menu == cc.MpMemo)
                                {
                                    X_Listr xListr = new X_Listr();
                                    xListr.ShowDialog();
                                    xListr.Dispose();
                                }
                                else if (cc.Menu == cc.MpMonth)
                                {
                                    P_Month pMonth = new P_Month();
                                    pMonth.ShowDialog();
                                    pMonth.Dispose();
                                }
                                else if (cc.Menu == cc.MpNinteisho)
                                {
                                    X_Listr xListr = new X_Listr();
                                    xListr.ShowDialog();
                                    xListr.Dispose();
                                }
                                else if (cc.Menu == cc.MpReg)
                                {
                                    P_Reg pReg = new P_Reg();
                                    pReg.ShowDialog();
                                    pReg.Dispose();
                                }
                                else if (cc.Menu == cc.MpReg2)
                                {
                                    P_Reg2 pReg2 = new P_Reg2();
                                    pReg2.ShowDialog();
                                    pReg2.Dispose();
                                }
                                else if (cc.Menu == cc.MpYear)
                                {
                                    X_Listb xListb = new X_Listb();
                                    xListb.ShowDialog();
                                    xListb.Dispose();
                                }
                                else if (cc.Menu == cc.MpZasshu)
                                {
                                    X_List3e xList3e = new X_List3e();
                                    xList3e.ShowDialog();
                                    xList3e.Dispose();
                                }
                                else if (cc.Menu == cc.MrAdd)
                                {
                                    R_Add rAdd = new R_Add();
                                    rAdd.ShowDialog();
                                    rAdd.Dispose();
                                }
                                else if (cc.Menu == cc.MrBox)
                                {
                                    R_Box rBox = new R_Box();
                                    rBox.ShowDialog();
                                    rBox.Dispose();
                                }
                                else if (cc.Menu == cc.MrCheck)
                                {
                                    X_List3e xList3e = new X_List3e();
                                    xList3e.ShowDialog();
                                    xList3e.Dispose();
                                }
                                else if (cc.Menu == cc.MrCustom)
                                {
                                    R_Custom rCustom = new R_Custom();
                                    rCustom.ShowDialog();
                                    rCustom.Dispose();
                                }
                                else if (cc.Menu == cc.MrDay)
                                {
                                    R_Day rDay = new R_Day();
                                    rDay.ShowDialog();
                                    rDay.Dispose();
                                }
                                else if (cc.Menu == cc.MrDenshi)
                                {
                                    R_Denshi rDenshi = new R_Denshi();
                                    rDenshi.ShowDialog();
                                    rDenshi.Dispose();
                                }
                                else if (cc.Menu == cc.MrFreq)
                                {
                                    R_Freq rFreq = new R_Freq();
                                    rFreq.ShowDialog();
                                    rFreq.Dispose();
                                }
                                else if (cc.Menu == cc.MrList)
                                {
                                    X_List2h xList2h = new X_List2h();
                                    xList2h.ShowDialog();
                                    xList2h.Dispose();
                                }
                                else if (cc.Menu == cc.MrMonth)
                                {
                                    // R_Month is constructed with 0 for this menu.
                                    R_Month rMonth = new R_Month(0);
                                    rMonth.ShowDialog();
                                    rMonth.Dispose();
                                }
                                else if (cc.Menu == cc.MrOption)
                                {
                                    R_Option rOption = new R_Option();
                                    rOption.ShowDialog();
                                    rOption.Dispose();
                                }
                                else if (cc.Menu == cc.MrPatternMake)
                                {
                                    R_PatternMake rPatternMake = new R_PatternMake();
                                    rPatternMake.ShowDialog();
                                    rPatternMake.Dispose();
                                }
                                else if (cc.Menu == cc.MrPatternEdit)
                                {
                                    R_PatternEdit rPatternEdit = new R_PatternEdit();
                                    rPatternEdit.ShowDialog();
                                    rPatternEdit.Dispose();
                                }
                                else if (cc.Menu == cc.MrPrn)
                                {
                                    R_Prn rPrn = new R_Prn();
                                    rPrn.ShowDialog();
                                    rPrn.Dispose();
                                }
                                else if (cc.Menu == cc.MrScreen)
                                {
                                    R_Screen rScreen = new R_Screen();
                                    rScreen.ShowDialog();
                                    rScreen.Dispose();
                                }
                                else if (cc.Menu == cc.MrSearchCode)
                                {
                                    X_List3e xList3e = new X_List3e();
                                    xList3e.ShowDialog();
                                    xList3e.Dispose();
                                }
                                else if (cc.Menu == cc.MrSummary)
                                {
                                    X_Listr xListr = new X_Listr();
                                    xListr.ShowDialog();
                                    xListr.Dispose();
                                }
                                else if (cc.Menu == cc.MrTest)
                                {
                                    X_List3e xList3e = new X_List3e();
                                    xList3e.ShowDialog();
                                    xList3e.Dispose();
                                }
                                else if (cc.Menu == cc.MrTodokede)
                                {
                                    R_Todokede rTodokede = new R_Todokede();
                                    rTodokede.ShowDialog();
                                    rTodokede.Dispose();
                                }
                                else if (cc.Menu == cc.MsDay)
                                {
                                    S_Day sDay = new S_Day();
                                    sDay.ShowDialog();
                                    sDay.Dispose();
                                }
                                else if (cc.Menu == cc.MsMeisaiMonth)
                                {
                                    X_Listb xListb = new X_Listb();
                                    xListb.ShowDialog();
                                    xListb.Dispose();
                                }
                                else if (cc.Menu == cc.MsMatome)
                                {
                                    X_Listb xListb = new X_Listb();
                                    xListb.ShowDialog();
                                    xListb.Dispose();
                                }
                                else if (cc.Menu == cc.MsMontht)
                                {
                                    S_Montht sMontht = new S_Montht();
                                    sMontht.ShowDialog();
                                    sMontht.Dispose();
                                }
                                else if (cc.Menu == cc.MsNewPat)
                                {
                                    S_Ten sTen = new S_Ten();
                                    sTen.ShowDialog();
                                    sTen.Dispose();
                                }
                                else if (cc.Menu == cc.MsTen)
                                {
                                    S_Ten sTen = new S_Ten();
                                    sTen.ShowDialog();
                                    sTen.Dispose();
                                }
                                else if (cc.Menu == cc.MsTrace)
                                {
                                    X_List3e xList3e = new X_List3e();
                                    xList3e.ShowDialog();
                                    xList3e.Dispose();
                                }
                                else if (cc.Menu == cc.MsYeart)
                                {
                                    X_Listb xListb = new X_Listb();
                                    xListb.ShowDialog();
                                    xListb.Dispose();
                                }
                                else if (cc.Menu == cc.MEnd)
                                    this.Close();
                                // Restores Col and the highlight to the grid position taken at the
                                // start. The early returns above skip this, so on those paths
                                // focus stays wherever the click or key left it.
                                this.Col = col;
                                this.ButtonFocus(row, col);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Paints the panel, every button and every heading. With cc.OpColor 1, each button uses
        /// the color pair for its group in cc.ColorBA (1, 2 or 3), and any other group value gets
        /// the general colors. Otherwise everything uses the system Window and WindowText colors.
        /// This removes the focus highlight, so callers follow it with ButtonFocus.
        /// </summary>
        private void ButtonColor()
        {
            if (cc.OpColor == 1)
            {
                this.panel1.BackColor = cc.ColorGeneralBack;
                this.panel1.ForeColor = cc.ColorGeneralFore;
                for (int index = 1; index <= cc.Mtotal; ++index)
                {
                    // Inside the switch, continue moves to the next button; each case sets one
                    // button's two colors.
                    switch (cc.ColorBA[index])
                    {
                        case 1:
                            this.ButtonA[index].BackColor = cc.Color1Back;
                            this.ButtonA[index].ForeColor = cc.Color1Fore;
                            continue;
                        case 2:
                            this.ButtonA[index].BackColor = cc.Color2Back;
                            this.ButtonA[index].ForeColor = cc.Color2Fore;
                            continue;
                        case 3:
                            this.ButtonA[index].BackColor = cc.Color3Back;
                            this.ButtonA[index].ForeColor = cc.Color3Fore;
                            continue;
                        default:
                            this.ButtonA[index].BackColor = cc.ColorGeneralBack;
                            this.ButtonA[index].ForeColor = cc.ColorGeneralFore;
                            continue;
                    }
                }
                this.label1.BackColor = cc.ColorGeneralBack;
                this.label2.BackColor = cc.ColorGeneralBack;
                this.label3.BackColor = cc.ColorGeneralBack;
                this.label4.BackColor = cc.ColorGeneralBack;
                this.label5.BackColor = cc.ColorGeneralBack;
                this.label6.BackColor = cc.ColorGeneralBack;
                this.label7.BackColor = cc.ColorGeneralBack;
                this.label8.BackColor = cc.ColorGeneralBack;
                this.label1.ForeColor = cc.ColorGeneralFore;
                this.label2.ForeColor = cc.ColorGeneralFore;
                this.label3.ForeColor = cc.ColorGeneralFore;
                this.label4.ForeColor = cc.ColorGeneralFore;
                this.label5.ForeColor = cc.ColorGeneralFore;
                this.label6.ForeColor = cc.ColorGeneralFore;
                this.label7.ForeColor = cc.ColorGeneralFore;
                this.label8.ForeColor = cc.ColorGeneralFore;
            }
            else
            {
                this.panel1.BackColor = SystemColors.Window;
                this.panel1.ForeColor = SystemColors.WindowText;
                for (int index = 1; index <= cc.Mtotal; ++index)
                {
                    this.ButtonA[index].BackColor = SystemColors.Window;
                    this.ButtonA[index].ForeColor = SystemColors.WindowText;
                }
                this.label1.BackColor = SystemColors.Window;
                this.label2.BackColor = SystemColors.Window;
                this.label3.BackColor = SystemColors.Window;
                this.label4.BackColor = SystemColors.Window;
                this.label5.BackColor = SystemColors.Window;
                this.label6.BackColor = SystemColors.Window;
                this.label7.BackColor = SystemColors.Window;
                this.label8.BackColor = SystemColors.Window;
                this.label1.ForeColor = SystemColors.WindowText;
                this.label2.ForeColor = SystemColors.WindowText;
                this.label3.ForeColor = SystemColors.WindowText;
                this.label4.ForeColor = SystemColors.WindowText;
                this.label5.ForeColor = SystemColors.WindowText;
                this.label6.ForeColor = SystemColors.WindowText;
                this.label7.ForeColor = SystemColors.WindowText;
                this.label8.ForeColor = SystemColors.WindowText;
            }
        }

        /// <summary>
        /// Moves the highlight from FocusNo to the button in cell (row, col), scrolls it into view
        /// and gives it keyboard focus. An empty cell, or a number out of range, falls back to
        /// button 1. Only the previously focused button is restored, so FocusNo must still name the
        /// button that carries the highlight.
        /// </summary>
        private void ButtonFocus(int row, int col)
        {
            // A FocusNo outside 1 to cc.Mtotal, such as a 0 restored in FormMain_Load, becomes 1
            // before it is used as an index into ButtonA.
            if (this.FocusNo < 1 || this.FocusNo > cc.Mtotal)
                this.FocusNo = 1;
            // Reads the target from the grid; an empty cell gives 0, which the next check turns
            // into 1.
            int no = this.RowcolA[row, col];
            if (no < 1 || no > cc.Mtotal)
                no = 1;
            if (this.FocusNo < 1 || this.FocusNo > cc.Mtotal)
                this.FocusNo = 1;
            // In color mode the old button gets its group colors back, then the new one gets the
            // focus colors. When both are the same button, the focus colors are assigned after the
            // group colors within the same iteration, so the highlight wins.
            if (cc.OpColor == 1)
            {
                for (int i = 1; i <= cc.Mtotal; ++i)
                {
                    if (i == this.FocusNo)
                    {
                        switch (cc.ColorBA[i])
                        {
                            case 1:
                                this.ButtonA[i].BackColor = cc.Color1Back;
                                this.ButtonA[i].ForeColor = cc.Color1Fore;
                                break;
                            case 2:
                                this.ButtonA[i].BackColor = cc.Color2Back;
                                this.ButtonA[i].ForeColor = cc.Color2Fore;
                                break;
                            case 3:
                                this.ButtonA[i].BackColor = cc.Color3Back;
                                this.ButtonA[i].ForeColor = cc.Color3Fore;
                                break;
                            default:
                                this.ButtonA[i].BackColor = cc.ColorGeneralBack;
                                this.ButtonA[i].ForeColor = cc.ColorGeneralFore;
                                break;
                        }
                    }
                    if (i == no)
                    {
                        this.ButtonA[no].BackColor = cc.ColorfBack;
                        this.ButtonA[no].ForeColor = cc.ColorfFore;
                    }
                }
            }
            else
            {
                // Without color mode, only two buttons are touched: the old one returns to the
                // system colors and the new one gets the fixed highlight.
                this.ButtonA[this.FocusNo].BackColor = SystemColors.Window;
                this.ButtonA[this.FocusNo].ForeColor = SystemColors.WindowText;
                this.ButtonA[no].BackColor = Color.DarkGoldenrod;
                this.ButtonA[no].ForeColor = Color.White;
            }
            this.FocusNo = no;
            // Picks the scroll target. The first row scrolls to pictureBox0 at the panel top, so
            // the first heading shows. The last row scrolls to pictureBox1 below it. Any other row
            // scrolls to the button itself.
            if (row == 0)
                this.panel1.ScrollControlIntoView(this.pictureBox0);
            else if (row >= this.RowLast)
                this.panel1.ScrollControlIntoView(this.pictureBox1);
            else
                this.panel1.ScrollControlIntoView(this.ButtonA[no]);
            // Select gives the button keyboard focus, so the next key press arrives at
            // FormMain_PreviewKeyDown through this button.
            this.ButtonA[no].Select();
        }

        /// <summary>
        /// Builds the controls, then lets only one process run the application at a time by using
        /// the named mutex "WhiteNoise".
        /// </summary>
        public FormMain()
        {
            this.InitializeComponent();
            // The Mutex is created without initial ownership; the WaitOne call below is what tries
            // to take it.
            FormMain._mutex = new Mutex(false, "WhiteNoise");
            // A timeout of 0 returns at once. True means this process now owns the mutex and keeps
            // it until it exits; false means another running instance holds it.
            if (FormMain._mutex.WaitOne(0, false))
                return;
            MessageBox.Show("二重起動は出来ません");
            // Application.Exit has no effect before Application.Run starts the message loop.
            Environment.Exit(0);
        }

        /// <summary>
        /// Runs the optional backup dialog, stores the window geometry relative to the screen's
        /// working area, checks that the patient file can still be opened, and stores the focused
        /// button for the next start.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Four 4-byte integers, for left, top, width and height, in the layout FormMain_Load
            // reads back with cc.Byte2Int.
            byte[] buffer = new byte[16];
            if (cc.OpBackup == 1)
            {
                // When cc.OpBackup is 1, the backup dialog runs before anything else in the close
                // sequence.
                Z_Backup zBackup = new Z_Backup(0);
                zBackup.ShowDialog();
                zBackup.Dispose();
            }
            // Geometry is stored only when the versatile file exists.
            if (File.Exists(cc.FNvstS))
            {
                // The previously stored values are read first so the small-shrink rule below can
                // compare against them.
                cc.FileRead("vst", ref this.AnyB, 1308, 16);
                int oldLeft = cc.Byte2Int(this.AnyB, 0, 4);
                int oldTop = cc.Byte2Int(this.AnyB, 4, 4);
                int oldWidth = cc.Byte2Int(this.AnyB, 8, 4);
                int oldHeight = cc.Byte2Int(this.AnyB, 12, 4);
                Rectangle workingArea = Screen.GetWorkingArea(this);
                int areaWidth = workingArea.Width;
                int areaHeight = workingArea.Height;
                // Geometry is kept in units of 1/10000 of the working area, so restoring on a
                // screen of another size keeps proportions. Example: a Left of 192 on a
                // 1920-pixel-wide area stores 1000.
                int left = 10000 * this.Left / areaWidth;
                int top = 10000 * this.Top / areaHeight;
                int width = 10000 * this.Width / areaWidth;
                int height = 10000 * this.Height / areaHeight;
                // A shrink smaller than 15 units for left and width, or 20 units for top and
                // height, keeps the stored value; growth and larger shrinks are saved. Example:
                // stored width 5000, new 4990 keeps 5000, while new 4980 saves 4980.
                if (left < oldLeft && left > oldLeft - 15)
                    left = oldLeft;
                if (top < oldTop && top > oldTop - 20)
                    top = oldTop;
                if (width < oldWidth && width > oldWidth - 15)
                    width = oldWidth;
                if (height < oldHeight && height > oldHeight - 20)
                    height = oldHeight;
                // Negative positions, from a window pushed past the left or top edge, are stored
                // as 0. Width and height are not clamped here; FormMain_Load maximizes when they
                // are out of range.
                if (left < 0)
                    left = 0;
                if (top < 0)
                    top = 0;
                // Each value goes through AnyB, and its first four bytes are copied into the
                // buffer at offsets 0, 4, 8 and 12.
                cc.Int2Byte(left, ref this.AnyB);
                for (int index = 0; index < 4; ++index)
                    buffer[index] = this.AnyB[index];
                cc.Int2Byte(top, ref this.AnyB);
                for (int index = 0; index < 4; ++index)
                    buffer[4 + index] = this.AnyB[index];
                cc.Int2Byte(width, ref this.AnyB);
                for (int index = 0; index < 4; ++index)
                    buffer[8 + index] = this.AnyB[index];
                cc.Int2Byte(height, ref this.AnyB);
                for (int index = 0; index < 4; ++index)
                    buffer[12 + index] = this.AnyB[index];
                cc.FileWrite("vst", buffer, 1308, 16);
            }
            // Opens the patient file read-only and closes it again. The only visible effect is the
            // "FM error 1" message if it cannot be opened, and closing continues either way.
            try
            {
                FileStream fileStream = new FileStream(cc.FNpatS, FileMode.Open, FileAccess.Read);
                fileStream.Close();
                fileStream.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("FM error 1\r\n\r\n" + ex.Message);
            }
            try
            {
                // One byte at 2125 of "pat" holds the focused menu number; FormMain_Load reads the
                // same byte back into FocusNo. All menu numbers, up to 90, fit in a byte.
                cc.Int2Byte(this.FocusNo, ref this.AnyB);
                cc.FileWrite("pat", this.AnyB, 2125, 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show("FM error 2\r\n\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Startup sequence, in this order: splash screen, shared constants and today's date,
        /// folders and the versatile file, patient initialisation, a scan of the year files and the
        /// array allocation, creation of a missing previous or current year file, window placement,
        /// fonts, the random stamp, lookup tables, the menu build and layout, restored focus, and
        /// finally the startup password. Several of these steps end the process when they fail.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Target buffer for the half-width conversion of the text read from "pat".
            byte[] hanB = new byte[300];
            // The splash is shown modeless and refreshed at once so it paints before the long work
            // below; it closes near the end of loading.
            Z_Splash zSplash = new Z_Splash(0);
            zSplash.Show();
            zSplash.Refresh();
            // Fixed values assigned before any other cc call reads them. ButtonClick compares
            // cc.Version with the value stored in the patient file.
            cc.Version = 20250826;
            cc.AdrRcptHeader = 26179;
            cc.AdrShobyo = 50000;
            cc.AdrPattern = 100000;
            cc.AdrRcpt = 200000;
            cc.YearKiStart = 20201;
            cc.Noz = 65000;
            // Per-session state in cc is reset before use.
            cc.Ymd = 0;
            cc.Month = 0;
            cc.Year = 0;
            cc.FlagUser = 0;
            cc.FlagFloatManual = 0;
            cc.FlagFloatFirst = 0;
            cc.Flag20130521 = 0;
            cc.FlagSsNihongo = 0;
            cc.FlagBradalia = 0;
            cc.FlagDorrarex = 0;
            cc.TakeOverNenS = "";
            cc.TakeOverPatS = "";
            for (int index = 0; index < 200; ++index)
                cc.YakuzaiRrA[index] = 0;
            cc.YakuzaiRrTotal = 0;
            cc.KidoPassFixS = "";
            cc.KidoPassPatS = "";
            // 100 by 20 cells are enough for one button per row across all ninety buttons.
            this.Rowz = 100;
            this.Colz = 20;
            this.Col = 0;
            this.RowcolA = new int[this.Rowz, this.Colz];
            this.FlagClick = 0;
            // The bitmap comes from an embedded resource, and the Graphics object made from it
            // stays in cc.GrG for later drawing.
            cc.GrBitmap = new Bitmap(Resources.RcptPaper2018_NoGengo);
            cc.GrG = Graphics.FromImage(cc.GrBitmap);
            // Enabled now, but Timer1_Tick does nothing until a single click sets FlagClick.
            this.Timer1 = new System.Windows.Forms.Timer()
            {
                Interval = 100,
                Enabled = true
            };
            this.Timer1.Tick += new EventHandler(this.Timer1_Tick);
            // The "u" format is culture-independent and yields yyyy-MM-dd HH:mm:ssZ. Copying bytes
            // 0-3, 5-6 and 8-9 to AnyB[100..107] drops the dashes and leaves yyyyMMdd, which
            // becomes the integer cc.Today. This relies on each of these ASCII characters taking
            // one byte.
            string now = DateTime.Now.ToString("u");
            cc.Str2Byte(now, ref this.AnyB, 0);
            this.AnyB[100] = this.AnyB[0];
            this.AnyB[101] = this.AnyB[1];
            this.AnyB[102] = this.AnyB[2];
            this.AnyB[103] = this.AnyB[3];
            this.AnyB[104] = this.AnyB[5];
            this.AnyB[105] = this.AnyB[6];
            this.AnyB[106] = this.AnyB[8];
            this.AnyB[107] = this.AnyB[9];
            cc.Today = cc.Byte2StrInt(this.AnyB, 100, 8);
            // Help texts and examples for the date, month and year inputs used elsewhere.
            cc.GengoDateS = "例: +300823, 823";
            cc.GengoMonthS = "例: +3008, 509";
            cc.GengoInputDateS = "■\u3000日付の入力" + "\r\n" + "年(元号)月日を、すべて２桁で入力してください。" + "今年なら年の２桁は省略できます。また先頭が0なら、それを省略できます。" + "平成の場合は先頭に + をつけてください。" + "\r\n西暦の場合は８桁で入力してください。" + "\r\n";
            cc.GengoInputMonthS = "■\u3000年月の入力" + "\r\n" + "年(元号)と月とをそれぞれ２桁で入力してください。" + "平成の場合は、先頭に + をつけてください。" + "\r\n\u3000例: +3009, 105" + "\r\n\u3000今月: Enter のみ" + "\r\n\u3000前月: -Enter" + "\r\n西暦の場合は６桁で入力してください。" + "\r\n";
            cc.GengoInputYearS = "■\u3000年の入力" + "\r\n" + "元号で入力してください。" + "平成の場合は、先頭に + をつけ2桁で入力してください。" + "令和の場合は、数字のみで入力してください。" + "西暦の場合は４桁で入力してください。" + "今年の場合は Enter のみを押してください。" + "\r\n";
            cc.Swatch = new Stopwatch();
            cc.Swatch.Reset();
            cc.Swatch.Start();
            // All 90 entries are cleared first, and only the codes listed below get text; every
            // other code maps to an empty string.
            for (int index = 0; index < 90; ++index)
                cc.BikoSA[index] = "";
            cc.BikoSA[21] = "【電子HEN】病内不一致";
            cc.BikoSA[22] = "【電子HEN】保険者の変更";
            cc.BikoSA[23] = "【電子HEN】被保険者記号番号の入力ミス";
            cc.BikoSA[24] = "【電子HEN】その他の入力ミス";
            cc.BikoSA[26] = "【電子HEN】未来院の返戻";
            cc.BikoSA[29] = "【電子HEN】その他";
            cc.BikoSA[31] = "【電子SAH】病内不一致";
            cc.BikoSA[32] = "【電子SAH】保険者の変更";
            cc.BikoSA[33] = "【電子SAH】被保険者記号番号の入力ミス";
            cc.BikoSA[34] = "【電子SAH】その他の入力ミス";
            cc.BikoSA[36] = "【電子SAH】未来院の返戻";
            cc.BikoSA[39] = "【電子SAH】その他";
            cc.BikoSA[62] = "【電子(File非使用)】保険者の変更";
            cc.BikoSA[65] = "【電子(File非使用)】月遅れ分";
            cc.BikoSA[66] = "【電子(File非使用)】未来院の返戻";
            cc.BikoSA[69] = "【電子(File非使用)】その他";
            cc.BikoSA[81] = "【紙】病内不一致";
            cc.BikoSA[82] = "【紙】保険者の変更";
            cc.BikoSA[83] = "【紙】被保険者記号番号の入力ミス";
            cc.BikoSA[84] = "【紙】その他の入力ミス";
            cc.BikoSA[85] = "【紙】先月保留分";
            cc.BikoSA[86] = "【紙】未来院の返戻";
            cc.BikoSA[89] = "【紙】その他";
            // FontNameSA and FontCA are cleared together; the loop bound is FontNameSA.Length, so
            // FontCA must be at least as long.
            for (int index = 0; index < cc.FontNameSA.Length; ++index)
            {
                cc.FontNameSA[index] = "";
                cc.FontCA[index] = '?';
            }
            // The executable folder is taken from the current working directory. A trailing
            // backslash (byte 92) is trimmed so that later code can append "\\Readme.txt".
            cc.FolderExeS = Directory.GetCurrentDirectory();
            int exeLength = cc.Str2Byte(cc.FolderExeS, ref this.AnyB, 0);
            if (exeLength > 0 && this.AnyB[exeLength - 1] == 92)
                cc.FolderExeS = cc.Byte2Str(this.AnyB, 0, exeLength - 1, 0);
            // If the conversion produced no bytes, the folder becomes an empty string.
            if (exeLength <= 0)
                cc.FolderExeS = "";
            // The versatile file lives in WhiteNoise under the user's Documents folder. cc.FNvstS
            // is set before cc.InitVersatile runs.
            string versatilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\WhiteNoise\\Versatile.wtn";
            cc.FNvstS = versatilePath;
            // When Documents resolves inside OneDrive and the file is not there, the same path
            // with "\OneDrive" removed is tried. It is used only if that file exists; otherwise
            // FNvstS keeps the OneDrive path.
            if (!File.Exists(versatilePath) && versatilePath.IndexOf("OneDrive") > 0)
            {
                string localPath = versatilePath.Replace("\\OneDrive", "");
                if (File.Exists(localPath))
                    cc.FNvstS = localPath;
            }
            cc.InitVersatile();
            // Reads 60 bytes at 904 of "pat", strips blanks, converts them to half-width and keeps
            // only the digits. If the digit string contains either of two fixed numbers, the
            // matching flag is set.
            cc.FileRead("pat", ref this.AnyB, 904, 60);
            string clinicS = cc.Byte2Str(this.AnyB, 0, 60, 0);
            clinicS = cc.StrDelBlank(clinicS, 0);
            cc.Str2Byte(clinicS, ref this.AnyB, 0);
            cc.ByteZen2Han(this.AnyB, ref hanB);
            int digitCount = cc.ByteNumExtraction(hanB, ref this.AnyB, 0);
            string digitsS = cc.Byte2Str(this.AnyB, 0, digitCount, 0);
            if (digitsS.IndexOf((46555432).ToString()) >= 0)
                cc.FlagBradalia = 1;
            if (digitsS.IndexOf((99921422).ToString()) >= 0)
                cc.FlagDorrarex = 1;
            // A nonzero result from cc.InitPat ends the process before anything else is loaded.
            if (cc.InitPat() > 0)
                Process.GetCurrentProcess().Kill();
            cc.HSClear(ref cc.HS);
            cc.SsVarClear();
            int maxCount = 0;
            int count = 0;
            // Scans every existing year file from 1989 to this year and keeps the largest count of
            // receipt items found at AdrRcptCount. A file that fails to read keeps the count from
            // the previous year.
            for (int year = 1989; year <= cc.Today / 10000; ++year)
            {
                string nenPath = cc.FolderDataS + string.Format("\\{0}.wtn", year);
                if (File.Exists(nenPath))
                {
                    try
                    {
                        FileStream fileStream = new FileStream(nenPath, FileMode.Open, FileAccess.Read)
                        {
                            Position = cc.AdrRcptCount
                        };
                        fileStream.Read(this.AnyB, 0, 4);
                        count = cc.Byte2Int(this.AnyB, 0, 4);
                        fileStream.Close();
                    }
                    catch (Exception ex)
                    {
                        string message = "error 1055\r\n" + ex.Message + "\r\n\r\n" + string.Format("{0}   {1}\r\n", year, count);
                        MessageBox.Show(message);
                    }
                    // The maximum is updated even when the read failed, using the count left over
                    // from the previous year.
                    if (maxCount < count)
                        maxCount = count;
                }
            }
            // The arrays below hold RCPTMAX (2000) entries, so a stored count above 1900 stops
            // startup with a message.
            if (maxCount > 1900)
            {
                MessageBox.Show("error 1022   memory");
                Application.Exit();
            }
            cc.RCPTMAX = 2000;
            try
            {
                // Parallel arrays, all RCPTMAX long and indexed the same way. If any allocation
                // fails, the memory message appears and the application is asked to exit.
                cc.RrPcodeA = new long[cc.RCPTMAX];
                cc.RrKiBA = new byte[cc.RCPTMAX, 6];
                cc.RrNB = new byte[cc.RCPTMAX];
                cc.RrMB = new byte[cc.RCPTMAX];
                cc.RrCB = new byte[cc.RCPTMAX];
                cc.RrSB = new byte[cc.RCPTMAX];
                cc.RrRB = new byte[cc.RCPTMAX];
                cc.RrTenA = new int[cc.RCPTMAX];
                cc.RrNameSA = new string[cc.RCPTMAX];
                cc.RrNamelSA = new string[cc.RCPTMAX];
                cc.RrFreqB = new byte[cc.RCPTMAX];
                cc.RrSuryoA = new float[cc.RCPTMAX];
                cc.RrKasan1SA = new string[cc.RCPTMAX];
                cc.RrKasan2SA = new string[cc.RCPTMAX];
                cc.RrKasan3SA = new string[cc.RCPTMAX];
                cc.RrKasan4SA = new string[cc.RCPTMAX];
                cc.RrAddA = new int[cc.RCPTMAX];
                cc.RrAddKasan1SA = new string[cc.RCPTMAX];
                cc.RrAddKasan2SA = new string[cc.RCPTMAX];
                cc.RrTo1A = new int[cc.RCPTMAX];
                cc.RrTo2A = new int[cc.RCPTMAX];
                cc.RrKasan1qA = new float[cc.RCPTMAX];
                cc.RrKasan2qA = new float[cc.RCPTMAX];
                cc.RrKasan3qA = new float[cc.RCPTMAX];
                cc.RrKasan4qA = new float[cc.RCPTMAX];
                cc.RrAddqA = new float[cc.RCPTMAX];
                cc.RrAddKasan1qA = new float[cc.RCPTMAX];
                cc.RrAddKasan2qA = new float[cc.RCPTMAX];
                cc.RrTo1qA = new float[cc.RCPTMAX];
                cc.RrTo2qA = new float[cc.RCPTMAX];
                cc.RrTankaA = new float[cc.RCPTMAX];
                cc.RrShibeB = new byte[cc.RCPTMAX];
            }
            catch (Exception ex)
            {
                string message = "error 1056\r\n" + ex.Message + "\r\n\r\n" + "コンピュータのメモリが不足しています\r\n" + "作者に連絡してください\r\n" + cc.RCPTMAX.ToString();
                MessageBox.Show(message);
                Application.Exit();
            }
            // Every existing year file from 1989 to the current year goes through cc.InitNen with
            // January 1 of that year in yyyymmdd form (year * 10000 + 101).
            for (int year = 1989; year <= cc.Today / 10000; ++year)
            {
                cc.FNnenS = cc.FolderDataS + string.Format("\\{0}.wtn", year);
                if (File.Exists(cc.FNnenS))
                    cc.InitNen(year * 10000 + 101, 0);
            }
            // Only the previous and current years are created when missing; older gaps are left
            // alone. cc.Year and cc.FNnenS are set for each of the two years.
            for (int year = cc.Today / 10000 - 1; year <= cc.Today / 10000; ++year)
            {
                cc.FNnenS = cc.FolderDataS + string.Format("\\{0}.wtn", year);
                cc.Year = year;
                if (!File.Exists(cc.FNnenS))
                {
                    string message = string.Format("{0}年の年間ファイル({0}.wtn)が存在しないので新しく作ります", year);
                    MessageBox.Show(message);
                    cc.YearKi = year * 10;
                    // There are 18 required master files. Each check overwrites missing, so it
                    // ends up holding the number of the last missing file in this order; for
                    // example, if B and HS are both absent it is 14. Any missing file ends the
                    // process.
                    int missing = 0;
                    if (!File.Exists(cc.MasterFileS("A")))
                        missing = 1;
                    if (!File.Exists(cc.MasterFileS("B")))
                        missing = 2;
                    if (!File.Exists(cc.MasterFileS("C")))
                        missing = 3;
                    if (!File.Exists(cc.MasterFileS("D")))
                        missing = 4;
                    if (!File.Exists(cc.MasterFileS("E")))
                        missing = 5;
                    if (!File.Exists(cc.MasterFileS("6")))
                        missing = 6;
                    if (!File.Exists(cc.MasterFileS("7")))
                        missing = 7;
                    if (!File.Exists(cc.MasterFileS("8")))
                        missing = 8;
                    if (!File.Exists(cc.MasterFileS("9")))
                        missing = 9;
                    if (!File.Exists(cc.MasterFileS("10")))
                        missing = 10;
                    if (!File.Exists(cc.MasterFileS("Comment")))
                        missing = 11;
                    if (!File.Exists(cc.MasterFileS("Shishiki")))
                        missing = 12;
                    if (!File.Exists(cc.MasterFileS("Shushokugo")))
                        missing = 13;
                    if (!File.Exists(cc.MasterFileS("HS")))
                        missing = 14;
                    if (!File.Exists(cc.MasterFileS("SI")))
                        missing = 15;
                    if (!File.Exists(cc.MasterFileS("SS")))
                        missing = 16;
                    if (!File.Exists(cc.MasterFileS("IY")))
                        missing = 17;
                    if (!File.Exists(cc.MasterFileS("TO")))
                        missing = 18;
                    if (missing > 0)
                    {
                        message = string.Format("{0}年のマスターファイルが存在しないため\r\n\r\n年間ファイルを作ることができません\r\n\r\nここで終了します {1}", year, missing);
                        MessageBox.Show(message);
                        Process.GetCurrentProcess().Kill();
                        return;
                    }
                    else
                    {
                        // The creation order is fixed: MakeNenFile, MakeNenFileInheritor0,
                        // UpdateRcpt, and then, on success, MakeNenFileInheritor1 and InitNen.
                        cc.MakeNenFile(year);
                        cc.MakeNenFileInheritor0(year);
                        int result = cc.UpdateRcpt(year);
                        // UpdateRcpt results 1, 2 and 9 delete the partly built year file and end
                        // the process; any other result continues.
                        if (result == 1 || result == 2 || result == 9)
                        {
                            message = "年間ファイルを作成することが出来ません\r\n\r\n" + string.Format("{0} - {1}\r\n\r\n", year, result) + "ここで終了します";
                            MessageBox.Show(message);
                            File.Delete(cc.FNnenS);
                            Process.GetCurrentProcess().Kill();
                            return;
                        }
                        else
                        {
                            cc.MakeNenFileInheritor1(year);
                            cc.InitNen(year * 10000 + 101, 0);
                        }
                    }
                }
            }
            cc.ShishikiOKAMake();
            // Reads the stored geometry: four integers in 1/10000 units of the working area,
            // written by FormMain_FormClosing.
            cc.FileRead("vst", ref this.AnyB, 1308, 16);
            int rateLeft = cc.Byte2Int(this.AnyB, 0, 4);
            int rateTop = cc.Byte2Int(this.AnyB, 4, 4);
            int rateWidth = cc.Byte2Int(this.AnyB, 8, 4);
            int rateHeight = cc.Byte2Int(this.AnyB, 12, 4);
            int maximize = 0;
            // The window is maximized when the stored values cannot describe a sensible window:
            // left or top above 9000, or width or height below 1000 (as with zeros) or above
            // 10000.
            if (rateLeft > 9000 || rateTop > 9000 || (rateWidth < 1000 || rateHeight < 1000))
                maximize = 1;
            if (rateWidth > 10000 || rateHeight > 10000)
                maximize = 1;
            if (maximize == 1)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                Rectangle workingArea = Screen.GetWorkingArea(this);
                int areaWidth = workingArea.Width;
                int areaHeight = workingArea.Height;
                // Converts back to pixels. Example: a stored width of 5000 on a 1920-pixel area
                // gives 960.
                int left = areaWidth * rateLeft / 10000;
                int top = areaHeight * rateTop / 10000;
                int width = areaWidth * rateWidth / 10000;
                int height = areaHeight * rateHeight / 10000;
                this.Location = new Point(left, top);
                this.Size = new Size(width, height);
            }
            // The actual position and size are copied into cc. ButtonAlign reads cc.FormWidth, and
            // FormMain_Move and FormMain_ResizeEnd keep these values current.
            cc.FormLeft = this.Left;
            cc.FormTop = this.Top;
            cc.FormWidth = this.Width;
            cc.FormHeight = this.Height;
            // Each shared font is disposed before it is replaced.
            if (cc.FontFix != null)
                cc.FontFix.Dispose();
            cc.FontFix = new Font("ＭＳ ゴシック", 12f);
            if (cc.FontMeiryo != null)
                cc.FontMeiryo.Dispose();
            cc.FontMeiryo = new Font("メイリオ", 12f);
            // Copies Readme.txt from the executable folder into the data folder, overwriting any
            // older copy, unless both paths name the same file; the comparison ignores case. A
            // failure only shows a message. MenuHelpManual_Click checks the data-folder copy.
            string dataReadme = cc.FolderDataS + "\\Readme.txt";
            string exeReadme = cc.FolderExeS + "\\Readme.txt";
            if (File.Exists(exeReadme) && exeReadme.ToUpper() != dataReadme.ToUpper())
            {
                try
                {
                    File.Copy(exeReadme, dataReadme, true);
                }
                catch (Exception ex)
                {
                    string message = "error 1472\r\n\r\n" + ex.Message + "\r\n\r\n\r\n" + "Readme.txt に関するトラブルが発生しましたが\r\n" + "重大なものではありません。\r\n" + "このまま使用しても問題はありません。\r\n\r\n" + "データフォルダにある Readme.txt を削除すれば解決します。\r\n\r\n\r\n" + "データフォルダはおそらく下のフォルダだと思われます。\r\n" + "（マイ）ドキュメント - WhiteNoise\r\n\r\n" + "正確には下のフォルダがデータフォルダです。\r\n" + cc.FolderDataS;
                    MessageBox.Show(message);
                }
            }
            cc.InitNen(cc.Today / 100 * 100 + 1, 0);
            if (cc.TodokedeCopy() == 1)
                cc.InitNen(cc.Today, 0);
            zSplash.Close();
            zSplash.Dispose();
            this.Activate();
            // With cc.OpLan 1 the stamp is cc.Today * 19, so every process computes the same value
            // on the same day; yyyymmdd times 19 still fits in an int. Otherwise it is random
            // between 1000000 inclusive and 2147483600 exclusive.
            if (cc.OpLan == 1)
                cc.FileRandom = cc.Today * 19;
            else
                cc.FileRandom = new Random().Next(1000000, 2147483600);
            // The stamp is passed to cc.FileWrite twice: for "pat" at 2126, and for "nen" at
            // cc.AdrFileRandom. cc.FNnenS is pointed at the current year's file just before the
            // "nen" write.
            cc.Int2Byte(cc.FileRandom, ref this.AnyB);
            cc.FileWrite("pat", this.AnyB, 2126, 4);
            cc.FNnenS = cc.FolderDataS + string.Format("\\{0}.wtn", cc.Today / 10000);
            cc.FileWrite("nen", this.AnyB, cc.AdrFileRandom, 4);
            // 48 entries: index 0 is the unknown value, and 1 to 47 are the prefectures in their
            // standard numeric order.
            cc.KenSA[0] = "？県";
            cc.KenSA[1] = "北海道";
            cc.KenSA[2] = "青森";
            cc.KenSA[3] = "岩手";
            cc.KenSA[4] = "宮城";
            cc.KenSA[5] = "秋田";
            cc.KenSA[6] = "山形";
            cc.KenSA[7] = "福島";
            cc.KenSA[8] = "茨城";
            cc.KenSA[9] = "栃木";
            cc.KenSA[10] = "群馬";
            cc.KenSA[11] = "埼玉";
            cc.KenSA[12] = "千葉";
            cc.KenSA[13] = "東京";
            cc.KenSA[14] = "神奈川";
            cc.KenSA[15] = "新潟";
            cc.KenSA[16] = "富山";
            cc.KenSA[17] = "石川";
            cc.KenSA[18] = "福井";
            cc.KenSA[19] = "山梨";
            cc.KenSA[20] = "長野";
            cc.KenSA[21] = "岐阜";
            cc.KenSA[22] = "静岡";
            cc.KenSA[23] = "愛知";
            cc.KenSA[24] = "三重";
            cc.KenSA[25] = "滋賀";
            cc.KenSA[26] = "京都";
            cc.KenSA[27] = "大阪";
            cc.KenSA[28] = "兵庫";
            cc.KenSA[29] = "奈良";
            cc.KenSA[30] = "和歌山";
            cc.KenSA[31] = "鳥取";
            cc.KenSA[32] = "島根";
            cc.KenSA[33] = "岡山";
            cc.KenSA[34] = "広島";
            cc.KenSA[35] = "山口";
            cc.KenSA[36] = "徳島";
            cc.KenSA[37] = "香川";
            cc.KenSA[38] = "愛媛";
            cc.KenSA[39] = "高知";
            cc.KenSA[40] = "福岡";
            cc.KenSA[41] = "佐賀";
            cc.KenSA[42] = "長崎";
            cc.KenSA[43] = "熊本";
            cc.KenSA[44] = "大分";
            cc.KenSA[45] = "宮崎";
            cc.KenSA[46] = "鹿児島";
            cc.KenSA[47] = "沖縄";
            // Parallel to cc.KenSA by index; index 0 holds 0.
            cc.KenKoikiA[0] = 0;
            cc.KenKoikiA[1] = 39010004;
            cc.KenKoikiA[2] = 39020003;
            cc.KenKoikiA[3] = 39030002;
            cc.KenKoikiA[4] = 39040001;
            cc.KenKoikiA[5] = 39050000;
            cc.KenKoikiA[6] = 39060009;
            cc.KenKoikiA[7] = 39070008;
            cc.KenKoikiA[8] = 39080007;
            cc.KenKoikiA[9] = 39090006;
            cc.KenKoikiA[10] = 39100003;
            cc.KenKoikiA[11] = 39110002;
            cc.KenKoikiA[12] = 39120001;
            cc.KenKoikiA[13] = 39130000;
            cc.KenKoikiA[14] = 39140009;
            cc.KenKoikiA[15] = 39150008;
            cc.KenKoikiA[16] = 39160007;
            cc.KenKoikiA[17] = 39170006;
            cc.KenKoikiA[18] = 39180005;
            cc.KenKoikiA[19] = 39190004;
            cc.KenKoikiA[20] = 39200001;
            cc.KenKoikiA[21] = 39210000;
            cc.KenKoikiA[22] = 39220009;
            cc.KenKoikiA[23] = 39230008;
            cc.KenKoikiA[24] = 39240007;
            cc.KenKoikiA[25] = 39250006;
            cc.KenKoikiA[26] = 39260005;
            cc.KenKoikiA[27] = 39270004;
            cc.KenKoikiA[28] = 39280003;
            cc.KenKoikiA[29] = 39290002;
            cc.KenKoikiA[30] = 39300009;
            cc.KenKoikiA[31] = 39310008;
            cc.KenKoikiA[32] = 39320007;
            cc.KenKoikiA[33] = 39330006;
            cc.KenKoikiA[34] = 39340005;
            cc.KenKoikiA[35] = 39350004;
            cc.KenKoikiA[36] = 39360003;
            cc.KenKoikiA[37] = 39370002;
            cc.KenKoikiA[38] = 39380001;
            cc.KenKoikiA[39] = 39390000;
            cc.KenKoikiA[40] = 39400007;
            cc.KenKoikiA[41] = 39410006;
            cc.KenKoikiA[42] = 39420005;
            cc.KenKoikiA[43] = 39430004;
            cc.KenKoikiA[44] = 39440003;
            cc.KenKoikiA[45] = 39450002;
            cc.KenKoikiA[46] = 39460001;
            cc.KenKoikiA[47] = 39470000;
            // Runs cc.TmpSave for the previous year with 1 and the current year with 0. A result
            // of 4 or more shows a warning with cc.CommA[0] and cc.CommA[1], and startup
            // continues.
            int saveResult = cc.TmpSave(cc.Today / 10000 - 1, 1);
            if (saveResult >= 4)
            {
                string message = string.Format("年間ファイルが壊れている可能性があります  1, {0}, {1}, {2}", saveResult, cc.CommA[0], cc.CommA[1]);
                MessageBox.Show(message);
            }
            saveResult = cc.TmpSave(cc.Today / 10000, 0);
            if (saveResult >= 4)
            {
                string message = string.Format("年間ファイルが壊れている可能性があります  0, {0}, {1}, {2}", saveResult, cc.CommA[0], cc.CommA[1]);
                MessageBox.Show(message);
            }
            // Activated again because the message boxes above can take activation away.
            this.Activate();
            this.label1.Font = cc.FontFix;
            this.label2.Font = cc.FontFix;
            this.label3.Font = cc.FontFix;
            this.label4.Font = cc.FontFix;
            this.label5.Font = cc.FontFix;
            this.label6.Font = cc.FontFix;
            this.label7.Font = cc.FontFix;
            this.label8.Font = cc.FontFix;
            // Layout is suspended while the menu table is built; buttons are added in a second
            // suspended block below.
            this.SuspendLayout();
            // Clears every label slot so that numbers beyond the last menu read as empty strings.
            for (int index = 0; index < cc.MenuSA.Length; ++index)
                cc.MenuSA[index] = "";
            // Each cc.M* field receives its position in this sequence, and the matching label goes
            // into cc.MenuSA. This order sets each button's number, its position in the layout,
            // and its section in ButtonAlign, whose breaks fall at 1, 11, 22, 33, 43, 55, 66 and
            // 78. ButtonClick dispatches on these same fields.
            int no = 1;
            cc.MiShochi1 = no;
            cc.MenuSA[no++] = "処置入力\r\n（本日）";
            cc.MiShochi0 = no;
            cc.MenuSA[no++] = "処置入力";
            cc.MiJihi = no;
            cc.MenuSA[no++] = "自費入力";
            cc.MiZasshu = no;
            cc.MenuSA[no++] = "雑収入力";
            cc.MiMoneyh = no;
            cc.MenuSA[no++] = "保険金額のみ\r\nの入力";
            cc.MiOneDay = no;
            cc.MenuSA[no++] = "一日単位の\r\n領収書";
            cc.MiMeisaiDay = no;
            cc.MenuSA[no++] = "明細書（日単位）\r\nの発行";
            cc.MiMeisaiMonth = no;
            cc.MenuSA[no++] = "明細書（月単位）\r\nの発行";
            cc.MiMatome = no;
            cc.MenuSA[no++] = "まとめ領収書\r\nの発行";
            cc.MiKarte = no;
            cc.MenuSA[no++] = "カルテ文の作成\r\n印刷";
            cc.MpReg = no;
            cc.MenuSA[no++] = "患者登録";
            cc.MiHokensho = no;
            cc.MenuSA[no++] = "月ごとの\r\n保険証管理";
            cc.MfBirth = no;
            cc.MenuSA[no++] = "誕生日\r\nによる検索";
            cc.MfName = no;
            cc.MenuSA[no++] = "名前に\r\nよる検索";
            cc.MfFurigana = no;
            cc.MenuSA[no++] = "ふりがな\r\nによる検索";
            cc.MfPhone = no;
            cc.MenuSA[no++] = "電話番号\r\nによる検索";
            cc.MfLast = no;
            cc.MenuSA[no++] = "最終保険診療日\r\nによる検索";
            cc.MfBt = no;
            cc.MenuSA[no++] = "傷病名・摘要\r\nによる検索";
            cc.MfShishiki = no;
            cc.MenuSA[no++] = "歯式\r\nによる検索";
            cc.MfHokensho = no;
            cc.MenuSA[no++] = "保険証\r\nによる検索";
            cc.MpReg2 = no;
            cc.MenuSA[no++] = "患者登録\r\n（過不足金など）";
            cc.MrCheck = no;
            cc.MenuSA[no++] = "レセプト\r\nチェック";
            cc.MrDenshi = no;
            cc.MenuSA[no++] = "電子レセプト";
            cc.MiHenmi = no;
            cc.MenuSA[no++] = "返戻・未来院\r\nの入力";
            cc.MrSummary = no;
            cc.MenuSA[no++] = "レセプト\r\n総括";
            cc.MrPrn = no;
            cc.MenuSA[no++] = "レセプト\r\n印刷";
            cc.MrCustom = no;
            cc.MenuSA[no++] = "個別印刷";
            cc.MrScreen = no;
            cc.MenuSA[no++] = "レセプト用紙\r\nの画面表示";
            cc.MrTest = no;
            cc.MenuSA[no++] = "レセプト\r\nテスト印刷";
            cc.MrBox = no;
            cc.MenuSA[no++] = "レセプトチェック\r\nのオプション";
            cc.MrOption = no;
            cc.MenuSA[no++] = "レセプト関係\r\nの設定";
            cc.MrTodokede = no;
            cc.MenuSA[no++] = "届け出\r\nの設定";
            cc.MsDay = no;
            cc.MenuSA[no++] = "日計表";
            cc.MsMontht = no;
            cc.MenuSA[no++] = "診療月計表";
            cc.MsYeart = no;
            cc.MenuSA[no++] = "診療年計表";
            cc.MrDay = no;
            cc.MenuSA[no++] = "保険診療内容\r\n（日単位）";
            cc.MrMonth = no;
            cc.MenuSA[no++] = "保険診療内容\r\n（月単位）";
            cc.MsTen = no;
            cc.MenuSA[no++] = "月別の保険点数";
            cc.MsNewPat = no;
            cc.MenuSA[no++] = "月別の初診数";
            cc.MsMeisaiMonth = no;
            cc.MenuSA[no++] = "明細書（月単位）\r\nの記録";
            cc.MsMatome = no;
            cc.MenuSA[no++] = "まとめ領収書\r\nの記録";
            cc.MsTrace = no;
            cc.MenuSA[no++] = "保険、自費、\r\n雑収の経過";
            cc.MpMonth = no;
            cc.MenuSA[no++] = "月間の保険患者\r\nリスト";
            cc.MpYear = no;
            cc.MenuSA[no++] = "年間の保険患者\r\nリスト";
            cc.MpList = no;
            cc.MenuSA[no++] = "番号順患者\r\nリスト";
            cc.MpJihi = no;
            cc.MenuSA[no++] = "自費患者\r\nリスト";
            cc.MpZasshu = no;
            cc.MenuSA[no++] = "雑収患者\r\nリスト";
            cc.MpJitsugai = no;
            cc.MenuSA[no++] = "実日数外患者\r\nリスト";
            cc.MpKabu = no;
            cc.MenuSA[no++] = "過不足金\r\nリスト";
            cc.MpKaishibiFix = no;
            cc.MenuSA[no++] = "開始日固定患者\r\nリスト";
            cc.MpNinteisho = no;
            cc.MenuSA[no++] = "減額認定証\r\n所有患者リスト";
            cc.Mp2hokensho = no;
            cc.MenuSA[no++] = "月２枚の保険証\r\nの患者リスト";
            cc.MpMemo = no;
            cc.MenuSA[no++] = "ひとくちメモの\r\n患者リスト";
            cc.MpFree = no;
            cc.MenuSA[no++] = "自由な患者\r\nリスト";
            cc.MrList = no;
            cc.MenuSA[no++] = "診療行為項目の\r\nリストと修正";
            cc.MrAdd = no;
            cc.MenuSA[no++] = "診療行為項目の\r\n追加";
            cc.MeByomeiAdd = no;
            cc.MenuSA[no++] = "傷病名の追加";
            cc.MeByomeiCorrect = no;
            cc.MenuSA[no++] = "傷病名の修正";
            cc.MeTekiyoFixed = no;
            cc.MenuSA[no++] = "摘要定型文の作成";
            cc.MeIyakuhinAdd = no;
            cc.MenuSA[no++] = "医薬品の追加";
            cc.MeIyakuhinDel = no;
            cc.MenuSA[no++] = "医薬品のリスト\r\nと削除";
            cc.MeMedicine = no;
            cc.MenuSA[no++] = "薬剤項目の追加";
            cc.MrPatternMake = no;
            cc.MenuSA[no++] = "パターン項目\r\nの作成";
            cc.MrPatternEdit = no;
            cc.MenuSA[no++] = "パターン項目\r\nの編集";
            cc.MrSearchCode = no;
            cc.MenuSA[no++] = "各種コードの検索";
            cc.MiHiyoshueki = no;
            cc.MenuSA[no++] = "費用・収益\r\nの入力";
            cc.MiDenpyo = no;
            cc.MenuSA[no++] = "伝票の入力";
            cc.MiKishu = no;
            cc.MenuSA[no++] = "資産・負債の\r\n期首入力と表示";
            cc.MkShiwake = no;
            cc.MenuSA[no++] = "仕訳帳";
            cc.MkMotocho = no;
            cc.MenuSA[no++] = "総勘定元帳";
            cc.MkTrial = no;
            cc.MenuSA[no++] = "試算表";
            cc.MkWorksheet = no;
            cc.MenuSA[no++] = "清算表";
            cc.MkMonth = no;
            cc.MenuSA[no++] = "帳簿月計表";
            cc.MkIncome = no;
            cc.MenuSA[no++] = "月別の収入";
            cc.MkList = no;
            cc.MenuSA[no++] = "勘定科目のリスト";
            cc.MkEdit = no;
            cc.MenuSA[no++] = "勘定科目の編集";
            cc.MkSearch = no;
            cc.MenuSA[no++] = "帳簿の検索";
            cc.MeKohi = no;
            cc.MenuSA[no++] = "公費の設定";
            cc.MeSetting = no;
            cc.MenuSA[no++] = "設定";
            cc.MeHyojunYoko = no;
            cc.MenuSA[no++] = "領収書\r\nの設定";
            cc.MeColor = no;
            cc.MenuSA[no++] = "色の設定";
            cc.MeMpass = no;
            cc.MenuSA[no++] = "メニューパス\r\nワードの設定";
            cc.MeStaffNew = no;
            cc.MenuSA[no++] = "スタッフの登録\r\nと修正";
            cc.MeStaffOld = no;
            cc.MenuSA[no++] = "現役スタッフ\r\nの登録";
            cc.MePost = no;
            cc.MenuSA[no++] = "郵便番号管理";
            cc.MrFreq = no;
            cc.MenuSA[no++] = "診療行為項目の\r\n使用回数修正";
            cc.MpImport = no;
            cc.MenuSA[no++] = "患者データ\r\nのインポート";
            cc.MpExport = no;
            cc.MenuSA[no++] = "患者データ\r\nのエキスポート";
            cc.MeUtility = no;
            cc.MenuSA[no++] = "ユーティリティ";
            // The exit entry comes last and does not advance no, so no is 90 here. FocusNoEnd
            // takes that value, and ++no makes ButtonA 91 long with cc.Mtotal at 90.
            cc.MEnd = no;
            cc.MenuSA[no] = "終了";
            this.FocusNoEnd = no;
            ++no;
            this.ButtonA = new Button[no];
            cc.Mtotal = no - 1;
            this.ResumeLayout(false);
            this.SuspendLayout();
            for (int index = 1; index <= cc.Mtotal; ++index)
            {
                // Name holds the menu number as text; FormMain_MouseDown and ButtonAlign turn it
                // back into a number with cc.Str2Int.
                this.ButtonA[index] = new Button()
                {
                    Name = index.ToString(),
                    Text = cc.MenuSA[index],
                    FlatStyle = FlatStyle.Flat,
                    TextAlign = ContentAlignment.MiddleCenter
                };
                // Every button shares the two handlers, which find the button from the sender's
                // Name or from FocusNo.
                this.ButtonA[index].MouseDown += new MouseEventHandler(this.FormMain_MouseDown);
                this.ButtonA[index].PreviewKeyDown += new PreviewKeyDownEventHandler(this.FormMain_PreviewKeyDown);
                this.panel1.Controls.Add(this.ButtonA[index]);
            }
            this.ResumeLayout();
            // Layout and colors come before ButtonFocus, because ButtonColor would otherwise erase
            // the highlight.
            this.ButtonAlign();
            this.ButtonColor();
            // The focus byte written at close is restored. A focus on the exit button is replaced
            // by 1, so pressing Enter right after start does not close the application.
            cc.FileRead("pat", ref this.AnyB, 2125, 1);
            this.FocusNo = this.AnyB[0];
            if (this.FocusNo == this.FocusNoEnd)
                this.FocusNo = 1;
            int row;
            int col;
            this.No2Rowcol(this.FocusNo, out row, out col);
            this.Col = col;
            this.ButtonFocus(row, col);
            // The title shows today's date formatted by cc.Ymd2Str; when cc.FlagUser is 8 or more,
            // the form size is appended.
            this.Text = string.Format("　　　WhiteNoise　　　　　{0}", cc.Ymd2Str(cc.Today, 20));
            if (cc.FlagUser >= 8)
            {
                this.Text = this.Text + string.Format("　　　{0} x {1}", cc.FormWidth, cc.FormHeight);
            }
            // When only the fixed copy of the startup password is set, it is copied to the patient
            // copy. If the two copies still differ, a warning appears but startup continues.
            if (cc.KidoPassFixS != "" && cc.KidoPassPatS == "")
                cc.KidoPassPatS = cc.KidoPassFixS;
            if (cc.KidoPassFixS != cc.KidoPassPatS)
            {
                MessageBox.Show("起動パスワードが不正に書きかえられた可能性があります");
            }
            if (cc.KidoPassPatS != "")
            {
                // Cancelling the password prompt ends the process.
                Z_Msg zMsg = new Z_Msg("\r\n起動パスワードを入力してください", 9);
                if (zMsg.ShowDialog() != DialogResult.OK)
                {
                    zMsg.Activate();
                    zMsg.Dispose();
                    Process.GetCurrentProcess().Kill();
                }
                else
                {
                    zMsg.Dispose();
                    int mismatch = 0;
                    // The entry is read from cc.CommS after the prompt closes; a mismatch shows a
                    // message and ends the process.
                    if (cc.CommS != cc.KidoPassPatS)
                        mismatch = 1;
                    if (cc.CommS == "MASTER_PASSWORD_PLACEHOLDER")
                        mismatch = 0;
                    if (mismatch == 1)
                    {
                        Z_Msg zMsg2 = new Z_Msg("起動パスワードが違います\r\n\r\n終了します", 1);
                        zMsg2.ShowDialog();
                        zMsg2.Dispose();
                        Process.GetCurrentProcess().Kill();
                    }
                }
            }
        }

        /// <summary>
        /// A single click highlights the button and arms Timer1_Tick to open it. A double click
        /// highlights it and opens it at once; ButtonClick clears FlagClick, so the timer does not
        /// open it a second time. Example: a lone click at t opens between about t + 300 and t +
        /// 400 ms, while a second click at t + 200 opens immediately.
        /// </summary>
        private void FormMain_MouseDown(object sender, MouseEventArgs e)
        {
            int row;
            int col;
            if (e.Clicks == 1)
            {
                this.FlagClick = 1;
                this.SwatchMs = cc.Swatch.ElapsedMilliseconds;
                // The menu number comes from the clicked button's Name.
                cc.Menu = cc.Str2Int(((Control) sender).Name);
                this.No2Rowcol(cc.Menu, out row, out col);
                this.ButtonFocus(row, col);
            }
            if (e.Clicks != 2)
                return;
            cc.Menu = cc.Str2Int(((Control) sender).Name);
            this.No2Rowcol(cc.Menu, out row, out col);
            this.ButtonFocus(row, col);
            this.ButtonClick();
        }

        /// <summary>
        /// Keeps cc's copy of the form's position and size current while the window moves;
        /// ButtonAlign reads cc.FormWidth.
        /// </summary>
        private void FormMain_Move(object sender, EventArgs e)
        {
            cc.FormLeft = this.Left;
            cc.FormTop = this.Top;
            cc.FormWidth = this.Width;
            cc.FormHeight = this.Height;
        }

        /// <summary>
        /// Moves through RowcolA from the cell of FocusNo. Setting IsInputKey to true makes the key
        /// an input key for the button rather than a dialog key, so arrow keys do not move focus by
        /// tab order. Col keeps the column that vertical moves aim for.
        /// </summary>
        private void FormMain_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            int row;
            int col;
            this.No2Rowcol(this.FocusNo, out row, out col);
            // Ctrl+End goes to the last button of the last row, and Ctrl+Home goes to the first
            // button.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control && e.KeyCode == Keys.End)
            {
                for (int index = this.Colz - 1; index >= 0; --index)
                {
                    if (this.RowcolA[this.RowLast, index] > 0)
                    {
                        this.Col = index;
                        this.ButtonFocus(this.RowLast, index);
                        break;
                    }
                }
                e.IsInputKey = true;
            }
            else if ((Control.ModifierKeys & Keys.Control) == Keys.Control && e.KeyCode == Keys.Home)
            {
                this.Col = 0;
                this.ButtonFocus(0, 0);
                e.IsInputKey = true;
            }
            else
            {
                // Down searches the next row leftward from Col without changing Col. Example: with
                // Col 5 and a next row of 3 buttons, focus lands in column 2; a further Down into
                // a full row returns to column 5. Below the last row, nothing moves.
                if (e.KeyCode == Keys.Down)
                {
                    ++row;
                    for (int index = this.Col; index >= 0; --index)
                    {
                        if (this.RowcolA[row, index] > 0)
                        {
                            this.ButtonFocus(row, index);
                            break;
                        }
                    }
                    e.IsInputKey = true;
                }
                else if (e.KeyCode == Keys.End)
                {
                    for (int index = this.Colz - 1; index >= 0; --index)
                    {
                        if (this.RowcolA[row, index] > 0)
                        {
                            this.ButtonFocus(row, index);
                            this.Col = index;
                            break;
                        }
                    }
                    e.IsInputKey = true;
                }
                else
                {
                    // Enter opens the focused button's menu through the same path as a double
                    // click.
                    if (e.KeyCode == Keys.Return)
                    {
                        cc.Menu = this.FocusNo;
                        this.Col = col;
                        this.ButtonFocus(row, col);
                        this.ButtonClick();
                    }
                    // Home goes to the first button of the current row.
                    if (e.KeyCode == Keys.Home)
                    {
                        this.Col = 0;
                        this.ButtonFocus(row, 0);
                    }
                    // Left at column 0 of any row except the first wraps to the last button of the
                    // previous row. Otherwise it moves one cell left, so at the very first button
                    // nothing happens.
                    if (e.KeyCode == Keys.Left)
                    {
                        if (row == 0 && col == 1)
                        {
                            this.Col = 0;
                            this.ButtonFocus(0, 0);
                            e.IsInputKey = true;
                            return;
                        }
                        if (row > 0 && col == 0)
                        {
                            --row;
                            for (int index = this.Colz - 1; index >= 0; --index)
                            {
                                if (this.RowcolA[row, index] > 0)
                                {
                                    this.Col = index;
                                    this.ButtonFocus(row, index);
                                    break;
                                }
                            }
                            e.IsInputKey = true;
                        }
                        else
                        {
                            if (col > 0 && this.RowcolA[row, col - 1] > 0)
                            {
                                this.Col = col - 1;
                                this.ButtonFocus(row, this.Col);
                            }
                            e.IsInputKey = true;
                        }
                    }
                    else if (e.KeyCode == Keys.Next)
                    {
                        // Page Down goes to the last button of the last row, the same target as
                        // Ctrl+End.
                        for (int index = this.Colz - 1; index >= 0; --index)
                        {
                            if (this.RowcolA[this.RowLast, index] > 0)
                            {
                                this.Col = index;
                                this.ButtonFocus(this.RowLast, index);
                                break;
                            }
                        }
                        e.IsInputKey = true;
                    }
                    else if (e.KeyCode == Keys.Prior)
                    {
                        // Page Up goes to the first button, the same target as Ctrl+Home.
                        this.Col = 0;
                        this.ButtonFocus(0, 0);
                        e.IsInputKey = true;
                    }
                    else
                    {
                        // Right at the end of a row wraps to the first button of the next row when
                        // that row exists; otherwise it moves one cell right, and at the very last
                        // button nothing happens. col + 1 stays inside RowcolA because ButtonAlign
                        // caps columns at Colz - 1.
                        if (e.KeyCode == Keys.Right)
                        {
                            if (this.RowcolA[row, col + 1] == 0 && this.RowcolA[row + 1, 0] > 0)
                            {
                                ++row;
                                this.Col = 0;
                                this.ButtonFocus(row, 0);
                                e.IsInputKey = true;
                                return;
                            }
                            if (this.RowcolA[row, col + 1] > 0)
                            {
                                ++this.Col;
                                this.ButtonFocus(row, this.Col);
                            }
                            e.IsInputKey = true;
                        }
                        else if (e.KeyCode == Keys.Up && row > 0)
                        {
                            // Up works only from row 1 onward. From row 1 column 0 it goes to the
                            // first button; otherwise it searches the previous row leftward from
                            // Col, which stays unchanged.
                            if (row == 1 && col == 0)
                            {
                                this.Col = 0;
                                this.ButtonFocus(0, 0);
                                e.IsInputKey = true;
                                return;
                            }
                            --row;
                            for (int index = this.Col; index >= 0; --index)
                            {
                                if (this.RowcolA[row, index] > 0)
                                {
                                    this.ButtonFocus(row, index);
                                    break;
                                }
                            }
                            e.IsInputKey = true;
                        }
                        else
                            e.IsInputKey = true;
                    }
                }
            }
        }

        /// <summary>
        /// Resize can fire before FormMain_Load has created ButtonA, hence the null check. Layout
        /// is redone with AutoScroll off, and focus always goes back to button 1. ButtonAlign reads
        /// cc.FormWidth, which this handler does not update; FormMain_Move and FormMain_ResizeEnd
        /// do.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            if (this.ButtonA == null)
                return;
            this.panel1.AutoScroll = false;
            this.ButtonAlign();
            this.FocusNo = 1;
            this.ButtonColor();
            this.ButtonFocus(0, 0);
            this.panel1.AutoScroll = true;
        }

        /// <summary>
        /// Stores the new geometry in cc, adjusted by fixed pixel offsets, then redoes the layout
        /// as FormMain_Resize does; here ButtonAlign sees the updated cc.FormWidth.
        /// </summary>
        private void FormMain_ResizeEnd(object sender, EventArgs e)
        {
            cc.FormLeft = this.Left + 2;
            cc.FormTop = this.Top + 7;
            cc.FormWidth = this.Width - 4;
            cc.FormHeight = this.Height - 10;
            this.panel1.AutoScroll = false;
            this.ButtonAlign();
            this.FocusNo = 1;
            this.ButtonColor();
            this.ButtonFocus(0, 0);
            this.panel1.AutoScroll = true;
        }

        /// <summary>
        /// Close raises FormClosing, so the backup and the geometry and focus saving run for this
        /// exit too.
        /// </summary>
        private void MenuFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// An item is disabled while its window flag is nonzero; the two click handlers below set
        /// those flags to 1 when they open their windows.
        /// </summary>
        private void MenuHelp_DropDownOpening(object sender, EventArgs e)
        {
            if (cc.FlagFloatManual == 0)
                this.MenuHelpManual.Enabled = true;
            else
                this.MenuHelpManual.Enabled = false;
            if (cc.FlagFloatFirst == 0)
                this.MenuHelpFirst.Enabled = true;
            else
                this.MenuHelpFirst.Enabled = false;
        }

        /// <summary>
        /// Shows the About dialog modally and disposes it after it closes.
        /// </summary>
        private void MenuHelpAbout_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.ShowDialog();
            about.Dispose();
        }

        /// <summary>
        /// Shows one section of the Readme.txt in the executable folder in a modeless window: the
        /// text from one heading up to the next. MenuHelpManual_Click uses the data-folder copy
        /// instead.
        /// </summary>
        private void MenuHelpFirst_Click(object sender, EventArgs e)
        {
            byte[] searchAfterB = new byte[100];
            byte[] searchBeforeB = new byte[100];
            // While the window opened here is flagged as open, another click does nothing.
            if (cc.FlagFloatFirst == 1)
                return;
            string path = cc.FolderExeS + "\\Readme.txt";
            if (!File.Exists(path))
            {
                MessageBox.Show("インストールされているフォルダにマニュアル(Readme.txt)が存在しません");
            }
            else
            {
                FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
                // Reads at most cc.HugeB.Length bytes, so a longer file is cut off and both
                // markers must fall inside the part that was read.
                int length = cc.HugeB.Length;
                if (length > (int) fileStream.Length)
                    length = (int) fileStream.Length;
                fileStream.Position = 0L;
                fileStream.Read(cc.HugeB, 0, length);
                // The end marker is searched from the start marker's position onward, so the slice
                // runs from the first heading up to the second.
                int afterLength = cc.Str2Byte("==========　Ａ４　初めて使用するときの練習", ref searchAfterB, 0);
                int start = cc.ByteFind(cc.HugeB, 0, length, searchAfterB, afterLength);
                int beforeLength = cc.Str2Byte("==========　Ａ５　ファイルの種類", ref searchBeforeB, 0);
                int end = cc.ByteFind(cc.HugeB, start, length - start, searchBeforeB, beforeLength);
                fileStream.Close();
                // The slice, starting with a line break, goes into cc.CommS. The flag is set
                // before the window opens, and the window is owned by this form, so it is hidden
                // and closed along with it.
                cc.CommS = "\r\n" + cc.Byte2Str(cc.HugeB, start, end - start, 0);
                cc.FlagFloatFirst = 1;
                cc.zTxtonlyManual = new Z_Txtonly("Help first");
                this.AddOwnedForm(cc.zTxtonlyManual);
                cc.zTxtonlyManual.Show();
                cc.zTxtonlyManual.Activate();
            }
        }

        /// <summary>
        /// Opens two modeless manual windows owned by this form, unless they are already flagged as
        /// open. Only the data-folder copy of Readme.txt is checked, which is the copy
        /// FormMain_Load refreshes.
        /// </summary>
        private void MenuHelpManual_Click(object sender, EventArgs e)
        {
            if (cc.FlagFloatManual == 1)
                return;
            if (!File.Exists(cc.FolderDataS + "\\Readme.txt"))
            {
                MessageBox.Show("インストールされているフォルダにマニュアル(Readme.txt)が存在しません");
            }
            else
            {
                // The flag is set before the windows open, and MenuHelp_DropDownOpening disables
                // this item while it is 1.
                cc.FlagFloatManual = 1;
                cc.zTxtonlyManual = new Z_Txtonly("Help manual");
                this.AddOwnedForm(cc.zTxtonlyManual);
                cc.zTxtonlyManual.Show();
                cc.zTxtonlyManualEx = new Z_Txtonly("Help manual ex");
                this.AddOwnedForm(cc.zTxtonlyManualEx);
                cc.zTxtonlyManualEx.Show();
                cc.zTxtonlyManual.Activate();
            }
        }

        /// <summary>
        /// Finds the grid cell holding menu number no by scanning rows first, and returns the first
        /// match. After ButtonAlign each number appears at most once, so the first match is the
        /// only one. An unknown number gives (0, 0).
        /// </summary>
        private void No2Rowcol(int no, out int row, out int col)
        {
            int rows = this.RowcolA.GetLength(0);
            int cols = this.RowcolA.GetLength(1);
            row = 0;
            col = 0;
            int found = 0;
            for (int i = 0; i < rows; ++i)
            {
                for (int j = 0; j < cols; ++j)
                {
                    if (this.RowcolA[i, j] == no)
                    {
                        row = i;
                        col = j;
                        found = 1;
                        break;
                    }
                }
                if (found == 1)
                    break;
            }
        }

        /// <summary>
        /// Runs ButtonClick once for an armed single click after more than 300 ms. Example: with
        /// SwatchMs at 5000, ticks at 5100, 5200 and 5300 return early, and the first tick after
        /// 5300 opens the menu and clears FlagClick.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            if (this.FlagClick != 1 || cc.Swatch.ElapsedMilliseconds <= this.SwatchMs + 300L)
                return;
            this.ButtonClick();
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base class release the
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the fixed controls and wires the form's events. ButtonAlign later replaces the
        /// positions and sizes given here for the panel, headings and picture boxes, and the menu
        /// buttons themselves are added in FormMain_Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (FormMain));
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.pictureBox0 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.menuStrip1 = new MenuStrip();
            this.MenuFile = new ToolStripMenuItem();
            this.MenuFileExit = new ToolStripMenuItem();
            this.MenuHelp = new ToolStripMenuItem();
            this.MenuHelpManual = new ToolStripMenuItem();
            this.MenuHelpFirst = new ToolStripMenuItem();
            this.MenuHelpAbout = new ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.pictureBox0).BeginInit();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(40, 26);
            this.label1.Name = "label1";
            this.label1.Size = new Size(52, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pictureBox0);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new Point(55, 78);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(690, 326);
            this.panel1.TabIndex = 1;
            this.pictureBox0.Location = new Point(270, 52);
            this.pictureBox0.Name = "pictureBox0";
            this.pictureBox0.Size = new Size(100, 50);
            this.pictureBox0.TabIndex = 9;
            this.pictureBox0.TabStop = false;
            this.pictureBox1.Location = new Point(470, 140);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(100, 50);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(575, 328);
            this.label8.Name = "label8";
            this.label8.Size = new Size(52, 18);
            this.label8.TabIndex = 7;
            this.label8.Text = "label8";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(485, 284);
            this.label7.Name = "label7";
            this.label7.Size = new Size(52, 18);
            this.label7.TabIndex = 6;
            this.label7.Text = "label7";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(355, 248);
            this.label6.Name = "label6";
            this.label6.Size = new Size(52, 18);
            this.label6.TabIndex = 5;
            this.label6.Text = "label6";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(285, 218);
            this.label5.Name = "label5";
            this.label5.Size = new Size(52, 18);
            this.label5.TabIndex = 4;
            this.label5.Text = "label5";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(195, 168);
            this.label4.Name = "label4";
            this.label4.Size = new Size(52, 18);
            this.label4.TabIndex = 3;
            this.label4.Text = "label4";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(140, 122);
            this.label3.Name = "label3";
            this.label3.Size = new Size(52, 18);
            this.label3.TabIndex = 2;
            this.label3.Text = "label3";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(85, 74);
            this.label2.Name = "label2";
            this.label2.Size = new Size(52, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "label2";
            this.menuStrip1.ImageScalingSize = new Size(24, 24);
            this.menuStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.MenuFile,
                this.MenuHelp
            });
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(800, 33);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            this.MenuFile.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.MenuFileExit
            });
            this.MenuFile.Name = "MenuFile";
            this.MenuFile.Size = new Size(98, 29);
            this.MenuFile.Text = "ファイル(&F)";
            this.MenuFileExit.Name = "MenuFileExit";
            this.MenuFileExit.Size = new Size(270, 34);
            this.MenuFileExit.Text = "アプリケーションの終了";
            this.MenuFileExit.Click += new EventHandler(this.MenuFileExit_Click);
            this.MenuHelp.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.MenuHelpManual,
                this.MenuHelpFirst,
                this.MenuHelpAbout
            });
            this.MenuHelp.Name = "MenuHelp";
            this.MenuHelp.Size = new Size(95, 29);
            this.MenuHelp.Text = "ヘルプ(&H)";
            this.MenuHelp.DropDownOpening += new EventHandler(this.MenuHelp_DropDownOpening);
            this.MenuHelpManual.Name = "MenuHelpManual";
            this.MenuHelpManual.Size = new Size(303, 34);
            this.MenuHelpManual.Text = "マニュアルの表示";
            this.MenuHelpManual.Click += new EventHandler(this.MenuHelpManual_Click);
            this.MenuHelpFirst.Name = "MenuHelpFirst";
            this.MenuHelpFirst.Size = new Size(303, 34);
            this.MenuHelpFirst.Text = "初めて使用するときの練習";
            this.MenuHelpFirst.Click += new EventHandler(this.MenuHelpFirst_Click);
            this.MenuHelpAbout.Name = "MenuHelpAbout";
            this.MenuHelpAbout.Size = new Size(303, 34);
            this.MenuHelpAbout.Text = "バージョン情報";
            this.MenuHelpAbout.Click += new EventHandler(this.MenuHelpAbout_Click);
            this.AutoScaleDimensions = new SizeF(10f, 18f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = (Icon) componentResourceManager.GetObject("$this.Icon");
            this.MainMenuStrip = this.menuStrip1;
            this.Name = nameof (FormMain);
            this.Text = "FormMain";
            this.FormClosing += new FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new EventHandler(this.FormMain_Load);
            this.ResizeEnd += new EventHandler(this.FormMain_ResizeEnd);
            this.Move += new EventHandler(this.FormMain_Move);
            this.Resize += new EventHandler(this.FormMain_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize) this.pictureBox0).EndInit();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
