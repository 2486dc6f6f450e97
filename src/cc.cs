using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace WhiteNoise
{
    /// <summary>
    /// Values and routines shared by every screen.
    ///
    /// Data files: numbers little-endian, texts Shift_JIS padded with zero bytes.
    ///
    /// Versatile file (FNvstS, Documents\WhiteNoise\Versatile.wtn), VstSize bytes
    ///      0  256  data folder (empty: the Versatile file's own folder)
    ///    300    1  OpLan
    ///    320   20  KidoPassFixS
    ///   1308   16  window left, top, width, height in parts per 10000 of the working area
    /// Patient file (FNpatS, FolderDataS\Patient.wtn), PatSize bytes
    ///    228    6  minimum program version (CipherIntDecode)
    ///    306    4  OpFontSizeDsp (float, 0 = FontSizeOptimal)
    ///    310    1  OpColor
    ///    311    1  OpBackup
    ///    312    1  RyoshuSheet
    ///    313    1  RcYoshi
    ///    314    1  FlagUser
    ///    320   40  colours (ARGB): general back, fore, 1 back, fore, 2, 3, focus back, fore
    ///    400   92  ColorBA by menu number
    ///    500   92  MenuOpenB by menu number
    ///    600   20  MenuPassS
    ///    620   20  KidoPassPatS
    ///    904   60  clinic name
    ///   2125    1  focused menu button
    ///   2126    4  FileRandom
    /// Year file (FNnenS, FolderDataS\yyyy.wtn), AdrRcpt + RCPTMAX * RcptLen bytes
    ///   1000  300  notification settings (TodokedeCopy)
    ///   AdrRcptHeader to 199986  the user's areas (receipt header, disease names, patterns)
    ///   199987  4  FileRandom
    ///   199991  4  count of receipt items
    ///   AdrRcpt + i * RcptLen  receipt item i: 0 code (8), 8 points (4), 12 FreqB, 13 ShibeB,
    ///          14 KiBA (6), 20 N, 21 M, 22 C, 23 S, 24 R, 28 quantity (float), 32 unit price
    ///          (float), 40 name (40), 80 long name (80)
    /// </summary>
    public static partial class cc
    {
        public const int VstSize = 2048;
        public const int PatSize = 4096;
        public const int RcptLen = 160;
        public const int AdrTodokede = 1000;
        public const int TodokedeLen = 300;
        public const int AdrFileRandom = 199987;
        public const int AdrRcptCount = 199991;

        //定数、日付
        public static int Version, Today, Ymd, Year, Month, YearKi, YearKiStart, YM1st;
        public static int AdrRcptHeader, AdrShobyo, AdrPattern, AdrRcpt, Noz, RCPTMAX;

        //ファイル
        public static string FolderExeS = "", FolderDataS = "", FNvstS = "", FNpatS = "", FNnenS = "";
        public static string TakeOverNenS = "", TakeOverPatS = "";
        public static int FileRandom;

        //オプション
        public static int OpLan, OpColor, OpBackup, RyoshuSheet, RcYoshi, FlagUser;
        public static float OpFontSizeDsp;
        public static string KidoPassFixS = "", KidoPassPatS = "", MenuPassS = "";
        public static Color ColorGeneralBack, ColorGeneralFore, Color1Back, Color1Fore, Color2Back, Color2Fore;
        public static Color Color3Back, Color3Fore, ColorfBack, ColorfFore;
        public static byte[] ColorBA = new byte[92];
        public static byte[] MenuOpenB = new byte[92];

        //フラグ
        public static int FlagFloatManual, FlagFloatFirst, Flag20130521, FlagSsNihongo, FlagBradalia, FlagDorrarex;

        //メニュー
        public static int Menu, Mtotal;
        public static string[] MenuSA = new string[92];
        public static int MiShochi1, MiShochi0, MiJihi, MiZasshu, MiMoneyh, MiOneDay, MiMeisaiDay, MiMeisaiMonth, MiMatome, MiKarte;
        public static int MpReg, MiHokensho, MfBirth, MfName, MfFurigana, MfPhone, MfLast, MfBt, MfShishiki, MfHokensho, MpReg2;
        public static int MrCheck, MrDenshi, MiHenmi, MrSummary, MrPrn, MrCustom, MrScreen, MrTest, MrBox, MrOption, MrTodokede;
        public static int MsDay, MsMontht, MsYeart, MrDay, MrMonth, MsTen, MsNewPat, MsMeisaiMonth, MsMatome, MsTrace;
        public static int MpMonth, MpYear, MpList, MpJihi, MpZasshu, MpJitsugai, MpKabu, MpKaishibiFix, MpNinteisho, Mp2hokensho, MpMemo, MpFree;
        public static int MrList, MrAdd, MeByomeiAdd, MeByomeiCorrect, MeTekiyoFixed, MeIyakuhinAdd, MeIyakuhinDel, MeMedicine, MrPatternMake, MrPatternEdit, MrSearchCode;
        public static int MiHiyoshueki, MiDenpyo, MiKishu, MkShiwake, MkMotocho, MkTrial, MkWorksheet, MkMonth, MkIncome, MkList, MkEdit, MkSearch;
        public static int MeKohi, MeSetting, MeHyojunYoko, MeColor, MeMpass, MeStaffNew, MeStaffOld, MePost, MrFreq, MpImport, MpExport, MeUtility, MEnd;

        //画面の受け渡し
        public static int Comm, Comm2, MnTotal;
        public static int[] CommA = new int[10];
        public static string CommS = "", Comm0S = "", Comm1S = "", Comm2S = "", Comm3S = "";
        public static int FormLeft, FormTop, FormWidth, FormHeight;
        public static Font Font3, Font4, Font5, Font6, Font7, FontFix, FontMeiryo, FontComm;
        public static string[] FontNameSA = new string[1000];
        public static char[] FontCA = new char[1000];
        public static Z_Txtonly zTxtonlyManual, zTxtonlyManualEx;
        public static Stopwatch Swatch;
        public static string GengoDateS, GengoMonthS, GengoInputDateS, GengoInputMonthS, GengoInputYearS;

        //作業領域
        public static byte[] FreeB = new byte[214 * 400];
        public static byte[] HugeB = new byte[1000000];
        public static byte[] HS = new byte[2000];
        public static byte[] ShishikiOKA = new byte[100];
        public static string[] BikoSA = new string[90];
        public static string[] KenSA = new string[48];
        public static int[] KenKoikiA = new int[48];
        public static int[] YakuzaiRrA = new int[200];
        public static int YakuzaiRrTotal;

        //印刷
        public static Bitmap GrBitmap;
        public static Graphics GrG;
        public static Font GrFont, GrFontS;
        public static Pen GrPen;

        //診療行為項目（年間ファイル）
        public static long[] RrPcodeA;
        public static byte[,] RrKiBA;
        public static byte[] RrNB, RrMB, RrCB, RrSB, RrRB, RrFreqB, RrShibeB;
        public static int[] RrTenA, RrAddA, RrTo1A, RrTo2A;
        public static string[] RrNameSA, RrNamelSA, RrKasan1SA, RrKasan2SA, RrKasan3SA, RrKasan4SA, RrAddKasan1SA, RrAddKasan2SA;
        public static float[] RrSuryoA, RrKasan1qA, RrKasan2qA, RrKasan3qA, RrKasan4qA, RrAddqA, RrAddKasan1qA, RrAddKasan2qA;
        public static float[] RrTo1qA, RrTo2qA, RrTankaA;

        //Win32
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        public const int EM_SETRECT = 0xB3;

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref RECT lParam);

        private static Encoding Sjis
        {
            get { return Encoding.GetEncoding(932); }
        }

        // ---------------------------------------------------------------- bytes and strings

        /// <summary>
        /// Writes the Shift_JIS bytes of strS at the start of b and returns their count. Fill 0 ends
        /// them with one zero byte where room is left; fill 1 zeroes the rest of b.
        /// </summary>
        public static int Str2Byte(string strS, ref byte[] b, int fill)
        {
            byte[] sB = Sjis.GetBytes(strS ?? "");
            int n = Math.Min(sB.Length, b.Length);
            Array.Copy(sB, b, n);
            if (fill == 1)
                Array.Clear(b, n, b.Length - n);
            else if (n < b.Length)
                b[n] = 0;
            return n;
        }

        /// <summary>
        /// The Shift_JIS text of len bytes from off, ending early at the first byte equal to stop.
        /// </summary>
        public static string Byte2Str(byte[] b, int off, int len, byte stop)
        {
            if (off < 0 || len <= 0 || off >= b.Length)
                return "";
            if (off + len > b.Length)
                len = b.Length - off;
            int n = 0;
            while (n < len && b[off + n] != stop)
                ++n;
            return Sjis.GetString(b, off, n);
        }

        /// <summary>ASCII digits to int; other bytes are skipped.</summary>
        public static int Byte2StrInt(byte[] b, int off, int len)
        {
            int value = 0;
            for (int i = off; i < off + len && i < b.Length; ++i)
            {
                if (b[i] >= '0' && b[i] <= '9')
                    value = value * 10 + (b[i] - '0');
            }
            return value;
        }

        /// <summary>Little-endian integer of len (1 to 4) bytes.</summary>
        public static int Byte2Int(byte[] b, int off, int len)
        {
            int value = 0;
            for (int i = len - 1; i >= 0; --i)
                value = (value << 8) | b[off + i];
            return value;
        }

        public static void Int2Byte(int value, ref byte[] b)
        {
            byte[] vB = BitConverter.GetBytes(value);
            Array.Copy(vB, b, 4);
        }

        public static void Float2Byte(float value, ref byte[] b)
        {
            byte[] vB = BitConverter.GetBytes(value);
            Array.Copy(vB, b, 4);
        }

        /// <summary>
        /// Index in b of the first patB[0..patLen) that starts within b[start..start+len), or -1.
        /// </summary>
        public static int ByteFind(byte[] b, int start, int len, byte[] patB, int patLen)
        {
            if (start < 0)
                start = 0;
            int end = Math.Min(start + len, b.Length) - patLen;
            for (int i = start; i <= end; ++i)
            {
                int j = 0;
                while (j < patLen && b[i + j] == patB[j])
                    ++j;
                if (j == patLen)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Copies zero-terminated Shift_JIS bytes, turning full-width digits, letters and spaces
        /// into their ASCII forms.
        /// </summary>
        public static void ByteZen2Han(byte[] srcB, ref byte[] dstB)
        {
            int i = 0;
            int n = 0;
            while (i < srcB.Length && srcB[i] != 0 && n < dstB.Length - 1)
            {
                byte b0 = srcB[i];
                byte b1 = i + 1 < srcB.Length ? srcB[i + 1] : (byte) 0;
                if (b0 == 0x81 && b1 == 0x40)
                    dstB[n++] = (byte) ' ';
                else if (b0 == 0x82 && b1 >= 0x4F && b1 <= 0x58)
                    dstB[n++] = (byte) ('0' + b1 - 0x4F);
                else if (b0 == 0x82 && b1 >= 0x60 && b1 <= 0x79)
                    dstB[n++] = (byte) ('A' + b1 - 0x60);
                else if (b0 == 0x82 && b1 >= 0x81 && b1 <= 0x9A)
                    dstB[n++] = (byte) ('a' + b1 - 0x81);
                else if ((b0 >= 0x81 && b0 <= 0x9F) || (b0 >= 0xE0 && b0 <= 0xFC))
                {
                    dstB[n++] = b0;
                    if (n < dstB.Length - 1)
                        dstB[n++] = b1;
                }
                else
                {
                    dstB[n++] = b0;
                    i += 1;
                    continue;
                }
                i += 2;
            }
            dstB[n] = 0;
        }

        /// <summary>
        /// Copies the ASCII digits of zero-terminated srcB, from index start, into dstB and returns
        /// their count.
        /// </summary>
        public static int ByteNumExtraction(byte[] srcB, ref byte[] dstB, int start)
        {
            int n = 0;
            for (int i = start; i < srcB.Length && srcB[i] != 0 && n < dstB.Length - 1; ++i)
            {
                if (srcB[i] >= '0' && srcB[i] <= '9')
                    dstB[n++] = srcB[i];
            }
            dstB[n] = 0;
            return n;
        }

        /// <summary>Option 0 removes every half- and full-width space; others trim both ends.</summary>
        public static string StrDelBlank(string strS, int option)
        {
            if (option == 0)
                return strS.Replace(" ", "").Replace("　", "");
            return strS.Trim(' ', '　');
        }

        public static string StrDelDoubleQuotation(string strS)
        {
            return strS.Replace("\"", "");
        }

        public static int Str2Int(string strS)
        {
            int value;
            if (strS == null || !int.TryParse(strS.Trim(), out value))
                return 0;
            return value;
        }

        /// <summary>yyyyMMdd as text: style 20 "2026年12月14日（月）", others "2026/12/14".</summary>
        public static string Ymd2Str(int ymd, int style)
        {
            int year = ymd / 10000;
            int month = ymd / 100 % 100;
            int day = ymd % 100;
            if (style != 20)
                return string.Format("{0:D4}/{1:D2}/{2:D2}", year, month, day);
            string week = "";
            if (month >= 1 && month <= 12 && day >= 1 && day <= DateTime.DaysInMonth(year, month))
                week = "（" + "日月火水木金土".Substring((int) new DateTime(year, month, day).DayOfWeek, 1) + "）";
            return string.Format("{0}年{1}月{2}日{3}", year, month, day, week);
        }

        /// <summary>
        /// The minimum version at patient-file offset 228: six bytes, each XOR-ed with the byte
        /// before it, give a little-endian number. All zero bytes give 0.
        /// </summary>
        public static int CipherIntDecode(byte[] b)
        {
            long value = 0;
            for (int i = 5; i >= 0; --i)
                value = (value << 8) | (byte) (b[i] ^ (i > 0 ? b[i - 1] : 0));
            return value > int.MaxValue ? int.MaxValue : (int) value;
        }

        // ---------------------------------------------------------------- files

        public static string MasterFileS(string nameS)
        {
            return FolderExeS + "\\Master\\" + nameS + ".csv";
        }

        private static string KindFileS(string kindS)
        {
            if (kindS == "pat")
                return FNpatS;
            if (kindS == "vst")
                return FNvstS;
            if (kindS == "nen")
                return FNnenS;
            return "";
        }

        /// <summary>
        /// Reads len bytes at off of the file named by kind ("pat", "vst", "nen") into b. Bytes past
        /// the end, or of a missing file, are zero. Returns the count actually read.
        /// </summary>
        public static int FileRead(string kindS, ref byte[] b, long off, int len)
        {
            return FileReadPath(KindFileS(kindS), b, off, len);
        }

        private static int FileReadPath(string fileS, byte[] b, long off, int len)
        {
            Array.Clear(b, 0, len);
            if (!File.Exists(fileS))
                return 0;
            using (FileStream fs = new FileStream(fileS, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                if (off >= fs.Length)
                    return 0;
                fs.Position = off;
                int total = 0;
                int n;
                while (total < len && (n = fs.Read(b, total, len - total)) > 0)
                    total += n;
                return total;
            }
        }

        /// <summary>Writes len bytes of b at off of an existing file; returns 0 when it cannot.</summary>
        public static int FileWrite(string kindS, byte[] b, long off, int len)
        {
            return FileWritePath(KindFileS(kindS), b, off, len);
        }

        private static int FileWritePath(string fileS, byte[] b, long off, int len)
        {
            try
            {
                using (FileStream fs = new FileStream(fileS, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
                {
                    fs.Position = off;
                    fs.Write(b, 0, len);
                }
                return len;
            }
            catch (IOException)
            {
                return 0;
            }
            catch (UnauthorizedAccessException)
            {
                return 0;
            }
        }

        private static void MakeZeroFile(string fileS, long length)
        {
            using (FileStream fs = new FileStream(fileS, FileMode.Create, FileAccess.Write))
                fs.SetLength(length);
        }

        private static string NenFileS(int year)
        {
            return FolderDataS + string.Format("\\{0}.wtn", year);
        }

        private static string ReadStr(string fileS, long off, int len)
        {
            byte[] b = new byte[len];
            FileReadPath(fileS, b, off, len);
            return Byte2Str(b, 0, len, 0);
        }

        /// <summary>
        /// Makes the Versatile file and its folder when missing, then sets FolderDataS, FNpatS and
        /// the per-machine values.
        /// </summary>
        public static void InitVersatile()
        {
            string folderS = FNvstS.Substring(0, Math.Max(FNvstS.LastIndexOf('\\'), 0));
            Directory.CreateDirectory(folderS);
            if (!File.Exists(FNvstS))
                MakeZeroFile(FNvstS, VstSize);
            FolderDataS = ReadStr(FNvstS, 0, 256);
            if (FolderDataS == "")
                FolderDataS = folderS;
            Directory.CreateDirectory(FolderDataS);
            FNpatS = FolderDataS + "\\Patient.wtn";
            byte[] b = new byte[4];
            FileReadPath(FNvstS, b, 300, 1);
            OpLan = b[0];
            KidoPassFixS = ReadStr(FNvstS, 320, 20);
        }

        /// <summary>
        /// Makes the patient file when missing and loads its options. Returns 0, or more than 0
        /// when the file cannot be made or read.
        /// </summary>
        public static int InitPat()
        {
            byte[] b = new byte[PatSize];
            try
            {
                if (!File.Exists(FNpatS))
                {
                    MakeZeroFile(FNpatS, PatSize);
                    b[312] = 1;
                    Color[] colorA = { Color.FloralWhite, Color.Black, Color.LightSteelBlue, Color.Black, Color.Honeydew, Color.Black, Color.MistyRose, Color.Black, Color.DarkGoldenrod, Color.White };
                    for (int i = 0; i < colorA.Length; ++i)
                        Array.Copy(BitConverter.GetBytes(colorA[i].ToArgb()), 0, b, 320 + 4 * i, 4);
                    FileWritePath(FNpatS, b, 0, PatSize);
                }
                if (FileReadPath(FNpatS, b, 0, PatSize) < PatSize)
                    return 2;
            }
            catch (IOException)
            {
                return 1;
            }
            catch (UnauthorizedAccessException)
            {
                return 1;
            }
            OpFontSizeDsp = BitConverter.ToSingle(b, 306);
            OpColor = b[310];
            OpBackup = b[311];
            RyoshuSheet = b[312];
            RcYoshi = b[313];
            FlagUser = b[314];
            ColorGeneralBack = Color.FromArgb(Byte2Int(b, 320, 4));
            ColorGeneralFore = Color.FromArgb(Byte2Int(b, 324, 4));
            Color1Back = Color.FromArgb(Byte2Int(b, 328, 4));
            Color1Fore = Color.FromArgb(Byte2Int(b, 332, 4));
            Color2Back = Color.FromArgb(Byte2Int(b, 336, 4));
            Color2Fore = Color.FromArgb(Byte2Int(b, 340, 4));
            Color3Back = Color.FromArgb(Byte2Int(b, 344, 4));
            Color3Fore = Color.FromArgb(Byte2Int(b, 348, 4));
            ColorfBack = Color.FromArgb(Byte2Int(b, 352, 4));
            ColorfFore = Color.FromArgb(Byte2Int(b, 356, 4));
            Array.Copy(b, 400, ColorBA, 0, ColorBA.Length);
            Array.Copy(b, 500, MenuOpenB, 0, MenuOpenB.Length);
            MenuPassS = Byte2Str(b, 600, 20, 0);
            KidoPassPatS = Byte2Str(b, 620, 20, 0);
            return 0;
        }

        /// <summary>
        /// More than 0, with messageS, when the patient file or the current year file holds
        /// another start's FileRandom: another start has taken the files over.
        /// </summary>
        public static int FileRandomCheck(out string messageS)
        {
            byte[] b = new byte[4];
            int result = 0;
            messageS = "";
            if (File.Exists(FNpatS) && FileReadPath(FNpatS, b, 2126, 4) == 4 && Byte2Int(b, 0, 4) != FileRandom)
                result = 1;
            string nenS = NenFileS(Today / 10000);
            if (File.Exists(nenS) && FileReadPath(nenS, b, AdrFileRandom, 4) == 4 && Byte2Int(b, 0, 4) != FileRandom)
                result = 2;
            if (result > 0)
                messageS = "別の場所でこのアプリケーションが起動され、\r\nデータファイルが引き継がれました\r\n\r\nここで終了します " + result;
            return result;
        }

        public static void HSClear(ref byte[] hs)
        {
            Array.Clear(hs, 0, hs.Length);
        }

        /// <summary>Clears the values screens hand to each other.</summary>
        public static void SsVarClear()
        {
            Comm = 0;
            Comm2 = 0;
            Array.Clear(CommA, 0, CommA.Length);
            CommS = "";
            Comm0S = "";
            Comm1S = "";
            Comm2S = "";
            Comm3S = "";
            MnTotal = 0;
            YM1st = 0;
            FlagSsNihongo = 0;
        }

        // ---------------------------------------------------------------- year file

        public static void MakeNenFile(int year)
        {
            MakeZeroFile(NenFileS(year), AdrRcpt + (long) RCPTMAX * RcptLen);
        }

        /// <summary>First step of a new year: the user's areas of the previous year are copied.</summary>
        public static void MakeNenFileInheritor0(int year)
        {
            string prevS = NenFileS(year - 1);
            if (!File.Exists(prevS))
                return;
            byte[] b = new byte[AdrFileRandom - AdrRcptHeader];
            FileReadPath(prevS, b, AdrRcptHeader, b.Length);
            FileWritePath(NenFileS(year), b, AdrRcptHeader, b.Length);
        }

        /// <summary>
        /// Fills the receipt items of the year file from the SS master (code, name, long name,
        /// points). Returns 1 when the master cannot be read, 9 when it holds more than 1900 items.
        /// </summary>
        public static int UpdateRcpt(int year)
        {
            string[] linesSA;
            try
            {
                linesSA = File.ReadAllLines(MasterFileS("SS"), Encoding.Default);
            }
            catch (IOException)
            {
                return 1;
            }
            byte[] b = new byte[RCPTMAX * RcptLen];
            byte[] anyB = new byte[80];
            int n = 0;
            foreach (string lineS in linesSA)
            {
                string[] fieldSA = StrDelDoubleQuotation(lineS).Split(',');
                if (fieldSA.Length < 4 || fieldSA[0].Trim() == "")
                    continue;
                if (n >= 1900)
                    return 9;
                int p = n * RcptLen;
                long code;
                long.TryParse(fieldSA[0].Trim(), out code);
                Array.Copy(BitConverter.GetBytes(code), 0, b, p, 8);
                Array.Copy(BitConverter.GetBytes(Str2Int(fieldSA[3])), 0, b, p + 8, 4);
                Str2Byte(fieldSA[1], ref anyB, 1);
                Array.Copy(anyB, 0, b, p + 40, 40);
                Str2Byte(fieldSA[2], ref anyB, 1);
                Array.Copy(anyB, 0, b, p + 80, 80);
                ++n;
            }
            string fileS = NenFileS(year);
            FileWritePath(fileS, b, AdrRcpt, n * RcptLen);
            FileWritePath(fileS, BitConverter.GetBytes(n), AdrRcptCount, 4);
            return 0;
        }

        /// <summary>
        /// Second step of a new year: the use count and unit price of each item are taken from
        /// the item with the same code in the previous year.
        /// </summary>
        public static void MakeNenFileInheritor1(int year)
        {
            string prevS = NenFileS(year - 1);
            if (!File.Exists(prevS))
                return;
            string fileS = NenFileS(year);
            byte[] prevB = ReadItems(prevS);
            byte[] b = ReadItems(fileS);
            for (int i = 0; i < b.Length; i += RcptLen)
            {
                for (int j = 0; j < prevB.Length; j += RcptLen)
                {
                    if (BitConverter.ToInt64(b, i) == BitConverter.ToInt64(prevB, j))
                    {
                        b[i + 12] = prevB[j + 12];
                        Array.Copy(prevB, j + 32, b, i + 32, 4);
                        break;
                    }
                }
            }
            FileWritePath(fileS, b, AdrRcpt, b.Length);
        }

        private static byte[] ReadItems(string fileS)
        {
            byte[] b = new byte[4];
            FileReadPath(fileS, b, AdrRcptCount, 4);
            int n = Math.Max(0, Math.Min(Byte2Int(b, 0, 4), RCPTMAX));
            b = new byte[n * RcptLen];
            FileReadPath(fileS, b, AdrRcpt, b.Length);
            return b;
        }

        /// <summary>
        /// Points FNnenS at the year of ymd, sets the dates and, with flag 0, loads the receipt
        /// items into the Rr arrays. YearKi is the year * 10 + 1, + 2 from April on.
        /// </summary>
        public static void InitNen(int ymd, int flag)
        {
            Ymd = ymd;
            Year = ymd / 10000;
            Month = ymd / 100 % 100;
            YearKi = Year * 10 + (Month >= 4 ? 2 : 1);
            FNnenS = NenFileS(Year);
            if (flag != 0 || RrPcodeA == null)
                return;
            byte[] b = ReadItems(FNnenS);
            for (int i = 0; i * RcptLen < b.Length && i < RrPcodeA.Length; ++i)
            {
                int p = i * RcptLen;
                RrPcodeA[i] = BitConverter.ToInt64(b, p);
                RrTenA[i] = BitConverter.ToInt32(b, p + 8);
                RrFreqB[i] = b[p + 12];
                RrShibeB[i] = b[p + 13];
                for (int j = 0; j < 6; ++j)
                    RrKiBA[i, j] = b[p + 14 + j];
                RrNB[i] = b[p + 20];
                RrMB[i] = b[p + 21];
                RrCB[i] = b[p + 22];
                RrSB[i] = b[p + 23];
                RrRB[i] = b[p + 24];
                RrSuryoA[i] = BitConverter.ToSingle(b, p + 28);
                RrTankaA[i] = BitConverter.ToSingle(b, p + 32);
                RrNameSA[i] = Byte2Str(b, p + 40, 40, 0);
                RrNamelSA[i] = Byte2Str(b, p + 80, 80, 0);
            }
        }

        /// <summary>
        /// Checks the year file and keeps a copy in FolderDataS\Tmp (with flag 1 only once).
        /// 1: no file; 2: the copy was kept before; 4: wrong length and 5: wrong item count, with
        /// the figure found and the one expected in CommA[0] and CommA[1].
        /// </summary>
        public static int TmpSave(int year, int flag)
        {
            CommA[0] = 0;
            CommA[1] = 0;
            string fileS = NenFileS(year);
            if (!File.Exists(fileS))
                return 1;
            long length = new FileInfo(fileS).Length;
            long expected = AdrRcpt + (long) RCPTMAX * RcptLen;
            if (length != expected)
            {
                CommA[0] = (int) length;
                CommA[1] = (int) expected;
                return 4;
            }
            byte[] b = new byte[4];
            FileReadPath(fileS, b, AdrRcptCount, 4);
            int count = Byte2Int(b, 0, 4);
            if (count < 0 || count > RCPTMAX)
            {
                CommA[0] = count;
                CommA[1] = RCPTMAX;
                return 5;
            }
            Directory.CreateDirectory(FolderDataS + "\\Tmp");
            string copyS = FolderDataS + string.Format("\\Tmp\\{0}.wtn", year);
            if (flag == 1 && File.Exists(copyS))
                return 2;
            File.Copy(fileS, copyS, true);
            return 0;
        }

        /// <summary>
        /// Copies the notification settings of the previous year into the current year file when
        /// its own are empty; returns 1 when it did.
        /// </summary>
        public static int TodokedeCopy()
        {
            byte[] b = new byte[TodokedeLen];
            string fileS = NenFileS(Today / 10000);
            FileReadPath(fileS, b, AdrTodokede, TodokedeLen);
            if (Array.Exists(b, x => x != 0))
                return 0;
            FileReadPath(NenFileS(Today / 10000 - 1), b, AdrTodokede, TodokedeLen);
            if (!Array.Exists(b, x => x != 0))
                return 0;
            return FileWritePath(fileS, b, AdrTodokede, TodokedeLen) > 0 ? 1 : 0;
        }

        /// <summary>Marks in ShishikiOKA the tooth codes listed in the Shishiki master.</summary>
        public static void ShishikiOKAMake()
        {
            Array.Clear(ShishikiOKA, 0, ShishikiOKA.Length);
            if (!File.Exists(MasterFileS("Shishiki")))
                return;
            foreach (string lineS in File.ReadAllLines(MasterFileS("Shishiki"), Encoding.Default))
            {
                int code = Str2Int(StrDelDoubleQuotation(lineS).Split(',')[0]);
                if (code > 0 && code < ShishikiOKA.Length)
                    ShishikiOKA[code] = 1;
            }
        }

        // ---------------------------------------------------------------- screens

        public static void FormTitle(Form form, string titleS)
        {
            form.Text = titleS;
        }

        /// <summary>
        /// Gives control the font Font3 to Font7 for size step fs and scales its bounds from the
        /// form's designed size to FormWidth x FormHeight.
        /// </summary>
        public static void FormControl(Form form, Control control, int fs)
        {
            Font font = Font5;
            switch (fs)
            {
                case 3: font = Font3; break;
                case 4: font = Font4; break;
                case 6: font = Font6; break;
                case 7: font = Font7; break;
            }
            if (font != null)
                control.Font = font;
            int w = Math.Max(form.Width, 1);
            int h = Math.Max(form.Height, 1);
            control.SetBounds(control.Left * FormWidth / w, control.Top * FormHeight / h, control.Width * FormWidth / w, control.Height * FormHeight / h);
        }

        public static GraphicsPath RoundRect(Rectangle rect, int rx, int ry)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddArc(rect.Left, rect.Top, 2 * rx, 2 * ry, 180, 90);
            path.AddArc(rect.Right - 2 * rx, rect.Top, 2 * rx, 2 * ry, 270, 90);
            path.AddArc(rect.Right - 2 * rx, rect.Bottom - 2 * ry, 2 * rx, 2 * ry, 0, 90);
            path.AddArc(rect.Left, rect.Bottom - 2 * ry, 2 * rx, 2 * ry, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>The screen font size for the window size, in half points from 8 to 16.</summary>
        public static float FontSizeOptimal()
        {
            double size = Math.Min(FormWidth / 100.0, FormHeight / 70.0);
            size = Math.Round(size * 2) / 2;
            return (float) Math.Max(8.0, Math.Min(16.0, size));
        }

        /// <summary>
        /// Fills FontNameSA with the installed font names and FontCA with 'R' where the regular
        /// style exists, '?' otherwise. Returns the count.
        /// </summary>
        public static int FontArrayMake()
        {
            int n = 0;
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                foreach (FontFamily family in fonts.Families)
                {
                    if (n >= FontNameSA.Length)
                        break;
                    FontNameSA[n] = family.Name;
                    FontCA[n] = family.IsStyleAvailable(FontStyle.Regular) ? 'R' : '?';
                    ++n;
                }
            }
            for (int i = n; i < FontNameSA.Length; ++i)
            {
                FontNameSA[i] = "";
                FontCA[i] = '?';
            }
            return n;
        }

        /// <summary>Name and size of font; option 1 adds bold and italic.</summary>
        public static string FontInfo(Font font, int option)
        {
            string infoS = string.Format("{0}  {1:F1}pt", font.Name, font.SizeInPoints);
            if (option == 1 && font.Bold)
                infoS += "  太字";
            if (option == 1 && font.Italic)
                infoS += "  斜体";
            return infoS;
        }

        public static string List2Text(ListBox listBox)
        {
            StringBuilder sb = new StringBuilder();
            foreach (object item in listBox.Items)
                sb.Append(item.ToString()).Append("\r\n");
            return sb.ToString();
        }

        /// <summary>Writes the rows to FolderDataS\list2file.txt; option 1 appends.</summary>
        public static void List2File(ListBox listBox, int option)
        {
            using (StreamWriter sw = new StreamWriter(FolderDataS + "\\list2file.txt", option == 1, Encoding.Default))
                sw.Write(List2Text(listBox));
        }

        // ---------------------------------------------------------------- printing

        public static void PrintA5(ref PrintDocument doc, int landscape)
        {
            PaperSize a5 = new PaperSize("A5", 583, 827);
            foreach (PaperSize size in doc.PrinterSettings.PaperSizes)
            {
                if (size.Kind == PaperKind.A5 || size.PaperName == "A5")
                    a5 = size;
            }
            doc.DefaultPageSettings.PaperSize = a5;
            doc.DefaultPageSettings.Landscape = landscape == 1;
        }

        /// <summary>Fonts and pen for the page drawing; the statement uses a smaller font.</summary>
        public static void FontPenNew(string optionS)
        {
            float size = optionS == "MeisaiPrn" ? 9f : 10f;
            GrFont = new Font("ＭＳ ゴシック", size);
            GrFontS = new Font("ＭＳ ゴシック", size - 2f);
            GrPen = new Pen(Color.Black, 1f);
        }

        public static void FontPenDispose()
        {
            if (GrFont != null)
                GrFont.Dispose();
            if (GrFontS != null)
                GrFontS.Dispose();
            if (GrPen != null)
                GrPen.Dispose();
            GrFont = null;
            GrFontS = null;
            GrPen = null;
        }
    }
}
