// STAND-IN: the screens the main menu opens. Their contents are not part of this source; each
// stand-in is a plain modal window titled with its menu's text, placed where the menu window
// is, closed by Esc. See README.md.
using System.Drawing;
using System.Windows.Forms;

namespace WhiteNoise
{
    /// <summary>Shared body of the screen stand-ins.</summary>
    public class ScreenStub : Form
    {
        private Label label1;

        public ScreenStub()
        {
            this.label1 = new Label();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 20);
            this.label1.Text = "この画面は代替です（Esc で閉じます）";
            this.Controls.Add(this.label1);
            this.Text = cc.MenuSA[cc.Menu].Replace("\r\n", "");
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = new Rectangle(cc.FormLeft, cc.FormTop, cc.FormWidth, cc.FormHeight);
            this.KeyPreview = true;
            this.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                    this.Close();
            };
        }
    }

    public class E_ByomeiAdd : ScreenStub
    {
    }

    public class X_List2h : ScreenStub
    {
    }

    public class E_Color : ScreenStub
    {
    }

    public class E_Ryoshu : ScreenStub
    {
    }

    public class E_IyakuhinAdd : ScreenStub
    {
    }

    public class X_Listb : ScreenStub
    {
    }

    public class E_Kohi : ScreenStub
    {
    }

    public class E_Medicine : ScreenStub
    {
    }

    public class X_Listr : ScreenStub
    {
    }

    public class E_Setting : ScreenStub
    {
    }

    public class X_List3e : ScreenStub
    {
    }

    public class E_Utility : ScreenStub
    {
    }

    public class F_Hokensho : ScreenStub
    {
    }

    public class F_Shishiki : ScreenStub
    {
    }

    public class I_Denpyo : ScreenStub
    {
    }

    public class X_List12 : ScreenStub
    {
    }

    public class I_Hokensho : ScreenStub
    {
    }

    public class S_Ryoshu : ScreenStub
    {
    }

    public class I_Karte : ScreenStub
    {
    }

    public class S_Meisai : ScreenStub
    {
    }

    public class I_Shochi : ScreenStub
    {
        public I_Shochi(string optionS)
        {
        }
    }

    public class K_Edit : ScreenStub
    {
    }

    public class K_List : ScreenStub
    {
    }

    public class P_Export : ScreenStub
    {
    }

    public class P_Free : ScreenStub
    {
    }

    public class P_Month : ScreenStub
    {
    }

    public class P_Reg : ScreenStub
    {
    }

    public class P_Reg2 : ScreenStub
    {
    }

    public class R_Add : ScreenStub
    {
    }

    public class R_Box : ScreenStub
    {
    }

    public class R_Custom : ScreenStub
    {
    }

    public class R_Day : ScreenStub
    {
    }

    public class R_Denshi : ScreenStub
    {
    }

    public class R_Freq : ScreenStub
    {
    }

    public class R_Month : ScreenStub
    {
        public R_Month(int option)
        {
        }
    }

    public class R_Option : ScreenStub
    {
    }

    public class R_PatternMake : ScreenStub
    {
    }

    public class R_PatternEdit : ScreenStub
    {
    }

    public class R_Prn : ScreenStub
    {
    }

    public class R_Screen : ScreenStub
    {
    }

    public class R_Todokede : ScreenStub
    {
    }

    public class S_Day : ScreenStub
    {
    }

    public class S_Montht : ScreenStub
    {
    }

    public class S_Ten : ScreenStub
    {
    }
}
