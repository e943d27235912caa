/*
 * Edits the list of smartphone models (model name, screen width, screen height and screen size),
 * held in a four-column DataTable that is bound to the grid. On load the table's columns are
 * rebuilt, and the stored Shift_JIS CSV under the common application data folder is validated and
 * read in; Import appends rows from another CSV after the same validation. Save and Export first
 * validate the whole table, then write it as CSV: Save to the fixed stored path, Export to a path
 * picked in a dialog. Key filtering, cell validation and the import and save checks all share the
 * 1 to 9999 range for the numeric columns, and GetPhoneSettingList turns the rows into PhoneData
 * for other callers.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using MachiCharTool.Common;
using MachiCharTool.Messages;
using MachiCharTool.Data;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Forms
{
    /// <summary>
    /// スマートフォン機種設定リスト定義フォームクラス
    /// </summary>
    public partial class FormPhoneSetting : Form
    {
        // フォームコントロールのプロパティのコードは「Windows フォーム デザイナ」によって生成されます。

        #region フィールド
        private const string PHONE_SETTING_FILE = "MachiCharPhoneSetting.csv"; // 機種定義リストファイル名
        /// <summary>
        /// Expected field count for each CSV line; it matches the four columns LoadPhoneSetting
        /// creates, and CheckImportFile reports any line with more or fewer fields.
        /// </summary>
        private const int PHONE_SETTING_COLUMNS = 4;       // スマートフォン機種登録リストの列数
        /// <summary>
        /// Inclusive lower bound for every numeric column; cell validation, import checks and
        /// pre-save checks all reject values below it, so zero or negative sizes never pass.
        /// </summary>
        private const int NUMERIC_RANGE_MIN = 1;           // 数値入力チェックの最小値
        /// <summary>
        /// Inclusive upper bound for the same numeric columns: 9999 passes, and 10000 is reported
        /// as out of range.
        /// </summary>
        private const int NUMERIC_RANGE_MAX = 9999;        // 数値入力チェックの最大値

        // スマートフォン機種登録リストビュー情報格納データテーブルの作成
        DataTable dt = new DataTable();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormPhoneSetting()
        {
            InitializeComponent();

            //タイトルアイコン
            this.Icon = MachiCharTool.Properties.Resources.old_machichartoolicon;

        }
        #endregion

        #region メソッド

        #region イベントハンドラ
        /// <summary> 
        /// 起動時
        /// </summary> 
        private void FormPhoneSetting_Load(object sender, EventArgs e)
        {
            // 機種定義情報の取込を行う
            LoadPhoneSetting();
        }

        /// <summary> 
        /// 「参照」ボタンClick時
        /// </summary>
        private void btnRefer_Click(object sender, EventArgs e)
        {
            // OpenFileDialogを表示
            if (DialogResult.OK != dlgOpenFile.ShowDialog())
            {
                // Cancelling the dialog leaves the path already in the text box unchanged.
                return;
            }

            // Only the path is filled in here; the file is not read until Import is clicked.
            txtFile.Text = dlgOpenFile.FileName;

            //テキストボックスを再描画
            this.Refresh();
        }

        /// <summary> 
        /// 「取込」ボタンClick時
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // ファイル名を取得する
            string fileName = this.txtFile.Text;

            // ファイルチェックの判定とエラーメッセージを取得する
            List<string> message;
            // The whole file is validated first, so every bad line is reported together and
            // nothing is added to the table when any check fails.
            if (!this.CheckImportFile(fileName, out message))
            {
                // The collected messages are shown in a modal list; for a missing or non-CSV file
                // the list holds a single message.
                Form_ErrorItem fm = new Form_ErrorItem(Form_ErrorItem.Type.Type_Import, message);
                fm.ShowDialog();
                return;
            }

            // 読込ファイルからデータ取込し、潜在元情報のデータセットに列を生成する
            if (!SetGridData(fileName))
            {
                // This message appears when SetGridData returns false after the checks passed,
                // which happens when reading throws part way; rows added before the failure stay
                // in the table.
                MessageBox.Show(Messages.ErrorMessage.ERROR_IMPORT_FAILURE, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary> 
        /// 「保存」ボタンClick時
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // 保存先ファイルのパスを取得する
            string filePath = this.GetFileName();

            // DataSourceとグリッドビューの整合チェックを行い、エラーフラグを設定する
            List<string> message;
            // Every row is checked before anything is written, so the stored file is left as it
            // was when any row is empty, non-numeric, out of range or a repeated model name.
            if (!this.CheckListData(out message))
            {
                Form_ErrorItem f = new Form_ErrorItem(Form_ErrorItem.Type.Type_Save, message);
                f.ShowDialog();
                return;
            }

            // The fixed path from GetFileName is overwritten in full; its folder is created first
            // if the file does not exist yet.
            if (!SaveGridData(filePath))
            {
                MessageBox.Show(Messages.ErrorMessage.ERROR_SAVE_FAILURE, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //保存が完了したメッセージを出す
            MessageBox.Show(Message.MSG_SAVE_FILE, Message.MSG_TITLE_INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        /// <summary> 
        /// 「出力」ボタンClick時
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // DataSourceとグリッドビューの整合チェックを行い、エラーフラグを設定する
            List<string> message;
            // Export is held to the same checks as Save, and they run before the user is asked for
            // a destination.
            if (!this.CheckListData(out message))
            {
                Form_ErrorItem f = new Form_ErrorItem(Form_ErrorItem.Type.Type_Save, message);
                f.ShowDialog();
                return;
            }

            //ファイルダイアログにて出力先ファイルを取得する
            string filePath = string.Empty;
            // The dialog is disposed as soon as the path has been read, before the file is
            // written.
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = Message.CSV_FILE;
                if (DialogResult.OK != sfd.ShowDialog())
                {
                    // Cancelling ends the export without writing anything.
                    return;
                }
                filePath = sfd.FileName;
            }

            // When the chosen file is new, SaveGridData creates the application data folder from
            // GetFilePath, not the chosen file's folder, before creating the file.
            if (!SaveGridData(filePath))
            {
                MessageBox.Show(Messages.ErrorMessage.ERROR_SAVE_FAILURE, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //保存が完了したメッセージを出す
            MessageBox.Show(Message.MSG_SAVE_FILE, Message.MSG_TITLE_INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        /// <summary> 
        /// 「閉じる」ボタンClick時
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        ///「機種削除」ボタンが押下された時の処理
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // 選択行がなかったらエラー
            if (viewSetting.SelectedRows.Count <= 0)
            {
                // SelectedRows only holds rows selected as whole rows, for example through the row
                // header, so a single selected cell still leads to this message.
                MessageBox.Show(Messages.ErrorMessage.ERROR_ROW_SELECT, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 削除確認メッセージボックス（Noなら終了）
            if (DialogResult.No == MessageBox.Show(MachiCharDef.MsgBoxMsg_Delete, Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }

            // 削除処理
            foreach (DataGridViewRow dataGridViewRow in this.viewSetting.SelectedRows)
            {
                // The placeholder row for new entries cannot be removed from the grid, so it is
                // skipped if it is part of the selection.
                if (!dataGridViewRow.IsNewRow)
                {
                    // Removing a row from the bound grid also removes the matching row from the
                    // DataTable, which is what Save and Export write.
                    viewSetting.Rows.Remove(dataGridViewRow);
                }
            }
        }

        #region ビュー関連
        /// <summary>
        /// グリッドビューのユーザー行削除前にフォーカスする時に処理
        /// </summary>
        private void viewSetting_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // 削除確認メッセージボックス（Noならキャンセル）
            if (DialogResult.No ==
                MessageBox.Show(MachiCharDef.MsgBoxMsg_Delete, Message.MSG_TITLE_CONFIRMATION,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // This event fires when the user deletes a row from the grid itself, not for
                // Rows.Remove in btnDelete_Click, which asks its own confirmation; cancelling
                // keeps the row in both grid and table.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// グリッドビューコントロールのキー入力制限を行い、
        /// 機種名の列以外の列で数値が入力された場合正常に処理する
        /// または特定の列以外の列には入力時に文字列を破棄する
        /// </summary>
        private void viewSetting_KeyPress(object sender, KeyPressEventArgs e)
        {
            //機種名の列ではなく、解像度高さ列
            if (viewSetting.CurrentCell.ColumnIndex == 3)
            {
                // 数字以外入力できない
                if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '.')
                {
                    // Column 3, the screen size, accepts digits, backspace (character 8) and a
                    // decimal point, and any other key is swallowed by setting Handled; several
                    // points can be typed, but a value such as 1.2.3 then fails to parse in
                    // CellValidating.
                    e.Handled = true;
                }
            }
            //解像度横と解像度縦の列
            else if (viewSetting.CurrentCell.ColumnIndex >= 1 && viewSetting.CurrentCell.ColumnIndex <= 2)
            {
                // 数字以外入力できない
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    // Columns 1 and 2, the pixel width and height, take whole numbers only: digits
                    // and backspace, with no decimal point.
                    if (e.KeyChar != 8)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// グリッドビューにてユーザーの編集が開始された場合に発生します
        /// </summary>
        private void viewSetting_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                // フォーカス中のグリッドビューの取得
                DataGridView dgv = (DataGridView)sender;
                DataGridViewTextBoxEditingControl dataGridViewTextBox = (DataGridViewTextBoxEditingControl)e.Control;

                // The grid reuses one editing control for every cell, so the handler is removed
                // before being added back; without this, each edit would add another subscription
                // and the handler would run several times per key.
                dataGridViewTextBox.KeyPress -= new KeyPressEventHandler(viewSetting_KeyPress);

                // Column 0 is the model name, which takes any text, so it gets no key filter.
                if (dgv.CurrentCell.ColumnIndex != 0)
                {
                    dataGridViewTextBox.KeyPress += new KeyPressEventHandler(viewSetting_KeyPress);
                }
            }
        }

        /// <summary>
        /// グリッドビューにてユーザーの編集が確定する直前に発生します
        /// </summary>
        private void viewSetting_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // 新しい行では EditedFormattedValueプロパティ値の解析を行わない
            if (e.RowIndex == viewSetting.NewRowIndex || !viewSetting.IsCurrentCellDirty)
            {
                // Leaving the placeholder row, or a cell whose value has not changed, needs no
                // check.
                return;
            }

            // 列(ヘッダ)のチェック
            if (viewSetting.Columns[e.ColumnIndex].Name != Message.COLUMN_MODEL)
            {

                // 数値以外ならエラー
                double doubleValue;
                // The parse result is not used: when parsing fails the out value is 0, which is
                // below NUMERIC_RANGE_MIN, so the range test below rejects non-numbers too; for
                // example abc gives 0 and is refused, while 1080 passes.
                FormPhoneSetting.IsNumeric(e.FormattedValue.ToString(), out doubleValue);
                if (doubleValue < NUMERIC_RANGE_MIN || doubleValue > NUMERIC_RANGE_MAX)
                {
                    MessageBox.Show(Messages.ErrorMessage.ERROR_INVALID, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Cancelling keeps the cell in edit mode with the rejected text, so the user
                    // must correct it before leaving the cell.
                    e.Cancel = true;
                    return;
                }

                // 画面解像度小数2桁以上をエラーとする
                if (viewSetting.Columns[e.ColumnIndex].Name == Message.COLUMN_SCREEN_INCH)
                {
                    string strCheckValue = e.FormattedValue.ToString();
                    // i is the position just after the decimal point, so Length - i counts the
                    // digits after it: 6.12 gives 4 - 2 = 2 and is kept, while 6.125 gives 5 - 2 =
                    // 3 and is refused.
                    int i = strCheckValue.IndexOf('.') + 1;
                    if (strCheckValue.Length - i > 2)
                    {
                        MessageBox.Show(Messages.ErrorMessage.ERROR_INVALID, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// フォームを閉じる時
        /// </summary>
        private void FormPhoneSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 編集中の場合は編集終了イベントを起こす
            if (viewSetting.IsCurrentCellInEditMode)
            {
                // Ending the edit pushes a value still being typed through CellValidating into the
                // DataTable, which GetPhoneSettingList reads.
                viewSetting.EndEdit();
            }
        }

        #endregion

        #region D&D関連

        /// <summary>
        /// テキストボックスにファイルがドラッグ＆ドロップされたら、
        /// 処理を行う前の確認
        /// </summary>
        private void txtFile_DragEnter(object sender, DragEventArgs e)
        {
            // ドロップを受け付ける
            e.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// テキストボックスにファイルがドラッグ＆ドロップされたら、
        /// ファイルが指定されているかどうか確認し、指定と同じ階層にあるかどうかを確認する
        /// </summary>
        private void txtFile_DragDrop(object sender, DragEventArgs e)
        {
            // 配列でなければファイル無しと判断
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // 配列構造取得でFileDropの情報はフルパスで取得可能なので、そこを流用して判定
                foreach (string temp in (string[])e.Data.GetData(DataFormats.FileDrop))
                {
                    // 拡張子確認
                    if (Path.GetExtension(temp) == ".csv")
                    {
                        // Only the first dropped file whose extension is exactly .csv, lowercase,
                        // is taken, and the files after it are not examined.
                        txtFile.Text = temp;
                        return;
                    }
                    else
                    {
                        // Each dropped file before the first .csv one raises its own error
                        // message; when none matches, the text box keeps its old value.
                        MessageBox.Show(Messages.ErrorMessage.ERROR_DD_FILE, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// ファイルから取得したデータをDataTableに格納します
        /// </summary>
        private bool SetGridData(string filename)
        {
            // ファイルが存在しない場合
            if (!File.Exists(filename))
            {
                // These checks repeat the ones in CheckImportFile so that SetGridData stands on
                // its own; both callers run CheckImportFile first.
                return false;
            }

            // ファイルの拡張子が匹敵しないとき
            if (Path.GetExtension(filename).ToLower() != ".csv")
            {
                return false;
            }

            // Mono's DataGridView, bound to an empty table, takes the last row added later for its new
            // row and commits it as empty rows on an edit: rows reach an empty table while the grid
            // is unbound, and it is bound again after them.
            bool rebind = dt.Rows.Count == 0;
            if (rebind)
            {
                this.viewSetting.DataSource = null;
            }

            // Any exception while reading becomes false; rows added before it remain, because
            // nothing is rolled back.
            try
            {
                // The file is read as Shift_JIS with comma delimiters; TextFieldParser also reads
                // quoted fields, matching the quoting SaveGridData writes.
                Microsoft.VisualBasic.FileIO.TextFieldParser tfParser =
                    new Microsoft.VisualBasic.FileIO.TextFieldParser(filename, System.Text.Encoding.GetEncoding("Shift_JIS"));
                tfParser.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
                tfParser.SetDelimiters(",");

                while (!tfParser.EndOfData)
                {
                    string[] fields = tfParser.ReadFields();
                    // 取り込んだフィールドは配列で戻ってくるので行を追加
                    DataRow row = dt.NewRow();
                    for (int i = 0; i < fields.Length; i++)
                    {
                        // Fields beyond the table's columns are dropped. Missing fields stay
                        // DBNull, which later reads as an empty string.
                        if (i >= dt.Columns.Count)
                        {
                            continue;
                        }
                        row[i] = fields[i];
                    }
                    // Rows are added after those already in the table, so importing the same file
                    // twice lists each model twice, and CheckListData then reports the repeats on
                    // save.
                    dt.Rows.Add(row);
                }

                return true;
            }
            catch
            {
                // エラーでデータ取込失敗
                return false;
            }
            finally
            {
                if (rebind)
                {
                    // Binding again in finally restores the grid even when reading failed, and it
                    // also reapplies the column widths.
                    BindGridData();
                }
            }
        }

        /// <summary>
        /// 取込先ファイルの整合性をチェックします
        /// エラーが発生した場合、メッセージ一覧を帰します。 
        /// </summary>
        private bool CheckImportFile(string filename, out List<string> message)
        {
            // The list is created before any check, so callers always get a list, never null, even
            // when the method returns false.
            message = new List<string>();

            // ファイルが存在しない場合
            if (!File.Exists(filename))
            {
                message.Add(Messages.ErrorMessage.ERROR_IMPORT_FILE);
                // A missing file stops the check at once with one message; LoadPhoneSetting treats
                // this as an empty list without telling the user.
                return false;
            }

            // 拡張子がcsvでない場合
            if (Path.GetExtension(filename).ToLower() != ".csv")
            {
                message.Add(ErrorMessage.ERROR_IMPORT_FILE_CSV);
                return false;
            }

            // An exception from the parser, for example on a malformed quoted field, returns
            // false, possibly with no message in the list.
            try
            {
                // 行数のカウント
                int line = 0;
                // 項目エラーの存在判定
                bool isCheck = true;

                Microsoft.VisualBasic.FileIO.TextFieldParser tfParser =
                   new Microsoft.VisualBasic.FileIO.TextFieldParser(filename, System.Text.Encoding.GetEncoding("Shift_JIS"));
                tfParser.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
                tfParser.SetDelimiters(",");

                while (!tfParser.EndOfData)
                {
                    // line counts records from 1 and fills the {0} placeholder of each message.
                    line++;
                    string[] fields = tfParser.ReadFields();
                    // 配列の長さが列数と等しくないときエラー
                    if (PHONE_SETTING_COLUMNS != fields.Length)
                    {
                        // A wrong field count is reported, but the fields present are still
                        // checked, so one line can produce several messages.
                        message.Add(Messages.ErrorMessage.ERROR_DATA_ILLEGAL.Replace("{0}", line.ToString()));
                        isCheck = false;
                    }

                    // 数値しか入っていない欄で数値以外がはいっていたら
                    for (int i = 0; i < fields.Length; i++)
                    {
                        if (i != 0)
                        {
                            double doubleValue;
                            if (IsNumeric(fields[i], out doubleValue))
                            {
                                // 入力値が範囲外ならエラー
                                if (doubleValue < NUMERIC_RANGE_MIN || doubleValue > NUMERIC_RANGE_MAX)
                                {
                                    string strErrorMessage = Messages.ErrorMessage.ERROR_DATA_RANGE.Replace("{0}", line.ToString());
                                    strErrorMessage = strErrorMessage.Replace("{1}", (i + 1).ToString());
                                    message.Add(strErrorMessage);
                                    isCheck = false;
                                }
                            }
                            else
                            {
                                string strErrorMessage = Messages.ErrorMessage.ERROR_DATA_NUMERIC.Replace("{0}", line.ToString());
                                strErrorMessage = strErrorMessage.Replace("{1}", (i + 1).ToString());
                                message.Add(strErrorMessage);
                                isCheck = false;
                            }
                        }

                        // 機種のみ入力したところでコントロールコードが含まれているとき
                        else if (ErrorCheckUtil.containControlCode(fields[i]))
                        {
                            // Only the model name column is tested for control characters, through
                            // ErrorCheckUtil.containControlCode.
                            string strErrorMessage = Messages.ErrorMessage.ERROR_DATA_CONTROL_CHAR.Replace("{0}", line.ToString());
                            strErrorMessage = strErrorMessage.Replace("{1}", (i + 1).ToString());
                            message.Add(strErrorMessage);
                            isCheck = false;
                        }
                    }
                }

                // False when any line failed; every line has been read by this point, so the
                // message list covers the whole file.
                return isCheck;
            }
            catch
            {
                // エラーでデータ取込失敗
                return false;
            }
        }

        /// <summary>
        /// 入力値の数値チェック
        /// </summary>
        private static bool IsNumeric(string target, out double result)
        {
            // NumberStyles.Any with a null provider parses with the current culture and accepts
            // signs, group separators, exponents and currency symbols; the callers' range checks
            // then decide whether the value is usable.
            return double.TryParse(target, System.Globalization.NumberStyles.Any, null, out result);
        }

        /// <summary>
        /// 潜在元情報のデータセットに作成された列に値をファイルに出力する
        /// </summary>
        private bool SaveGridData(string filename)
        {
            // Any exception returns false, and the caller then shows the save failure message.
            try
            {
                // 指定されたファイルが無かったら作る
                if (!File.Exists(filename))
                {
                    // The folder created is the application data folder from GetFilePath whatever
                    // filename is passed; File.Create only makes an empty file, which the writer
                    // below overwrites.
                    System.IO.Directory.CreateDirectory(GetFilePath());
                    FileStream objFs = File.Create(filename);
                    if (null != objFs)
                    {
                        objFs.Close();
                    }
                }

                // Shift_JIS matches the encoding used by SetGridData and CheckImportFile, so
                // written text reads back the same way.
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

                // ファイルに書き出しオブジェクト作成
                StreamWriter objSr = new StreamWriter(filename, false, enc);

                foreach (DataRow row in this.dt.Rows)
                {
                    // 値をカンマ区切りで連結
                    for (int i = 0; i < this.dt.Columns.Count; i++)
                    {
                        string value = row[i].ToString();

                        // A value is quoted when it holds a quote, comma, CR or LF, or starts or
                        // ends with a space or tab; inner quotes are doubled first, so 5"x is
                        // written as "5""x".
                        if (value.IndexOf("\"") > -1 ||
                            value.IndexOf(",") > -1 ||
                            value.IndexOf("\r") > -1 ||
                            value.IndexOf("\n") > -1 ||
                            value.StartsWith(" ") ||
                            value.StartsWith("\t") ||
                            value.EndsWith(" ") ||
                            value.EndsWith("\t"))
                        {
                            //"が含まれていたら"を""に置き換える
                            if (value.IndexOf("\"") > -1)
                            {
                                value = value.Replace("\"", "\"\"");
                            }
                            //全体を"で囲む
                            value = "\"" + value + "\"";
                        }

                        //encは変換先文字コード
                        objSr.Write(value);

                        // The comma goes only between fields, so a four-column row ends without a
                        // trailing comma.
                        if (this.dt.Columns.Count - 1 > i)
                        {
                            objSr.Write(',');
                        }
                    }
                    // Each row ends with CR LF, the last row included.
                    objSr.Write("\r\n");
                }

                objSr.Close();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// データ確認処理
        /// エラーが発生した場合、エラーメッセージ一覧を帰します。
        /// </summary>
        private bool CheckListData(out List<string> message)
        {
            message = new List<string>();

            try
            {
                // 行数カウント用
                int lineNum = 0;
                // 数値変換用
                double doubleValue = 0.0d;
                // 検査総合結果用
                bool check = true;
                // 重複確認用DICT
                Dictionary<string, int> col00ValuesDict = new Dictionary<string, int>();

                // 行数が0の時（dataRowViewに空白行が入ってくる）
                if (viewSetting.RowCount <= 1)
                {
                    // RowCount includes the placeholder row for new entries, so a count of 1 means
                    // the table is empty; checking stops here with this single message.
                    message.Add(Messages.ErrorMessage.ERROR_NO_DATA);
                    return false;
                }

                // DataTableの行の数まで
                foreach (DataRow row in this.dt.Rows)
                {
                    // lineNum counts DataTable rows from 1 and fills {0} in each message.
                    lineNum++;

                    // 機種名のみ入力したところで重複事象が発生したとき
                    if (row[0].ToString() != string.Empty && !col00ValuesDict.ContainsKey(row[0].ToString()))
                    {
                        // 重複削除用DICTに、機種列の文字列（重複文字列は除く）を格納する
                        col00ValuesDict.Add(row[0].ToString(), lineNum);
                    }
                    // 機種のみ入力したところで整合チェックが行われた時
                    else if (row[0].ToString() != string.Empty)
                    {
                        // The first row with a given model name is kept in the dictionary, and
                        // each later row with the same name is reported by its own line number;
                        // empty names are left to the empty-cell check below, so two blank rows
                        // are not reported as duplicates.
                        string strErrorMessage = Messages.ErrorMessage.ERROR_MODEL_NAME.Replace("{0}", lineNum.ToString());
                        message.Add(strErrorMessage);
                        check = false;
                    }

                    // DataTableの列の数まで
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        // 空白の時
                        if (row[i].ToString() == string.Empty)
                        {
                            // An empty cell is reported once: the else-if chain skips the later
                            // checks for that cell, so an empty height does not also get a numeric
                            // message.
                            string strErrorMessage = Messages.ErrorMessage.ERROR_DATA_NULL.Replace("{0}", lineNum.ToString());
                            strErrorMessage = strErrorMessage.Replace("{1}", (i + 1).ToString());
                            message.Add(strErrorMessage);
                            check = false;
                        }
                        // 機種のみ入力したところでコントロールコードが含まれているとき
                        else if (i == 0 && ErrorCheckUtil.containControlCode(row[i].ToString()))
                        {
                            string strErrorMessage = Messages.ErrorMessage.ERROR_DATA_CONTROL_CHAR.Replace("{0}", lineNum.ToString());
                            strErrorMessage = strErrorMessage.Replace("{1}", (i + 1).ToString());
                            message.Add(strErrorMessage);
                            check = false;
                        }
                        // 機種名以外のリスト箇所に数値以外のものが入力されたとき
                        else if (i != 0 && !IsNumeric(row[i].ToString(), out doubleValue))
                        {
                            // doubleValue is set by this same IsNumeric call, and the range branch
                            // below only runs when parsing succeeded, so it always holds the
                            // current cell's value.
                            string strErrorMessage = Messages.ErrorMessage.ERROR_DATA_NUMERIC.Replace("{0}", lineNum.ToString());
                            strErrorMessage = strErrorMessage.Replace("{1}", (i + 1).ToString());
                            message.Add(strErrorMessage);
                            check = false;
                        }
                        // 入力値が範囲外の場合
                        else if (i != 0)
                        {
                            // For example 0 or 10000 in the width column is reported with column
                            // number 2.
                            if ((doubleValue < NUMERIC_RANGE_MIN) || (doubleValue > NUMERIC_RANGE_MAX))
                            {
                                string strErrorMessage = Messages.ErrorMessage.ERROR_DATA_RANGE.Replace("{0}", lineNum.ToString());
                                strErrorMessage = strErrorMessage.Replace("{1}", (i + 1).ToString());
                                message.Add(strErrorMessage);
                                check = false;
                            }
                        }
                    }
                }
                // As in CheckImportFile, all rows are checked before returning, so the error form
                // lists every problem at once.
                return check;
            }
            catch
            {
                // An unexpected exception returns false along with whatever messages were
                // collected so far.
                return false;
            }
        }

        
        /// <summary>
        /// 機種定義情報のCSVファイルからデータを取得する
        /// ＤＢからではなく、CSVから取るようにする
        /// </summary>
        public void LoadPhoneSetting()
        {
            // Rows and columns are both cleared, so calling this again discards unsaved edits and
            // reloads the stored file.
            dt.Clear();

            // 潜在元情報ビュー列の作成
            dt.Columns.Clear();
            // The column order set here matters: GetPhoneSettingList reads row[0] to row[3] by
            // index as model, width, height and screen size.
            dt.Columns.Add(Message.COLUMN_MODEL);
            dt.Columns.Add(Message.COLUMN_SCREEN_W);
            dt.Columns.Add(Message.COLUMN_SCREEN_H);
            dt.Columns.Add(Message.COLUMN_SCREEN_INCH);

            // Binding happens while the table is empty; SetGridData then sees zero rows, unbinds,
            // fills the table and binds again.
            BindGridData();

            // 保存先ファイルのパスを取得する
            string filePath = GetFileName();

            // ファイルチェックの判定とエラーメッセージを取得する
            List<string> message;
            // If the stored file is missing or any line fails the checks, the grid stays empty and
            // no message is shown.
            if (!this.CheckImportFile(filePath, out message))
            {
                // データが存在しない
                return;
            }

            // CSVファイルからデータを取込する
            SetGridData(filePath);            
        }

        /// <summary>
        /// Binds the grid to dt and sets the column widths.
        /// </summary>
        private void BindGridData()
        {
            // 潜在元情報にデータテーブルを結び付ける
            this.viewSetting.DataSource = dt;

            // 潜在元情報ビュー列幅の指定
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // MachiCharDef.LoadPhoneColumnsWidth is indexed by column position, so it needs a
                // width for each of the four columns.
                this.viewSetting.Columns[i].Width = MachiCharDef.LoadPhoneColumnsWidth[i];
            }
        }

        /// <summary>
        /// スマートフォン機種定義リストのリストを呼び出し側(外部からのアクセス呼び出し用)
        /// </summary>
        public void GetPhoneSettingList(out List<PhoneData> listSetting)
        {
            // A new list is returned on every call, and it is empty when the table has no rows.
            listSetting = new List<PhoneData>();
            // Conversion stops at the first row whose values do not parse as int or double; the
            // exception is swallowed, so the list then holds only the rows before that one.
            try
            {
                foreach (DataRow row in dt.Rows)
                {
                    listSetting.Add(new PhoneData()
                    {
                        Name = row[0].ToString(),
                        Pix_Width = int.Parse(row[1].ToString()),
                        Pix_Height = int.Parse(row[2].ToString()),
                        Inch_Disp = double.Parse(row[3].ToString()),
                    });
                }
            }
            catch (Exception)
            {};
        }

        /// <summary>
        /// 機種定義リストファイルの保存先ファイルパスを取得する
        /// </summary>
        private string GetFileName()
        {
            // The path is the machine-wide common application data folder plus CompanyName,
            // ProductName and MachiCharPhoneSetting.csv; Save writes here and LoadPhoneSetting
            // reads from here.
            return Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                Application.CompanyName + "\\" + Application.ProductName + "\\" + PHONE_SETTING_FILE);
        }

        /// <summary>
        /// 機種定義リストファイルの保存先ファイルパスを取得する
        /// </summary>
        private string GetFilePath()
        {
            // The same folder as GetFileName without the file name; SaveGridData creates it before
            // writing a file that does not exist yet.
            return Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                Application.CompanyName + "\\" + Application.ProductName);
        }

        #endregion
    }
}
