/*
 * Hosts the main editing window for a character project. Tab panels edit parts of the one shared
 * DataManager.Instance.EditCharData, and this form saves that data as indented XML project files,
 * reloads and validates them, and exports it as a zip archive built in a temporary folder. Before
 * saving, exporting or running the emulator, and on a confirmed tab switch, the panel on the tab
 * recorded in SelectedTabIndex is asked to commit its pending edits through SaveNotify. Export
 * runs in a fixed order: set the static ExportCondition flags, check the data, copy media into a
 * fresh temp folder, record sizes, write mapping.xml, zip and optionally encode, then move the
 * archive to the chosen target. modifiedFlag is raised by any panel's DataChanged event and
 * cleared by a new project, a load or a successful save, and it drives every save-before-leaving
 * prompt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using ControlLibrary;
using ControlLibrary.Common;
using MachiCharTool.Common;
using MachiCharTool.Controls.Fandation;
using MachiCharTool.Data;
using MachiCharTool.Messages;
using System.IO;
using MachiCharTool.Controls;
using MachiCharTool.Controls.Mascot;
using MachiCharTool.Controls.Popup;
using MachiCharTool.Controls.Condition;
using MachiCharTool.Controls.Event;
using MachiCharTool.Exceptions;
using MachiCharTool.Common.NotifyPropertyChanged;
using MachiCharTool.Controls.VoiceEvent;
using MachiCharTool.Controls.VoicePhrase;
using MachiCharTool.Controls.VoiceParameter;
using System.Text.RegularExpressions;
using Ionic.Zip;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Forms
{
    /// <summary>
    /// マチキャラツール
    /// </summary>
    public class FormMachiChar : Form
    {
        /// <summary>
        /// Tab whose panel must commit or discard its edits before a tab switch, save or export.
        /// tabTool_Selecting updates it, and it starts at Base, the enum's zero value.
        /// </summary>
        private TabToolIndex SelectedTabIndex;
        /// <summary>
        /// Project path taken from the constructor argument. FormBase_Load opens it once the panels
        /// are initialized, and a null or empty value skips the open.
        /// </summary>
        private string InitReadProjectPath;
        /// <summary>
        /// Emulator window kept between runs, so ExecuteEmulator can reload a visible window
        /// instead of opening a second one. It is null until the first run.
        /// </summary>
        private MachiCharTool.Emulator.Forms.FormMachiCharEmulator formEmulator = null;
        /// <summary>
        /// Emoji picker window. It is null until InsertEmoji first creates it, and it is replaced
        /// whenever the previous one is no longer visible.
        /// </summary>
        private FormEmojiSelection formEmoji = null;
        /// <summary>
        /// Last text control reported through ChangeLastSelect. A newly created emoji picker gets
        /// it as its target, so inserted emoji go to the field the user last worked in.
        /// </summary>
        private Control emojiInputControl = null;

		/// <summary>
		/// Name of the XML file written into the temporary export folder. ExecCompressProc always
		/// places it at the root of the zip archive.
		/// </summary>
		private string OutputFilename = "mapping.xml";
		/// <summary>
		/// File name of the archive created inside the temporary export folder. ExportErrorCheck
		/// and CreateCompFileToTmpDir append it to the temp folder path to form the archive path.
		/// </summary>
		private string CompedFileName = "MachiCharData.mcn";
		/// <summary>
		/// Maximum number of recent-file entries kept by AddRecentFile. It is read once from
		/// application settings when the form is constructed.
		/// </summary>
		private int RecentListCnt = Properties.Settings.Default.RECENT_LIST_CNT;

        /// <summary>
        /// Unsaved-change marker. DataChanged sets it for any hooked panel, and only
        /// ResetInputData, LoadEditData and a successful SaveEditData clear it. Outside code can
        /// only read it through ModifiedFlag.
        /// </summary>
        private bool modifiedFlag = false;
        public bool ModifiedFlag
        {
            get
            {
                return modifiedFlag;
            }
        }

        /// <summary>保存先ファイルのフルパス</summary>
        private string SaveAsFilePath = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="arg">読み込みプロジェクトのファイルパス</param>
        public FormMachiChar(string arg)
        {
            InitializeComponent();
            this.InitReadProjectPath = arg;

            // Assigns this instance to the static MachiCharMethod.TargetForm. Constructing a
            // second FormMachiChar would overwrite the stored reference.
            MachiCharTool.Common.MachiCharMethod.TargetForm = this;


            //VS2005で出来ないので
            for (int cnt = 0; cnt < this.tabTool.Controls.Count; cnt++)
            {
                // Walks every tab page and hooks DataChanged on each direct child that is a
                // TabItemControl. Controls nested deeper, or of other types, do not raise
                // modifiedFlag through this path.
                TabPage tabPage = this.tabTool.Controls[cnt] as TabPage;

                for (int cnt2 = 0; cnt2 < tabPage.Controls.Count; cnt2++)
                {
                    TabItemControl tic = tabPage.Controls[cnt2] as TabItemControl;

                    if (tic != null)
                    {
                        tic.DataChanged += new EventHandler(DataChanged);
                    }
                }
            }
        }

        #region Windowsイベントメソッド

        /// <summary>
        /// 「FormBase_Load」Loadイベント
        /// </summary>
        private void FormBase_Load(object sender, EventArgs e)
        {
            // Starts with the untitled title. UpdateTitle replaces it once a project is loaded or
            // saved.
            ReInitTitle();

            btnExport.Visible = true;
            btnEmulator.Visible = true;



            //表示先の情報を取り出す
            FormPhoneSetting formPhoneSetting = new FormPhoneSetting();
            formPhoneSetting.LoadPhoneSetting();


            List<PhoneData> phoneSettingList;
            formPhoneSetting.GetPhoneSettingList(out phoneSettingList);

            // Fills the shared phone list and refreshes the base tab's phone choices before
            // ReinitDisp redraws that tab.
            UpdatePhoneSetting(phoneSettingList);

            fandation.ReinitDisp();

            btnNew.Focus();


            //初期状態
            this.pnlMascot.Initialize();

            this.pnlPopup.Initialize();

            this.pnlCondition.Initialize();

            this.pnlEvent.Initialize();



            // File-size confirmation, key import, URL data import and encrypted export are
            // disabled and hidden. The encrypted export item is also detached from the Export
            // menu, so the user cannot reach any of them from the menus or tool bar.
            itemConfirmFileSize.Enabled = false;
            itemConfirmFileSize.Visible = false;

            btnFileSize.Enabled = false;
            btnFileSize.Visible = false;
            pictureBox5.Visible = false;

            MI_KeyImport.Enabled = false;
            MI_KeyImport.Visible = false;

            MI_ImportURLDataFile.Enabled = false;
            MI_ImportURLDataFile.Visible = false;

            itemExportEncrypt.Enabled = false;
            itemExportEncrypt.Visible = false;
            itemExport.DropDown.Items.Remove(itemExportEncrypt);

            btnExportEncrypt.Enabled = false;
            btnExportEncrypt.Visible = false;
            pictureBox8.Visible = false;

            //  タブの削除
            tabTool.TabPages.RemoveAt((int)TabToolIndex.VoiceParameter);
            tabTool.TabPages.RemoveAt((int)TabToolIndex.VoicePhrase);
            tabTool.TabPages.RemoveAt((int)TabToolIndex.VoiceEvent);

            this.Icon = MachiCharTool.Properties.Resources.old_machichartoolicon;


            // The three panels that can hold emoji text report their active input control to
            // ChangeLastSelect, which keeps the emoji picker's target current.
            fandation.ChangeEmojiInput_fandation += new System.EventHandler(ChangeLastSelect);
            pnlPopup.ChangeEmojiInput_popup += new System.EventHandler(ChangeLastSelect);
            pnlVoicePhrase.ChangeEmojiInput_voicePhrase += new System.EventHandler(ChangeLastSelect);

            // Fills the recent-files submenu from the stored list before any project is opened.
            UpdateRecent();


            // The command-line project is opened last, after phone settings and panels are ready.
            // OpenProject shows an error instead of loading if the file does not exist.
            if (!string.IsNullOrEmpty(this.InitReadProjectPath))
            {
                OpenProject(this.InitReadProjectPath);
            }
        }

        /// <summary>
        /// 「FormMachiChar_FormClosing」FormClosingイベント
        /// </summary>
        private void FormMachiChar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With unsaved changes, Cancel keeps the form open; Yes saves through the Save command
            // and keeps it open when the Save command stops (Save As cancelled, a panel refusing, a failed write).
            if (this.ModifiedFlag)
            {
                DialogResult result = MachiCharMethod.ShowMessageBox(this, Message.MSG_CONFIRM_SAVE, Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                else if (result == DialogResult.Yes && !itemSaveFileLogic(null, null))
                {
                    e.Cancel = true;
                }
            }
        }


        /// <summary>
        /// Runs before a tab change. The panel on the tab being left, SelectedTabIndex, must agree;
        /// otherwise the switch is cancelled and the current tab stays selected.
        /// </summary>
        private void tabTool_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (!IsContinueTabChange(this.SelectedTabIndex))
            {
                e.Cancel = true;
                return;
            }

            // Records the tab control's selected index so later checks, saves and exports address
            // the panel on this tab. It is not reached when the switch was cancelled above.
            this.SelectedTabIndex = (TabToolIndex)this.tabTool.SelectedIndex;
        }

        /// <summary>
        /// Entering the Event tab reloads that panel's current control. VoiceEvent is handled the
        /// same way, though FormBase_Load removes its page.
        /// </summary>
        private void tabTool_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabTool.SelectedIndex == (int)TabToolIndex.Event)
            {
                this.pnlEvent.ReloadCurrentControl();
            }

            if (this.tabTool.SelectedIndex == (int)TabToolIndex.VoiceEvent)
            {
                this.pnlVoiceEvent.ReloadCurrentControl();
            }

            // フラグの状態によらず一応
            this.pnlVoicePhrase.StopPlaying();

        }
        #endregion

        /// <summary>
        /// Tracks which panel last reported an emoji input control. The control is always
        /// remembered for the next picker, and an already open picker is retargeted at once. When
        /// no picker exists yet, the return ends the method after the matching branch, since each
        /// sender matches only one of the three panels.
        /// </summary>
        private void ChangeLastSelect(object sender, EventArgs e)
        {
            if (this.fandation == sender)
            {
                this.emojiInputControl = (sender as MachiCharTool.Controls.Fandation.Fandation).EmojiInputControlFandation;

                if (this.formEmoji == null)
                {
                    return;
                }

                this.formEmoji.inputControl = (sender as MachiCharTool.Controls.Fandation.Fandation).EmojiInputControlFandation;
            }

            if (this.pnlPopup == sender)
            {
                this.emojiInputControl = (sender as MachiCharTool.Controls.Popup.PopupPanel).EmojiInputControlPopup;

                if (this.formEmoji == null)
                {
                    return;
                }

                this.formEmoji.inputControl = (sender as MachiCharTool.Controls.Popup.PopupPanel).EmojiInputControlPopup;
            }

            if (this.pnlVoicePhrase == sender)
            {
                this.emojiInputControl = (sender as MachiCharTool.Controls.VoicePhrase.VoicePhrasePanel).EmojiInputControlVoicePhrase;

                if (this.formEmoji == null)
                {
                    return;
                }

                this.formEmoji.inputControl = (sender as MachiCharTool.Controls.VoicePhrase.VoicePhrasePanel).EmojiInputControlVoicePhrase;
            }
        }

        #region Dragイベントメソッド

        /// <summary>
        /// FormEmulator_DragEnter
        /// </summary>
        private void FormMachiChar_DragEnter(object sender, DragEventArgs e)
        {
            JudgeDragEnter(sender, e);
        }

        /// <summary>
        /// FormEmulator_DragDrop
        /// </summary>
        private void FormMachiChar_DragDrop(object sender, DragEventArgs e)
        {
            GetDragDropFileInfo(sender, e);
        }
        #endregion

        /// <summary>
        /// Handler attached in the constructor to each hooked tab item control. It only raises the
        /// flag; only a new project, a load or a successful save lowers it.
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            this.modifiedFlag = true;
        }

        #region Buttonメソッド

        /// <summary>
        /// 「btnNew_Click」Clickイベント
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // 右クリックは無効(*MouseEventArgsでない場合は左クリックによるもの)
            if ((e is MouseEventArgs) && (e as MouseEventArgs).Button != MouseButtons.Left)
            {
                return;
            }

            // Delegates to the menu handler, so the tool bar button and the File menu share one
            // code path and one set of save checks.
            this.itemNewFile_Click(sender, e);
        }

        /// <summary>
        /// 「btnOpen_Click」Clickイベント
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // 右クリックは無効(*MouseEventArgsでない場合は左クリックによるもの)
            if ((e is MouseEventArgs) && (e as MouseEventArgs).Button != MouseButtons.Left)
            {
                return;
            }

            this.itemOpenFile_Click(sender, e);
        }

        /// <summary>
        /// 「btnSave_Click」Clickイベント
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // 右クリックは無効(*MouseEventArgsでない場合は左クリックによるもの)
            if ((e is MouseEventArgs) && (e as MouseEventArgs).Button != MouseButtons.Left)
            {
                return;
            }

            this.itemSaveFile_Click(sender, e);
        }

        /// <summary>
        /// 「btnExport_Click」Clickイベント
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // 右クリックは無効(*MouseEventArgsでない場合は左クリックによるもの)
            if ((e is MouseEventArgs) && (e as MouseEventArgs).Button != MouseButtons.Left)
            {
                return;
            }

            this.itemExportData_Click(sender, e);
        }

        /// <summary>
        /// 「btnEmoji_Click」Clickイベント
        /// </summary>
        private void btnEmoji_Click(object sender, EventArgs e)
        {
            // 右クリックは無効(*MouseEventArgsでない場合は左クリックによるもの)
            if ((e is MouseEventArgs) && (e as MouseEventArgs).Button != MouseButtons.Left)
            {
                return;
            }

            this.itemEmojiSetting_Click(sender, e);
        }

        /// <summary>
        /// 「btnEmulator_Click」Clickイベント
        /// </summary>
        private void btnEmulator_Click(object sender, EventArgs e)
        {
            // 右クリックは無効(*MouseEventArgsでない場合は左クリックによるもの)
            if ((e is MouseEventArgs) && (e as MouseEventArgs).Button != MouseButtons.Left)
            {
                return;
            }

            this.itemExecuteEmu_Click(sender, e);
        }

        /// <summary>
        /// 「btnPhone_Click」Clickイベント
        /// </summary>
        private void btnPhone_Click(object sender, EventArgs e)
        {
            // 右クリックは無効(*MouseEventArgsでない場合は左クリックによるもの)
            if ((e is MouseEventArgs) && (e as MouseEventArgs).Button != MouseButtons.Left)
            {
                return;
            }

            // The phone button runs the removable-drive export, the same path as the phone item in
            // the Export menu.
            this.itemExportPhone_Click(sender, e);
        }



        /// <summary>
        /// 「btnFileSize_Click」Clickイベント
        /// </summary>
        private void btnFileSize_Click(object sender, EventArgs e)
        {
            // 右クリックは無効(*MouseEventArgsでない場合は左クリックによるもの)
            if ((e is MouseEventArgs) && (e as MouseEventArgs).Button != MouseButtons.Left)
            {
                return;
            }

            this.itemConfirmFileSize_Click(sender, e);
        }
        #endregion

        #region MenuIterムメソッド

        /// <summary>
        /// 「itemFile_Click」Clickイベント
        /// </summary>
        private void itemFile_Click(object sender, EventArgs e)
        {
            // Runs when the File menu is clicked. The recent-files submenu is disabled while
            // UpdateRecent has left it empty, so an empty dropdown cannot be opened.
            if (itemRecentFiles.DropDownItems.Count < 1)
            {
                itemRecentFiles.Enabled = false;
            }
            else
            {
                itemRecentFiles.Enabled = true;
            }
        }

        /// <summary>
        /// 「itemNewFile_Click」Clickイベント
        /// </summary>
        private void itemNewFile_Click(object sender, EventArgs e)
        {
            // The title is reset only when ResetInputData actually cleared the project. A
            // cancelled prompt or a failed save leaves both the title and the data unchanged.
            if (ResetInputData())
            {
                ReInitTitle();
            }
        }

        /// <summary>
        /// 「itemOpenFile_Click」Clickイベント
        /// </summary>
        private void itemOpenFile_Click(object sender, EventArgs e)
        {
            this.LoadEditFile();
        }

        /// <summary>
        /// 「itemSaveFile_Click」Clickイベント
        /// </summary>
        private void itemSaveFile_Click(object sender, EventArgs e)
        {
            // The Boolean result is dropped here. It matters only to callers that must stop on a
            // failed save, such as closing the form or opening another project.
            this.itemSaveFileLogic(sender, e);
        }

        /// <summary>
        /// Commits pending edits on the current tab, then saves. With no known path, or when the
        /// file at that path no longer exists, it goes through Save As; otherwise it overwrites the
        /// file. It returns false when the panel refuses to commit, the dialog is cancelled or the
        /// write fails.
        /// </summary>
        private bool itemSaveFileLogic(object sender, EventArgs e)
        {
            if (!this.IsContinueTabChangeNoMessage(this.SelectedTabIndex))
            {
                return false;
            }

            if (string.IsNullOrEmpty(SaveAsFilePath) || !File.Exists(SaveAsFilePath))
            {
                //別名で保存
                return this.SaveAsEditData();
            }
            else
            {
                //上書き保存
                return this.SaveEditData(DataManager.Instance.EditCharData);
            }
        }

        /// <summary>
        /// 「itemSaveFileAs_Click」Clickイベント
        /// </summary>
        private void itemSaveFileAs_Click(object sender, EventArgs e)
        {
            // Save As always asks for a new path, even when the current file exists. The panel's
            // pending edits are committed first, and a refusal stops the save.
            if (!this.IsContinueTabChangeNoMessage(this.SelectedTabIndex))
            {
                return;
            }

            //別名で保存
            this.SaveAsEditData();
        }

        /// <summary>
        /// 「itemRecentFiles_DropDownItemClicked」Clickイベント
        /// </summary>
        private void itemRecentFiles_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Each recent item's Tag holds the full path set by CreateRecent. A file removed since
            // it was listed produces an error box, and its entry stays in the list.
            string filePath = e.ClickedItem.Tag.ToString();

            if (File.Exists(filePath))
            {
                this.OpenProject(filePath);
            }
            else
            {
                string message = string.Format(Message.ERRMSG_FIND_FILE, filePath);

                MachiCharMethod.ShowMessageBox(message, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 「itemExit_Click」Clickイベント
        /// </summary>
        private void itemExit_Click(object sender, EventArgs e)
        {
            // Closing goes through FormMachiChar_FormClosing, which may cancel it to keep unsaved
            // changes.
            this.Close();
        }

        /// <summary>
        /// 「itemEmojiSetting_Click」Clickイベント
        /// </summary>
        private void itemEmojiSetting_Click(object sender, EventArgs e)
        {
            this.InsertEmoji();
        }

        /// <summary>
        /// 「itemRecevtDelete_Click」Clickイベント
        /// </summary>
        private void itemRecevtDelete_Click(object sender, EventArgs e)
        {
            // Only an explicit OK clears the history. Cancel, or closing the box, keeps it.
            if (MachiCharMethod.ShowMessageBox( Message.MSG_CONFIRM_DEL_HISTORY
                                            , Message.MSG_TITLE_CONFIRMATION
                                            , MessageBoxButtons.OKCancel
                                            , MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            this.DeleteHistory();
        }

        /// <summary>
        /// 「itemPhoneSetting_Click」Clickイベント
        /// </summary>
        private void itemPhoneSetting_Click(object sender, EventArgs e)
        {
            //表示先の情報を取り出す
            FormPhoneSetting formPhoneSetting = new FormPhoneSetting();

            // The settings dialog is shown first and the list is reloaded afterwards, so edits
            // made in the dialog reach the shared phone list and the base tab.
            MachiCharMethod.ShowFormDialog(formPhoneSetting);

            formPhoneSetting.LoadPhoneSetting();

            List<PhoneData> phoneSettingList;
            formPhoneSetting.GetPhoneSettingList(out phoneSettingList);



            UpdatePhoneSetting(phoneSettingList);
        }

        /// <summary>
        /// 「itemExportData_Click」Clickイベント
        /// </summary>
        private void itemExportData_Click(object sender, EventArgs e)
        {
            // Export stops here when the current panel's pending edits cannot be committed.
            if (!this.IsContinueTabChangeNoMessage(this.SelectedTabIndex))
            {
                return;
            }

            // DRMでないかのフラグ
            ExportCondition.isDRM = false;

            //相対パスで出力
            ExportData();
        }

        /// <summary>
        /// 「itemExportPhone_Click」Clickイベント
        /// </summary>
        private void itemExportPhone_Click(object sender, EventArgs e)
        {
            if (!this.IsContinueTabChangeNoMessage(this.SelectedTabIndex))
            {
                return;
            }

            //指定先に出力
            ExportPhone();
            return;
        }

        /// <summary>
        /// 「itemExecuteEmu_Click」Clickイベント
        /// </summary>
        private void itemExecuteEmu_Click(object sender, EventArgs e)
        {
            // The emulator is given the committed data, so pending panel edits are saved into the
            // shared data first; a refusal stops the run.
            if (!this.IsContinueTabChangeNoMessage(this.SelectedTabIndex))
            {
                return;
            }

            //エミュレーター実行
            ExecuteEmulator();
        }

        /// <summary>
        /// 「itemExCharSetting_Click」Clickイベント
        /// </summary>
        private void itemExCharSetting_Click(object sender, EventArgs e)
        {
            // Opens the external character setup dialog. Nothing here reads its result.
            Form_GaijiSetUp form = new Form_GaijiSetUp();
            MachiCharMethod.ShowFormDialog(form);
        }

        /// <summary>
        /// 「itemConfirmFileSize_Click」Clickイベント
        /// </summary>
        private void itemConfirmFileSize_Click(object sender, EventArgs e)
        {
            // This private handler is wired only to btnFileSize and this menu item, and
            // FormBase_Load disables and hides both.
            if (!this.IsContinueTabChangeNoMessage(this.SelectedTabIndex))
            {
                return;
            }

            ConfirmFileSize();
        }

        /// <summary>
        /// 「itemExecuteHelp_Click」Clickイベント
        /// </summary>
        private void itemExecuteHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // The help path is appended directly to Application.StartupPath, so
                // Message.PATH_HELP_START has to carry its own leading separator. Any failure to
                // start the process shows one generic error.
                System.Diagnostics.Process.Start(Application.StartupPath + Message.PATH_HELP_START);
            }
            catch (Exception)
            {
                MachiCharMethod.ShowMessageBox(Message.ERRMSG_FAILED_HELP_OPEN, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 「itemVersion_Click」Clickイベント
        /// </summary>
        private void itemVersion_Click(object sender, EventArgs e)
        {
            FormVersion formVer = new FormVersion();
            MachiCharMethod.ShowFormDialog(formVer);
        }
        #endregion

        #region メニューの作成


        /// <summary>
        /// Builds one recent-files entry. The menu shows only the file name, while the tooltip and
        /// Tag keep the full path used when the entry is clicked. Example: proj\a.mcnp is listed as
        /// a.mcnp.
        /// </summary>
        private ToolStripMenuItem CreateRecent(string fullpath)
		{
            return new ToolStripMenuItem
            {
                Text = Path.GetFileName(fullpath),
                ToolTipText = fullpath,
                Tag = fullpath,
                Visible = true,
            };
		}


        /// <summary>
        /// Rebuilds the recent-files submenu from LastFile. The stored list has the newest path
        /// last, so it is copied in reverse: stored paths a, b, c become menu items c, b, a. If
        /// Read fails, the submenu is left empty.
        /// </summary>
        private void UpdateRecent()
		{
            itemRecentFiles.DropDownItems.Clear();

            ToolStripMenuItem[] temp = new ToolStripMenuItem[0];

            LastFile lastFile = new LastFile();
            if (lastFile.Read())
            {
                List<string> paths = lastFile.path;

                temp = new ToolStripMenuItem[paths.Count];

                int idx = 0;
                for (int i = (paths.Count - 1); 0 <= i; i--)
                {
                    ToolStripMenuItem item = this.CreateRecent(paths[i]);

                    temp[idx] = item;
                    idx++;
                }
            }

            itemRecentFiles.DropDownItems.AddRange(temp);
        }

        /// <summary>
        /// Moves fileName to the newest end of the stored list and writes the list back. An equal
        /// existing entry is removed first, so the same path string is not listed twice. Then, if
        /// the list still holds RecentListCnt or more entries, the oldest at index 0 is dropped.
        /// Example with a limit of 5: a,b,c,d,e plus f gives b,c,d,e,f, while a,b,c,d,e plus c
        /// gives a,b,d,e,c.
        /// </summary>
        private void AddRecentFile(string fileName)
		{
			LastFile lastFile = new LastFile();
			lastFile.Read ();
			for(int idx=0;idx < lastFile.path.Count;idx++)
			{
				if (lastFile.path [idx].Equals(fileName))
				{
					lastFile.path.RemoveAt(idx);
					break;
				}
			}
			// 登録数が規定数以上なら最初の項目を削除する
			if (RecentListCnt <= lastFile.path.Count)
			{
				lastFile.path.RemoveAt (0);
			}
			lastFile.path.Add(fileName);
			lastFile.Write ();

            // Refreshes the submenu from the list just written, so the newest file appears at the
            // top.
            this.UpdateRecent();

        }
        #endregion

        /// <summary>
        /// 圧縮ファイルを作成する
        /// </summary>
        /// <param name="strFolder">フォルダパス</param>
        /// <param name="strZipFileName">圧縮ファイルのパス</param>
        /// <returns>作成に成功した場合true</returns>
        private bool ExecCompressProc(string strFolder, string strZipFileName)
        {
            // Builds the archive with DotNetZip. mapping.xml goes in first at the archive root,
            // then every other top-level file at the root, then the files of each immediate
            // subfolder under that folder's name. Deeper folders are not walked. Any exception,
            // including one from Save, turns into false.
            try
            {
                using (ZipFile zipFile = new ZipFile())
                {
                    // mapping.xmlを圧縮ファイルに追加する(圧縮ファイル直下に格納する)
                    zipFile.AddFile(strFolder + Path.DirectorySeparatorChar + this.OutputFilename, "");

                    // ディレクトリ直下にあるファイルを圧縮する
                    DirectoryInfo dirInfo = new DirectoryInfo(strFolder);
                    // GetFiles runs before Save. The archive file, which CreateCompFileToTmpDir
                    // places inside this same folder, therefore does not yet exist and is not
                    // added to itself.
                    foreach (FileInfo fileInfo in dirInfo.GetFiles())
                    {
                        // mapping.xmlは追加済み
                        if (this.OutputFilename != fileInfo.Name)
                        {
                            zipFile.AddFile(fileInfo.FullName, "");
                        }
                    }

                    // サブディレクトリのファイルをディレクトリ名付きで圧縮する
                    foreach (DirectoryInfo inDirInfo in dirInfo.GetDirectories())
                    {
                        foreach (FileInfo fileInfo in inDirInfo.GetFiles())
                        {
                            // The second argument is the folder inside the archive, so a file from
                            // the machichara subfolder is stored under machichara in the archive.
                            zipFile.AddFile(fileInfo.FullName, inDirInfo.Name);
                        }
                    }

                    zipFile.Save(strZipFileName);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// FAV履歴チューン
        /// </summary>
        private void DeleteHistory()
        {
            fandation.DeleteHistory();
        }

        #region ファイル操作

        /// <summary>
        /// 入力内容を破棄する
        /// </summary>
        /// <returns>無いよう変更有り時、保存確認後、終了漏れで戻る場合はfalse、終了OK場合はtrure</returns>
        private bool ResetInputData()
        {
            // With unsaved changes the user chooses Yes, No or Cancel. Cancel aborts; Yes requires
            // the current tab to commit and the save to succeed; No discards the changes. Only
            // after that is the shared data replaced.
            if (ModifiedFlag)
            {
                //終了前の保存
                DialogResult dRet = MachiCharMethod.ShowMessageBox(Message.MSG_CONFIRM_SAVE, Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dRet == DialogResult.Cancel)
                {
                    return false;
                }
                else if (dRet == DialogResult.Yes)
                {
                    if (!this.IsContinueTabChangeNoMessage(SelectedTabIndex))
                    {
                        return false;
                    }

                    if (!this.itemSaveFileLogic(null, null))
                    {//保存が無かった場合
                        return false;
                    }
                }
            }


            //保持データのクリア
            DataManager.Instance.EditCharData = new MachiCharData();

            fandation.ReinitDisp();


            //ボタンにフォーカス

            btnNew.Focus();




            //初期状態
            this.pnlMascot.Initialize();

            this.pnlPopup.Initialize();

            this.pnlCondition.Initialize();

            this.pnlEvent.Initialize();



            //開いてるファイルのクリア
            this.SaveAsFilePath = string.Empty;

            modifiedFlag = false;


            return true;
        }

        /// <summary>
        /// 編集Fileの読み込み
        /// </summary>
        private void LoadEditFile()
        {
            // Same save prompt as in ResetInputData, but it runs before the file dialog.
            // Cancelling the dialog after choosing Yes leaves the current project open and already
            // saved.
            if (ModifiedFlag)
            {
                //終了前の保存
                DialogResult dRet = MachiCharMethod.ShowMessageBox(Message.MSG_CONFIRM_SAVE, Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dRet == DialogResult.Cancel)
                {
                    return;
                }
                else if (dRet == DialogResult.Yes)
                {
                    if (!this.IsContinueTabChangeNoMessage(SelectedTabIndex))
                    {
                        return;
                    }

                    if (!this.itemSaveFileLogic(null, null))
                    {//保存が無かった場合
                        return;
                    }
                }
            }

            // The filter comes from Message.MCNP_FILE, and RestoreDirectory puts the working
            // directory back after the dialog closes.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = Message.MCNP_FILE;
            ofd.Title = Message.MSG_SELECT_OPENFILE;
            ofd.RestoreDirectory = true;

            if (MachiCharMethod.ShowFileDialog(ofd) != DialogResult.OK)
            {
                return;
            }

            this.LoadEditData(ofd.FileName);
        }

        /// <summary>
        /// 編集Fileの読み込み
        /// </summary>
        /// <param name="filePath">読み込みファイルのパス</param>
        private void LoadEditData(string filePath)
        {
            // Loads into a separate object first. The shared data is replaced only after
            // validation passes, so a file with errors leaves the current project untouched.
            try
            {
                MachiCharData loadData = DataManager.Instance.CreateMachiCharDataFromProject(filePath);

                ErrorChecker eCheker = new ErrorChecker();
                // Validation runs with the voice flag false, the value ExecErrorChec passes when
                // voice data is excluded from an export.
                loadData.Validation(loadData, eCheker, false);
                if (eCheker.HasError)
                {
                    // Each error line is the topic's Prefix followed directly by its Message, with
                    // no separator.
                    TopicInfo[] infos = eCheker.TopicList;
                    List<string> err = new List<string>();

                    foreach (TopicInfo topic in infos)
                    {
                        err.Add(topic.Prefix + topic.Message);
                    }

                    Form_ErrorItem chkFrm = new Form_ErrorItem(Form_ErrorItem.Type.Type_Open, err);
                    MachiCharMethod.ShowFormDialog(chkFrm);

                    return;
                }






                // 前の画像キャッシュをすべて解除
                ImageLoader.ResetImageCache();
                GC.Collect();

                DataManager.Instance.EditCharData = loadData;
                // ResetNoChildCondition runs on the shared instance right after assignment, before
                // any panel is reinitialized.
                DataManager.Instance.EditCharData.ResetNoChildCondition();

                // The recent list and SaveAsFilePath are updated only after validation succeeds,
                // so a rejected file does not become the save target.
                AddRecentFile(filePath);

                SaveAsFilePath = filePath;

                fandation.ReinitDisp();


                //ボタンにフォーカス

                btnNew.Focus();




                //初期状態
                this.pnlMascot.Initialize();

                this.pnlPopup.Initialize();

                this.pnlCondition.Initialize();

                this.pnlEvent.Initialize();

                UpdateTitle();
                // The flag is cleared last, after the panels' Initialize calls, so a DataChanged
                // raised while the panels reinitialize does not leave the project marked as
                // modified.
                modifiedFlag = false;
                GC.Collect();

            }
            catch (Exception)
            {
                // Any exception while reading, parsing or refreshing the views shows the
                // invalid-file message with the path.
                string message = string.Format(Message.ERRMSG_INVALID_FILE, filePath);
                MachiCharMethod.ShowMessageBox(message, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 編集Fileの読み込みを行い、ファイルが壊れていない場合はロードしたデータに格納する
        /// </summary>
        /// <param name="filePath">読み込みファイルのパス</param>
        /// <param name="loadData">ロードしたデータ</param>
        private void LoadEditDataForTmpData(string filePath, ref MachiCharData loadData)
        {
            // Swallows every exception. On a broken or unreadable file, loadData keeps whatever
            // value the caller passed in.
            try
            {
                loadData = DataManager.Instance.CreateMachiCharDataFromProject(filePath);
            }
            catch (Exception){
                // 何もしない
            }
        }

        /// <summary>
        /// 編集Fileの別名保存
        /// </summary>
        /// <returns></returns>
        private bool SaveAsEditData()
        {
            // Asks for a target, forces the .mcnp extension, records the path as SaveAsFilePath
            // and writes through SaveEditData. It returns false if the dialog is cancelled or the
            // write fails.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = Message.MCNP_FILE;
            sfd.Title = Message.MSG_SELECT_SAVEFILE;
            sfd.RestoreDirectory = true;

            if (MachiCharMethod.ShowFileDialog(sfd) != DialogResult.OK)
            {
                return false;
            }

            string savePath = sfd.FileName;

            //拡張子設定
            if (".mcnp" != Path.GetExtension(savePath))
            {
                savePath += ".mcnp";
            }

            //保存
            SaveAsFilePath = savePath;

            if (!this.SaveEditData(DataManager.Instance.EditCharData))
            {
                return false;
            }

            // Title, history and recent list are refreshed only after a successful write.
            UpdateTitle();

            fandation.SaveHistory();
            AddRecentFile(SaveAsFilePath);

            return true;
        }

        /// <summary>
        /// 編集Fileの保存
        /// </summary>
        private bool SaveEditData(MachiCharData saveData)
        {
            // Systemcode is cleared on the live shared data itself, not only on the copy, before
            // the deep clone is taken.
            saveData.Systemcode = null;

            // PhoneExport and the project conversion below are applied to this clone, not to the
            // shared edit data.
            MachiCharData editData = saveData.DeepClone();


            //↓↓ファイル保存↓↓
            FileStream saveStream = null;
            bool saved = true;
            try
            {
                // FileMode.Create truncates an existing file, so the project is overwritten in
                // place at SaveAsFilePath.
                saveStream = new FileStream(SaveAsFilePath, FileMode.Create);

                XmlSerializer serializer = new XmlSerializer(typeof(MachiCharData));
                Encoding enc = Encoding.UTF8;
				// The writer settings give UTF-8 output with indentation.
				XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = enc;
				settings.Indent = true;
				XmlWriter xw = XmlWriter.Create(saveStream, settings);

                editData.PhoneExport = true;

                //データ作成
                editData = DataManager.Instance.CreateMachiCharDataForProject(editData, SaveAsFilePath);

                serializer.Serialize(xw, editData);

                fandation.SaveHistory();
                AddRecentFile(SaveAsFilePath);
            }
            catch (Exception)
            {
                // Any exception while opening, converting or serializing shows one error box. The
                // method then returns false without the success message and leaves modifiedFlag
                // set.
                MachiCharMethod.ShowMessageBox(Message.ERRMSG_SAVE_FILE, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                saved = false;
            }
            finally
            {
                if (saveStream != null)
                {
                    saveStream.Close();
                }
            }
            //↑↑ファイル保存↑↑

            if (saved == false)
            {
                return false;
            }

            // The success message and the cleared flag come only after the stream has been closed
            // in finally.
            MachiCharMethod.ShowMessageBox(Message.MSG_SAVE_FILE, Message.MSG_TITLE_INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);

            modifiedFlag = false;
            return true;
        }
        #endregion

        #region 出力

        /// <summary>
        /// 出力処理
        /// </summary>
        private void ExportData()
        {
            // Content export never includes voice data: includesVoiceData is forced false before
            // the checks and the media copy read it.
            ExportCondition.includesVoiceData = false;

            //WebP変換チェック
            if (!this.ConfirmWebPConvert())
            {
                return;
            }

            //出力前チェック
            string TmpFilePath = string.Empty;
            // Both branches build the complete archive in a temp folder and return its path in
            // TmpFilePath. Every later exit in this method cleans up with DeleteTmpFolder, either
            // directly or through CompData.
            if (ExportCondition.isDRM)
            {
                // DRM付き出力ではダウンローダーを内包する
                ExportCondition.includesDownloader = true;
                if (!this.ExportErrorCheckDRM(ref TmpFilePath))
                {
                    return;
                }
            }
            else
            {
                //ダウンローダーを内包していないかのフラグ
                ExportCondition.includesDownloader = false;
                if (!this.ExportErrorCheckExceptFileSizeChk(ref TmpFilePath))
                {
                    return;
                }
            }

            //修正あり
            if (this.ModifiedFlag)
            {
                DialogResult dRet = MachiCharMethod.ShowMessageBox(Message.MSG_CONFIRM_SAVE_PROJECT_FILE,
                    Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dRet == DialogResult.Cancel)
                {
                    this.DeleteTmpFolder(TmpFilePath);
                    return;
                }
                else if (dRet == DialogResult.Yes)
                {
                    // 保存されていること前提で処理するため、
                    // 保存されていなければ一時保存、されていれば、上書き保存
                    if (string.IsNullOrEmpty(this.SaveAsFilePath) || !File.Exists(this.SaveAsFilePath))
                    {
                        this.SaveAsEditData();
                    }
                    else
                    {
                        this.SaveEditData(DataManager.Instance.EditCharData);                       
                    }
                }
            }


            // The message text, the file filter and the extension below all depend on isDRM.
            MachiCharMethod.ShowMessageBox(ExportCondition.isDRM ? Message.MSG_INFO_OUTPUT_DRM : Message.MSG_INFO_OUTPUT, Message.MSG_TITLE_INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = ExportCondition.isDRM ? Message.MCC_FILE : Message.MCN_FILE;
            sfd.Title = Message.MSG_SELECT_SAVEFILE;
            sfd.RestoreDirectory = true;

            if (MachiCharMethod.ShowFileDialog(sfd) != DialogResult.OK)
            {
                this.DeleteTmpFolder(TmpFilePath);
                return;
            }
            // The base tab's history is saved once a target has been chosen, before the archive is
            // moved.
            fandation.SaveHistory();

            //拡張子設定
            string savePath = sfd.FileName;
            // 通常DLと、DL関係ナシで拡張子分け（ファイル名は同じでいい）
            string fileExt = ExportCondition.isDRM ? ".mcc" : ".mcn";
            if (fileExt != Path.GetExtension(savePath))
            {
                savePath += fileExt;
            }

            this.CompData(savePath, TmpFilePath);
        }

        /// <summary>
        /// 携帯転送ファイル出力処理
        /// </summary>
        private void ExportPhone()
        {
            //ダウンローダーを内包していないかのフラグ
            ExportCondition.includesDownloader = false;

            // DRMじゃないフラグ
            ExportCondition.isDRM = false;

            ExportCondition.includesVoiceData = false;

            //WebP変換チェック
            if (!this.ConfirmWebPConvert())
            {
                return;
            }

            //出力前チェック
            string TmpFilePath = string.Empty;
            // Same pre-check as a plain export. The archive is complete in the temp folder before
            // the drive is chosen.
            if (!ExportErrorCheckExceptFileSizeChk(ref TmpFilePath))
            {
                return;
            }


            //修正あり
            if (this.ModifiedFlag)
            {
                //携帯転送の場合は予め作成してしまっているファイルをあとで転送するので、
                //入力エラーがあると画像等の素材とxmlが転送されてしまい、ファイルが不整合になるから
                DialogResult dRet = MachiCharMethod.ShowMessageBox(Message.MSG_CONFIRM_SAVE_PROJECT_FILE,
                    Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dRet == DialogResult.Cancel)
                {
                    this.DeleteTmpFolder(TmpFilePath);
                    return;
                }
                else if (dRet == DialogResult.Yes)
                {
                    // 保存されていること前提で処理するため、
                    // 保存されていなければ一時保存、されていれば、上書き保存
                    if (string.IsNullOrEmpty(this.SaveAsFilePath) || !File.Exists(this.SaveAsFilePath))
                    {
                        this.SaveAsEditData();
                    }
                    else
                    {
                        this.SaveEditData(DataManager.Instance.EditCharData);
                    }
                }
            }


            string savePath;

            // SelectRemovableDrive supplies the full target file path. Cancelling it deletes the
            // prepared archive.
            SelectRemovableDrive srd = new SelectRemovableDrive();

            if (srd.ShowDialog() == DialogResult.OK)
            {
                savePath = srd.GetFullPath();
            }
            else
            {
                this.DeleteTmpFolder(TmpFilePath);
                return;
            }
            fandation.SaveHistory();


            this.CompData(savePath, TmpFilePath);
        }

        /// <summary>
        /// DRM付き出力を提供する
        /// </summary>
        private void ExportDRM()
        {
            // DRMのフラグ
            ExportCondition.isDRM = true;

            // コンテンツ出力の流れへ
            this.ExportData();
        }

        /// <summary>
        /// エミュレータ実行処理
        /// </summary>
        private void ExecuteEmulator()
        {
            //音声データなしにするためのフラグ
            ExportCondition.includesVoiceData = false;

            //ダウンローダーを内包していないかのフラグ
            ExportCondition.includesDownloader = false;

            // DRMのフラグを解除
            ExportCondition.isDRM = false;


            // Checks a cleaned deep copy instead of the live data. CheckOptionBlankData runs on
            // that copy.
            string TmpFilePath = string.Empty;
            MachiCharData checkData = DataManager.Instance.EditCharData.DeepClone();
            checkData = DataManager.Instance.CheckOptionBlankData(checkData, true);
            List<string> MsgLst = new List<string>();
            // An empty ExportFilePath and FileSizeChk false mean no file is read. No temp folder
            // is created in this flow.
            if (!this.ExecErrorChec(checkData, ref MsgLst, TmpFilePath, false))
            {
                //入力エラー
                Form_ErrorItem chkFrm = new Form_ErrorItem(Form_ErrorItem.Type.Type_ErrInf, MsgLst);
                MachiCharMethod.ShowFormDialog(chkFrm);
            }
            else
            {
                //エミュレータのPhone登録チェック
                if (string.IsNullOrEmpty(DataManager.Instance.EditCharData.Phone) ||
                    DataManager.Instance.PhoneDataList.Count <= 0)
                {//Phoneをマスターから取得できず或いは未設定の場合
                    MachiCharMethod.ShowMessageBox(Message.ERRMSG_BASE_REQUIRED_MODEL_NAME,
                        Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    //エミュレータ起動
                    if (this.formEmulator == null || !this.formEmulator.Visible)
                    {
                        this.formEmulator = new MachiCharTool.Emulator.Forms.FormMachiCharEmulator(DataManager.Instance.EditCharData.DeepClone());
                    }
                    else
                    {
                        this.formEmulator.Focus();
                        this.formEmulator.ReloadEmulator(DataManager.Instance.EditCharData.DeepClone());
                    }
                    this.formEmulator.Show();
                }
            }
        }

        /// <summary>
        /// Builds a full plain archive in a temp folder only to measure it. Its byte length goes to
        /// FormConfirmFileSize, and the temp folder is then deleted.
        /// </summary>
        private void ConfirmFileSize()
        {
            // 音声データを含まないフラグ
            ExportCondition.includesVoiceData = false;
            // ダウンローダーを含めないフラグ
            ExportCondition.includesDownloader = false;
            // DRMでないフラグ
            ExportCondition.isDRM = false;

            string TmpFilePath = string.Empty;

            if (!this.ExportErrorCheck(ref TmpFilePath, false))
            {
                return;
            }

            FileInfo fileInfo = new FileInfo(TmpFilePath);

            double fileSize = fileInfo.Length;

            FormConfirmFileSize formConfirmFileSize = new FormConfirmFileSize();
            formConfirmFileSize.SetLabel(fileSize);
            MachiCharMethod.ShowFormDialog(formConfirmFileSize);

            //一時フォルダ削除
            this.DeleteTmpFolder(TmpFilePath);
        }

        /// <summary>
        /// Builds the output form of the shared data through CreateMachiCharDataForXml. When
        /// checkData is not null, that same object is handed back through the ref, so the error
        /// check and the written XML use one instance. If the caller passes null, the built object
        /// is discarded.
        /// </summary>
        private void CreateXmlData(ref MachiCharData checkData)
        {
            MachiCharData outputData = DataManager.Instance.CreateMachiCharDataForXml();
            outputData.Systemcode = null;

            // チェック用にもinputを
            if (checkData != null)
            {
                checkData = outputData;
            }

            // With WebP conversion on, image names in the shared output object get .webp before
            // the check reads them.
            if (ExportCondition.isConvertToWebP)
            {
                this.ChangeImageFileExtension(outputData, ".webp");
            }
        }

        /// <summary>
        /// Renames image references in the output data to match the files ExportImageFile writes.
        /// GIFs keep their names; every other header, mascot and popup image gets the new
        /// extension. Example: walk.png becomes walk.webp, while anim.gif stays anim.gif.
        /// </summary>
        private void ChangeImageFileExtension(MachiCharData outputData, string extensionName)
        {
            if (extensionName == ".webp")
            {
                // Sets the header format code to "02" when the target is WebP. ConfirmWebPConvert
                // prompts only when this code is not "00".
                outputData.Header.Format = "02";
            }

            if (outputData.Header != null)
            {
                // ◆ ヘッダ部ThumbnailImage ◆
                if (!string.IsNullOrEmpty(outputData.Header.ThumbnailImage))
                {
                    //GIF画像は変換されないので、拡張子も書き換えない
                    if (ErrorCheckUtil.IsGIF(outputData.Header.ThumbnailImage) == false)
                    {
                        outputData.Header.ThumbnailImage = Path.ChangeExtension(outputData.Header.ThumbnailImage, ".webp");
                    }
                }

                // ◆ ヘッダ部BackgroundImage ◆
                if (!string.IsNullOrEmpty(outputData.Header.BackgroundImage))
                {
                    //GIF画像は変換されないので、拡張子も書き換えない
                    if (ErrorCheckUtil.IsGIF(outputData.Header.BackgroundImage) == false)
                    {
                        outputData.Header.BackgroundImage = Path.ChangeExtension(outputData.Header.BackgroundImage, ".webp");
                    }
                }
            }

            if (outputData.Detail.MascotData != null)
            {
                foreach (MascotData mascotData in outputData.Detail.MascotData)
                {
                    // The left, center and right animation lists are handled the same way, and a
                    // null direction is skipped.
                    if (mascotData.AnimationInfo.left != null)
                    {
                        for (int cntImageInner = 0; cntImageInner < mascotData.AnimationInfo.left.ImageList.Count; cntImageInner++)
                        {
                            //GIF画像は変換されないので、拡張子も書き換えない
                            if (ErrorCheckUtil.IsGIF(mascotData.AnimationInfo.left.ImageList[cntImageInner]) == false)
                            {
                                mascotData.AnimationInfo.left.ImageList[cntImageInner] = Path.ChangeExtension(mascotData.AnimationInfo.left.ImageList[cntImageInner], extensionName);
                            }
                        }
                    }
                    if (mascotData.AnimationInfo.center != null)
                    {
                        for (int cntImageInner = 0; cntImageInner < mascotData.AnimationInfo.center.ImageList.Count; cntImageInner++)
                        {
                            //GIF画像は変換されないので、拡張子も書き換えない
                            if (ErrorCheckUtil.IsGIF(mascotData.AnimationInfo.center.ImageList[cntImageInner]) == false)
                            {
                                mascotData.AnimationInfo.center.ImageList[cntImageInner] = Path.ChangeExtension(mascotData.AnimationInfo.center.ImageList[cntImageInner], extensionName);
                            }
                        }
                    }
                    if (mascotData.AnimationInfo.right != null)
                    {
                        for (int cntImageInner = 0; cntImageInner < mascotData.AnimationInfo.right.ImageList.Count; cntImageInner++)
                        {
                            //GIF画像は変換されないので、拡張子も書き換えない
                            if (ErrorCheckUtil.IsGIF(mascotData.AnimationInfo.right.ImageList[cntImageInner]) == false)
                            {
                                mascotData.AnimationInfo.right.ImageList[cntImageInner] = Path.ChangeExtension(mascotData.AnimationInfo.right.ImageList[cntImageInner], extensionName);
                            }
                        }
                    }
                }
            }

            if (outputData.Detail.PopupData != null)
            {
                foreach (PopupData popup in outputData.Detail.PopupData)
                {
                    //GIF画像は変換されないので、拡張子も書き換えない
                    if (!string.IsNullOrEmpty(popup.Image) && ErrorCheckUtil.IsGIF(popup.Image) == false)
                    {
                        popup.Image = Path.ChangeExtension(popup.Image, extensionName);
                    }
                }
            }
        }

        /// <summary>
        /// マチキャラデータ圧縮＆出力ファイルへ出力処理
        /// </summary>
        private void CompData(string filePath, string tmpFilePath)
        {
            // Moves the finished temp archive to filePath. An existing target is made writable and
            // deleted, the target folder is created, and File.Move then renames the archive into
            // place. The temp folder is removed whether or not the move succeeded.
            bool fileMakeFlag = true;

            //コンテンツ保存処理
            //同名ファイルは消しておく
            if (File.Exists(filePath))
            {

                // Clearing ReadOnly first lets File.Delete remove a read-only target.
                FileAttributes attrbute = (File.GetAttributes(filePath) & ~FileAttributes.ReadOnly);
                File.SetAttributes(filePath, attrbute);
                File.Delete(filePath);
            }
            //出力先フォルダを作成
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            //以下実際に移動(リネーム)します
            try
            {
                // When the temp folder is already gone, the move is skipped.
                if (fileMakeFlag && Directory.Exists(Path.GetDirectoryName(tmpFilePath)))
                {
                    File.Move(tmpFilePath, filePath);
                }
            }
            catch (Exception ex)
            {
                fileMakeFlag = false;
                MachiCharMethod.ShowMessageBox(Message.ERRMSG_MOVE_TMPFILE + ex.Message
                                             , Message.MSG_TITLE_ERROR
                                             , MessageBoxButtons.OK
                                             , MessageBoxIcon.Error);

            }
            //一時フォルダ削除
            this.DeleteTmpFolder(tmpFilePath);

            if (fileMakeFlag)
            {
                //メッセージ表示
                MachiCharMethod.ShowMessageBox(Message.MSG_OUTPUT_FILE, Message.MSG_TITLE_INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region 出力処理の詳細

        /// <summary>
        /// Fills the temp folder and zips it. The order matters: media are copied, SetFileSIze
        /// measures the folder, mapping.xml is written with those sizes, the downloader file is
        /// added when required, the folder is zipped, and a DRM archive is then encoded. On success
        /// TemFilePath is set to the archive path. outputData must be the object CreateXmlData
        /// returned.
        /// </summary>
        private bool CreateCompFileToTmpDir(ref string TemFilePath, ref List<string> MsgLst, string strTmpFolderPath, MachiCharData outputData)
        {
            //一時フォルダに画像を格納
            this.CopyPicToTmpFolder(ref MsgLst, Path.GetDirectoryName(strTmpFolderPath));
            // Failure here is judged by the entries in MsgLst, which CopyPicToTmpFolder and
            // ExportImageFile fill; the bool result of CopyPicToTmpFolder is not used.
            if (MsgLst.Count > 0)
            {
                return false;
            }

            //ファイルサイズ設定（表示のみ）
            this.SetFileSIze(strTmpFolderPath, ref outputData);


            //一時フォルダに展開するmapping.xml出力
            this.OutputXml(strTmpFolderPath, outputData);


            // ダウンローダー関連(urldata)ファイルを追加
            if (ExportCondition.includesDownloader)
            {
                // =====urldataファイルを取得=====
                string srcPath = DRMUtil.GetURLDataFilePath();
                // The downloader data file is copied next to mapping.xml. If it is not valid, only
                // a DRM export fails; a plain export continues without it.
                if (DRMUtil.IsValidURLDataFile(srcPath))
                {
                    // 一時フォルダにurldataファイルをコピー
                    File.Copy(srcPath, strTmpFolderPath + Path.DirectorySeparatorChar + Path.GetFileName(srcPath));
                }
                else if (ExportCondition.isDRM)
                {// DRM版でないと必要ないようになった
                    MachiCharMethod.ShowMessageBox(string.Format(Message.ERRMSG_FAILED_TO_CREATE_CONTENTS, ControlLibrary.Messages.ErrorMessage.ERRMSG_NOT_FOUND_DOWNLOADER)
                        , Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DeleteTmpFolder(strTmpFolderPath);
                    return false;
                }
            }

            //mcnファイルを作成
            string strMchiPath = strTmpFolderPath + this.CompedFileName;
            // Compression counts as failed when DotNetZip throws or when the archive is missing
            // afterwards. Either way the whole temp tree is removed.
            if (!this.ExecCompressProc(Path.GetDirectoryName(strTmpFolderPath), strMchiPath) || !File.Exists(strMchiPath))
            {
                MachiCharMethod.ShowMessageBox(string.Format(Message.ERRMSG_FAILED_TO_CREATE_CONTENTS, Message.ERRMSG_COMPRESS_FILE)
                    , Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DeleteTmpFolder(strMchiPath);
                return false;
            }

            // DRM対応の通常コンテンツへの暗号化 & mcnに秘密鍵を付与 (DRM付き出力の時)
            string EncodeErr;
            // Encoding is attempted only for DRM exports. When it fails, EncodeErr carries the
            // reason shown to the user.
            if (ExportCondition.isDRM
                && !DRMUtil.EncodeCompressFile(strMchiPath, "MCDT", out EncodeErr, ExportCondition.drmVersion))
            {
                MachiCharMethod.ShowMessageBox(string.Format(Message.ERRMSG_FAILED_TO_CREATE_CONTENTS, EncodeErr)
                    , Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DeleteTmpFolder(strMchiPath);
                return false;
            }

            TemFilePath = strMchiPath;
            return true;
        }

        /// <summary>
        /// 一時ファイルを削除する
        /// </summary>
        /// <param name="TmpFilePath">一時ファイル格納場所</param>
        private void DeleteTmpFolder(string TmpFilePath)
        {
            // Deletes the whole timestamped temp tree. A file inside the inner folder and the
            // inner folder path with its trailing separator lead to the same target. For
            // Temp\AppStamp\App\MachiCharData.mcn, GetDirectoryName gives Temp\AppStamp\App, and
            // its parent Temp\AppStamp is deleted.
            string TmpFolerPath = Path.GetDirectoryName(TmpFilePath);

            // A missing folder means nothing was created or it was already removed. Repeated
            // cleanup calls therefore return quietly.
            if (!Directory.Exists(TmpFolerPath))
            {
                return;
            }

            try
            {
                DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(TmpFolerPath));

                //初期化
                this.RemoveReadonlyAttribute(di);

                di.Delete(true);
            }
            catch (Exception)
            {
                MachiCharMethod.ShowMessageBox(Message.ERRMSG_DEL_TMPFILE, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 以下のフォルダ以下に読み取り専用ファイルが含まれていた場合に削除できないため、属性を削除
        /// </summary>
        /// <param name="dirInfo">フォルダ情報</param>
        private void RemoveReadonlyAttribute(DirectoryInfo dirInfo)
        {
            // Sets read-only folders and files to Normal, which also drops their other attributes
            // such as Hidden. Subfolders are handled by recursion.
            if ((dirInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                dirInfo.Attributes = FileAttributes.Normal;
            }

            foreach (FileInfo fi in dirInfo.GetFiles())
            {
                if ((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    fi.Attributes = FileAttributes.Normal;
                }
            }

            foreach (DirectoryInfo subDirInfo in dirInfo.GetDirectories())
            {
                RemoveReadonlyAttribute(subDirInfo);
            }
        }
        #endregion

        /// <summary>
        /// InsertEmoji
        /// </summary>
        public void InsertEmoji()
        {
            // Opens a new picker only when none is showing. Its target is the last input control
            // reported by ChangeLastSelect, which is still null if no panel has reported one yet.
            if (this.formEmoji == null || !this.formEmoji.Visible)
            {
                this.formEmoji = new FormEmojiSelection();
                this.formEmoji.inputControl = this.emojiInputControl;
                MachiCharMethod.ShowFormDialog(this.formEmoji);
            }
        }

        /// <summary>
        /// タブ切替継続判定
        /// </summary>
        private bool IsContinueTabChange(TabToolIndex tabIndex)
        {
            // Asks the panel on tabIndex whether it has uncommitted edits. For Event the panel's
            // answer is inverted: IsContinueSelectChange(false) returning false counts as
            // modified. Base and VoiceParameter have no case here, so leaving them never prompts.
            bool isModified = false;
            string macCharKindName = string.Empty;

            switch (tabIndex)
            {
                case TabToolIndex.Mascot:
                    isModified = this.pnlMascot.IsModified();
                    macCharKindName = Message.MASCOT_CONTENT_NAME;
                    break;

                case TabToolIndex.Popup:
                    isModified = this.pnlPopup.IsModified();
                    macCharKindName = Message.POPUP_CONTENT_NAME;
                    break;

                case TabToolIndex.Condition:
                    isModified = this.pnlCondition.IsModified();
                    macCharKindName = Message.COND_CONTENT_NAME;
                    break;

                case TabToolIndex.Event:
                    isModified = !this.pnlEvent.IsContinueSelectChange(false);
                    macCharKindName = Message.EVENT_CONTENT_NAME;
                    break;

                case TabToolIndex.VoiceEvent:
                    isModified = this.pnlVoiceEvent.isMobified;
                    macCharKindName = Message.VOICEEVENT_CONTENT_NAME;
                    break;

                case TabToolIndex.VoicePhrase:
                    isModified = this.pnlVoicePhrase.isMobified;
                    macCharKindName = Message.VOICEPHRASE_CONTENT_NAME;
                    break;
            }

            //タブの内容に変更有りの場合は、タブから外れるのであれば、メッセージを表示
            if (isModified)
            {
                //保存を促す
                DialogResult dRet = MachiCharMethod.ShowMessageBox(
                                          string.Format(Message.MSG_CONFIRM_MODIFY_KIND, macCharKindName),
                                          Message.MSG_TITLE_CONFIRMATION,
                                          MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dRet == DialogResult.Cancel)
                {
                    return false;
                }
                else if (dRet == DialogResult.Yes)
                {
                    // Uses SelectedTabIndex, the same value the only caller passes as tabIndex.
                    return this.NotifySaveData(this.SelectedTabIndex);
                }
                else
                {//保存ボタン以外
                    this.DestroyEditData(this.SelectedTabIndex);
                }
            }
            return true;
        }

        /// <summary>
        /// ファイル出力、保存（メッセージ出さずなら）しようってならタブ変更可能か?
        /// </summary>
        /// <param name="tabIndex"></param>
        /// <returns></returns>
        private bool IsContinueTabChangeNoMessage(TabToolIndex tabIndex)
        {
            // Silent variant used before save, export, file-size check, emulator and project
            // replacement. Uncommitted edits are committed directly through NotifySaveData without
            // a prompt, and a failed commit stops the caller. Unlike IsContinueTabChange, it also
            // covers VoiceParameter.
            bool isModified = false;
            string macCharKindName = string.Empty;

            switch (tabIndex)
            {
                case TabToolIndex.Mascot:
                    isModified = this.pnlMascot.IsModified();
                    macCharKindName = Message.MASCOT_CONTENT_NAME;
                    break;

                case TabToolIndex.Popup:
                    isModified = this.pnlPopup.IsModified();
                    macCharKindName = Message.POPUP_CONTENT_NAME;
                    break;

                case TabToolIndex.Condition:
                    isModified = this.pnlCondition.IsModified();
                    macCharKindName = Message.COND_CONTENT_NAME;
                    break;

                case TabToolIndex.Event:
                    isModified = !this.pnlEvent.IsContinueSelectChange(false);
                    macCharKindName = Message.EVENT_CONTENT_NAME;
                    break;

                case TabToolIndex.VoiceEvent:
                    isModified = this.pnlVoiceEvent.isMobified;
                    macCharKindName = Message.VOICEEVENT_CONTENT_NAME;
                    break;

                case TabToolIndex.VoicePhrase:
                    isModified = this.pnlVoicePhrase.isMobified;
                    macCharKindName = Message.VOICEPHRASE_CONTENT_NAME;
                    break;

                case TabToolIndex.VoiceParameter:
                    isModified = this.voiceParameter.IsModified;
                    break;
            }

            //各項目があるタブの内容に変更有りだったら
            if (isModified)
            {
                return this.NotifySaveData(this.SelectedTabIndex);
            }

            return true;
        }

        /// <summary>
        /// 指定タブに通知を行い、保存をし、問題なければTrue、問題あったらFalse
        /// </summary>
        /// <param name="tabIndex">保存するタブ</param>
        /// <returns>保存に問題がなければtrue</returns>
        private bool NotifySaveData(TabToolIndex tabIndex)
        {
            // Defaults to true, so a tab without a case, such as Base, counts as saved.
            bool allSuccess = true;

            switch (tabIndex)
            {
                case TabToolIndex.Mascot:
                    allSuccess = this.pnlMascot.SaveNotify();
                    break;

                case TabToolIndex.Popup:
                    allSuccess = this.pnlPopup.SaveNotify();
                    break;

                case TabToolIndex.Condition:
                    allSuccess = this.pnlCondition.SaveNotify();
                    break;

                case TabToolIndex.Event:
                    allSuccess = this.pnlEvent.SaveNotify();
                    break;

                case TabToolIndex.VoiceEvent:
                    allSuccess = this.pnlVoiceEvent.SaveNotify();
                    break;

                case TabToolIndex.VoicePhrase:
                    allSuccess = this.pnlVoicePhrase.SaveNotify();
                    break;

                case TabToolIndex.VoiceParameter:
                    allSuccess = this.voiceParameter.SaveNotify();
                    break;
            }

            return allSuccess;
        }

        /// <summary>
        /// 指定タブの編集データを破棄
        /// </summary>
        private void DestroyEditData(TabToolIndex tabIndex)
        {
            // Discard path of the tab prompt: the panel is reinitialized, which drops its
            // uncommitted edits. Base redraws the base view and moves focus to the New button.
            switch (tabIndex)
            {
                case TabToolIndex.Mascot:
                    this.pnlMascot.Initialize();
                    break;
                case TabToolIndex.Popup:
                    this.pnlPopup.Initialize();
                    break;
                case TabToolIndex.Condition:
                    this.pnlCondition.Initialize();
                    break;
                case TabToolIndex.Event:
                    this.pnlEvent.Initialize();
                    break;

                case TabToolIndex.VoiceEvent:
                    this.pnlVoiceEvent.Initialize();
                    break;
                case TabToolIndex.VoicePhrase:
                    this.pnlVoicePhrase.Initialize();
                    break;
                case TabToolIndex.VoiceParameter:
                    this.voiceParameter.ReinitDisp();
                    break;

                case TabToolIndex.Base:
                    fandation.ReinitDisp();


                    //ボタンにフォーカス

                    btnNew.Focus();
                    break;
            }
        }

        /// <summary>
        /// 表示先機種の一覧情報を更新する
        /// </summary>
        /// <param name="listPhoneData">更新データ</param>
        private void UpdatePhoneSetting(List<PhoneData> listPhoneData)
        {
            //表示先情報のクリア
            DataManager.Instance.PhoneDataList.Clear();

            //表示先情報の作成
            foreach (PhoneData phoneData in listPhoneData)
            {
                // The shared list is cleared and refilled in place rather than replaced, so
                // holders of the PhoneDataList reference see the new entries. An empty input
                // leaves the list empty.
                DataManager.Instance.PhoneDataList.Add(phoneData);
            }

            // The base tab refreshes its phone choices from the refilled list.
            this.fandation.SetPhoneSettingList();
        }

        /// <summary>
        /// Drag
        /// </summary>
        private void JudgeDragEnter(object sender, DragEventArgs e)
        {
            // Repaints the form as a drag enters. The Copy effect is shown only for exactly one
            // file with a .mcnp extension in any letter case. Anything else, including non-file
            // data where GetData returns null, shows None.
            this.Invalidate();

            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

            if (files != null && 0 < files.Count() && IsAllowFileType(files))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Drag対象ファイルかの判定
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        private bool IsAllowFileType(string[] files)
        {
            //単一ファイル選択判定
            if (1 != files.Count())
            {
                // Examples: a.mcnp and A.MCNP pass, while a.mcnp together with b.mcnp, or a.mcn
                // alone, fail.
                return false;
            }

            //拡張子チェック
            string filePath = files[0];
            if (string.Compare(Path.GetExtension(filePath), ".mcnp", true) != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Drag内容からフォルダ情報の取得
        /// </summary>
        private void GetDragDropFileInfo(object sender, DragEventArgs e)
        {
            // Repeats the single-file check at drop time. Several files are ignored without a
            // message, while non-file data or a failed read shows an error. The extension is not
            // checked again here, and OpenProject reports a missing file.
            string[] files = null;

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                try
                {
                    //ドロップされたすべてのファイル名を取得する
                    files = (string[])e.Data.GetData(DataFormats.FileDrop);

                    //フォルダのチェック(1フォルダのみ)
                    if (1 != files.Count())
                    {
                        return;
                    }
                }
                catch (Exception)
                {
                    MachiCharMethod.ShowMessageBox(Message.ERRMSG_INVALID_FILE_NOPASS,
                        Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                MachiCharMethod.ShowMessageBox(Message.ERRMSG_INVALID_FILE_NOPASS,
                    Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.OpenProject(files[0]);
        }

        /// <summary>
        /// 一時ファイルに画像を個別配置する
        /// </summary>
        /// <param name="MsgLst">エラーメッセージの格納したリスト</param>
        /// <param name="TmpFolderPath">一時フォルダ</param>
        /// <returns>
        /// false：画像の出力失敗
        /// true：画像の出力成功
        /// </returns>
        private bool CopyPicToTmpFolder(ref List<string> MsgLst, string TmpFolderPath)
        {
            // Copies, or converts to WebP, every media file the export references into the temp
            // folder. Missing sources add a message and clear checkResult. Conversion failures
            // inside ExportImageFile add messages only, which is why callers test MsgLst rather
            // than the return value.
            DataManager dataMag = DataManager.Instance;

            MachiCharData outputData = dataMag.EditCharData;

            if (!ExportCondition.includesVoiceData)
            {
                // Without voice data, a deep copy with VoiceData set to null is used, so the live
                // project keeps its voice settings.
                outputData = outputData.DeepClone();

                // 音声データを含まない出力では音声情報を除く
                outputData.VoiceData = null;
            }

            string srcImagePath = string.Empty;
            // The paths below are built by concatenation, so TmpFolderPath gets its trailing
            // separator once here.
            TmpFolderPath += Path.DirectorySeparatorChar;
            string machicharaDir = "machichara" + Path.DirectorySeparatorChar;
            string voiceagentDir = "voiceagent" + Path.DirectorySeparatorChar;
                       
            bool checkResult = true;

            //--------------------------------------
            // ヘッダー部分
            srcImagePath = string.Empty;

            // ThumbnailImage
            if (!string.IsNullOrEmpty(outputData.Header.ThumbnailImage))
            {
                srcImagePath = outputData.Header.ThumbnailImage;

                // The thumbnail goes to the folder root, while the background image goes to the
                // machichara subfolder.
                if (!File.Exists(srcImagePath))
                {
                    MsgLst.Add(string.Format(Message.ERRMSG_NOPIC_THUMBNAIL, srcImagePath));
                    checkResult = false;
                }
                else
                {
                    //Extention書き換え
                    this.ExportImageFile(srcImagePath, TmpFolderPath, ref MsgLst);
                }
            }

            // BackgroundImage
            if (!string.IsNullOrEmpty(outputData.Header.BackgroundImage))
            {
                srcImagePath = outputData.Header.BackgroundImage;

                if (!File.Exists(srcImagePath))
                {
                    MsgLst.Add(string.Format(Message.ERRMSG_NOPIC_BACK, srcImagePath));
                    checkResult = false;
                }
                else
                {
                    //拡張子書き換え
                    this.ExportImageFile(srcImagePath, TmpFolderPath + machicharaDir, ref MsgLst);
                }
            }

            //--------------------------------------
            // マスコット部分
            if (outputData.Detail.MascotData != null)
            {
                string strOutDir = string.Empty;

                // Each mascot's target folder depends on where its SerialNo is used. Used by both
                // an event and a voice event: the root with voice data, machichara without. Used
                // by an event only: machichara. Used by a voice event only, with voice data:
                // voiceagent. Anything else is skipped. Example: a mascot used only by a voice
                // event in a plain export copies no files.
                for (int cntMascot = 0; cntMascot < outputData.Detail.MascotData.Count; cntMascot++)
                {
                    MascotData mascotData = outputData.Detail.MascotData[cntMascot];

                    // --- 出力先の設定 ---
                    int serialno = Int32.Parse(mascotData.SerialNo);
                    bool isUsedEvent = dataMag.IsUsedByEvent(serialno);
                    bool isUsedVoiceEvent = dataMag.IsUsedByVoiceEvent(serialno);

                    // 両方に「使っている」場合
                    if (isUsedEvent == true && isUsedVoiceEvent == true)
                    {
                        if (ExportCondition.includesVoiceData == true)
                        {
                            // 両方から参照されるのでトップフォルダに出力する
                            strOutDir = string.Empty;
                        }
                        else
                        {
                            // 音声データを含まない場合
                            strOutDir = machicharaDir;
                        }
                    }
                    // どちらかに「使っている」場合
                    else
                    {
                        if (isUsedEvent == true)
                        {
                            strOutDir = machicharaDir;
                        }
                        else if(isUsedVoiceEvent == true && ExportCondition.includesVoiceData == true)
                        {
                            strOutDir = voiceagentDir;
                        }
                        else
                        {
                            // どちらにも使われていない、または音声データを出力しない場合は出力しない
                            continue;
                        }
                    }

                    // --- 出力ファイルちぇっく---
                    if (mascotData.AnimationInfo.center != null)
                    {
                        // Every image of each non-null direction list goes to the same target
                        // folder. Copied files with the same name overwrite each other, because
                        // ExportImageFile copies with overwrite set.
                        for (int cntImageInner = 0; cntImageInner < mascotData.AnimationInfo.center.ImageList.Count; cntImageInner++)
                        {
                            srcImagePath = mascotData.AnimationInfo.center.ImageList[cntImageInner];

                            if (!File.Exists(srcImagePath))
                            {
                                MsgLst.Add(string.Format(Message.ERRMSG_NOPIC_MC_F, srcImagePath));
                                checkResult = false;
                            }
                            else
                            {
                                //拡張子書き換え
                                this.ExportImageFile(srcImagePath, TmpFolderPath + strOutDir, ref MsgLst);
                            }
                        }
                    }

                    if (mascotData.AnimationInfo.left != null)
                    {
                        for (int cntImageInner = 0; cntImageInner < outputData.Detail.MascotData[cntMascot].AnimationInfo.left.ImageList.Count; cntImageInner++)
                        {
                            srcImagePath = mascotData.AnimationInfo.left.ImageList[cntImageInner];

                            if (!File.Exists(srcImagePath))
                            {
                                MsgLst.Add(string.Format(Message.ERRMSG_NOPIC_MC_L, srcImagePath));
                                checkResult = false;
                            }
                            else
                            {
                                //拡張子書き換え
                                this.ExportImageFile(srcImagePath, TmpFolderPath + strOutDir, ref MsgLst);
                            }
                        }
                    }

                    if (mascotData.AnimationInfo.right != null)
                    {
                        for (int cntImageInner = 0; cntImageInner < mascotData.AnimationInfo.right.ImageList.Count; cntImageInner++)
                        {
                            srcImagePath = mascotData.AnimationInfo.right.ImageList[cntImageInner];

                            if (!File.Exists(srcImagePath))
                            {
                                MsgLst.Add(string.Format(Message.ERRMSG_NOPIC_MC_R, srcImagePath));
                                checkResult = false;
                            }
                            else
                            {
                                //拡張子書き換え
                                this.ExportImageFile(srcImagePath, TmpFolderPath + strOutDir, ref MsgLst);
                            }
                        }
                    }
                }
            }

            //--------------------------------------
            // ポップアップ部分
            if (outputData.Detail.PopupData != null)
            {
                for(int cntImage = 0; cntImage < outputData.Detail.PopupData.Count; cntImage++)
                {
                    // Only popups referenced by some event are exported. Others are skipped
                    // without checking their image.
                    if(!dataMag.IsPopupSetByEvent(Int32.Parse(outputData.Detail.PopupData[cntImage].SerialNo)))
                    {
                        //イベントで使われているポップアップのみ書き出し
                        continue;
                    }

                    srcImagePath = outputData.Detail.PopupData[cntImage].Image;

                    if (!File.Exists(srcImagePath))
                    {
                        MsgLst.Add(string.Format(Message.ERRMSG_NOPIC_POPUP, srcImagePath));
                        checkResult = false;
                    }
                    else
                    {
                        //拡張子書き換え
                        this.ExportImageFile(srcImagePath, TmpFolderPath + machicharaDir, ref MsgLst);
                    }
                }
            }


            // ボイスエージェント    
            if (ExportCondition.includesVoiceData)
            {
                // 定型句 スタートアップ
                if (outputData.VoiceData.FixedPhrase.Startup != null)
                {
                    for (int index = 0; index < outputData.VoiceData.FixedPhrase.Startup.Count; index++)
                    {
                        // 音声ファイルのパス
                        srcImagePath = outputData.VoiceData.FixedPhrase.Startup[index].Voice;

                        // 音声ファイルが存在しなかった場合
                        if (!File.Exists(srcImagePath))
                        {
                            MsgLst.Add(string.Format(Message.ERRMSG_NOVOICE_STARTUP, index + 1, srcImagePath));
                            checkResult = false;
                        }
                        // 存在する場合
                        else
                        {
                            // 出力先フォルダ
                            string savePath = TmpFolderPath + voiceagentDir;

                            // ファイルコピー
                            File.Copy(srcImagePath, savePath + Path.GetFileName(srcImagePath), true);
                        }
                    }
                }

                // 定型句 未検出
                if (outputData.VoiceData.FixedPhrase.Undetected != null)
                {
                    // Each of the following phrase lists repeats the startup pattern with its own
                    // missing-file message.
                    for (int index = 0; index < outputData.VoiceData.FixedPhrase.Undetected.Count; index++)
                    {
                        // 音声ファイルのパス
                        srcImagePath = outputData.VoiceData.FixedPhrase.Undetected[index].Voice;

                        // 音声ファイルが存在しなかった場合
                        if (!File.Exists(srcImagePath))
                        {
                            MsgLst.Add(string.Format(Message.ERRMSG_NOVOICE_UNDETECTED, index + 1, srcImagePath));
                            checkResult = false;
                        }
                        // 存在する場合
                        else
                        {
                            // 出力先フォルダ
                            string savePath = TmpFolderPath + voiceagentDir;

                            // ファイルコピー
                            File.Copy(srcImagePath, savePath + Path.GetFileName(srcImagePath), true);
                        }
                    }
                }

                // 定型句 認識不能
                if (outputData.VoiceData.FixedPhrase.Unrecognizable != null)
                {
                    for (int index = 0; index < outputData.VoiceData.FixedPhrase.Unrecognizable.Count; index++)
                    {
                        // 音声ファイルのパス
                        srcImagePath = outputData.VoiceData.FixedPhrase.Unrecognizable[index].Voice;

                        // 音声ファイルが存在しなかった場合
                        if (!File.Exists(srcImagePath))
                        {
                            MsgLst.Add(string.Format(Message.ERRMSG_NOVOICE_UNRECOGNIZABLE, index + 1, srcImagePath));
                            checkResult = false;
                        }
                        // 存在する場合
                        else
                        {
                            // 出力先フォルダ
                            string savePath = TmpFolderPath + voiceagentDir;

                            // ファイルコピー
                            File.Copy(srcImagePath, savePath + Path.GetFileName(srcImagePath), true);
                        }
                    }
                }

                // 定型句 認識結果解釈不能
                if (outputData.VoiceData.FixedPhrase.Interpreted != null)
                {
                    for (int index = 0; index < outputData.VoiceData.FixedPhrase.Interpreted.Count; index++)
                    {
                        // 音声ファイルのパス
                        srcImagePath = outputData.VoiceData.FixedPhrase.Interpreted[index].Voice;

                        // 音声ファイルが存在しなかった場合
                        if (!File.Exists(srcImagePath))
                        {
                            MsgLst.Add(string.Format(Message.ERRMSG_NOVOICE_UNINTERPRETED, index + 1, srcImagePath));
                            checkResult = false;
                        }
                        // 存在する場合
                        else
                        {
                            // 出力先フォルダ
                            string savePath = TmpFolderPath + voiceagentDir;

                            // ファイルコピー
                            File.Copy(srcImagePath, savePath + Path.GetFileName(srcImagePath), true);
                        }
                    }
                }

                // 定型句 スタートアップ置換
                if (outputData.VoiceData.FixedPhrase.ReplaceStartup != null)
                {
                    for (int index = 0; index < outputData.VoiceData.FixedPhrase.ReplaceStartup.Count; index++)
                    {
                        // 音声ファイルのパス
                        srcImagePath = outputData.VoiceData.FixedPhrase.ReplaceStartup[index].Voice;

                        // 音声ファイルが存在しなかった場合
                        if (!File.Exists(srcImagePath))
                        {
                            MsgLst.Add(string.Format(Message.ERRMSG_NOVOICE_REPLACE_STARTUP, index + 1, srcImagePath));
                            checkResult = false;
                        }
                        // 存在する場合
                        else
                        {
                            // 出力先フォルダ
                            string savePath = TmpFolderPath + voiceagentDir;

                            // ファイルコピー
                            File.Copy(srcImagePath, savePath + Path.GetFileName(srcImagePath), true);
                        }
                    }
                }

                // 定型句 ロック画面表示
                if (outputData.VoiceData.FixedPhrase.LockscreenDisplay != null)
                {
                    for (int index = 0; index < outputData.VoiceData.FixedPhrase.LockscreenDisplay.Count; index++)
                    {
                        // 音声ファイルのパス
                        srcImagePath = outputData.VoiceData.FixedPhrase.LockscreenDisplay[index].Voice;

                        // 音声ファイルが存在しなかった場合
                        if (!File.Exists(srcImagePath))
                        {
                            MsgLst.Add(string.Format(Message.ERRMSG_NOVOICE_LOCKSCREEN_DISPLAY, index + 1, srcImagePath));
                            checkResult = false;
                        }
                        // 存在する場合
                        else
                        {
                            // 出力先フォルダ
                            string savePath = TmpFolderPath + voiceagentDir;

                            // ファイルコピー
                            File.Copy(srcImagePath, savePath + Path.GetFileName(srcImagePath), true);
                        }
                    }
                }

                // 定型句 タイマー終了アナウンスメント
                if (outputData.VoiceData.FixedPhrase.TimerExpireAnnouncement != null)
                {
                    for (int index = 0; index < outputData.VoiceData.FixedPhrase.TimerExpireAnnouncement.Count; index++)
                    {
                        // 音声ファイルのパス
                        srcImagePath = outputData.VoiceData.FixedPhrase.TimerExpireAnnouncement[index].Voice;

                        // 音声ファイルが存在しなかった場合
                        if (!File.Exists(srcImagePath))
                        {
                            MsgLst.Add(string.Format(Message.ERRDLG_PREFIX_PHRASE_TIMER_EXPIRE_ANNOUNCEMENT, index + 1, srcImagePath));
                            checkResult = false;
                        }
                        // 存在する場合
                        else
                        {
                            // 出力先フォルダ
                            string savePath = TmpFolderPath + voiceagentDir;

                            // ファイルコピー
                            File.Copy(srcImagePath, savePath + Path.GetFileName(srcImagePath), true);
                        }
                    }
                }

                // 定型句 タイマー終了リンギング
                if (outputData.VoiceData.FixedPhrase.TimerExpireRinging != null)
                {
                    for (int index = 0; index < outputData.VoiceData.FixedPhrase.TimerExpireRinging.Count; index++)
                    {
                        // 音声ファイルのパス
                        srcImagePath = outputData.VoiceData.FixedPhrase.TimerExpireRinging[index].Voice;

                        // 音声ファイルが存在しなかった場合
                        if (!File.Exists(srcImagePath))
                        {
                            MsgLst.Add(string.Format(Message.ERRDLG_PREFIX_PHRASE_TIMER_EXPIRE_RINGING, index + 1, srcImagePath));
                            checkResult = false;
                        }
                        // 存在する場合
                        else
                        {
                            // 出力先フォルダ
                            string savePath = TmpFolderPath + voiceagentDir;

                            // ファイルコピー
                            File.Copy(srcImagePath, savePath + Path.GetFileName(srcImagePath), true);
                        }
                    }
                }
            }
                      

            // True only when every referenced source file existed.
            return checkResult;
        }

        /// <summary>
        /// エラーチェック用データに一時フォルダを作成する
        /// </summary>
        /// <returns>
        /// false：作成失敗
        /// true：作成成功
        /// </returns>
        private bool CreateCheckData(out string strTmpFolderPath, ref MachiCharData checkData)
        {


            // Creates a unique nested temp folder, Temp\<app><stamp>\<app>\, with a machichara
            // subfolder and, for voice exports, a voiceagent subfolder, then builds the output
            // data through CreateXmlData. The stamp is the year in four digits; month, day, hour,
            // minute and second in two each; and the millisecond in four, so 7 ms is written as
            // 0007.
            DateTime dtNow = DateTime.Now;
            string AppName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            string tFname = string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}{6:D4}"
                , dtNow.Year, dtNow.Month, dtNow.Day, dtNow.Hour, dtNow.Minute, dtNow.Second, dtNow.Millisecond);


            strTmpFolderPath = Path.GetTempPath() + AppName + tFname + Path.DirectorySeparatorChar;
            // The inner folder repeats the application name. DeleteTmpFolder removes its
            // timestamped parent.
            strTmpFolderPath = strTmpFolderPath + AppName + Path.DirectorySeparatorChar;
            try
            {
                Directory.CreateDirectory(strTmpFolderPath);

                Directory.CreateDirectory(strTmpFolderPath + "machichara" + Path.DirectorySeparatorChar);
                if (ExportCondition.includesVoiceData)
                {
                    Directory.CreateDirectory(strTmpFolderPath + "voiceagent" + Path.DirectorySeparatorChar);
                }

                this.CreateXmlData(ref checkData);
            }
            catch (Exception e)
            {
                // Any failure while creating the folders or the XML data removes the partial tree
                // and returns false, with strTmpFolderPath still set.
                MachiCharMethod.ShowMessageBox(string.Format(Message.ERRMSG_FAILED_TO_CREATE_CONTENTS, e.Message)
                    , Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DeleteTmpFolder(strTmpFolderPath);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 拡張子書き換えを考慮して画像ファイルを出力する
        /// </summary>
        /// <param name="srcPath">src</param>
        /// <param name="dstPath">dst</param>
        /// <param name="MsgLst">エラー格納</param>
        private void ExportImageFile(string srcPath, string dstPath, ref List<string> MsgLst)
        {
            // GIFs, and every image when WebP is off, are copied with overwrite. Other images are
            // converted, and the destination is passed without an extension, so WebPConverter
            // decides the final file name. A thrown WebPConvertException adds its message, and
            // because result stays false the generic conversion message is added as well, so one
            // failure gives two entries.
            if (ExportCondition.isConvertToWebP && !ErrorCheckUtil.IsGIF(srcPath))
            {
                bool result = false;
                try
                {
                    result = WebPConverter.Execute(srcPath, dstPath + Path.GetFileNameWithoutExtension(srcPath));
                }
                catch (WebPConvertException ex)
                {
                    MsgLst.Add(ex.Message);
                }
                if (!result)
                {
                    MsgLst.Add(string.Format(Message.ERRMSG_FAILED_WEBPCONVERT, srcPath));
                }
            }
            else
            {
                File.Copy(srcPath, dstPath + Path.GetFileName(srcPath), true);
            }
        }

        /// <summary>
        /// タイトルバーの更新
        /// </summary>
        private void UpdateTitle()
        {
            // SaveAsFilePath is inserted into the MachiCharDef.AppTitleLoad format string.
            this.Text = string.Format(MachiCharDef.AppTitleLoad, SaveAsFilePath);
        }

        /// <summary>
        /// タイトルバーの再初期化
        /// </summary>
        private void ReInitTitle()
        {
            this.Text = MachiCharDef.AppTitleNew;
        }

        /// <summary>
        /// プロジェクトファイルを開く
        /// </summary>
        private void OpenProject(string filePath)
        {
            // Used at startup, by the recent list and by drag-and-drop. The file must exist before
            // any save prompt is shown. The usual Yes/No/Cancel prompt then runs, and LoadEditData
            // replaces the project only if validation passes.
            if (File.Exists(filePath))
            {
                if (ModifiedFlag)
                {
                    //終了前の保存
                    DialogResult dRet = MachiCharMethod.ShowMessageBox(Message.MSG_CONFIRM_SAVE, Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dRet == DialogResult.Cancel)
                    {
                        return;
                    }
                    else if (dRet == DialogResult.Yes)
                    {
                        if (!this.IsContinueTabChangeNoMessage(SelectedTabIndex))
                        {
                            return;
                        }

                        if (!this.itemSaveFileLogic(null, null))
                        {//保存が無かった場合
                            return;
                        }
                    }
                }
                this.LoadEditData(filePath);
            }
            else
            {
                string message = string.Format(Message.ERRMSG_FIND_FILE, filePath);

                MachiCharMethod.ShowMessageBox(message, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Encrypted export is enabled, with the enabled icon, only when both the key file and the
        /// URL data file are available. Otherwise the button and the menu item are disabled and
        /// show the disabled icon.
        /// </summary>
        private void ChangeDRMExportState(bool keyFile, bool urlDataFile)
        {
            // DRM実行可能かのイメージと「DRM付き出力」メニューの可否設定
            btnExportEncrypt.ImageIcon = (keyFile == true && urlDataFile == true) ? Properties.Resources.ExportEncrypt_E : Properties.Resources.ExportEncrypt_D;
            btnExportEncrypt.Enabled = keyFile == true && urlDataFile == true;
            itemExportEncrypt.Enabled = keyFile == true && urlDataFile == true;
        }

        /// <summary>
        /// DRM用の出力が可能かのチェック
        /// </summary>
        /// <param name="TmpFilePath"></param>
        /// <returns></returns>
        private bool ExportErrorCheckDRM(ref string TmpFilePath)
        {
            // ファイルサイズチェックはOFF
            return this.ExportErrorCheckExceptFileSizeChk(ref TmpFilePath);
        }

        /// <summary>
        /// 出力エラーチェック
        /// </summary>
        /// <param name="TmpFilePath"></param>
        /// <returns>エラーリストのフォーム表示有無</returns>
        private bool ExportErrorCheck(ref string TmpFilePath, bool FileSizeChk)
        {

            //チェックのみなので、
            MachiCharData checkData = new MachiCharData();
            // Returns true with TmpFilePath pointing at a finished archive, or false after showing
            // the error list and deleting the temp tree. checkData starts as a placeholder, and
            // CreateCheckData replaces it with the output data, so validation and the archive see
            // the same object.
            List<string> MsgLst = new List<string>();

            string strTmpFolderPath;
            if (!this.CreateCheckData(out strTmpFolderPath, ref checkData))
            {
                return false;
            }

            TmpFilePath = strTmpFolderPath + this.CompedFileName;

            //データチェック

            if (!this.ExecErrorChec(checkData, ref MsgLst, TmpFilePath, FileSizeChk))
            {
                //入力エラー
                Form_ErrorItem chkFrm = new Form_ErrorItem(Form_ErrorItem.Type.Type_ErrInf, MsgLst);
                MachiCharMethod.ShowFormDialog(chkFrm);

                //errInf.txtを作成後の一時フォルダ削除
                this.DeleteTmpFolder(TmpFilePath);

                return false;
            }

            //出力データ作成
            if (!this.CreateCompFileToTmpDir(ref TmpFilePath, ref MsgLst, strTmpFolderPath, checkData))
            {
                //入力エラー
                Form_ErrorItem chkFrm = new Form_ErrorItem(Form_ErrorItem.Type.Type_ErrInf, MsgLst);
                MachiCharMethod.ShowFormDialog(chkFrm);

                //errInf.txtを作成後の一時フォルダ削除
                this.DeleteTmpFolder(strTmpFolderPath);

                return false;
            }
            return true;
        }

        private bool ExportErrorCheckExceptFileSizeChk(ref string TmpFilePath)
        {
            return this.ExportErrorCheck(ref TmpFilePath, false);
        }

        /// <summary>
        /// 出力前にデータに問題がないかを調査しておく
        /// </summary>
        /// <param name="data">データ</param>
        /// <returns>問題有り時false、無しでtrue</returns>
        private bool ExecErrorChec(MachiCharData data, ref List<string> MsgLst,string ExportFilePath,bool FileSizeChk)
        {
            // Collects every problem instead of stopping at the first, so the user sees a complete
            // list, and returns false if any check failed. The ErrorChecker pass runs on
            // DataManager.Instance.EditCharData, while the checks after it run on data.
            bool allSuccess = true;

            // データ
            ErrorChecker eCheker = new ErrorChecker();
            DataManager.Instance.EditCharData.Validation(DataManager.Instance.EditCharData, eCheker, ExportCondition.includesVoiceData);
            if (eCheker.HasError)
            {
                TopicInfo[] Infos = eCheker.TopicList;
                foreach (TopicInfo topic in Infos)
                {
                    MsgLst.Add(topic.Prefix + topic.Message);
                }
                allSuccess = false;
            }


            //  マチキャラＩＤ
            if (null != data.Header.CfdId)
            {
                if (String.Empty == data.Header.CfdId.Contents)
                {
                    MsgLst.Add(Message.ERRMSG_BASE_BLANK_CFDID);
                    allSuccess = false;
                }
                else if (String.Empty == data.Header.CfdId.File)
                {
                    MsgLst.Add(Message.ERRMSG_BASE_BLANK_CFDFILE);
                    allSuccess = false;
                }
            }

            //  プラグインヘッダ部
            if (data.Header.Title != null && string.IsNullOrEmpty(data.Header.Title))
            {
                MsgLst.Add(string.Format(Message.ERRMSG_BASE_BLANK_ITEM, Message.ERRDLG_PREFIX_MACHICHAR));
                allSuccess = false;
            }

            //  プラグインヘッダ部ＣＰサイト
            if (data.Header.Url != null)
            {
                if (!IsUrlFormat(data.Header.Url))
                {
                    MsgLst.Add(string.Format(Message.ERRMSG_BASE_INVALID_URL, Message.ERRDLG_PREFIX_CPSITE));
                    allSuccess = false;
                }
            }

            //  マスコット詳細部
            if (data.Detail.MascotData != null)
            {
                // A mascot fails when center, left and right are all null or empty. The first such
                // mascot adds one message and ends the loop.
                if (0 < data.Detail.MascotData.Count)
                {
                    for (int cntMascot = 0; cntMascot < data.Detail.MascotData.Count; cntMascot++)
                    {
                        if ((data.Detail.MascotData[cntMascot].AnimationInfo.center == null) ||
                            (0 >= data.Detail.MascotData[cntMascot].AnimationInfo.center.ImageList.Count))
                        {
                            if ((data.Detail.MascotData[cntMascot].AnimationInfo.left == null) ||
                                (0 >= data.Detail.MascotData[cntMascot].AnimationInfo.left.ImageList.Count))
                            {
                                if ((data.Detail.MascotData[cntMascot].AnimationInfo.right == null) ||
                                    (0 >= data.Detail.MascotData[cntMascot].AnimationInfo.right.ImageList.Count))
                                {
                                    MsgLst.Add(Message.ERRMSG_BASE_BLANK_MASCOT);
                                    allSuccess = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }


            //  ポップアップ詳細部
            if (data.Detail.PopupData != null)
            {
                if (0 < data.Detail.PopupData.Count)
                {
                    for (int cntPopup = 0; cntPopup < data.Detail.PopupData.Count; cntPopup++)
                    {
                        // Only the first popup without an image is reported.
                        if (string.IsNullOrEmpty(data.Detail.PopupData[cntPopup].Image))
                        {
                            MsgLst.Add(Message.ERRMSG_BASE_BLANK_POPUP);
                            allSuccess = false;
                            break;
                        }
                    }
                }
            }



            // At least one condition must restrict something: year, month, day, season, week, or a
            // start time together with an end time. Example: a condition with only StartTime set
            // counts as empty. Each condition with a past date gets its own message, labelled with
            // its serial number, and a project with no conditions gets a separate message.
            if (data.Detail.ConditionData != null && 0 < data.Detail.ConditionData.Count)
            {
                bool isAllNull = true;

                for (int cntCond = 0; cntCond < data.Detail.ConditionData.Count; cntCond++)
                {
                    ConditionData condData = data.Detail.ConditionData[cntCond];
                    string conditionLabel = "[" + Message.COND_CONTENT_NAME + condData.SerialNo + "]";

                    if ((condData.Year != null) || (condData.Month != null) ||
                        (condData.Day != null) || (condData.Season != null) ||
                        (condData.Week != null) ||
                        ((condData.StartTime != null) && (condData.EndTime != null)))
                    {
                        isAllNull = false;
                    }

                    if (MachiCharMethod.IsPastDateCondition(condData.Year, condData.Month, condData.Day))
                    {
                        MsgLst.Add(conditionLabel + Message.ERRMSG_COND_PAST_DATE);
                        allSuccess = false;
                    }
                }

                if (true == isAllNull)
                {
                    MsgLst.Add(Message.ERRMSG_BASE_BLANK_COND);
                    allSuccess = false;
                }
            }
            else
            {
                MsgLst.Add(Message.ERRMSG_BASE_ANY_COND);
                allSuccess = false;
            }

            // The default event needs at least one base data entry.
            if (1 > data.Event.Default.BaseDataList.Count)
            {
                MsgLst.Add(Message.ERRMSG_BASE_NEED_DEFO);
                allSuccess = false;
            }

            // When an information list exists, one entry must have ActionNo 0. ActionNo has to be
            // numeric, because Int32.Parse throws otherwise.
            if (data.Event.InformationList != null)
            {
                bool hasDefault = false;

                for (int cntEvent = 0; cntEvent < data.Event.InformationList.Count; cntEvent++)
                {
                    if (0 == Int32.Parse(data.Event.InformationList[cntEvent].ActionNo))
                    {
                        hasDefault = true;
                        break;
                    }
                }

                if (false == hasDefault)
                {
                    MsgLst.Add(Message.ERRMSG_BASE_NEED_INFO);
                    allSuccess = false;
                }
            }


            // Conversation events are checked only for voice exports, and one with EventNo 0 is
            // required.
            if (data.Event.ConversationList != null && ExportCondition.includesVoiceData)
            {
                bool hasDefault = false;

                for (int cntEvent = 0; cntEvent < data.Event.ConversationList.Count; cntEvent++)
                {
                    if (0 == Int32.Parse(data.Event.ConversationList[cntEvent].EventNo))
                    {
                        hasDefault = true;
                        break;
                    }
                }

                if (false == hasDefault)
                {
                    MsgLst.Add(Message.ERRMSG_BASE_NEED_CONVERSATION);
                    allSuccess = false;
                }
            }


            if (ExportCondition.includesVoiceData && data.VoiceData.Parameter != null)
            {
                string password = data.VoiceData.Parameter.Password;

                //  IDが0の場合はパスワード必須
                if (data.VoiceData.Parameter.Id.Trim().Equals("0") && (string.IsNullOrEmpty(password)))
                {
                    MsgLst.Add(Message.ERRMSG_PARAMETER_BLANK_PASSWORD);
                    allSuccess = false;
                }
            }

            if (FileSizeChk)
            {
                FileInfo fileInfo = new FileInfo(ExportFilePath);

                double fileSize = fileInfo.Length;

                // 10485760 bytes is 10 × 1024 × 1024. Larger archives are rejected when the size
                // check is on.
                if (10485760 < fileSize)
                {
                    MsgLst.Add(Message.ERRMSG_BASE_FILESIZE_OVER);
                    allSuccess = false;
                }
            }
            
            return allSuccess;
        }

        /// <summary>
        /// CPサイトのURL形式かを一応チェック
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        private static bool IsUrlFormat(string Value)
        {
            Regex reg = new Regex(@"^https?://.+$");
            //  http or https で始まり後に任意の文字
            if (!reg.Match(Value).Success)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 出力時に音声情報を含むか確認し、音声出力の対象とする場合のみtrueにする
        /// </summary>
        /// <returns></returns>
        private bool ConfirmContainsVoiceData()
        {
            //「音声データあり」を保持する変数初期化
            ExportCondition.includesVoiceData = false;
            // Resets includesVoiceData and drmVersion on every call. The user is asked only when a
            // voice panel reports input, and Cancel returns false so the caller can stop.
            ExportCondition.drmVersion = 2d;

            if (this.pnlVoiceEvent.HasInputted() || this.pnlVoicePhrase.HasInputted())
            {
                DialogResult result = MachiCharMethod.ShowMessageBox(Message.MSG_CONFIRM_SAVE_WITH_VOICE, Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (result == DialogResult.Cancel)
                {
                    return false;
                }
                else if (result == DialogResult.Yes)
                {
                    ExportCondition.includesVoiceData = true;
                }
                else
                {
                    ExportCondition.includesVoiceData = false;
                }
            }

            return true;
        }

        /// <summary>
        /// 出力時にWebP変換の有無を確認し、変換する場合のみExportCondition.isConvertToWebP == trueにする
        /// </summary>
        /// <returns></returns>
        private bool ConfirmWebPConvert()
        {
            // Resets the flag before asking, so an earlier export's choice does not carry over.
            // The prompt is skipped when Header.Format is "00"; otherwise Yes turns conversion on,
            // No keeps it off and Cancel returns false.
            ExportCondition.isConvertToWebP = false;

            if (MachiCharTool.Data.DataManager.Instance.EditCharData.Header.Format != "00")
            {
                DialogResult result = MachiCharMethod.ShowMessageBox( Message.MSG_CONFIRM_WEBPCONVERT + Environment.NewLine + Environment.NewLine
                                                                    + Message.MSG_CONFIRM_WEBPCONVERT_POSTSCRIPT
                                                                    , Message.MSG_TITLE_CONFIRMATION
                                                                    , MessageBoxButtons.YesNoCancel
                                                                    , MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    ExportCondition.isConvertToWebP = true;
                }
                else if (result == DialogResult.No)
                {
                    ExportCondition.isConvertToWebP = false;
                }
                else if (result == DialogResult.Cancel)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// mapping.xmlの作成
        /// </summary>
        /// <param name="outputData">出力データ</param>
        private void OutputXml(string strTmpFolderPath, MachiCharData outputData)
        {

            // The file is opened in append mode, which simply creates it in a fresh temp folder.
            // The empty prefix-to-namespace mapping stops XmlSerializer from writing its default
            // xsi and xsd declarations on the root element.
            using (StreamWriter sw = new StreamWriter(strTmpFolderPath + Path.DirectorySeparatorChar + this.OutputFilename, true, Encoding.UTF8))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MachiCharData));

                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");

                serializer.Serialize(sw, outputData, ns);
            }
        }

        /// <summary>
        /// ファイルサイズの説明用
        /// </summary>
        /// <param name="strTmpFolderPath">出力先</param>
        private void SetFileSIze(string strTmpFolderPath, ref MachiCharData outputData)
        {
            // Measures the temp folder for the Content section. Top-level files count as common,
            // except one named Downloader; machichara files count as images; voiceagent files
            // count as voice, and only for voice exports. Subfolders of these folders are not
            // walked. Each total is stored as a decimal string in a new ContentData that replaces
            // any previous Content.
            string outPath = strTmpFolderPath + Path.DirectorySeparatorChar + this.OutputFilename;
            DirectoryInfo outDiInf = new DirectoryInfo(Path.GetDirectoryName(outPath) + Path.DirectorySeparatorChar);

            long totalCommonSize = 0;

            foreach (FileInfo subInf in outDiInf.GetFiles())
            {
                if ("Downloader" == subInf.Name)
                {
                    continue;
                }

                totalCommonSize = totalCommonSize + subInf.Length;
            }


            DirectoryInfo outDiImage = new DirectoryInfo(Path.GetDirectoryName(outPath) + Path.DirectorySeparatorChar + "machichara" + Path.DirectorySeparatorChar);
            long totalImageSize = 0;

            foreach (FileInfo subInf in outDiImage.GetFiles())
            {
                totalImageSize = totalImageSize + subInf.Length;
            }

            long totalVoiceSize = 0;

            if (ExportCondition.includesVoiceData)
            {
                DirectoryInfo outDiVoice = new DirectoryInfo(Path.GetDirectoryName(outPath) + Path.DirectorySeparatorChar + "voiceagent" + Path.DirectorySeparatorChar);
                foreach (FileInfo subInf in outDiVoice.GetFiles())
                {
                    totalVoiceSize = totalVoiceSize + subInf.Length;
                }
            }

            outputData.Content = new ContentData();
            outputData.Content.Common.Size = totalCommonSize.ToString();
            outputData.Content.Machichara.Size = totalImageSize.ToString();
            outputData.Content.VoiceAgent.Size = totalVoiceSize.ToString();
        }

        #region  Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which owns non-control components such
            // as menuPhone. base.Dispose handles the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMachiChar));
            this.menuTool = new System.Windows.Forms.MenuStrip();
            this.itemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.itemNewFile = new System.Windows.Forms.ToolStripMenuItem();
            this.itemOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSaveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSaveFileAs = new System.Windows.Forms.ToolStripMenuItem();
            this.itemRecentFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_KeyImport = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_ImportURLDataFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.itemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.itemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.itemPhoneSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.itemRecevtDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.itemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.itemExportEncrypt = new System.Windows.Forms.ToolStripMenuItem();
            this.itemExportData = new System.Windows.Forms.ToolStripMenuItem();
            this.itemExportPhone = new System.Windows.Forms.ToolStripMenuItem();
            this.itemTool = new System.Windows.Forms.ToolStripMenuItem();
            this.itemExecuteEmu = new System.Windows.Forms.ToolStripMenuItem();
            this.itemExCharSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.itemConfirmFileSize = new System.Windows.Forms.ToolStripMenuItem();
            this.itemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.itemExecuteHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.itemVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPhone = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabTool = new System.Windows.Forms.TabControl();
            this.tabBasePage = new System.Windows.Forms.TabPage();
            this.fandation = new MachiCharTool.Controls.Fandation.Fandation();
            this.tabMascotPage = new System.Windows.Forms.TabPage();
            this.pnlMascot = new MachiCharTool.Controls.Mascot.MascotPanel();
            this.tabPopupPage = new System.Windows.Forms.TabPage();
            this.pnlPopup = new MachiCharTool.Controls.Popup.PopupPanel();
            this.tabConditionPage = new System.Windows.Forms.TabPage();
            this.pnlCondition = new MachiCharTool.Controls.Condition.ConditionPanel();
            this.tabEventPage = new System.Windows.Forms.TabPage();
            this.pnlEvent = new MachiCharTool.Controls.Event.EventPanel();
            this.tabVoiceEventPage = new System.Windows.Forms.TabPage();
            this.pnlVoiceEvent = new MachiCharTool.Controls.VoiceEvent.VoiceEventPanel();
            this.tabVoicePhrasePage = new System.Windows.Forms.TabPage();
            this.pnlVoicePhrase = new MachiCharTool.Controls.VoicePhrase.VoicePhrasePanel();
            this.tabVoiceParameterPage = new System.Windows.Forms.TabPage();
            this.voiceParameter = new MachiCharTool.Controls.VoiceParameter.VoiceParameter();
            this.itemOpenFromPhone = new System.Windows.Forms.ToolStripMenuItem();
            this.itemExportFromPhone = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMachiChar = new ControlLibrary.Forms.FixedConnerPanel();
            this.pnlLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNew = new ControlLibrary.Forms.ImageButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnOpen = new ControlLibrary.Forms.ImageButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnSave = new ControlLibrary.Forms.ImageButton();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btnFileSize = new ControlLibrary.Forms.ImageButton();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.btnEmulator = new ControlLibrary.Forms.ImageButton();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.btnPhone = new ControlLibrary.Forms.ImageButton();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.btnExport = new ControlLibrary.Forms.ImageButton();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.btnExportEncrypt = new ControlLibrary.Forms.ImageButton();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.menuTool.SuspendLayout();
            this.tabTool.SuspendLayout();
            this.tabBasePage.SuspendLayout();
            this.tabMascotPage.SuspendLayout();
            this.tabPopupPage.SuspendLayout();
            this.tabConditionPage.SuspendLayout();
            this.tabEventPage.SuspendLayout();
            this.tabVoiceEventPage.SuspendLayout();
            this.tabVoicePhrasePage.SuspendLayout();
            this.tabVoiceParameterPage.SuspendLayout();
            this.pnlMachiChar.SuspendLayout();
            this.pnlLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.SuspendLayout();
            // 
            // menuTool
            // 
            this.menuTool.BackColor = System.Drawing.Color.Transparent;
            this.menuTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemFile,
            this.itemEdit,
            this.itemExport,
            this.itemTool,
            this.itemHelp});
            resources.ApplyResources(this.menuTool, "menuTool");
            this.menuTool.Name = "menuTool";
            // 
            // itemFile
            // 
            this.itemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemNewFile,
            this.itemOpenFile,
            this.itemSaveFile,
            this.itemSaveFileAs,
            this.itemRecentFiles,
            this.MI_KeyImport,
            this.MI_ImportURLDataFile,
            this.toolStripSeparator2,
            this.itemExit});
            this.itemFile.Name = "itemFile";
            resources.ApplyResources(this.itemFile, "itemFile");
            this.itemFile.Click += new System.EventHandler(this.itemFile_Click);
            // 
            // itemNewFile
            // 
            this.itemNewFile.Name = "itemNewFile";
            resources.ApplyResources(this.itemNewFile, "itemNewFile");
            this.itemNewFile.Click += new System.EventHandler(this.itemNewFile_Click);
            // 
            // itemOpenFile
            // 
            this.itemOpenFile.Name = "itemOpenFile";
            resources.ApplyResources(this.itemOpenFile, "itemOpenFile");
            this.itemOpenFile.Click += new System.EventHandler(this.itemOpenFile_Click);
            // 
            // itemSaveFile
            // 
            this.itemSaveFile.Name = "itemSaveFile";
            resources.ApplyResources(this.itemSaveFile, "itemSaveFile");
            this.itemSaveFile.Click += new System.EventHandler(this.itemSaveFile_Click);
            // 
            // itemSaveFileAs
            // 
            this.itemSaveFileAs.Name = "itemSaveFileAs";
            resources.ApplyResources(this.itemSaveFileAs, "itemSaveFileAs");
            this.itemSaveFileAs.Click += new System.EventHandler(this.itemSaveFileAs_Click);
            // 
            // itemRecentFiles
            // 
            this.itemRecentFiles.Name = "itemRecentFiles";
            resources.ApplyResources(this.itemRecentFiles, "itemRecentFiles");
            this.itemRecentFiles.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.itemRecentFiles_DropDownItemClicked);
            // 
            // MI_KeyImport
            // 
            this.MI_KeyImport.Name = "MI_KeyImport";
            resources.ApplyResources(this.MI_KeyImport, "MI_KeyImport");
            // 
            // MI_ImportURLDataFile
            // 
            this.MI_ImportURLDataFile.Name = "MI_ImportURLDataFile";
            resources.ApplyResources(this.MI_ImportURLDataFile, "MI_ImportURLDataFile");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // itemExit
            // 
            this.itemExit.Name = "itemExit";
            resources.ApplyResources(this.itemExit, "itemExit");
            this.itemExit.Click += new System.EventHandler(this.itemExit_Click);
            // 
            // itemEdit
            // 
            this.itemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemPhoneSetting,
            this.itemRecevtDelete});
            this.itemEdit.Name = "itemEdit";
            resources.ApplyResources(this.itemEdit, "itemEdit");
            // 
            // itemPhoneSetting
            // 
            this.itemPhoneSetting.Name = "itemPhoneSetting";
            resources.ApplyResources(this.itemPhoneSetting, "itemPhoneSetting");
            this.itemPhoneSetting.Click += new System.EventHandler(this.itemPhoneSetting_Click);
            // 
            // itemRecevtDelete
            // 
            this.itemRecevtDelete.Name = "itemRecevtDelete";
            resources.ApplyResources(this.itemRecevtDelete, "itemRecevtDelete");
            this.itemRecevtDelete.Click += new System.EventHandler(this.itemRecevtDelete_Click);
            // 
            // itemExport
            // 
            this.itemExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemExportEncrypt,
            this.itemExportData,
            this.itemExportPhone});
            this.itemExport.Name = "itemExport";
            resources.ApplyResources(this.itemExport, "itemExport");
            // 
            // itemExportEncrypt
            // 
            this.itemExportEncrypt.Name = "itemExportEncrypt";
            resources.ApplyResources(this.itemExportEncrypt, "itemExportEncrypt");
            // 
            // itemExportData
            // 
            this.itemExportData.Name = "itemExportData";
            resources.ApplyResources(this.itemExportData, "itemExportData");
            this.itemExportData.Click += new System.EventHandler(this.itemExportData_Click);
            // 
            // itemExportPhone
            // 
            this.itemExportPhone.Name = "itemExportPhone";
            resources.ApplyResources(this.itemExportPhone, "itemExportPhone");
            this.itemExportPhone.Click += new System.EventHandler(this.itemExportPhone_Click);
            // 
            // itemTool
            // 
            this.itemTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemExecuteEmu,
            this.itemExCharSetting,
            this.itemConfirmFileSize});
            this.itemTool.Name = "itemTool";
            resources.ApplyResources(this.itemTool, "itemTool");
            // 
            // itemExecuteEmu
            // 
            this.itemExecuteEmu.Name = "itemExecuteEmu";
            resources.ApplyResources(this.itemExecuteEmu, "itemExecuteEmu");
            this.itemExecuteEmu.Click += new System.EventHandler(this.itemExecuteEmu_Click);
            // 
            // itemExCharSetting
            // 
            this.itemExCharSetting.Name = "itemExCharSetting";
            resources.ApplyResources(this.itemExCharSetting, "itemExCharSetting");
            this.itemExCharSetting.Click += new System.EventHandler(this.itemExCharSetting_Click);
            // 
            // itemConfirmFileSize
            // 
            this.itemConfirmFileSize.Name = "itemConfirmFileSize";
            resources.ApplyResources(this.itemConfirmFileSize, "itemConfirmFileSize");
            this.itemConfirmFileSize.Click += new System.EventHandler(this.itemConfirmFileSize_Click);
            // 
            // itemHelp
            // 
            this.itemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemExecuteHelp,
            this.itemVersion});
            this.itemHelp.Name = "itemHelp";
            resources.ApplyResources(this.itemHelp, "itemHelp");
            // 
            // itemExecuteHelp
            // 
            this.itemExecuteHelp.Name = "itemExecuteHelp";
            resources.ApplyResources(this.itemExecuteHelp, "itemExecuteHelp");
            this.itemExecuteHelp.Click += new System.EventHandler(this.itemExecuteHelp_Click);
            // 
            // itemVersion
            // 
            this.itemVersion.Name = "itemVersion";
            resources.ApplyResources(this.itemVersion, "itemVersion");
            this.itemVersion.Click += new System.EventHandler(this.itemVersion_Click);
            // 
            // menuPhone
            // 
            this.menuPhone.Name = "menuPhone";
            resources.ApplyResources(this.menuPhone, "menuPhone");
            // 
            // tabTool
            // 
            this.tabTool.Controls.Add(this.tabBasePage);
            this.tabTool.Controls.Add(this.tabMascotPage);
            this.tabTool.Controls.Add(this.tabPopupPage);
            this.tabTool.Controls.Add(this.tabConditionPage);
            this.tabTool.Controls.Add(this.tabEventPage);
            this.tabTool.Controls.Add(this.tabVoiceEventPage);
            this.tabTool.Controls.Add(this.tabVoicePhrasePage);
            this.tabTool.Controls.Add(this.tabVoiceParameterPage);
            resources.ApplyResources(this.tabTool, "tabTool");
            this.tabTool.Name = "tabTool";
            this.tabTool.SelectedIndex = 0;
            this.tabTool.SelectedIndexChanged += new System.EventHandler(this.tabTool_SelectedIndexChanged);
            this.tabTool.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabTool_Selecting);
            // 
            // tabBasePage
            // 
            this.tabBasePage.BackColor = System.Drawing.Color.White;
            this.tabBasePage.Controls.Add(this.fandation);
            resources.ApplyResources(this.tabBasePage, "tabBasePage");
            this.tabBasePage.Name = "tabBasePage";
            this.tabBasePage.UseVisualStyleBackColor = true;
            // 
            // fandation
            // 
            resources.ApplyResources(this.fandation, "fandation");
            this.fandation.Name = "fandation";
            // 
            // tabMascotPage
            // 
            this.tabMascotPage.BackColor = System.Drawing.Color.White;
            this.tabMascotPage.Controls.Add(this.pnlMascot);
            resources.ApplyResources(this.tabMascotPage, "tabMascotPage");
            this.tabMascotPage.Name = "tabMascotPage";
            this.tabMascotPage.UseVisualStyleBackColor = true;
            // 
            // pnlMascot
            // 
            this.pnlMascot.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlMascot, "pnlMascot");
            this.pnlMascot.Name = "pnlMascot";
            // 
            // tabPopupPage
            // 
            this.tabPopupPage.BackColor = System.Drawing.Color.White;
            this.tabPopupPage.Controls.Add(this.pnlPopup);
            resources.ApplyResources(this.tabPopupPage, "tabPopupPage");
            this.tabPopupPage.Name = "tabPopupPage";
            this.tabPopupPage.UseVisualStyleBackColor = true;
            // 
            // pnlPopup
            // 
            this.pnlPopup.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlPopup, "pnlPopup");
            this.pnlPopup.Name = "pnlPopup";
            // 
            // tabConditionPage
            // 
            this.tabConditionPage.BackColor = System.Drawing.Color.White;
            this.tabConditionPage.Controls.Add(this.pnlCondition);
            resources.ApplyResources(this.tabConditionPage, "tabConditionPage");
            this.tabConditionPage.Name = "tabConditionPage";
            this.tabConditionPage.UseVisualStyleBackColor = true;
            // 
            // pnlCondition
            // 
            this.pnlCondition.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlCondition, "pnlCondition");
            this.pnlCondition.Name = "pnlCondition";
            // 
            // tabEventPage
            // 
            this.tabEventPage.BackColor = System.Drawing.Color.White;
            this.tabEventPage.Controls.Add(this.pnlEvent);
            resources.ApplyResources(this.tabEventPage, "tabEventPage");
            this.tabEventPage.Name = "tabEventPage";
            this.tabEventPage.UseVisualStyleBackColor = true;
            // 
            // pnlEvent
            // 
            resources.ApplyResources(this.pnlEvent, "pnlEvent");
            this.pnlEvent.Name = "pnlEvent";
            // 
            // tabVoiceEventPage
            // 
            this.tabVoiceEventPage.Controls.Add(this.pnlVoiceEvent);
            resources.ApplyResources(this.tabVoiceEventPage, "tabVoiceEventPage");
            this.tabVoiceEventPage.Name = "tabVoiceEventPage";
            this.tabVoiceEventPage.UseVisualStyleBackColor = true;
            // 
            // pnlVoiceEvent
            // 
            this.pnlVoiceEvent.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlVoiceEvent, "pnlVoiceEvent");
            this.pnlVoiceEvent.Name = "pnlVoiceEvent";
            // 
            // tabVoicePhrasePage
            // 
            this.tabVoicePhrasePage.Controls.Add(this.pnlVoicePhrase);
            resources.ApplyResources(this.tabVoicePhrasePage, "tabVoicePhrasePage");
            this.tabVoicePhrasePage.Name = "tabVoicePhrasePage";
            this.tabVoicePhrasePage.UseVisualStyleBackColor = true;
            // 
            // pnlVoicePhrase
            // 
            this.pnlVoicePhrase.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlVoicePhrase, "pnlVoicePhrase");
            this.pnlVoicePhrase.Name = "pnlVoicePhrase";
            // 
            // tabVoiceParameterPage
            // 
            this.tabVoiceParameterPage.Controls.Add(this.voiceParameter);
            resources.ApplyResources(this.tabVoiceParameterPage, "tabVoiceParameterPage");
            this.tabVoiceParameterPage.Name = "tabVoiceParameterPage";
            this.tabVoiceParameterPage.UseVisualStyleBackColor = true;
            // 
            // voiceParameter
            // 
            this.voiceParameter.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.voiceParameter, "voiceParameter");
            this.voiceParameter.Name = "voiceParameter";
            // 
            // itemOpenFromPhone
            // 
            this.itemOpenFromPhone.Image = global::MachiCharTool.Properties.Resources.SubPhoneOpen;
            this.itemOpenFromPhone.Name = "itemOpenFromPhone";
            resources.ApplyResources(this.itemOpenFromPhone, "itemOpenFromPhone");
            // 
            // itemExportFromPhone
            // 
            this.itemExportFromPhone.Image = global::MachiCharTool.Properties.Resources.SubPhoneExport;
            this.itemExportFromPhone.Name = "itemExportFromPhone";
            resources.ApplyResources(this.itemExportFromPhone, "itemExportFromPhone");
            // 
            // pnlMachiChar
            // 
            this.pnlMachiChar.BackgroundImage = global::MachiCharTool.Properties.Resources.bar;
            resources.ApplyResources(this.pnlMachiChar, "pnlMachiChar");
            this.pnlMachiChar.Conner = new System.Windows.Forms.Padding(0, 0, 160, 0);
            this.pnlMachiChar.Controls.Add(this.pnlLayout);
            this.pnlMachiChar.Name = "pnlMachiChar";
            // 
            // pnlLayout
            // 
            resources.ApplyResources(this.pnlLayout, "pnlLayout");
            this.pnlLayout.BackColor = System.Drawing.Color.Transparent;
            this.pnlLayout.Controls.Add(this.btnNew);
            this.pnlLayout.Controls.Add(this.pictureBox1);
            this.pnlLayout.Controls.Add(this.btnOpen);
            this.pnlLayout.Controls.Add(this.pictureBox2);
            this.pnlLayout.Controls.Add(this.btnSave);
            this.pnlLayout.Controls.Add(this.pictureBox3);
            this.pnlLayout.Controls.Add(this.btnFileSize);
            this.pnlLayout.Controls.Add(this.pictureBox5);
            this.pnlLayout.Controls.Add(this.btnEmulator);
            this.pnlLayout.Controls.Add(this.pictureBox7);
            this.pnlLayout.Controls.Add(this.btnPhone);
            this.pnlLayout.Controls.Add(this.pictureBox4);
            this.pnlLayout.Controls.Add(this.btnExport);
            this.pnlLayout.Controls.Add(this.pictureBox6);
            this.pnlLayout.Controls.Add(this.btnExportEncrypt);
            this.pnlLayout.Controls.Add(this.pictureBox8);
            this.pnlLayout.Name = "pnlLayout";
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.Transparent;
            this.btnNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNew.ImageIcon = global::MachiCharTool.Properties.Resources.New;
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.LabelColor = System.Drawing.SystemColors.ControlText;
            this.btnNew.LabelMargin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnNew.LabelVisible = true;
            this.btnNew.Name = "btnNew";
            this.btnNew.TabStop = false;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MachiCharTool.Properties.Resources.border;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // btnOpen
            // 
            this.btnOpen.BackColor = System.Drawing.Color.Transparent;
            this.btnOpen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpen.ImageIcon = global::MachiCharTool.Properties.Resources.Open;
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.LabelColor = System.Drawing.SystemColors.ControlText;
            this.btnOpen.LabelMargin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnOpen.LabelVisible = true;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.TabStop = false;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::MachiCharTool.Properties.Resources.border;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.ImageIcon = global::MachiCharTool.Properties.Resources.Save;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.LabelColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.LabelMargin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnSave.LabelVisible = true;
            this.btnSave.Name = "btnSave";
            this.btnSave.TabStop = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::MachiCharTool.Properties.Resources.border;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // btnFileSize
            // 
            this.btnFileSize.BackColor = System.Drawing.Color.Transparent;
            this.btnFileSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFileSize.ImageIcon = global::MachiCharTool.Properties.Resources.FileSize;
            resources.ApplyResources(this.btnFileSize, "btnFileSize");
            this.btnFileSize.LabelColor = System.Drawing.SystemColors.ControlText;
            this.btnFileSize.LabelMargin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnFileSize.LabelVisible = true;
            this.btnFileSize.Name = "btnFileSize";
            this.btnFileSize.TabStop = false;
            this.btnFileSize.Click += new System.EventHandler(this.btnFileSize_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::MachiCharTool.Properties.Resources.border;
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // btnEmulator
            // 
            this.btnEmulator.BackColor = System.Drawing.Color.Transparent;
            this.btnEmulator.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEmulator.ImageIcon = global::MachiCharTool.Properties.Resources.Emulator;
            resources.ApplyResources(this.btnEmulator, "btnEmulator");
            this.btnEmulator.LabelColor = System.Drawing.SystemColors.ControlText;
            this.btnEmulator.LabelMargin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnEmulator.LabelVisible = true;
            this.btnEmulator.Name = "btnEmulator";
            this.btnEmulator.TabStop = false;
            this.btnEmulator.Click += new System.EventHandler(this.btnEmulator_Click);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::MachiCharTool.Properties.Resources.border;
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            // 
            // btnPhone
            // 
            this.btnPhone.BackColor = System.Drawing.Color.Transparent;
            this.btnPhone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPhone.ImageIcon = global::MachiCharTool.Properties.Resources.PhoneOpen;
            resources.ApplyResources(this.btnPhone, "btnPhone");
            this.btnPhone.LabelColor = System.Drawing.SystemColors.ControlText;
            this.btnPhone.LabelMargin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnPhone.LabelVisible = true;
            this.btnPhone.Name = "btnPhone";
            this.btnPhone.TabStop = false;
            this.btnPhone.Click += new System.EventHandler(this.btnPhone_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::MachiCharTool.Properties.Resources.border;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.Transparent;
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.ImageIcon = global::MachiCharTool.Properties.Resources.Export;
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.LabelColor = System.Drawing.SystemColors.ControlText;
            this.btnExport.LabelMargin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnExport.LabelVisible = true;
            this.btnExport.Name = "btnExport";
            this.btnExport.TabStop = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::MachiCharTool.Properties.Resources.border;
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // btnExportEncrypt
            // 
            this.btnExportEncrypt.BackColor = System.Drawing.Color.Transparent;
            this.btnExportEncrypt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportEncrypt.ImageIcon = global::MachiCharTool.Properties.Resources.ExportEncrypt_E;
            resources.ApplyResources(this.btnExportEncrypt, "btnExportEncrypt");
            this.btnExportEncrypt.LabelColor = System.Drawing.SystemColors.ControlText;
            this.btnExportEncrypt.LabelMargin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnExportEncrypt.LabelVisible = true;
            this.btnExportEncrypt.Name = "btnExportEncrypt";
            this.btnExportEncrypt.TabStop = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = global::MachiCharTool.Properties.Resources.border;
            resources.ApplyResources(this.pictureBox8, "pictureBox8");
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.TabStop = false;
            // 
            // FormMachiChar
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlMachiChar);
            this.Controls.Add(this.tabTool);
            this.Controls.Add(this.menuTool);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MainMenuStrip = this.menuTool;
            this.MaximizeBox = false;
            this.Name = "FormMachiChar";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMachiChar_FormClosing);
            this.Load += new System.EventHandler(this.FormBase_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormMachiChar_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormMachiChar_DragEnter);
            this.menuTool.ResumeLayout(false);
            this.menuTool.PerformLayout();
            this.tabTool.ResumeLayout(false);
            this.tabBasePage.ResumeLayout(false);
            this.tabMascotPage.ResumeLayout(false);
            this.tabPopupPage.ResumeLayout(false);
            this.tabConditionPage.ResumeLayout(false);
            this.tabEventPage.ResumeLayout(false);
            this.tabVoiceEventPage.ResumeLayout(false);
            this.tabVoicePhrasePage.ResumeLayout(false);
            this.tabVoiceParameterPage.ResumeLayout(false);
            this.pnlMachiChar.ResumeLayout(false);
            this.pnlMachiChar.PerformLayout();
            this.pnlLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }   
        #endregion 

        /// <summary>
        /// Container that owns the components created with it, here the menuPhone context menu.
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ControlLibrary.Forms.FixedConnerPanel pnlMachiChar;
        private System.Windows.Forms.MenuStrip menuTool;
        private System.Windows.Forms.ToolStripMenuItem itemFile;
        private System.Windows.Forms.ToolStripMenuItem itemEdit;
        private System.Windows.Forms.ToolStripMenuItem itemHelp;
        protected System.Windows.Forms.FlowLayoutPanel pnlLayout;
        public ControlLibrary.Forms.ImageButton btnNew;
        public ControlLibrary.Forms.ImageButton btnOpen;
        public ControlLibrary.Forms.ImageButton btnSave;
        public ControlLibrary.Forms.ImageButton btnExport;
        public ControlLibrary.Forms.ImageButton btnEmulator;
        private System.Windows.Forms.ToolStripMenuItem itemNewFile;
        private System.Windows.Forms.ToolStripMenuItem itemOpenFile;
        private System.Windows.Forms.ToolStripMenuItem itemSaveFile;
        private System.Windows.Forms.ToolStripMenuItem itemSaveFileAs;
        private System.Windows.Forms.ToolStripMenuItem itemExit;
        private System.Windows.Forms.ToolStripMenuItem itemRecentFiles;
        public ControlLibrary.Forms.ImageButton btnPhone;
        private System.Windows.Forms.ToolStripMenuItem itemPhoneSetting;
        private System.Windows.Forms.ContextMenuStrip menuPhone;
        private System.Windows.Forms.ToolStripMenuItem itemOpenFromPhone;
        private System.Windows.Forms.ToolStripMenuItem itemExportFromPhone;
        /// <summary>
        /// Tab pages are added in TabToolIndex order, and code compares SelectedIndex with those
        /// enum values.
        /// </summary>
        private System.Windows.Forms.TabControl tabTool;
        private System.Windows.Forms.TabPage tabBasePage;
        private System.Windows.Forms.TabPage tabMascotPage;
        private MachiCharTool.Controls.Mascot.MascotPanel pnlMascot;
        private System.Windows.Forms.TabPage tabPopupPage;
        private MachiCharTool.Controls.Popup.PopupPanel pnlPopup;
        private System.Windows.Forms.TabPage tabConditionPage;
        private MachiCharTool.Controls.Condition.ConditionPanel pnlCondition;
        private System.Windows.Forms.TabPage tabEventPage;
        private MachiCharTool.Controls.Event.EventPanel pnlEvent;
        private System.Windows.Forms.ToolStripMenuItem itemVersion;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem itemRecevtDelete;
        private System.Windows.Forms.ToolStripMenuItem itemExport;
        private System.Windows.Forms.ToolStripMenuItem itemExportData;
        private System.Windows.Forms.ToolStripMenuItem itemExportPhone;
        private System.Windows.Forms.ToolStripMenuItem itemTool;
        private System.Windows.Forms.ToolStripMenuItem itemExecuteEmu;
        private System.Windows.Forms.ToolStripMenuItem itemExCharSetting;
        private System.Windows.Forms.ToolStripMenuItem itemExecuteHelp;
        private System.Windows.Forms.ToolStripMenuItem itemConfirmFileSize;
        /// <summary>
        /// Control on the base tab. It also reports emoji input changes and shows the phone list.
        /// </summary>
        private MachiCharTool.Controls.Fandation.Fandation fandation;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.ToolStripMenuItem MI_KeyImport;
        private System.Windows.Forms.PictureBox pictureBox4;
        public ControlLibrary.Forms.ImageButton btnExportEncrypt;
        private System.Windows.Forms.ToolStripMenuItem itemExportEncrypt;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.ToolStripMenuItem MI_ImportURLDataFile;
        private System.Windows.Forms.TabPage tabVoiceEventPage;
        private System.Windows.Forms.TabPage tabVoicePhrasePage;
        private MachiCharTool.Controls.VoiceEvent.VoiceEventPanel pnlVoiceEvent;
        private MachiCharTool.Controls.VoicePhrase.VoicePhrasePanel pnlVoicePhrase;
        private System.Windows.Forms.TabPage tabVoiceParameterPage;
        private MachiCharTool.Controls.VoiceParameter.VoiceParameter voiceParameter;
        public ControlLibrary.Forms.ImageButton btnFileSize;
        private System.Windows.Forms.PictureBox pictureBox5;
        #endregion  

        /// <summary>
        /// タブのindex
        /// </summary>
        public enum TabToolIndex : int
        {
            /// <summary>
            /// Values follow the order in which InitializeComponent adds the tab pages, 0 to 7.
            /// FormBase_Load removes indexes 7, 6 and 5, so only Base through Event remain as
            /// selectable tabs.
            /// </summary>
            Base,
            Mascot,
            Popup,
            Condition,
            Event,
            VoiceEvent,
            VoicePhrase,
            VoiceParameter,
        }

    }



}
