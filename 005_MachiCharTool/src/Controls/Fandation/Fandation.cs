/*
 * Edits the header of the character data being edited, together with its target phone. ReinitDisp
 * loads the saved input histories and copies the header into the inputs while isReinit is set.
 * After that, every input change goes through Data_Changed, which rewrites the whole header from
 * all inputs and calls OnDataChanged. The four history combo boxes enforce byte limits and
 * character rules, report rejected input through History_TextOverflowed and keep histories that
 * SaveHistory and DeleteHistory write to Settings. The history box that last gained focus is
 * exposed as the target for emoji input.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ControlLibrary.Forms;
using MachiCharTool.Common;
using MachiCharTool.Data;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Controls.Fandation
{
    /// <summary>
    /// 基本情報（ヘッダー情報と対象機種）の編集タブ
    /// </summary>
    public partial class Fandation : TabItemControl
    {
        /// <summary>
        /// 画面の再表示中は入力欄の変更をデータに書き込まない
        /// </summary>
        private bool isReinit = false;

        /// <summary>
        /// 絵文字の入力先
        /// </summary>
        private Control emojiInputControlFandation;

        /// <summary>
        /// 絵文字の入力先が変わった時のイベント
        /// </summary>
        public event EventHandler ChangeEmojiInput_fandation;

        /// <summary>
        /// 絵文字の入力先（最後にフォーカスを得た入力欄）
        /// </summary>
        public Control EmojiInputControlFandation
        {
            // This is null until one of the four history boxes has gained focus.
            get { return this.emojiInputControlFandation; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Fandation()
        {
            InitializeComponent();

            this.lblFormat.Text = Message.FAND_IMGDATAFLAG_LBL + ":";
            // The limits are in bytes, and UpdateCount and the overflow messages derive character
            // counts from them.
            this.cmbTitle.MaxTextByte = MachiCharDef.BaseItemCtrlMaxLen.MaxLen_Contents;
            this.cmbCfdContents.MaxTextByte = MachiCharDef.BaseItemCtrlMaxLen.MaxLen_CFDContents;
            this.cmbCfdFile.MaxTextByte = MachiCharDef.BaseItemCtrlMaxLen.MaxLen_CFDFile;
            this.cmbSite.MaxTextByte = MachiCharDef.BaseItemCtrlMaxLen.MaxLen_Site;
            // CFD ids and the site are half-width only, and the site must be a URL.
            this.cmbCfdContents.AllowMultiByte = false;
            this.cmbCfdFile.AllowMultiByte = false;
            this.cmbSite.AllowMultiByte = false;
            this.cmbSite.URLType = true;
            // All four boxes share the same handlers, so any edit rewrites the whole header.
            foreach (HistoryComboBox cmb in new HistoryComboBox[] { this.cmbTitle, this.cmbCfdContents, this.cmbCfdFile, this.cmbSite })
            {
                // Each box keeps a history size limit of 10.
                cmb.MaxHistoryCount = 10;
                cmb.TextChangedEvent = this.Data_Changed;
                cmb.TextOverflowedEvent = this.History_TextOverflowed;
                cmb.Enter += new EventHandler(this.History_Enter);
            }
        }

        /// <summary>
        /// 表示の再初期化を行う（編集中のデータと入力履歴を表示する）
        /// </summary>
        public void ReinitDisp()
        {
            // Without this flag, setting cmbTitle first would fire Data_Changed and write the old
            // CFD, site and image values back over the header before they were shown.
            this.isReinit = true;

            // Settings are reloaded so the histories reflect what was last saved.
            Settings.Instance.Load();
            this.cmbTitle.Histories = Settings.Instance.TitleMachiCharName;
            this.cmbCfdContents.Histories = Settings.Instance.TitleCFDContentsID;
            this.cmbCfdFile.Histories = Settings.Instance.TitleCFDFileID;
            this.cmbSite.Histories = Settings.Instance.TitleSite;

            HeaderData header = DataManager.Instance.EditCharData.Header;
            this.cmbTitle.Text = header.Title;
            // A null CfdId shows as two empty boxes.
            this.cmbCfdContents.Text = header.CfdId == null ? string.Empty : header.CfdId.Contents;
            this.cmbCfdFile.Text = header.CfdId == null ? string.Empty : header.CfdId.File;
            this.cmbSite.Text = header.Url;
            this.txtThumbnail.Text = header.ThumbnailImage;
            this.txtBackground.Text = header.BackgroundImage;
            // Any format other than GIF is shown as PNG.
            this.rdoGif.Checked = header.Format == XmlConstData.IMAGE_FORMAT_GIF;
            this.rdoPng.Checked = !this.rdoGif.Checked;
            // Only whether Expandable is null matters here.
            this.chkExpandable.Checked = header.Expandable != null;

            // The flag is cleared before SetPhoneSettingList, which sets and clears it itself. The
            // counters are refreshed last, after every text has been set.
            this.isReinit = false;
            this.SetPhoneSettingList();
            this.UpdateCount();
        }

        /// <summary>
        /// 対象機種の一覧を機種設定から作り直す
        /// </summary>
        public void SetPhoneSettingList()
        {
            // Setting SelectedIndex fires SelectedIndexChanged into Data_Changed, and the flag
            // keeps that call from writing to the data.
            this.isReinit = true;
            // Index 0 is always the unset entry, followed by each distinct phone name.
            this.cmbPhone.Items.Clear();
            this.cmbPhone.Items.Add(Message.DEF_VALUE_TAEGET_MODEL);
            this.cmbPhone.Items.AddRange(DataManager.Instance.PhoneDataList.Select(x => x.Name).Distinct().ToArray());
            // A phone that is not listed (or none) shows the unset entry.
            this.cmbPhone.SelectedIndex = Math.Max(this.cmbPhone.Items.IndexOf(DataManager.Instance.EditCharData.Phone), 0);
            this.isReinit = false;
        }

        /// <summary>
        /// 入力中の文字列を履歴に追加して保存する
        /// </summary>
        public void SaveHistory()
        {
            // The current text of each box is added to its history before all four are saved.
            this.cmbTitle.AddHistory();
            this.cmbCfdContents.AddHistory();
            this.cmbCfdFile.AddHistory();
            this.cmbSite.AddHistory();
            this.StoreHistory();
        }

        /// <summary>
        /// 入力履歴を削除して保存する
        /// </summary>
        public void DeleteHistory()
        {
            // The four boxes are emptied first, so StoreHistory saves their histories in that
            // emptied state.
            this.cmbTitle.Items.Clear();
            this.cmbCfdContents.Items.Clear();
            this.cmbCfdFile.Items.Clear();
            this.cmbSite.Items.Clear();
            this.StoreHistory();
        }

        /// <summary>
        /// 入力履歴を設定ファイルに保存する
        /// </summary>
        private void StoreHistory()
        {
            Settings.Instance.TitleMachiCharName = this.cmbTitle.Histories;
            Settings.Instance.TitleCFDContentsID = this.cmbCfdContents.Histories;
            Settings.Instance.TitleCFDFileID = this.cmbCfdFile.Histories;
            Settings.Instance.TitleSite = this.cmbSite.Histories;
            Settings.Instance.Save();
        }

        /// <summary>
        /// 入力内容を編集中のデータに書き込み、変更を通知する
        /// </summary>
        private void Data_Changed(object sender, EventArgs e)
        {
            // The counters refresh even during redisplay, and only the data write is skipped.
            this.UpdateCount();
            if (this.isReinit) return;

            // The header is rebuilt from every input, whichever one changed.
            MachiCharData data = DataManager.Instance.EditCharData;
            data.Header.Title = this.cmbTitle.Text;
            // Optional items are left out of the output, so blank ones are stored as null.
            data.Header.CfdId = (this.cmbCfdContents.Text == string.Empty && this.cmbCfdFile.Text == string.Empty)
                ? null : new Cfdid() { Contents = this.cmbCfdContents.Text, File = this.cmbCfdFile.Text };
            data.Header.Url = this.cmbSite.Text == string.Empty ? null : this.cmbSite.Text;
            data.Header.ThumbnailImage = this.txtThumbnail.Text == string.Empty ? null : this.txtThumbnail.Text;
            data.Header.BackgroundImage = this.txtBackground.Text == string.Empty ? null : this.txtBackground.Text;
            data.Header.Format = this.rdoGif.Checked ? XmlConstData.IMAGE_FORMAT_GIF : XmlConstData.IMAGE_FORMAT_PNG;
            // An empty expandable element marks the mascot as expandable.
            data.Header.Expandable = this.chkExpandable.Checked ? string.Empty : null;
            // Both the unset entry (index 0) and no selection (-1) are stored as an empty string,
            // unlike the header fields, which use null.
            data.Phone = this.cmbPhone.SelectedIndex <= 0 ? string.Empty : this.cmbPhone.Text;
            // The tab is notified only after every field has been written.
            OnDataChanged(null);
        }

        /// <summary>
        /// 残り入力可能文字数を表示する
        /// </summary>
        private void UpdateCount()
        {
            // The title shows both full-width characters and bytes remaining. For example, with a
            // 40-byte limit and 10 bytes used, rest is 30, which shows as 15 characters and 30
            // bytes.
            int rest = this.cmbTitle.MaxTextByte - this.cmbTitle.TextByte;
            this.lblTitleCount.Text = string.Format(Message.CAP_FAND_PERMIT_STR_CNT_F, rest / 2, rest);
            // The other three boxes take half-width input only, so they show the remaining bytes
            // alone.
            this.lblCfdContentsCount.Text = string.Format(Message.CAP_FAND_PERMIT_STR_CNT_H, this.cmbCfdContents.MaxTextByte - this.cmbCfdContents.TextByte);
            this.lblCfdFileCount.Text = string.Format(Message.CAP_FAND_PERMIT_STR_CNT_H, this.cmbCfdFile.MaxTextByte - this.cmbCfdFile.TextByte);
            this.lblSiteCount.Text = string.Format(Message.CAP_FAND_PERMIT_STR_CNT_H, this.cmbSite.MaxTextByte - this.cmbSite.TextByte);
        }

        /// <summary>
        /// 入力を受け付けなかった理由を表示する（入力欄は元の文字列に戻る）
        /// </summary>
        private void History_TextOverflowed(object sender, EventArgs e)
        {
            HistoryComboBox cmb = (HistoryComboBox)sender;
            // Any box other than the first three gets the site prefix.
            string item = cmb == this.cmbTitle ? Message.ERRDLG_PREFIX_MACHICHAR
                : cmb == this.cmbCfdContents ? Message.ERRDLG_PREFIX_CFDCONTENTS
                : cmb == this.cmbCfdFile ? Message.ERRDLG_PREFIX_CFDFILE : Message.ERRDLG_PREFIX_CPSITE;
            string msg;
            // The box's integer ErrorCode is read as an ErrorCodeList value.
            switch ((HistoryComboBox.ErrorCodeList)cmb.ErrorCode)
            {
                case HistoryComboBox.ErrorCodeList.TextsizeOver:
                    // The title allows full-width text, so its limit is also given in full-width characters.
                    msg = cmb == this.cmbTitle
                        ? string.Format(Message.ERRMSG_FAND_STR_OVER_F, item, cmb.MaxTextByte / 2, cmb.MaxTextByte)
                        : string.Format(Message.ERRMSG_FAND_STR_OVER_H, item, cmb.MaxTextByte);
                    break;
                case HistoryComboBox.ErrorCodeList.NotAlphaNumeric:
                    msg = string.Format(Message.ERRMSG_FAND_PROHIBITSTR_H, item);
                    break;
                case HistoryComboBox.ErrorCodeList.NotURL:
                    msg = string.Format(Message.ERRMSG_FAND_PROHIBITSTR_C, item);
                    break;
                // Any other code falls back to ERRMSG_FAND_CONTROL_CODE.
                default:
                    msg = Message.ERRMSG_FAND_CONTROL_CODE;
                    break;
            }
            MachiCharMethod.ShowMessageBox(msg, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// フォーカスを得た入力欄を絵文字の入力先にする
        /// </summary>
        private void History_Enter(object sender, EventArgs e)
        {
            // Only the four history boxes subscribe to this handler, so the sender is one of them.
            this.emojiInputControlFandation = sender as Control;
            if (this.ChangeEmojiInput_fandation != null)
            {
                this.ChangeEmojiInput_fandation(this, new EventArgs());
            }
        }

        /// <summary>
        /// サムネイル画像、背景画像の参照
        /// </summary>
        private void btnRefer_Click(object sender, EventArgs e)
        {
            // The dialog is disposed when the block ends, whatever the result.
            using (OpenFileDialog dialog = new OpenFileDialog() { Filter = Message.GIF_PNG_FILE })
            {
                // The path is set only on OK. Setting the Text fires TextChanged, which stores it
                // through Data_Changed.
                if (MachiCharMethod.ShowFileDialog(dialog) == DialogResult.OK)
                {
                    (sender == this.btnThumbnail ? this.txtThumbnail : this.txtBackground).Text = dialog.FileName;
                }
            }
        }
    }
}
