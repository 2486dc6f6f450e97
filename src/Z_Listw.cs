/*
 * A dialog that lets the user pick one code from the comment master file and hands it back through
 * cc. On load it builds a fixed table of labelled codes for whichever of three cc.YearKi ranges
 * applies. It looks each code up in the master and packs every match into a 214-byte record in the
 * shared cc.FreeB buffer, then lists those records. The user can instead list every master line,
 * or only lines whose text contains a search string, and can save the current list to a text file.
 * A row is chosen by double-click, by Enter, or by typing its 1-based number, and DlgClose writes
 * the code and its ShibeB byte to cc.Comm and cc.Comm2. MakeCommentDentalArray must run before
 * List_CommentDental or DlgClose, because both walk Total records in cc.FreeB.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace WhiteNoise
{
    public partial class Z_Listw : Form
    {
        /// <summary>
        /// Only builds the controls; the code table, record buffer and list are filled later, in
        /// Z_Listw_Load.
        /// </summary>
        public Z_Listw()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Scratch buffer for cc.Str2Byte and cc.Int2Byte in MakeCommentDentalArray. Only its first
        /// 30, 4 or 180 bytes are copied out after each conversion, so its size must stay at least
        /// 180 for the text field.
        /// </summary>
        byte[] AnyB = new byte[300];

        /// <summary>
        /// Number of table entries, and so of 214-byte records in cc.FreeB, set by
        /// MakeCommentDentalArray. List_CommentDental and DlgClose both loop up to it. It is forced
        /// to 0 when the table reaches 400 entries, which leaves the dental list empty and makes
        /// every lookup in DlgClose fall back to 99.
        /// </summary>
        int Total;
        /// <summary>
        /// Path of the comment master, set once in Z_Listw_Load and reread by List_CommentAll on
        /// each full listing or search.
        /// </summary>
        string FileS;
        /// <summary>
        /// Byte chosen per table entry, parallel to the records in cc.FreeB. Index j here belongs
        /// to the record at j * 214. DlgClose copies the matching byte into cc.Comm2. It is a field
        /// rather than a local because it must outlive MakeCommentDentalArray.
        /// </summary>
        byte[] ShibeB = new byte[400];

        /// <summary>
        /// Reached mainly through Esc, because Z_Listw_Load moves this button off-screen and makes
        /// it the form's CancelButton. It closes with Cancel and leaves cc.Comm and cc.Comm2
        /// untouched.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Writes the rows currently in listBox1, exactly as displayed, to a text file the user
        /// names. In the dental view this includes the ditto strings that List_CommentDental puts
        /// in place of repeated labels.
        /// </summary>
        private void buttonFile_Click(object sender, EventArgs e)
        {
            int j, n;
            string fileS, strAll;

            // The save dialog opens in cc.FolderDataS with the suggested name list2file, and only
            // .txt is offered in the filter.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "　出力ファイルの選択";
            sfd.Filter = " テキストファイル | *.txt";
            sfd.InitialDirectory = cc.FolderDataS;
            sfd.FileName = "list2file";
            // Cancelling the dialog leaves no file and shows no message.
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            fileS = sfd.FileName;
            sfd.Dispose();

            // The row count is taken after the dialog closes; the dialog is modal, so the list
            // cannot change in between.
            n = listBox1.Items.Count;

            // The file starts with a blank line, then a heading line, then another blank line
            // before the rows. For example, two rows give five lines: blank, heading, blank, row
            // 1, row 2.
            strAll = "\r\n";
            strAll += "　　　　　　　　システム用コード";
            // A search result leaves both radios cleared; it is taken from the whole master.
            if (radioAll.Checked == true || radioDental.Checked == false)
                strAll += "（全項目）";
            else
                strAll += "（歯科）";
            strAll += "\r\n\r\n";
            // Each row becomes one line ending in CR LF, in list order, so the leading numbers in
            // the file match the numbers typed in textBox1.
            for (j = 0; j < n; j++)
                strAll += listBox1.Items[j].ToString() + "\r\n";

            // Passing false overwrites any existing file of that name. Encoding.Default is the
            // same encoding the master file is read with in List_CommentAll and
            // MakeCommentDentalArray.
            StreamWriter sw = new StreamWriter(fileS, false, System.Text.Encoding.Default);
            sw.Write(strAll);
            sw.Close();
            // The success message is shown only after the writer is closed, so the file is
            // complete when the user sees it.
            MessageBox.Show("ファイルに出力しました");
        }

        /// <summary>
        /// Asks for a search string and replaces the list with every master line whose text field
        /// contains it. The result is numbered from 1, like the other views.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // cc.CommS is emptied before the dialog opens, and its value is read as the filter
            // afterwards. If it is still empty after OK, List_CommentAll applies no filter and
            // lists the whole master. Comm0S to Comm3S are set here just before Z_Input is
            // constructed.
            cc.Comm0S = "";
            cc.Comm1S = "";
            cc.Comm2S = "コメントマスターの全項目から検索します";
            cc.Comm3S = "Esc";
            cc.CommS = "";
            Z_Input dlg = new Z_Input(0, 0, 0, 0, 1, 0);

            // On anything but OK the current list and radio state stay as they were.
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                dlg.Dispose();
                return;
            }
            dlg.Dispose();

            // List_CommentAll clears the list itself as well, so this line only matters if that
            // call throws, for example when the master file cannot be opened.
            listBox1.Items.Clear();
            List_CommentAll(cc.CommS);

            // Clearing both radios marks the list as a search result. buttonFile_Click then labels
            // the file as taken from all items. Setting Checked in code does not raise the radios'
            // Click handlers, so no reload happens here.
            radioAll.Checked = false;
            radioDental.Checked = false;
        }

        /// <summary>
        /// Turns the chosen row into the dialog result. The row comes from the list selection when
        /// the list has focus, or from the typed number when textBox1 has focus. The code is parsed
        /// out of the row text and its ShibeB byte is looked up in the cc.FreeB records; both are
        /// stored in cc and the dialog closes with OK. An out-of-range choice shows a message and
        /// keeps the dialog open.
        /// </summary>
        private void DlgClose()
        {
            int j, n, sindex, tindex, index;
            int a, b;

            // Both candidate indexes are computed up front; focus then decides which one is used.
            n = listBox1.Items.Count;
            sindex = listBox1.SelectedIndex;
            // The typed number is 1-based, so "12" gives index 11. Text that cc.Str2Int turns into
            // 0 gives -1, which the range check below rejects.
            tindex = cc.Str2Int(textBox1.Text) - 1;
            index = -1;

            // The list has focus after a double-click or after Enter pressed in the list, so in
            // those cases the highlighted row wins.
            if (listBox1.Focused == true)
            {
                if ((sindex < 0) || (sindex >= n))
                {
                    MessageBox.Show("選択が不適当です.");
                    return;
                }
                index = sindex;
            }
            // With textBox1 focused, Enter uses the typed number, not the highlight. The two
            // checks end their messages with one and two periods, which shows which one rejected
            // the choice.
            if (textBox1.Focused == true)
            {
                if ((tindex < 0) || (tindex >= n))
                {
                    MessageBox.Show("選択が不適当です..");
                    return;
                }
                index = tindex;
            }

            // Rows are formatted as "{0,4} {1} ...", so characters 5 to 13 hold the code when the
            // row number has at most four digits and the code exactly nine. For example, "  12
            // 830100339 text" yields 830100339. A shorter or longer code would shift this window
            // into the neighbouring text.
            a = cc.Str2Int(listBox1.Items[index].ToString().Substring(5, 9));
            // 99 is the fallback when the code has no record in cc.FreeB, which is the case for
            // most rows of a full listing or search. Table entries set to 99 look the same to the
            // caller.
            b = 99;
            // Each record holds its code at offset 30 as 4 bytes written by cc.Int2Byte. The
            // search stops at the first record with the code, so for a code listed twice the
            // earlier entry's ShibeB byte is used.
            for (j = 0; j < Total; j++)
            {
                if (a == cc.Byte2Int(cc.FreeB, j * 214 + 30, 4))
                {
                    b = ShibeB[j];
                    break;
                }
            }

            // cc.Comm and cc.Comm2 are set only on this path; Cancel and rejected choices leave
            // them unchanged.
            cc.Comm = a;
            cc.Comm2 = b;
            // Setting DialogResult before Close makes a ShowDialog caller receive OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Lists master lines, keeping only those whose field 6 contains searchS when searchS is
        /// not empty. Each kept line becomes "number code text", where the code is built from
        /// fields 2, 3 and 4. The file is reread on each call, so radioAll clicks and searches
        /// always reflect the file on disk.
        /// </summary>
        private void List_CommentAll(string searchS)
        {
            listBox1.Items.Clear();
            // Numbering counts only kept lines and starts at 1, so the numbers shown match the
            // list positions that DlgClose and SetListIndex use.
            int i = 1;
            int a;
            string strALL;

            // FileS must already be set, which Z_Listw_Load does before any click or search can
            // reach this method.
            StreamReader sr = new StreamReader(FileS, System.Text.Encoding.Default);
            while ((strALL = sr.ReadLine()) != null)
            {
                // Fields are taken by position after cc.StrDelDoubleQuotation, so each line needs
                // at least seven comma-separated fields. A shorter line throws when field 6 is
                // read.
                string[] AnyArray = cc.StrDelDoubleQuotation(strALL).Split(',');
                // String.IndexOf(string) compares with the current culture and is case-sensitive,
                // so the search text must match the stored form of the characters.
                if (searchS != "")
                {
                    if (AnyArray[6].IndexOf(searchS) < 0)
                        continue;
                }
                // Fields "1", "2" and "3" give 100000000 + 2000000 + 3 = 102000003. The result is
                // nine digits, which DlgClose needs, only while the first field is 1 to 9, the
                // second below 100 and the third below 1000000. The same formula in
                // MakeCommentDentalArray produces the codes matched against the table.
                a = cc.Str2Int(AnyArray[2]) * 100000000 + 
                    cc.Str2Int(AnyArray[3]) * 1000000 +
                    cc.Str2Int(AnyArray[4]);
                // The row number is right-aligned in four characters and followed by one space,
                // which fixes where the code starts for DlgClose.
                strALL = string.Format("{0,4} {1} {2}",
                    i,
                    a,
                    AnyArray[6]);
                listBox1.Items.Add(strALL);
                i++;
            }
            // The reader is closed only after the whole file has been listed.
            sr.Dispose();
        }

        /// <summary>
        /// Lists the Total records packed into cc.FreeB by MakeCommentDentalArray, in table order,
        /// as "number code label: text". It does not touch the file, so switching back to this view
        /// is fast but shows the master as it was when the form loaded.
        /// </summary>
        private void List_CommentDental()
        {
            listBox1.Items.Clear();
            int i;
            int a;
            string strL, strA, strALL;
            string strOld;

            // The previous label is remembered so that a run of entries with the same label shows
            // it only on the first row. Only adjacent repeats are merged; the same label later in
            // the table is shown again.
            strOld = "";
            for (i = 0; i < Total; i++)
            {
                // Each record is 214 bytes: a 30-byte label at 0, a 4-byte code at 30 and 180
                // bytes of text at 34, so record i starts at i * 214.
                strL = cc.Byte2Str(cc.FreeB, i * 214, 30, 0);
                if (strL == strOld)
                {
                    // The replacement is a ditto string padded like a label, so the text column
                    // stays aligned on repeated rows.
                    strL = "　　　　〃　　　　　　　　　　";
                }
                else
                {
                    strOld = strL;
                }
                // Records with no matching master line keep the zero bytes written by
                // MakeCommentDentalArray, so their code and text come from those zeros.
                a = cc.Byte2Int(cc.FreeB, i * 214 + 30, 4);
                strA = cc.Byte2Str(cc.FreeB, i * 214 + 34, 180, 0);
                // Numbering is i + 1 so that the numbers typed in textBox1 map back to record i.
                strALL = string.Format("{0,4} {1} {2}: {3}",
                    i + 1,
                    a,
                    strL,
                    strA);
                listBox1.Items.Add(strALL);
            }
        }

        /// <summary>
        /// Builds the code table for the range cc.YearKi falls in and fills cc.FreeB from the
        /// comment master. Each entry gets a label, a nine-digit code and a ShibeB byte, and each
        /// master line whose code matches an entry fills that entry's record. Total, cc.FreeB and
        /// ShibeB must be in place before List_CommentDental or DlgClose runs; Z_Listw_Load calls
        /// this first for that reason.
        /// </summary>
        private void MakeCommentDentalArray()
        {
            int i, j, n;
            // MyString and MyInt are local, because after the records are written only the bytes
            // in cc.FreeB and the ShibeB field are read again.
            int[] MyInt = new int[400];
            string strAll;
            string[] MyString = new string[400];

            // n is both the next free slot and, at the end, the entry count that becomes Total.
            n = 0;
            // The three conditions cover every cc.YearKi value without overlap: up to 20202, 20203
            // through 20220, and from 20221. Exactly one block fills the table.
            if (cc.YearKi <= 20202)
            {
                // Each entry writes a label, a code and a ShibeB byte at index n and then advances
                // n. All three arrays must be written before n++, or the label, code and byte of
                // neighbouring entries slip apart.
                MyString[n] = "初診料　　　　　　　　　　　　";
                MyInt[n] = 820100300;
                ShibeB[n] = 99;
                n++;

                // Entries sharing a label sit next to each other, so List_CommentDental prints the
                // label once and ditto strings below it.
                MyString[n] = "初診料　　　　　　　　　　　　";
                MyInt[n] = 830100333;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "初診料　　　　　　　　　　　　";
                MyInt[n] = 830100334;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "特定薬剤治療管理料　　　　　　";
                MyInt[n] = 850100307;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "悪性腫瘍特定物質治療管理　　　";
                MyInt[n] = 830100338;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科治療時医療管理料　　　　　";
                MyInt[n] = 830100339;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "開放型病院共同指導料（１）　　";
                MyInt[n] = 850100308;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "退院前訪問指導料　　　　　　　";
                MyInt[n] = 850100309;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "薬剤管理指導料１　　　　　　　";
                MyInt[n] = 830100340;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "薬剤管理指導料（麻薬管理指導）";
                MyInt[n] = 850100310;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "薬剤総合評価調整管理料　　　　";
                MyInt[n] = 842100062;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "退院時薬剤情報管理指導料　　　";
                MyInt[n] = 850100313;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "退院時共同指導料１　　　　　　";
                MyInt[n] = 830100344;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "退院時共同指導料１　　　　　　";
                MyInt[n] = 830100345;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "退院時共同指導料１　　　　　　";
                MyInt[n] = 820100303;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "退院時共同指導料２　　　　　　";
                MyInt[n] = 830100346;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "退院時共同指導料２　　　　　　";
                MyInt[n] = 830100347;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "退院時共同指導料２　　　　　　";
                MyInt[n] = 850100314;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "初診　　　　　　　　　　　　　";
                MyInt[n] = 850100296;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "初診　　　　　　　　　　　　　";
                MyInt[n] = 830100332;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "再診　　　　　　　　　　　　　";
                MyInt[n] = 840000001;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯　管　　　　　　　　　　　　";
                MyInt[n] = 830100335;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "処方　　　　　　　　　　　　　";
                MyInt[n] = 850100206;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "処方　　　　　　　　　　　　　";
                MyInt[n] = 830100205;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "処方　　　　　　　　　　　　　";
                MyInt[n] = 850100331;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "処方　　　　　　　　　　　　　";
                MyInt[n] = 830100369;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科特定疾患療養管理料　　　　";
                MyInt[n] = 830100337;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理計画策定料";
                MyInt[n] = 830100336;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料　　　　";
                MyInt[n] = 850100297;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料　　　　";
                MyInt[n] = 850100298;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料　　　　";
                MyInt[n] = 850100299;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料　　　　";
                MyInt[n] = 850100300;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料　　　　";
                MyInt[n] = 850100301;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料　　　　";
                MyInt[n] = 850100302;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料　　　　";
                MyInt[n] = 850100303;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料　　　　";
                MyInt[n] = 850100304;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料　　　　";
                MyInt[n] = 850100305;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料　　　　";
                MyInt[n] = 850100306;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料　　　　";
                MyInt[n] = 820100379;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "診療情報提供料Ⅰ　　　　　　　";
                MyInt[n] = 830100341;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "診療情報提供料Ⅰ退院日　　　　";
                MyInt[n] = 850100311;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "診療情報提供料Ⅰ検査画像、退院";
                MyInt[n] = 850100312;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "診療情報連携共有料　　　　　　";
                MyInt[n] = 830100342;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "診療情報提供料Ⅲ　　　　　　　";
                MyInt[n] = 820100579;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "新製有床義歯管理料　　　　　　";
                MyInt[n] = 830100343;
                ShibeB[n] = 99;
                n++;

                // These entries store 31 instead of 99 in ShibeB. DlgClose passes the byte to
                // cc.Comm2 when one of these codes is chosen.
                MyString[n] = "顎運動関連検査　　　　　　　　";
                MyInt[n] = 820100308;
                ShibeB[n] = 31;
                n++;

                MyString[n] = "顎運動関連検査　　　　　　　　";
                MyInt[n] = 820100309;
                ShibeB[n] = 31;
                n++;

                MyString[n] = "顎運動関連検査　　　　　　　　";
                MyInt[n] = 820100310;
                ShibeB[n] = 31;
                n++;

                MyString[n] = "顎運動関連検査　　　　　　　　";
                MyInt[n] = 820100311;
                ShibeB[n] = 31;
                n++;

                MyString[n] = "顎運動関連検査　　　　　　　　";
                MyInt[n] = 830100361;
                ShibeB[n] = 31;
                n++;

                MyString[n] = "歯冠補綴時色調採得検査　　　　";
                MyInt[n] = 830100362;
                ShibeB[n] = 31;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 820100770;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 820100314;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 820100315;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 820100316;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 820100317;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 850100328;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 850100329;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "舌圧検査　　　　　　　　　　　";
                MyInt[n] = 820100318;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "舌圧検査　　　　　　　　　　　";
                MyInt[n] = 820100319;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "舌圧検査　　　　　　　　　　　";
                MyInt[n] = 820100320;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "舌圧検査　　　　　　　　　　　";
                MyInt[n] = 820100321;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "咬合調整　　　　　　　　　　　";
                MyInt[n] = 820100323;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "咬合調整　　　　　　　　　　　";
                MyInt[n] = 820100324;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "咬合調整　　　　　　　　　　　";
                MyInt[n] = 820100325;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "咬合調整　　　　　　　　　　　";
                MyInt[n] = 820100326;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "咬合調整　　　　　　　　　　　";
                MyInt[n] = 820100327;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "咬合調整　　　　　　　　　　　";
                MyInt[n] = 820100771;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "咬合調整　　　　　　　　　　　";
                MyInt[n] = 830100375;
                ShibeB[n] = 99;
                n++;

                // This entry stores 44 in ShibeB, as the three periodontal entries further down
                // do.
                MyString[n] = "残根削合　　　　　　　　　　　";
                MyInt[n] = 820100328;
                ShibeB[n] = 44;
                n++;

                MyString[n] = "感染根管処置　　　　　　　　　";
                MyInt[n] = 830100376;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "感染根管処置　　　　　　　　　";
                MyInt[n] = 850100334;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "根管貼薬処置　　　　　　　　　";
                MyInt[n] = 830100377;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "根管貼薬処置　　　　　　　　　";
                MyInt[n] = 850100335;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "根管貼薬処置　　　　　　　　　";
                MyInt[n] = 830100378;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "根管充填　　　　　　　　　　　";
                MyInt[n] = 820100329;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "根管充填　　　　　　　　　　　";
                MyInt[n] = 820100330;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "加圧根管充填処置　　　　　　　";
                MyInt[n] = 820100390;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "加圧根管充填処置　　　　　　　";
                MyInt[n] = 830100379;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "除　去　　　　　　　　　　　　";
                MyInt[n] = 830100386;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "除　去（推奨）　　　　　　　　";
                MyInt[n] = 830100387;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "根管内異物除去　手術用顕微鏡　";
                MyInt[n] = 830100388;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯　清　　　　　　　　　　　　";
                MyInt[n] = 820100777;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯　清　　　　　　　　　　　　";
                MyInt[n] = 850100346;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯　清　　　　　　　　　　　　";
                MyInt[n] = 820100778;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯　清　　　　　　　　　　　　";
                MyInt[n] = 820100779;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯　清　　　　　　　　　　　　";
                MyInt[n] = 820100348;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯　清　　　　　　　　　　　　";
                MyInt[n] = 820100789;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "フッ化物歯面塗布処置　　　　　";
                MyInt[n] = 820100780;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "フッ化物歯面塗布処置　　　　　";
                MyInt[n] = 850100347;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯周疾患処置（Ｐ処）　　　　　";
                MyInt[n] = 830100380;
                ShibeB[n] = 44;
                n++;

                MyString[n] = "歯周疾患処置（Ｐ処）　　　　　";
                MyInt[n] = 850100336;
                ShibeB[n] = 44;
                n++;

                MyString[n] = "歯周疾患処置（Ｐ処）　　　　　";
                MyInt[n] = 830100381;
                ShibeB[n] = 44;
                n++;

                MyString[n] = "ＳＰＴ１　　　　　　　　　　　";
                MyInt[n] = 820100772;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＳＰＴ１　　　　　　　　　　　";
                MyInt[n] = 850100337;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＳＰＴ１　　　　　　　　　　　";
                MyInt[n] = 820100331;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＳＰＴ１　　　　　　　　　　　";
                MyInt[n] = 820100332;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＳＰＴ１　　　　　　　　　　　";
                MyInt[n] = 820100333;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＳＰＴ１　　　　　　　　　　　";
                MyInt[n] = 820100334;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＳＰＴ１　　　　　　　　　　　";
                MyInt[n] = 830100382;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＳＰＴ２　　　　　　　　　　　";
                MyInt[n] = 820100773;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＳＰＴ２　　　　　　　　　　　";
                MyInt[n] = 850100338;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "Ｐ重防　　　　　　　　　　　　";
                MyInt[n] = 820100774;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "Ｐ重防　　　　　　　　　　　　";
                MyInt[n] = 850100339;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯周病部分的再評価検査　　　　";
                MyInt[n] = 830100360;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 830100383;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 830100384;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 850190047;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 820190047;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 820100335;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 820100336;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 820100337;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 820100776;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100339;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100340;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100341;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100342;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100343;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100344;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100345;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100346;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100347;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "睡眠時無呼吸症候群　口腔内装置";
                MyInt[n] = 830100385;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等専門的口腔衛生処置　　";
                MyInt[n] = 850100343;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等専門的口腔衛生処置　　";
                MyInt[n] = 850100344;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等専門的口腔衛生処置　　";
                MyInt[n] = 830100391;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等専門的口腔衛生処置　　";
                MyInt[n] = 850100345;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "抜歯手術　　　　　　　　　　　";
                MyInt[n] = 820100349;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "抜歯手術　　　　　　　　　　　";
                MyInt[n] = 820100350;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "抜歯手術　　　　　　　　　　　";
                MyInt[n] = 820100392;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯根端切除　断層撮影、顕微鏡　";
                MyInt[n] = 830100393;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯根端切除　断層撮影、顕微鏡　";
                MyInt[n] = 830100394;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯の再植術　　　　　　　　　　";
                MyInt[n] = 830100395;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯の再植術　　　　　　　　　　";
                MyInt[n] = 830100396;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯の再植術　　　　　　　　　　";
                MyInt[n] = 830100397;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯の移植術　　　　　　　　　　";
                MyInt[n] = 830100398;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内消炎手術　　　　　　　　";
                MyInt[n] = 820100351;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内消炎手術　　　　　　　　";
                MyInt[n] = 830100399;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯周外科手術　　　　　　　　　";
                MyInt[n] = 830100400;
                ShibeB[n] = 99;
                n++;

                // Codes can appear under more than one label. 830100376, 830100378, 820100349,
                // 820100350 and 830100399 are also listed above under other labels. Each
                // occurrence gets its own record, filled from the same master line, so the master
                // text shows up in both places.
                MyString[n] = "抜歯　　　　　　　　　　　　　";
                MyInt[n] = 830100376;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "抜歯　　　　　　　　　　　　　";
                MyInt[n] = 830100378;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "抜歯　　　　　　　　　　　　　";
                MyInt[n] = 820100349;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "抜歯　　　　　　　　　　　　　";
                MyInt[n] = 820100350;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "抜歯　　　　　　　　　　　　　";
                MyInt[n] = 830100392;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "抜歯　　　　　　　　　　　　　";
                MyInt[n] = 830100399;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "補　診　　　　　　　　　　　　";
                MyInt[n] = 820190048;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "補　診　　　　　　　　　　　　";
                MyInt[n] = 850190048;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "補　管　　　　　　　　　　　　";
                MyInt[n] = 840000117;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "補　管　　　　　　　　　　　　";
                MyInt[n] = 840000617;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100404;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 850100348;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100405;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100406;
                ShibeB[n] = 99;
                n++;

                // 830100404 and 830100405 already appear a few entries up under the same label.
                // Both slots are filled and both rows appear in the list, each with its own
                // number.
                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100404;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 850100349;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100405;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100409;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 850100350;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100410;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 820100383;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100411;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠形成　窩洞形成　　　　　　";
                MyInt[n] = 830100412;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "う蝕歯即時充填形成　　　　　　";
                MyInt[n] = 830100413;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "支台築造　　　　　　　　　　　";
                MyInt[n] = 820100353;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "装着　　　　　　　　　　　　　";
                MyInt[n] = 830100414;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "充填　　　　　　　　　　　　　";
                MyInt[n] = 830100415;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "金属歯冠修復　　　　　　　　　";
                MyInt[n] = 820100353;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "金属歯冠修復　　　　　　　　　";
                MyInt[n] = 830100416;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "金属歯冠修復　　　　　　　　　";
                MyInt[n] = 820100354;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "金属歯冠修復　　　　　　　　　";
                MyInt[n] = 830100417;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "非金属歯冠修復　硬質ジャケット";
                MyInt[n] = 830100418;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＣＡＤ／ＣＡＭ冠　　　　　　　";
                MyInt[n] = 830100419;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "小児保隙装置　　　　　　　　　";
                MyInt[n] = 820100782;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "小児保隙装置　　　　　　　　　";
                MyInt[n] = 820100783;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ポンティック　　　　　　　　　";
                MyInt[n] = 820100355;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ポンティック　　　　　　　　　";
                MyInt[n] = 830100420;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ポンティック　　　　　　　　　";
                MyInt[n] = 830100421;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ポンティック　　　　　　　　　";
                MyInt[n] = 820100784;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ポンティック（接着ブリッジ）　";
                MyInt[n] = 830100422;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 820100356;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 820100357;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 820100358;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 830100423;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 830100424;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 830100425;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 820100359;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 830100426;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "熱可塑性樹脂有床義歯等　　　　";
                MyInt[n] = 820100356;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "熱可塑性樹脂有床義歯等　　　　";
                MyInt[n] = 820100357;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "熱可塑性樹脂有床義歯等　　　　";
                MyInt[n] = 820100358;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "熱可塑性樹脂有床義歯等　　　　";
                MyInt[n] = 830100423;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "熱可塑性樹脂有床義歯等　　　　";
                MyInt[n] = 830100424;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "熱可塑性樹脂有床義歯等　　　　";
                MyInt[n] = 830100425;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口蓋補綴、顎補綴　　　　　　　";
                MyInt[n] = 820100384;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口蓋補綴、顎補綴　　　　　　　";
                MyInt[n] = 820100385;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口蓋補綴、顎補綴　　　　　　　";
                MyInt[n] = 820100386;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口蓋補綴、顎補綴　　　　　　　";
                MyInt[n] = 820100387;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口蓋補綴、顎補綴　　　　　　　";
                MyInt[n] = 820100388;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯修理　　　　　　　　　";
                MyInt[n] = 850100351;
                ShibeB[n] = 99;
                n++;

                // 850100351 is used under three labels here. The record's label always comes from
                // this table, not from the master, so the same master text shows with different
                // headings.
                MyString[n] = "有床義歯修理（６月以内）　　　";
                MyInt[n] = 850100351;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯修理　　　　　　　　　";
                MyInt[n] = 850100353;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯修理　　　　　　　　　";
                MyInt[n] = 850100354;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯内面適合法　　　　　　";
                MyInt[n] = 850100351;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯内面適合法　　　　　　";
                MyInt[n] = 850100355;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯内面適合法　　　　　　";
                MyInt[n] = 850100356;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 851100022;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 851100023;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 830100348;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 830100349;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 820100380;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 820100381;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 820100382;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 830100350;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 850100315;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 850100316;
                ShibeB[n] = 99;
                n++;

                // This run repeats codes already listed earlier in the same block, such as
                // 820100380 and 851100022. Each repeat is a separate record, and DlgClose's lookup
                // stops at the first one.
                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 820100380;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 820100381;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 820100382;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 830100348;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 830100349;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 830100350;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 850100315;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 850100316;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 851100022;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 851100023;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 820100094;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 820100103;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 820100304;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 820100305;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 842100063;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 850100316;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 851100024;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 851100025;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 820100306;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 820100307;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 850100317;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 850100318;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 850100319;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 850100320;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 830100351;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 830100352;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 830100353;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 830100354;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 850100321;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 850100322;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者歯科治療時医療管理料　";
                MyInt[n] = 830100354;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者訪問口腔リハ指導管理料";
                MyInt[n] = 851100026;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者訪問口腔リハ指導管理料";
                MyInt[n] = 851100027;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者訪問口腔リハ指導管理料";
                MyInt[n] = 830100355;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者訪問口腔リハ指導管理料";
                MyInt[n] = 830100356;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者訪問口腔リハ指導管理料";
                MyInt[n] = 830100454;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者訪問口腔リハ指導管理料";
                MyInt[n] = 850100324;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "小児在宅患者訪問リハ指導管理料";
                MyInt[n] = 851100028;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "小児在宅患者訪問リハ指導管理料";
                MyInt[n] = 851100029;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "小児在宅患者訪問リハ指導管理料";
                MyInt[n] = 830100436;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "小児在宅患者訪問リハ指導管理料";
                MyInt[n] = 830100437;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "小児在宅患者訪問リハ指導管理料";
                MyInt[n] = 850100364;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者連携指導料　　　　　　";
                MyInt[n] = 830100357;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者連携指導料　　　　　　";
                MyInt[n] = 850100325;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者緊急時等カンファレンス";
                MyInt[n] = 830100358;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者緊急時等カンファレンス";
                MyInt[n] = 830100359;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者緊急時等カンファレンス";
                MyInt[n] = 850100326;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者緊急時等カンファレンス";
                MyInt[n] = 850100327;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "摂食機能療法開始時刻　　　　　";
                MyInt[n] = 851100031;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "摂食機能療法終了時刻　　　　　";
                MyInt[n] = 851100032;
                ShibeB[n] = 99;
                n++;
            }
            // The second block covers cc.YearKi from 20203 through 20220. It starts directly at
            // the first-visit entries, so the codes listed only at the head of the first block are
            // not in the table here.
            if ((cc.YearKi >= 20203) && (cc.YearKi <= 20220))
            {
                MyString[n] = "初診　　　　　　　　　　　　　";
                MyInt[n] = 850100296;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "初診　　　　　　　　　　　　　";
                MyInt[n] = 830100332;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "再診　　　　　　　　　　　　　";
                MyInt[n] = 840000001;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯　管　　　　　　　　　　　　";
                MyInt[n] = 830100335;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "処方　　　　　　　　　　　　　";
                MyInt[n] = 850100206;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "処方　　　　　　　　　　　　　";
                MyInt[n] = 830100205;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "処方　　　　　　　　　　　　　";
                MyInt[n] = 850100331;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "処方　　　　　　　　　　　　　";
                MyInt[n] = 830100369;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科特定疾患療養管理料　　　　";
                MyInt[n] = 830100337;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理計画策定料";
                MyInt[n] = 830100336;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料　　　　";
                MyInt[n] = 850100298;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料　　　　";
                MyInt[n] = 850100300;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料　　　　";
                MyInt[n] = 850100302;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料　　　　";
                MyInt[n] = 850100304;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料　　　　";
                MyInt[n] = 850100306;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料　　　　";
                MyInt[n] = 820100379;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "診療情報提供料Ⅰ　　　　　　　";
                MyInt[n] = 830100341;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "診療情報提供料Ⅰ退院日　　　　";
                MyInt[n] = 850100311;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "診療情報提供料Ⅰ検査画像、退院";
                MyInt[n] = 850100312;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "診療情報連携共有料　　　　　　";
                MyInt[n] = 830100342;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "診療情報提供料Ⅲ　　　　　　　";
                MyInt[n] = 820100579;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "新製有床義歯管理料　　　　　　";
                MyInt[n] = 830100343;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "顎運動関連検査　　　　　　　　";
                MyInt[n] = 820100308;
                ShibeB[n] = 31;
                n++;

                MyString[n] = "顎運動関連検査　　　　　　　　";
                MyInt[n] = 820100309;
                ShibeB[n] = 31;
                n++;

                MyString[n] = "顎運動関連検査　　　　　　　　";
                MyInt[n] = 820100310;
                ShibeB[n] = 31;
                n++;

                MyString[n] = "顎運動関連検査　　　　　　　　";
                MyInt[n] = 820100311;
                ShibeB[n] = 31;
                n++;

                MyString[n] = "顎運動関連検査　　　　　　　　";
                MyInt[n] = 830100361;
                ShibeB[n] = 31;
                n++;

                MyString[n] = "歯冠補綴時色調採得検査　　　　";
                MyInt[n] = 830100362;
                ShibeB[n] = 31;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 820100770;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 820100314;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 820100315;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 820100316;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 820100317;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 850100328;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 850100329;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "舌圧検査　　　　　　　　　　　";
                MyInt[n] = 820100318;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "舌圧検査　　　　　　　　　　　";
                MyInt[n] = 820100319;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "舌圧検査　　　　　　　　　　　";
                MyInt[n] = 820100320;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "舌圧検査　　　　　　　　　　　";
                MyInt[n] = 820100321;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "咬合調整　　　　　　　　　　　";
                MyInt[n] = 820100323;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "咬合調整　　　　　　　　　　　";
                MyInt[n] = 820100324;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "咬合調整　　　　　　　　　　　";
                MyInt[n] = 820100325;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "咬合調整　　　　　　　　　　　";
                MyInt[n] = 820100326;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "咬合調整　　　　　　　　　　　";
                MyInt[n] = 820100327;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "咬合調整　　　　　　　　　　　";
                MyInt[n] = 820100771;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "咬合調整　　　　　　　　　　　";
                MyInt[n] = 830100375;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "残根削合　　　　　　　　　　　";
                MyInt[n] = 820100328;
                ShibeB[n] = 44;
                n++;

                MyString[n] = "感染根管処置　　　　　　　　　";
                MyInt[n] = 830100376;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "感染根管処置　　　　　　　　　";
                MyInt[n] = 850100334;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "根管貼薬処置　　　　　　　　　";
                MyInt[n] = 830100377;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "根管貼薬処置　　　　　　　　　";
                MyInt[n] = 850100335;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "根管貼薬処置　　　　　　　　　";
                MyInt[n] = 830100378;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "根管充填　　　　　　　　　　　";
                MyInt[n] = 820100329;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "根管充填　　　　　　　　　　　";
                MyInt[n] = 820100330;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "加圧根管充填処置　　　　　　　";
                MyInt[n] = 820100390;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "加圧根管充填処置　　　　　　　";
                MyInt[n] = 830100379;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "除　去　　　　　　　　　　　　";
                MyInt[n] = 830100386;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "除　去（推奨）　　　　　　　　";
                MyInt[n] = 830100387;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "根管内異物除去　手術用顕微鏡　";
                MyInt[n] = 830100388;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯　清　　　　　　　　　　　　";
                MyInt[n] = 820100777;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯　清　　　　　　　　　　　　";
                MyInt[n] = 850100346;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯　清　　　　　　　　　　　　";
                MyInt[n] = 820100778;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯　清　　　　　　　　　　　　";
                MyInt[n] = 820100779;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯　清　　　　　　　　　　　　";
                MyInt[n] = 820100348;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯　清　　　　　　　　　　　　";
                MyInt[n] = 820100789;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "フッ化物歯面塗布処置　　　　　";
                MyInt[n] = 820100780;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "フッ化物歯面塗布処置　　　　　";
                MyInt[n] = 850100347;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯周疾患処置（Ｐ処）　　　　　";
                MyInt[n] = 830100380;
                ShibeB[n] = 44;
                n++;

                MyString[n] = "歯周疾患処置（Ｐ処）　　　　　";
                MyInt[n] = 850100336;
                ShibeB[n] = 44;
                n++;

                MyString[n] = "歯周疾患処置（Ｐ処）　　　　　";
                MyInt[n] = 830100381;
                ShibeB[n] = 44;
                n++;

                MyString[n] = "ＳＰＴ１　　　　　　　　　　　";
                MyInt[n] = 820100772;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＳＰＴ１　　　　　　　　　　　";
                MyInt[n] = 850100337;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＳＰＴ１　　　　　　　　　　　";
                MyInt[n] = 820100331;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＳＰＴ１　　　　　　　　　　　";
                MyInt[n] = 820100332;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＳＰＴ１　　　　　　　　　　　";
                MyInt[n] = 820100333;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＳＰＴ１　　　　　　　　　　　";
                MyInt[n] = 820100334;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＳＰＴ１　　　　　　　　　　　";
                MyInt[n] = 830100382;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＳＰＴ２　　　　　　　　　　　";
                MyInt[n] = 820100773;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＳＰＴ２　　　　　　　　　　　";
                MyInt[n] = 850100338;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "Ｐ重防　　　　　　　　　　　　";
                MyInt[n] = 820100774;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "Ｐ重防　　　　　　　　　　　　";
                MyInt[n] = 850100339;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯周病部分的再評価検査　　　　";
                MyInt[n] = 830100360;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 830100383;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 830100384;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 850190047;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 820190047;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 820100335;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 820100336;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 820100337;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 820100776;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100339;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100340;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100341;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100342;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100343;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100344;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100345;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100346;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100347;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "睡眠時無呼吸症候群　口腔内装置";
                MyInt[n] = 830100385;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等専門的口腔衛生処置　　";
                MyInt[n] = 850100343;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等専門的口腔衛生処置　　";
                MyInt[n] = 850100344;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等専門的口腔衛生処置　　";
                MyInt[n] = 830100391;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等専門的口腔衛生処置　　";
                MyInt[n] = 850100345;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯根端切除　断層撮影、顕微鏡　";
                MyInt[n] = 830100393;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯根端切除　断層撮影、顕微鏡　";
                MyInt[n] = 830100394;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯の再植術　　　　　　　　　　";
                MyInt[n] = 830100395;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯の再植術　　　　　　　　　　";
                MyInt[n] = 830100396;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯の再植術　　　　　　　　　　";
                MyInt[n] = 830100397;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯の移植術　　　　　　　　　　";
                MyInt[n] = 830100398;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内消炎手術　　　　　　　　";
                MyInt[n] = 820100351;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内消炎手術　　　　　　　　";
                MyInt[n] = 830100399;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯周外科手術　　　　　　　　　";
                MyInt[n] = 830100400;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "抜歯　　　　　　　　　　　　　";
                MyInt[n] = 830100376;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "抜歯　　　　　　　　　　　　　";
                MyInt[n] = 830100378;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "抜歯　　　　　　　　　　　　　";
                MyInt[n] = 820100349;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "抜歯　　　　　　　　　　　　　";
                MyInt[n] = 820100350;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "抜歯　　　　　　　　　　　　　";
                MyInt[n] = 830100392;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "抜歯　　　　　　　　　　　　　";
                MyInt[n] = 830100399;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "補　診　　　　　　　　　　　　";
                MyInt[n] = 820190048;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "補　診　　　　　　　　　　　　";
                MyInt[n] = 850190048;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "補　管　　　　　　　　　　　　";
                MyInt[n] = 840000117;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "補　管　　　　　　　　　　　　";
                MyInt[n] = 840000617;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100404;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 850100348;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100405;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100406;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 850100349;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100409;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 850100350;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100410;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 820100383;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100411;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠形成　窩洞形成　　　　　　";
                MyInt[n] = 830100412;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "う蝕歯即時充填形成　　　　　　";
                MyInt[n] = 830100413;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "支台築造　　　　　　　　　　　";
                MyInt[n] = 820100353;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "装着　　　　　　　　　　　　　";
                MyInt[n] = 830100414;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "充填　　　　　　　　　　　　　";
                MyInt[n] = 830100415;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "金属歯冠修復　　　　　　　　　";
                MyInt[n] = 820100353;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "金属歯冠修復　　　　　　　　　";
                MyInt[n] = 830100416;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "金属歯冠修復　　　　　　　　　";
                MyInt[n] = 820100354;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "金属歯冠修復　　　　　　　　　";
                MyInt[n] = 830100417;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "非金属歯冠修復　硬質ジャケット";
                MyInt[n] = 830100418;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＣＡＤ／ＣＡＭ冠　　　　　　　";
                MyInt[n] = 830100419;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "小児保隙装置　　　　　　　　　";
                MyInt[n] = 820100782;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "小児保隙装置　　　　　　　　　";
                MyInt[n] = 820100783;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ポンティック　　　　　　　　　";
                MyInt[n] = 820100355;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ポンティック　　　　　　　　　";
                MyInt[n] = 830100420;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ポンティック　　　　　　　　　";
                MyInt[n] = 830100421;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ポンティック　　　　　　　　　";
                MyInt[n] = 820100784;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ポンティック（接着ブリッジ）　";
                MyInt[n] = 830100422;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 820100356;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 820100357;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 820100358;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 830100423;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 830100424;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 830100425;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 820100359;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 830100426;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "熱可塑性樹脂有床義歯等　　　　";
                MyInt[n] = 820100356;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "熱可塑性樹脂有床義歯等　　　　";
                MyInt[n] = 820100357;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "熱可塑性樹脂有床義歯等　　　　";
                MyInt[n] = 820100358;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "熱可塑性樹脂有床義歯等　　　　";
                MyInt[n] = 830100423;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "熱可塑性樹脂有床義歯等　　　　";
                MyInt[n] = 830100424;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "熱可塑性樹脂有床義歯等　　　　";
                MyInt[n] = 830100425;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口蓋補綴、顎補綴　　　　　　　";
                MyInt[n] = 820100384;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口蓋補綴、顎補綴　　　　　　　";
                MyInt[n] = 820100385;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口蓋補綴、顎補綴　　　　　　　";
                MyInt[n] = 820100386;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口蓋補綴、顎補綴　　　　　　　";
                MyInt[n] = 820100387;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口蓋補綴、顎補綴　　　　　　　";
                MyInt[n] = 820100388;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯修理（６月以内）　　　";
                MyInt[n] = 850100351;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯修理　　　　　　　　　";
                MyInt[n] = 850100353;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯修理　　　　　　　　　";
                MyInt[n] = 850100354;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯内面適合法　　　　　　";
                MyInt[n] = 850100351;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯内面適合法　　　　　　";
                MyInt[n] = 850100355;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯内面適合法　　　　　　";
                MyInt[n] = 850100356;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 820100380;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 820100381;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 820100382;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 830100348;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 830100349;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 830100350;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 850100315;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 850100316;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 851100022;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 851100023;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 820100094;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 820100103;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 820100304;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 820100305;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 842100063;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 850100316;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 851100024;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 851100025;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 820100306;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 820100307;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 850100317;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 850100318;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 850100319;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 850100320;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 830100351;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 830100352;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 830100353;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 830100354;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 850100321;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 850100322;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者歯科治療時医療管理料　";
                MyInt[n] = 830100354;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者訪問口腔リハ指導管理料";
                MyInt[n] = 851100026;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者訪問口腔リハ指導管理料";
                MyInt[n] = 851100027;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者訪問口腔リハ指導管理料";
                MyInt[n] = 830100355;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者訪問口腔リハ指導管理料";
                MyInt[n] = 830100454;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者訪問口腔リハ指導管理料";
                MyInt[n] = 850100324;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "小児在宅患者訪問リハ指導管理料";
                MyInt[n] = 851100028;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "小児在宅患者訪問リハ指導管理料";
                MyInt[n] = 851100029;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "小児在宅患者訪問リハ指導管理料";
                MyInt[n] = 830100436;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "小児在宅患者訪問リハ指導管理料";
                MyInt[n] = 830100437;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "小児在宅患者訪問リハ指導管理料";
                MyInt[n] = 850100364;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者連携指導料　　　　　　";
                MyInt[n] = 830100357;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者連携指導料　　　　　　";
                MyInt[n] = 850100325;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者緊急時等カンファレンス";
                MyInt[n] = 830100358;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者緊急時等カンファレンス";
                MyInt[n] = 830100359;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者緊急時等カンファレンス";
                MyInt[n] = 850100326;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者緊急時等カンファレンス";
                MyInt[n] = 850100327;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "摂食機能療法開始時刻　　　　　";
                MyInt[n] = 851100031;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "摂食機能療法終了時刻　　　　　";
                MyInt[n] = 851100032;
                ShibeB[n] = 99;
                n++;
            }
            // The third block covers cc.YearKi from 20221 upward. Some codes carry new labels
            // here; for example, 820100579 is labelled differently from the earlier blocks, and
            // the label shown comes from this table.
            if (cc.YearKi >= 20221)
            {
                MyString[n] = "初診　　　　　　　　　　　　　";
                MyInt[n] = 850100296;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "初診　　　　　　　　　　　　　";
                MyInt[n] = 830100332;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯　管　　　　　　　　　　　　";
                MyInt[n] = 830100335;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "医管医科　　　　　　　　　　　";
                MyInt[n] = 830100339;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理計画策定料";
                MyInt[n] = 830100336;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料Ⅰ、Ⅱ　";
                MyInt[n] = 850100298;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料Ⅰ、Ⅱ　";
                MyInt[n] = 850100300;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料Ⅰ、Ⅱ　";
                MyInt[n] = 850100302;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料Ⅰ、Ⅱ　";
                MyInt[n] = 850100304;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料Ⅰ、Ⅱ　";
                MyInt[n] = 820100379;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料Ⅲ　　　";
                MyInt[n] = 850100470;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料Ⅲ　　　";
                MyInt[n] = 850100306;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等口腔機能管理料Ⅲ　　　";
                MyInt[n] = 820101015;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "診療情報提供料Ⅰ　　　　　　　";
                MyInt[n] = 830100341;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "診療情報提供料Ⅰ　　　　　　　";
                MyInt[n] = 850100311;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "診療情報提供料Ⅰ　　　　　　　";
                MyInt[n] = 850100312;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "診療情報連携共有料　　　　　　";
                MyInt[n] = 830100342;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "連携強化診療情報提供料　　　　";
                MyInt[n] = 820100579;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "新製有床義歯管理料　　　　　　";
                MyInt[n] = 830100343;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "長期収蔵品　　　　　　　　　　";
                MyInt[n] = 820101320;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "長期収蔵品　　　　　　　　　　";
                MyInt[n] = 820101321;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "長期収蔵品　　　　　　　　　　";
                MyInt[n] = 820101322;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "長期収蔵品　　　　　　　　　　";
                MyInt[n] = 820101323;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "長期収蔵品　　　　　　　　　　";
                MyInt[n] = 820101324;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "長期収蔵品　　　　　　　　　　";
                MyInt[n] = 820101325;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "顎運動関連検査　　　　　　　　";
                MyInt[n] = 820100308;
                ShibeB[n] = 31;
                n++;

                MyString[n] = "顎運動関連検査　　　　　　　　";
                MyInt[n] = 820100309;
                ShibeB[n] = 31;
                n++;

                MyString[n] = "顎運動関連検査　　　　　　　　";
                MyInt[n] = 820100310;
                ShibeB[n] = 31;
                n++;

                MyString[n] = "顎運動関連検査　　　　　　　　";
                MyInt[n] = 820100311;
                ShibeB[n] = 31;
                n++;

                MyString[n] = "顎運動関連検査　　　　　　　　";
                MyInt[n] = 830100361;
                ShibeB[n] = 31;
                n++;

                MyString[n] = "歯冠補綴時色調採得検査　　　　";
                MyInt[n] = 830100362;
                ShibeB[n] = 31;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 820100770;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 820100314;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 820100315;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 820100316;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 820100317;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 850100328;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 850100388;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 850100329;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 850100471;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯咀嚼機能検査　　　　　";
                MyInt[n] = 850100472;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "舌圧検査　　　　　　　　　　　";
                MyInt[n] = 820100318;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "舌圧検査　　　　　　　　　　　";
                MyInt[n] = 820100319;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "舌圧検査　　　　　　　　　　　";
                MyInt[n] = 820100320;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "舌圧検査　　　　　　　　　　　";
                MyInt[n] = 820100321;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "処方箋料　　　　　　　　　　　";
                MyInt[n] = 850100331;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "処方箋料　　　　　　　　　　　";
                MyInt[n] = 830100369;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "咬合調整　　　　　　　　　　　";
                MyInt[n] = 820100910;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "咬合調整　　　　　　　　　　　";
                MyInt[n] = 820100911;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "咬合調整　　　　　　　　　　　";
                MyInt[n] = 820100912;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "咬合調整　　　　　　　　　　　";
                MyInt[n] = 820100913;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "咬合調整　　　　　　　　　　　";
                MyInt[n] = 820100914;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "感染根管処置　　　　　　　　　";
                MyInt[n] = 830100376;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "感染根管処置　　　　　　　　　";
                MyInt[n] = 850100334;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "根管貼薬処置　　　　　　　　　";
                MyInt[n] = 830100377;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "根管貼薬処置　　　　　　　　　";
                MyInt[n] = 850100335;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "根管貼薬処置　　　　　　　　　";
                MyInt[n] = 830100378;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "根管充填　　　　　　　　　　　";
                MyInt[n] = 820100329;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "根管充填　　　　　　　　　　　";
                MyInt[n] = 820100330;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "加圧根管充填処置　　　　　　　";
                MyInt[n] = 820100390;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "加圧根管充填処置　　　　　　　";
                MyInt[n] = 830100379;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "Ｐ処　　　　　　　　　　　　　";
                MyInt[n] = 830100380;
                ShibeB[n] = 44;
                n++;

                MyString[n] = "Ｐ処　　　　　　　　　　　　　";
                MyInt[n] = 850100336;
                ShibeB[n] = 44;
                n++;

                MyString[n] = "Ｐ処　　　　　　　　　　　　　";
                MyInt[n] = 830100381;
                ShibeB[n] = 44;
                n++;

                MyString[n] = "歯周病安定期治療（ＳＰＴ）　　";
                MyInt[n] = 850100337;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯周病安定期治療（ＳＰＴ）　　";
                MyInt[n] = 820190337;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯周病安定期治療（ＳＰＴ）　　";
                MyInt[n] = 820100331;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯周病安定期治療（ＳＰＴ）　　";
                MyInt[n] = 820100332;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯周病安定期治療（ＳＰＴ）　　";
                MyInt[n] = 820100333;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯周病安定期治療（ＳＰＴ）　　";
                MyInt[n] = 820100334;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯周病安定期治療（ＳＰＴ）　　";
                MyInt[n] = 830100382;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯周病重症化予防治療（Ｐ重防）";
                MyInt[n] = 850100339;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯周病重症化予防治療（Ｐ重防）";
                MyInt[n] = 820190339;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 830100383;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 830100384;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 850190047;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 820190047;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 820100335;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 820100336;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 820100337;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "暫間固定　　　　　　　　　　　";
                MyInt[n] = 820100776;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100339;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100340;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100341;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100342;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100343;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100344;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100345;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100346;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 820100347;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 850100394;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 830100462;
                ShibeB[n] = 99;
                n++;

                // The codes 830100404, 850100348 and 830100405 recur under several device labels
                // in this block. One master line therefore fills a record under each of those
                // labels.
                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 830100404;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 850100348;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内装置　　　　　　　　　　";
                MyInt[n] = 830100405;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "睡眠時無呼吸症候群　口腔内装置";
                MyInt[n] = 830100385;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "睡眠時無呼吸症候群　口腔内装置";
                MyInt[n] = 830100468;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "睡眠時無呼吸症候群　口腔内装置";
                MyInt[n] = 830100404;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "睡眠時無呼吸症候群　口腔内装置";
                MyInt[n] = 850100348;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "睡眠時無呼吸症候群　口腔内装置";
                MyInt[n] = 830100405;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "舌接触補助床　　　　　　　　　";
                MyInt[n] = 830100404;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "舌接触補助床　　　　　　　　　";
                MyInt[n] = 850100348;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "舌接触補助床　　　　　　　　　";
                MyInt[n] = 830100405;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "術後即時顎補綴装置　　　　　　";
                MyInt[n] = 830100404;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "術後即時顎補綴装置　　　　　　";
                MyInt[n] = 850100348;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "術後即時顎補綴装置　　　　　　";
                MyInt[n] = 830100405;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯周治療装置　　　　　　　　　";
                MyInt[n] = 830100404;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯周治療装置　　　　　　　　　";
                MyInt[n] = 850100348;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯周治療装置　　　　　　　　　";
                MyInt[n] = 830100405;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "除　去　　　　　　　　　　　　";
                MyInt[n] = 830100386;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "除　去（推奨）　　　　　　　　";
                MyInt[n] = 830100387;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "根管内異物除去　手術用顕微鏡　";
                MyInt[n] = 830100388;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等専門的口腔衛生処置　　";
                MyInt[n] = 850100343;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等専門的口腔衛生処置　　";
                MyInt[n] = 850100344;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等専門的口腔衛生処置　　";
                MyInt[n] = 830100391;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "周術期等専門的口腔衛生処置　　";
                MyInt[n] = 850100345;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯　清　　　　　　　　　　　　";
                MyInt[n] = 850100346;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯　清　　　　　　　　　　　　";
                MyInt[n] = 820190346;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯　清　　　　　　　　　　　　";
                MyInt[n] = 820100778;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯　清　　　　　　　　　　　　";
                MyInt[n] = 820100779;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯　清　　　　　　　　　　　　";
                MyInt[n] = 820100348;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯　清　　　　　　　　　　　　";
                MyInt[n] = 820100789;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "フッ化物歯面塗布処置　　　　　";
                MyInt[n] = 850100347;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "フッ化物歯面塗布処置　　　　　";
                MyInt[n] = 820190347;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "抜歯　　　　　　　　　　　　　";
                MyInt[n] = 820100349;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "抜歯　　　　　　　　　　　　　";
                MyInt[n] = 820100350;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "抜歯　　　　　　　　　　　　　";
                MyInt[n] = 830100392;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "抜歯　　　　　　　　　　　　　";
                MyInt[n] = 830100892;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯根端切除　断層撮影、顕微鏡　";
                MyInt[n] = 830100393;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯根端切除　断層撮影、顕微鏡　";
                MyInt[n] = 830100394;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯の再植術　　　　　　　　　　";
                MyInt[n] = 830100395;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯の再植術　　　　　　　　　　";
                MyInt[n] = 830100396;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯の再植術　　　　　　　　　　";
                MyInt[n] = 830100397;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯の移植術　　　　　　　　　　";
                MyInt[n] = 830100398;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内消炎手術　　　　　　　　";
                MyInt[n] = 820100351;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口腔内消炎手術　　　　　　　　";
                MyInt[n] = 830100399;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯周外科手術　　　　　　　　　";
                MyInt[n] = 830100400;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100404;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 850100348;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100405;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100406;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 850100349;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100409;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 850100350;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100410;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 820100358;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100411;
                ShibeB[n] = 99;
                n++;

                // This block also stores 64 in ShibeB for some entries, which DlgClose copies to
                // cc.Comm2 like any other value.
                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100893;
                ShibeB[n] = 64;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100894;
                ShibeB[n] = 64;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100895;
                ShibeB[n] = 64;
                n++;

                MyString[n] = "歯冠修復及び欠損補綴　　　　　";
                MyInt[n] = 830100896;
                ShibeB[n] = 64;
                n++;

                MyString[n] = "補　診　　　　　　　　　　　　";
                MyInt[n] = 850190048;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "補　診　　　　　　　　　　　　";
                MyInt[n] = 820101016;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯冠形成　窩洞形成　　　　　　";
                MyInt[n] = 830100412;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "う蝕歯即時充填形成　　　　　　";
                MyInt[n] = 830100413;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "支台築造　　　　　　　　　　　";
                MyInt[n] = 830100617;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "支台築造　　　　　　　　　　　";
                MyInt[n] = 820100353;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "装着　　　　　　　　　　　　　";
                MyInt[n] = 830100414;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "充填　　　　　　　　　　　　　";
                MyInt[n] = 830100415;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "金属歯冠修復　　　　　　　　　";
                MyInt[n] = 820100353;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "金属歯冠修復　　　　　　　　　";
                MyInt[n] = 830100416;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "金属歯冠修復　　　　　　　　　";
                MyInt[n] = 820100354;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "金属歯冠修復　　　　　　　　　";
                MyInt[n] = 830100417;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "接着冠　　　　　　　　　　　　";
                MyInt[n] = 830100422;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "レジン前装金属冠　　　　　　　";
                MyInt[n] = 820100353;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "非金属歯冠修復　硬質ジャケット";
                MyInt[n] = 830100418;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "非金属歯冠修復　硬質ジャケット";
                MyInt[n] = 820100353;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＣＡＤ／ＣＡＭ冠　原則省略　　";
                MyInt[n] = 830100419;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＣＡＤ冠　大臼歯金属アレルギー";
                MyInt[n] = 830100465;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＣＡＤイン大臼歯金属アレルギー";
                MyInt[n] = 830100470;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＣＡＤ／ＣＡＭ冠　　　　　　　";
                MyInt[n] = 830100897;
                ShibeB[n] = 64;
                n++;

                MyString[n] = "ＣＡＤ／ＣＡＭ冠　　　　　　　";
                MyInt[n] = 830100898;
                ShibeB[n] = 64;
                n++;

                MyString[n] = "ＣＡＤ／ＣＡＭ冠　　　　　　　";
                MyInt[n] = 830100899;
                ShibeB[n] = 64;
                n++;

                MyString[n] = "ＣＡＤ／ＣＡＭ冠　　　　　　　";
                MyInt[n] = 830100900;
                ShibeB[n] = 64;
                n++;

                MyString[n] = "ＣＡＤ／ＣＡＭ冠　　　　　　　";
                MyInt[n] = 830100901;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ＣＡＤ／ＣＡＭ冠　　　　　　　";
                MyInt[n] = 830100902;
                ShibeB[n] = 64;
                n++;

                MyString[n] = "ＣＡＤ／ＣＡＭ冠　　　　　　　";
                MyInt[n] = 830100903;
                ShibeB[n] = 64;
                n++;

                MyString[n] = "ＣＡＤ／ＣＡＭ冠　　　　　　　";
                MyInt[n] = 830100904;
                ShibeB[n] = 64;
                n++;

                MyString[n] = "ＣＡＤ／ＣＡＭ冠　　　　　　　";
                MyInt[n] = 830100905;
                ShibeB[n] = 64;
                n++;

                MyString[n] = "小児保隙装置　　　　　　　　　";
                MyInt[n] = 820100782;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "小児保隙装置　　　　　　　　　";
                MyInt[n] = 820100783;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ポンティック　　　　　　　　　";
                MyInt[n] = 820100355;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ポンティック　　　　　　　　　";
                MyInt[n] = 830100420;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ポンティック　　　　　　　　　";
                MyInt[n] = 830100421;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "ポンティック　　　　　　　　　";
                MyInt[n] = 820100784;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "高強度硬質レジンブリッジ　　　";
                MyInt[n] = 830100618;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 820100356;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 820100357;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 830100423;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 830100424;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 830100425;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 820100359;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 830100426;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 830100906;
                ShibeB[n] = 64;
                n++;

                MyString[n] = "有床義歯　　　　　　　　　　　";
                MyInt[n] = 830100907;
                ShibeB[n] = 64;
                n++;

                MyString[n] = "熱可塑性樹脂有床義歯等　　　　";
                MyInt[n] = 820100356;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "熱可塑性樹脂有床義歯等　　　　";
                MyInt[n] = 820100357;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "熱可塑性樹脂有床義歯等　　　　";
                MyInt[n] = 830100423;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "熱可塑性樹脂有床義歯等　　　　";
                MyInt[n] = 830100424;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "熱可塑性樹脂有床義歯等　　　　";
                MyInt[n] = 830100425;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口蓋補綴、顎補綴　　　　　　　";
                MyInt[n] = 820100384;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口蓋補綴、顎補綴　　　　　　　";
                MyInt[n] = 820100385;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口蓋補綴、顎補綴　　　　　　　";
                MyInt[n] = 820100386;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口蓋補綴、顎補綴　　　　　　　";
                MyInt[n] = 820100387;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "口蓋補綴、顎補綴　　　　　　　";
                MyInt[n] = 820100388;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯修理（６月以内）　　　";
                MyInt[n] = 850100351;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯修理　　　　　　　　　";
                MyInt[n] = 850100353;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯修理　　　　　　　　　";
                MyInt[n] = 850100354;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯内面適合法　　　　　　";
                MyInt[n] = 850100351;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯内面適合法　　　　　　";
                MyInt[n] = 850100355;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "有床義歯内面適合法　　　　　　";
                MyInt[n] = 850100356;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 853100010;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 853100011;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 830100348;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 830100349;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 820100380;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 820100381;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 820100382;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 830100350;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 850100315;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 850100398;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 850100485;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科訪問診療料　　　　　　　　";
                MyInt[n] = 850100484;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 853100012;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 853100013;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 842100063;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 820100094;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 820100103;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 820100304;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 820100305;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "訪問歯科衛生指導料　　　　　　";
                MyInt[n] = 850100316;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 820100306;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 820100307;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 850100317;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 850100318;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 850100319;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 850100320;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 830100351;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 830100352;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 830100353;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 850100321;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "歯科疾患在宅療養管理料　　　　";
                MyInt[n] = 850100322;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者歯科治療時医療管理料　";
                MyInt[n] = 830100354;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者訪問口腔リハ指導管理料";
                MyInt[n] = 853100014;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者訪問口腔リハ指導管理料";
                MyInt[n] = 853100015;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者訪問口腔リハ指導管理料";
                MyInt[n] = 830100355;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者訪問口腔リハ指導管理料";
                MyInt[n] = 850100397;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者訪問口腔リハ指導管理料";
                MyInt[n] = 830100454;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者訪問口腔リハ指導管理料";
                MyInt[n] = 850100324;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "小児在宅患者訪問リハ指導管理料";
                MyInt[n] = 853100016;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "小児在宅患者訪問リハ指導管理料";
                MyInt[n] = 853100017;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "小児在宅患者訪問リハ指導管理料";
                MyInt[n] = 830100436;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "小児在宅患者訪問リハ指導管理料";
                MyInt[n] = 850100399;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "小児在宅患者訪問リハ指導管理料";
                MyInt[n] = 830100437;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "小児在宅患者訪問リハ指導管理料";
                MyInt[n] = 850100400;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者連携指導料　　　　　　";
                MyInt[n] = 830100357;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者連携指導料　　　　　　";
                MyInt[n] = 850100325;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者緊急時等カンファレンス";
                MyInt[n] = 830100358;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者緊急時等カンファレンス";
                MyInt[n] = 830100359;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者緊急時等カンファレンス";
                MyInt[n] = 850100326;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "在宅患者緊急時等カンファレンス";
                MyInt[n] = 850100327;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "摂食機能療法開始時刻　　　　　";
                MyInt[n] = 853100019;
                ShibeB[n] = 99;
                n++;

                MyString[n] = "摂食機能療法終了時刻　　　　　";
                MyInt[n] = 853100020;
                ShibeB[n] = 99;
                n++;
            }

            // Total is set before the size check so that the error message can report how many
            // entries were built.
            Total = n;
            // ShibeB and the local arrays hold 400 slots. A table of 400 or more entries is
            // rejected with error 9022, and Total is reset to 0 so the dental list shows nothing
            // and every lookup in DlgClose falls back to 99.
            if (Total >= 400)
            {
                strAll = string.Format("error 9022: n={0}", Total);
                MessageBox.Show(strAll);
                Total = 0;
                return;
            }

            // Only the bytes the records will use, 214 per entry, are cleared. An entry whose code
            // has no master line therefore shows zeros rather than bytes left from an earlier use
            // of cc.FreeB.
            for (i = 0; i < 214 * Total; i++)
            {
                cc.FreeB[i] = 0;
            }

            // This opens the same master file that Z_Listw_Load stores in FileS for
            // List_CommentAll.
            StreamReader sr = new StreamReader(cc.MasterFileS("Comment"), System.Text.Encoding.Default);
            while ((strAll = sr.ReadLine()) != null)
            {
                string[] AnyArray = cc.StrDelDoubleQuotation(strAll).Split(',');
                // The code is built from fields 2, 3 and 4 exactly as in List_CommentAll, so a
                // code shown in the full listing matches its table entry.
                int a = cc.Str2Int(AnyArray[2]) * 100000000 + 
                    cc.Str2Int(AnyArray[3]) * 1000000 + 
                    cc.Str2Int(AnyArray[4]);
                // Every entry is checked, not just the first, so a code listed under several
                // labels fills each of its records. If the master holds the same code on more than
                // one line, the later line overwrites the earlier text.
                for (i = 0; i < Total; i++)
                {
                    if (a == MyInt[i])
                    {
                        // The label bytes come from the table string and not from the master. Only
                        // the first 30 bytes that cc.Str2Byte produces are stored.
                        cc.Str2Byte(MyString[i], ref AnyB, 0);
                        for (j = 0; j < 30; j++)
                        {
                            cc.FreeB[i * 214 + j] = AnyB[j];
                        }
                        // cc.Int2Byte writes the code into the first 4 bytes of AnyB. DlgClose and
                        // List_CommentDental read it back with cc.Byte2Int at offset 30.
                        cc.Int2Byte(a, ref AnyB);
                        for (j = 0; j < 4; j++)
                        {
                            cc.FreeB[i * 214 + 30 + j] = AnyB[j];
                        }
                        // The master's text field fills the remaining 180 bytes; anything
                        // cc.Str2Byte writes past byte 180 is dropped.
                        cc.Str2Byte(AnyArray[6], ref AnyB, 1);
                        for (j = 0; j < 180; j++)
                        {
                            cc.FreeB[i * 214 + 34 + j] = AnyB[j];
                        }
                    }
                }
            }
            // The reader is closed only after every master line has been compared with every table
            // entry, so the work grows with lines times Total.
            sr.Dispose();
        }

        /// <summary>
        /// A double-click leaves the list focused, so DlgClose takes the clicked, selected row.
        /// </summary>
        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            DlgClose();
        }

        /// <summary>
        /// Keys pressed while the list has focus. Backspace edits the number box, Up and Down move
        /// the selection by one row, and Enter chooses a row. Other keys, such as Page Up or Home,
        /// fall through to the list's own handling.
        /// </summary>
        private void listBox1_KeyDown(object sender, KeyEventArgs e)
        {
            int m, n;
            int index;

            n = listBox1.Items.Count;
            index = listBox1.SelectedIndex;
            // Backspace removes the last character of textBox1, whatever the caret position was,
            // then moves focus to textBox1 with the caret at the end. The list selection is not
            // recomputed here; later digit or edit keys in textBox1 do that through SetListIndex.
            if (e.KeyCode == Keys.Back)
            {
                string strText = textBox1.Text;
                m = strText.Length;
                // With textBox1 empty, Backspace does nothing and focus stays in the list.
                if (m <= 0)
                {
                    return;
                }
                textBox1.Text = strText.Substring(0, m - 1);
                m = textBox1.Text.Length;
                textBox1.Focus();
                textBox1.Select(m, 0);
                e.Handled = true;
                return;
            }
            // Down stops at the last row, so with n rows the selection never passes n - 1.
            if (e.KeyCode == Keys.Down)
            {
                if (index < n - 1)
                {
                    listBox1.SelectedIndex = index + 1;
                }
                e.Handled = true;
                return;
            }
            // DlgClose sees the list focused and uses the selected row.
            if (e.KeyCode == Keys.Return)
            {
                DlgClose();
                return;
            }
            // Up stops at the first row. With no selection, index is -1 and nothing changes.
            if (e.KeyCode == Keys.Up)
            {
                if (index > 0)
                {
                    listBox1.SelectedIndex = index - 1;
                }
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Lets the user type a row number while the list has focus. A digit is appended to the end
        /// of textBox1, the list jumps to that row, and focus moves to textBox1, so later digits go
        /// through textBox1_KeyPress instead.
        /// </summary>
        private void listBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int m;
            bool ff;
            string strText;

            strText = textBox1.Text;
            ff = false;
            if (e.KeyChar == '0')
            {
                textBox1.Text = strText + "0";
                ff = true;
            }
            if (e.KeyChar == '1')
            {
                textBox1.Text = strText + "1";
                ff = true;
            }
            if (e.KeyChar == '2')
            {
                textBox1.Text = strText + "2";
                ff = true;
            }
            if (e.KeyChar == '3')
            {
                textBox1.Text = strText + "3";
                ff = true;
            }
            if (e.KeyChar == '4')
            {
                textBox1.Text = strText + "4";
                ff = true;
            }
            if (e.KeyChar == '5')
            {
                textBox1.Text = strText + "5";
                ff = true;
            }
            if (e.KeyChar == '6')
            {
                textBox1.Text = strText + "6";
                ff = true;
            }
            if (e.KeyChar == '7')
            {
                textBox1.Text = strText + "7";
                ff = true;
            }
            if (e.KeyChar == '8')
            {
                textBox1.Text = strText + "8";
                ff = true;
            }
            if (e.KeyChar == '9')
            {
                textBox1.Text = strText + "9";
                ff = true;
            }
            // SetListIndex runs after the digit is appended, so typing 1 then 2 selects row 12,
            // not row 1. The caret goes to the end so the next edit continues the number.
            if (ff == true)
            {
                SetListIndex();
                m = textBox1.Text.Length;
                textBox1.Select(m, 0);
                textBox1.Focus();
            }
            // Every character is marked handled, digit or not, so the list itself never acts on
            // typed characters.
            e.Handled = true;
        }

        /// <summary>
        /// Clicking even an already checked radio reloads the whole master with no filter, so the
        /// list reflects the file on disk. textBox1 is not cleared, and the typed number may now
        /// point to a different row.
        /// </summary>
        private void radioAll_Click(object sender, EventArgs e)
        {
            List_CommentAll("");
        }

        /// <summary>
        /// Redisplays the records built at load time without rereading the master. A search or full
        /// listing before this is simply replaced.
        /// </summary>
        private void radioDental_Click(object sender, EventArgs e)
        {
            List_CommentDental();
        }

        /// <summary>
        /// Keeps the list selection in step with the 1-based number in textBox1. A number outside 1
        /// to n selects the first row. For example, with 120 rows, "12" selects index 11, while "0"
        /// or "500" selects index 0. An empty list leaves the selection alone.
        /// </summary>
        private void SetListIndex()
        {
            int n, index;

            n = listBox1.Items.Count;
            if (n < 1)
            {
                return;
            }
            // Text that cc.Str2Int turns into 0, such as an empty box, gives -1 and falls back to
            // the first row.
            index = cc.Str2Int(textBox1.Text) - 1;
            if ((index < 0) || (index >= n))
            {
                index = 0;
            }
            listBox1.SelectedIndex = index;
        }

        /// <summary>
        /// Key handling while textBox1 has focus. Backspace and Delete are applied to the text by
        /// hand and the selection is resynced. Arrow, Home, End and page keys move the list
        /// selection and move focus to the list. Enter chooses via DlgClose. Any other key is left
        /// unhandled.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            int m, n, index, nn;
            string strMyTextFull;

            n = listBox1.Items.Count;
            index = listBox1.SelectedIndex;
            // With an empty list, the method returns before any key is handled, so Enter and the
            // navigation keys do nothing here.
            if (n < 1)
            {
                return;
            }
            // A selection past the end of the list is left for default handling.
            if ((n < 0) || (index >= n))
            {
                e.Handled = false;
                return;
            }
            // Backspace removes the character before the caret and puts the caret back one place,
            // because setting Text moves the caret. It is done here because textBox1_KeyPress
            // marks every character handled, including the backspace character.
            if (e.KeyCode == Keys.Back)
            {
                strMyTextFull = textBox1.Text;
                m = textBox1.SelectionStart;
                // At the start of the text there is nothing to delete, but the key is still marked
                // handled.
                if (m > 0)
                {
                    textBox1.Text = strMyTextFull.Substring(0, m - 1) + strMyTextFull.Substring(m);
                    textBox1.SelectionStart = m - 1;
                    SetListIndex();
                }
                e.Handled = true;
                return;
            }
            // Delete removes the character after the caret and keeps the caret in place. The check
            // stops deletion at the end of the text, where Substring(m + 1) would be out of range.
            if (e.KeyCode == Keys.Delete)
            {
                strMyTextFull = textBox1.Text;
                m = textBox1.SelectionStart;
                if (m <= strMyTextFull.Length - 1)
                {
                    textBox1.Text = strMyTextFull.Substring(0, m) + strMyTextFull.Substring(m + 1);
                    textBox1.SelectionStart = m;
                    SetListIndex();
                }
                e.Handled = true;
                return;
            }
            // Down moves one row and stops at the last; from no selection (-1) it goes to row 0.
            if (e.KeyCode == Keys.Down)
            {
                index++;
                if (index > n - 1)
                    index = n - 1;
                listBox1.SelectedIndex = index;
                listBox1.Focus();
                e.Handled = true;
                return;
            }
            // End jumps to the last row and moves focus to the list.
            if (e.KeyCode == Keys.End)
            {
                listBox1.SelectedIndex = n - 1;
                listBox1.Focus();
                e.Handled = true;
                return;
            }
            // With textBox1 focused, DlgClose uses the typed number rather than the highlighted
            // row.
            if (e.KeyCode == Keys.Return)
            {
                DlgClose();
                return;
            }
            // Home jumps to the first row and moves focus to the list.
            if (e.KeyCode == Keys.Home)
            {
                listBox1.SelectedIndex = 0;
                listBox1.Focus();
                e.Handled = true;
                return;
            }
            // Page Down first scrolls so that the current row is at the top, then moves the
            // selection one page down. The page is the number of visible rows minus 2, at least 1.
            // At the designer size, 436 / 18 = 24, so the page is 22: from row 10 of 100 the
            // selection goes to 32. It is clamped to the last row.
            if (e.KeyCode == Keys.Next)
            {
                nn = (listBox1.Height / listBox1.ItemHeight) - 2;
                if (nn < 1)
                    nn = 1;
                listBox1.TopIndex = listBox1.SelectedIndex;
                index = listBox1.TopIndex + nn;
                if (index > n - 1)
                    index = n - 1;
                listBox1.SelectedIndex = index;
                listBox1.Focus();
                e.Handled = true;
                return;
            }
            // Page Up moves the selection one page up, clamped to 0, and scrolls that row to the
            // top. With a page of 22, row 30 goes to 8 and row 5 goes to 0.
            if (e.KeyCode == Keys.Prior)
            {
                nn = (listBox1.Height / listBox1.ItemHeight) - 2;
                if (nn < 1)
                    nn = 1;
                index = listBox1.SelectedIndex - nn;
                if (index < 0)
                    index = 0;
                listBox1.TopIndex = index;
                listBox1.SelectedIndex = index;
                listBox1.Focus();
                e.Handled = true;
                return;
            }
            // Up moves one row and stops at the first.
            if (e.KeyCode == Keys.Up)
            {
                index--;
                if (index < 0)
                    index = 0;
                listBox1.SelectedIndex = index;
                listBox1.Focus();
                e.Handled = true;
                return;
            }
            // Other keys go to the textbox unhandled; their characters still pass through
            // textBox1_KeyPress.
            e.Handled = false;
        }

        /// <summary>
        /// Accepts only digits in textBox1. A digit is inserted at the caret and the list selection
        /// follows the new number. Every other character is swallowed, including the backspace
        /// character, which is why textBox1_KeyDown does that editing itself.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int m;
            string strMyTextFront;
            char ch;

            ch = e.KeyChar;
            if ((ch == '0') || (ch == '1') || (ch == '2') || (ch == '3') || (ch == '4') || (ch == '5') || (ch == '6') || (ch == '7') || (ch == '8') || (ch == '9'))
            {
                m = textBox1.SelectionStart;
                strMyTextFront = textBox1.Text;
                // The digit goes in at SelectionStart and any selected text is kept, not replaced.
                // Setting Text moves the caret, so it is placed after the new digit again.
                textBox1.Text = strMyTextFront.Substring(0, m) + ch.ToString() + strMyTextFront.Substring(m);
                textBox1.SelectionStart = m + 1;
                SetListIndex();
                e.Handled = true;
                return;
            }
            // Non-digit characters are dropped so that the box only ever holds a number for
            // SetListIndex.
            e.Handled = true;
        }

        private void Z_Listw_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Sets up the form and loads the dental list. It resets the number box and radios, records
        /// the master path, writes the help text, applies fonts and layout through cc, and hides
        /// the Cancel button while keeping Esc working. Then it builds the code table and lists it.
        /// The table must be built before the list is shown, since List_CommentDental reads Total
        /// and cc.FreeB.
        /// </summary>
        private void Z_Listw_Load(object sender, EventArgs e)
        {
            cc.FormTitle(this, "システム用コードの入力");
            int fs = 5;
            textBox1.Text = "";
            listBox1.Items.Clear();
            // The dental radio is checked to match the list built at the end of this method.
            // Setting Checked in code does not raise Click, so List_CommentDental runs only once,
            // from the last lines.
            radioDental.Checked = true;
            radioAll.Checked = false;
            // Stored for List_CommentAll. MakeCommentDentalArray asks cc.MasterFileS for the same
            // path itself.
            FileS = cc.MasterFileS("Comment");

            // Help text for textBox99. It describes Home, End, search, choosing by number, Enter
            // or double-click, and Esc to cancel.
            string strAll = "\r\n";
            strAll += "システム用コードの追加を行ってください。";
            strAll += "\r\n\r\n";
            strAll += "Home(最上行)、End(最下行)も使うことができます。";
            strAll += "全項目から特定の文字を含む項目を調べたいときは";
            strAll += "検索ボタンを押してください。";
            strAll += "\r\n\r\n";
            strAll += "目的の項目の番号を入力するか、リストから選択し";
            strAll += "Enter を押すかダブルクリックしてください。";
            strAll += "中止するときは Esc を押してください。";
            strAll += "\r\n";
            textBox99.Text = strAll;

            // The form and its text controls use cc.FontFix, which keeps the fixed-width row
            // columns lined up.
            this.Font = cc.FontFix;
            listBox1.Font = cc.FontFix;
            radioAll.Font = cc.FontFix;
            radioDental.Font = cc.FontFix;
            textBox1.Font = cc.FontFix;
            textBox99.Font = cc.FontFix;
            // The Cancel button is moved off-screen rather than hidden, so it can still act as the
            // form's CancelButton below and Esc still reaches buttonCancel_Click.
            buttonCancel.Location = new Point(-100, -100); 

            // cc.FormControl is called for each visible control with fs or fs - 1. It runs after
            // the fonts are set, and the list height it leaves determines the page size used by
            // Page Up and Page Down.
            cc.FormControl(this, buttonFile, fs - 1);
            cc.FormControl(this, buttonSearch, fs);
            cc.FormControl(this, groupBox1, fs);
            cc.FormControl(this, listBox1, fs - 1);
            cc.FormControl(this, radioAll, fs);
            cc.FormControl(this, radioDental, fs);
            cc.FormControl(this, textBox1, fs);
            cc.FormControl(this, textBox99, fs);
            // Position and size come from shared cc values, so this dialog opens where the other
            // forms using them do.
            this.Left = cc.FormLeft;
            this.Top = cc.FormTop;
            this.Width = cc.FormWidth;
            this.Height = cc.FormHeight;

            // A fixed dialog border without maximize or minimize keeps the list height, and so the
            // page step, unchanged while the form is open.
            MaximizeBox = false;
            MinimizeBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            CancelButton = buttonCancel;
            // Turning the input method off lets number keys reach the KeyPress handlers as plain
            // digits.
            this.ImeMode = ImeMode.Disable;

            // EM_SETRECT sets the formatting rectangle of the multiline help box. Starting it at
            // 10 gives the text a 10-pixel left margin while top, right and bottom stay at the
            // client edges.
            cc.RECT r;
            r.Left = 10;
            r.Top = textBox99.ClientRectangle.Top;
            r.Right = textBox99.ClientRectangle.Right;
            r.Bottom = textBox99.ClientRectangle.Bottom;
            cc.SendMessage(textBox99.Handle, cc.EM_SETRECT, IntPtr.Zero, ref r);

            // The table and records are built first, because List_CommentDental reads Total and
            // cc.FreeB. Focus goes to textBox1 so the user can type a row number straight away.
            MakeCommentDentalArray();
            List_CommentDental();
            textBox1.Focus();
        }
   }
}
