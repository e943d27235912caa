using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MachiCharTool.Common;
using MachiCharTool.Data;
using static MachiCharTool.Data.FixedPhrase;
using MachiCharTool.Messages;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Controls.VoicePhrase
{
    /// <summary>
    /// Panel class to show voice phrase.
    /// </summary>
    public class VoicePhrasePanel : TabItemControl
    {
        /// <summary>Edit control</summary>
        private IVoicePhraseEdit editControl;
        /// <summary>Emoji input control</summary>
        private Control emojiInputControlVoicePhrase;
        /// <summary>Event handler for changing emoji input control</summary>
        public event EventHandler ChangeEmojiInput_voicePhrase;
        /// <summary>Emoji input control</summary>
        public Control EmojiInputControlVoicePhrase
        {
            get { return this.emojiInputControlVoicePhrase; }
            private set
            {
                this.emojiInputControlVoicePhrase = value;
                if (this.ChangeEmojiInput_voicePhrase != null)
                {
                    this.ChangeEmojiInput_voicePhrase(this, new EventArgs());
                }
            }
        }

        /// <summary>Check whether the data has changed or not</summary>
        public bool isMobified
        {
            get
            {
                return this.editControl != null ? this.editControl.isModified : false;
            }
        }

        /// <summary>Index of the selected item</summary>
        private int selectedIndex = -1;

        public class DataType
        {
            private int index;
            private string name = String.Empty;

            /// <summary>Category name</summary>
            public string Name { get { return this.name; } }

            /// <summary>Category index</summary>
            public int Index { get { return this.index; } }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="index">Category index</param>
            /// <param name="name">Category name</param>
            private DataType(int index, string name)
            {
                this.index = index;
                this.name = name;
            }

            #region Member of enumerated type

            /// <summary>Startup</summary>
            public static readonly DataType STARTUP = new DataType(0, Message.EV_LBL_VOICEDATA_STARTUP);
            /// <summary>Undetected</summary>
            public static readonly DataType UNDETECTED = new DataType(1, Message.EV_LBL_VOICEDATA_UNDETECTED);
            /// <summary>Unrecognizable</summary>
            public static readonly DataType UNRECOGNIZABLE = new DataType(2, Message.EV_LBL_VOICEDATA_UNRECOGNIZABLE);
            /// <summary>Interpreted</summary>
            public static readonly DataType INTERPRETED = new DataType(3, Message.EV_LBL_VOICEDATA_INTERPRETED);
            /// <summary>Replace startup</summary>
            public static readonly DataType REPLACE_STARTUP = new DataType(4, Message.EV_LBL_VOICEDATA_REPLACE_STARTUP);
            /// <summary>Lock screen display</summary>
            public static readonly DataType LOCKSCREEN_DISPLAY = new DataType(5, Message.EV_LBL_VOICEDATA_LOCKSCREEN_DISPLAY);
            /// <summary>Timer expire announcement</summary>
            public static readonly DataType TIMER_EXPIRE_ANNOUNCEMENT = new DataType(6, Message.EV_LBL_VOICEDATA_TIMER_EXPIRE_ANNOUNCEMENT);
            /// <summary>Timer expire ringing</summary>
            public static readonly DataType TIMER_EXPIRE_RINGING = new DataType(7, Message.EV_LBL_VOICEDATA_TIMER_EXPIRE_RINGING);

            #endregion
        }

        public class VoiceSetting
        {
            /// <summary>Voice phrase data</summary>
            public List<CommonData> Pattern { get; set; }
            /// <summary>Voice phrase data type</summary>
            public DataType Type { get; set; }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="type">Voice phrase data type</param>
            public VoiceSetting(DataType type)
            {
                this.Pattern = new List<CommonData>();
                this.Type = type;
            }

            /// <summary>
            /// Copy from itself
            /// </summary>
            /// <returns>Copied VoiceSetting</returns>
            public VoiceSetting Copy()
            {
                return new VoiceSetting(this.Type)
                {
                    Pattern = this.Pattern.Select(x => x.Copy()).ToList(),
                    Type = this.Type
                };
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public VoicePhrasePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Event handler when clicking the item
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        protected void ControlList_ItemClick(object sender, EventArgs e)
        {
            ControlContainer container = sender as ControlContainer;
            if (container != null)
            {
                container.Focus();
                if (container.IsSelected)
                {
                    return;
                }

                if (!IsContinueSelectChange())
                {
                    return;
                }

                this.SelectControlListItem(this.eventControlList.Items.IndexOf(container));
            }
        }

        /// <summary>
        /// Event handler to select panel using a key
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">KeyEventArgs</param>
        protected void ControlList_ItemKeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)
                return;
            if (!(sender as SelectableControl).IsSelected)
            {
                this.eventControlList.ReFocus(null,null);
                return;
            }
            ControlContainer container = sender as ControlContainer;
            
            if (container != null)
            {
                int index = this.eventControlList.Items.IndexOf(container);
                if (e.KeyCode == Keys.Up && 0 < index)
                {
                    this.ControlList_ItemClick(this.eventControlList.Items[index - 1] as ControlContainer, null);
                }
                else if (e.KeyCode == Keys.Down && index + 1 < this.eventControlList.Items.Count)
                {
                    this.ControlList_ItemClick(this.eventControlList.Items[index + 1] as ControlContainer, null);
                }
            }
        }

        /// <summary>
        /// Edit event of editting control
        /// </summary>
        protected void EditControl_SaveEvent(object sender, EventArgs e)
        {
            if (this.editControl == null)
            {
                return;
            }
            this.SaveVoicePhraseData(this.editControl.EditData);
            ControlContainer container = this.eventControlList.Items[this.selectedIndex] as ControlContainer;
            if (container != null && container.Content != null && container.Content is VoicePhraseItem)
            {
                ((VoicePhraseItem)container.Content).EditData = this.editControl.EditData;
            }
            this.SelectControlListItem(this.selectedIndex);
        }

        /// <summary>
        /// Initialize.
        /// </summary>
        public void Initialize()
        {
            this.eventControlList.Items.Clear();

            this.AddEventItem(new VoicePhraseItem(DataType.STARTUP));
            this.AddEventItem(new VoicePhraseItem(DataType.UNDETECTED));
            this.AddEventItem(new VoicePhraseItem(DataType.UNRECOGNIZABLE));
            this.AddEventItem(new VoicePhraseItem(DataType.INTERPRETED));
            this.AddEventItem(new VoicePhraseItem(DataType.REPLACE_STARTUP));
            this.AddEventItem(new VoicePhraseItem(DataType.LOCKSCREEN_DISPLAY));
            this.AddEventItem(new VoicePhraseItem(DataType.TIMER_EXPIRE_ANNOUNCEMENT));
            this.AddEventItem(new VoicePhraseItem(DataType.TIMER_EXPIRE_RINGING));

            this.SelectControlListItem(0);
        }

        /// <summary>
        /// Check data before saving
        /// </summary>
        /// <returns>result validation</returns>
        public bool SaveNotify()
        {
            if (this.editControl != null)
            {
                return this.editControl.DataSaveNotify();
            }

            return true;
        }

        /// <summary>
        /// Check whether to continue to select new control or not when switching
        /// </summary>
        /// <returns>True: Continue to select the item / False: Not change</returns>
        public bool IsContinueSelectChange()
        {
            if (this.editControl.isModified)
            {
                // Display message box
                DialogResult result = MachiCharMethod.ShowMessageBox(Message.MSG_EV_MODIFYDATA_SAVE, Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                // Cancel processing
                if (result == DialogResult.Cancel)
                {
                    return false;
                }

                // Save the data when confirmed
                return result == DialogResult.Yes ? this.editControl.DataSaveNotify() : true;
            }
            return true;
        }

        /// <summary>
        /// Stop the voice playback
        /// </summary>
        public void StopPlaying()
        {
            if (this.editControl != null)
            {
                this.editControl.StopPlaying();
            }
        }

        /// <summary>
        /// Check whether the application data has data entered or not
        /// </summary>
        /// <returns>True: Yes / False: No</returns>
        public bool HasInputted()
        {
            bool result = false;
            Control.ControlCollection itemCollection = this.eventControlList.Items;
            for (int idx = 0; idx < itemCollection.Count; idx++)
            {
                ControlContainer container = itemCollection[idx] as ControlContainer;
                if (container != null && container.Content != null && container.Content is VoicePhraseItem && ((VoicePhraseItem)container.Content) != null)
                {
                    List<CommonData> pattern = ((VoicePhraseItem)container.Content).EditData.Pattern;
                    if (pattern != null)
                    {
                        for (int i = 0; i < pattern.Count; i++)
                        {
                            if (!String.IsNullOrEmpty(pattern[i].Voice) || !String.IsNullOrEmpty(pattern[i].Text))
                            {
                                result = true;
                                break;
                            }
                            
                        }
                        if (result)
                        {
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Add an item to the item control list, and set the event handler
        /// </summary>
        /// <param name="control">Control to add</param>
        private void AddEventItem(VoicePhraseItem control)
        {
            // Get voice phrase data of each category
            List<CommonData> _data = null;
            if (control.EditData.Type == DataType.STARTUP)
            {
                _data = DataManager.Instance.EditCharData.VoiceData.FixedPhrase.Startup;
            }
            else if (control.EditData.Type == DataType.UNDETECTED)
            {
                _data = DataManager.Instance.EditCharData.VoiceData.FixedPhrase.Undetected;
            }
            else if (control.EditData.Type == DataType.UNRECOGNIZABLE)
            {
                _data = DataManager.Instance.EditCharData.VoiceData.FixedPhrase.Unrecognizable;
            }
            else if (control.EditData.Type == DataType.INTERPRETED)
            {
                _data = DataManager.Instance.EditCharData.VoiceData.FixedPhrase.Interpreted;
            }
            else if (control.EditData.Type == DataType.REPLACE_STARTUP)
            {
                _data = DataManager.Instance.EditCharData.VoiceData.FixedPhrase.ReplaceStartup;
            }
            else if (control.EditData.Type == DataType.LOCKSCREEN_DISPLAY)
            {
                _data = DataManager.Instance.EditCharData.VoiceData.FixedPhrase.LockscreenDisplay;
            }
            else if (control.EditData.Type == DataType.TIMER_EXPIRE_ANNOUNCEMENT)
            {
                _data = DataManager.Instance.EditCharData.VoiceData.FixedPhrase.TimerExpireAnnouncement;
            }
            else if (control.EditData.Type == DataType.TIMER_EXPIRE_RINGING)
            {
                _data = DataManager.Instance.EditCharData.VoiceData.FixedPhrase.TimerExpireRinging;
            }
            else
            {
                return;
            }

            int PATTERN_NUM = control.EditData.Type == DataType.REPLACE_STARTUP ? _data.Count : 3;
            for (int i = 0; i < _data.Count; i++)
            {
                if (PATTERN_NUM <= i)
                {
                    break;
                }
                control.EditData.Pattern.Add(_data[i].Copy());
            }
            for (int i = control.EditData.Pattern.Count; i < PATTERN_NUM; i++)
            {
                control.EditData.Pattern.Add(new CommonData());
            }

            // Show fixed values
            int fixedWidth = 266;
            int fixedHeight = 30;

            ControlContainer newControl = this.eventControlList.AddContainerItem(control, fixedWidth, fixedHeight);
            newControl.ItemClick += this.ControlList_ItemClick;
            newControl.ItemKeyDown += this.ControlList_ItemKeyDown;
        }

        /// <summary>
        /// Select item
        /// Process updating the edit screen
        /// </summary>
        /// <param name="index">index</param>
        private void SelectControlListItem(int index)
        {
            // Stop the voice playback
            this.StopPlaying();

            if (0 <= this.selectedIndex && this.eventControlList.Items[this.selectedIndex] is ControlContainer)
            {
                ((ControlContainer)this.eventControlList.Items[this.selectedIndex]).IsSelected = false;
            }

            ControlContainer container = this.eventControlList.Items[index] as ControlContainer;

            if (container != null)
            {
                container.IsSelected = true;
                this.selectedIndex = index;

                VoicePhraseItem item = container.Content as VoicePhraseItem;
                if (item != null)
                {
                    if (item.EditData.Type == DataType.REPLACE_STARTUP)
                    {
                        this.editControl = new IdVoicePhraseEdit();
                    }
                    else if (item.EditData.Type == DataType.LOCKSCREEN_DISPLAY)
                    {
                        this.editControl = new VoiceEdit();
                    }
                    else if (item.EditData.Type == DataType.TIMER_EXPIRE_ANNOUNCEMENT)
                    {
                        this.editControl = new VoiceEdit(DataType.TIMER_EXPIRE_ANNOUNCEMENT);
                    }
                    else if (item.EditData.Type == DataType.TIMER_EXPIRE_RINGING)
                    {
                        this.editControl = new VoiceEdit(DataType.TIMER_EXPIRE_RINGING);
                    }
                    else
                    {
                        this.editControl = new VoicePhraseEdit();
                    }
                    this.editControl.EditData = item.EditData;
                    this.editControl.ChangeEmojiInput_voicePhraseEdit += editForm_ChangeEmojiInput;
                    this.editControl.SaveEvent += this.EditControl_SaveEvent;

                    if (this.editControl != null)
                    {
                        this.editControl.DataChanged = this.pnlEdit_DataChanged;
                    }

                    this.pnlEdit.Controls.Cast<Control>().ToList().ForEach(c => c.Dispose());
                    this.pnlEdit.Controls.Clear();
                    this.pnlEdit.Controls.Add((Control)this.editControl);
                }
            }
        }

        private void editForm_ChangeEmojiInput(object sender, EventArgs e)
        {
            this.emojiInputControlVoicePhrase = (sender as IVoicePhraseEdit).EmojiInputControlVoicePhraseEdit;
            if (this.ChangeEmojiInput_voicePhrase != null)
            {
                this.ChangeEmojiInput_voicePhrase(this, new EventArgs());
            }

        }

        /// <summary>
        /// Event handler when inputted data changed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void pnlEdit_DataChanged(object sender, EventArgs e)
        {
            this.OnDataChanged(null);
        }

        /// <summary>
        /// Save edit data
        /// </summary>
        /// <param name="setting">edit data</param>
        private void SaveVoicePhraseData(VoiceSetting setting)
        {
            if (setting.Type == DataType.STARTUP)
            {
                if (DataManager.Instance.EditCharData.VoiceData.FixedPhrase.Startup == null)
                {
                    DataManager.Instance.EditCharData.VoiceData.FixedPhrase.Startup = new List<CommonData>();
                }
                SaveCommonVoicePhraseData(DataManager.Instance.EditCharData.VoiceData.FixedPhrase.Startup, setting);
            }
            else if (setting.Type == DataType.UNDETECTED)
            {
                if (DataManager.Instance.EditCharData.VoiceData.FixedPhrase.Undetected == null)
                {
                    DataManager.Instance.EditCharData.VoiceData.FixedPhrase.Undetected = new List<CommonData>();
                }
                SaveCommonVoicePhraseData(DataManager.Instance.EditCharData.VoiceData.FixedPhrase.Undetected, setting);
            }
            else if (setting.Type == DataType.INTERPRETED)
            {
                if (DataManager.Instance.EditCharData.VoiceData.FixedPhrase.Interpreted == null)
                {
                    DataManager.Instance.EditCharData.VoiceData.FixedPhrase.Interpreted = new List<CommonData>();
                }
                SaveCommonVoicePhraseData(DataManager.Instance.EditCharData.VoiceData.FixedPhrase.Interpreted, setting);
            }
            else if (setting.Type == DataType.UNRECOGNIZABLE)
            {
                if (DataManager.Instance.EditCharData.VoiceData.FixedPhrase.Unrecognizable == null)
                {
                    DataManager.Instance.EditCharData.VoiceData.FixedPhrase.Unrecognizable = new List<CommonData>();
                }
                SaveCommonVoicePhraseData(DataManager.Instance.EditCharData.VoiceData.FixedPhrase.Unrecognizable, setting);
            }
            else if (setting.Type == DataType.REPLACE_STARTUP)
            {
                if (DataManager.Instance.EditCharData.VoiceData.FixedPhrase.ReplaceStartup == null)
                {
                    DataManager.Instance.EditCharData.VoiceData.FixedPhrase.ReplaceStartup = new List<CommonData>();
                }
                SaveCommonVoicePhraseData(DataManager.Instance.EditCharData.VoiceData.FixedPhrase.ReplaceStartup, setting);
            }
            else if (setting.Type == DataType.LOCKSCREEN_DISPLAY)
            {
                if (DataManager.Instance.EditCharData.VoiceData.FixedPhrase.LockscreenDisplay == null)
                {
                    DataManager.Instance.EditCharData.VoiceData.FixedPhrase.LockscreenDisplay = new List<CommonData>();
                }
                SaveCommonVoicePhraseData(DataManager.Instance.EditCharData.VoiceData.FixedPhrase.LockscreenDisplay, setting);
            }
            else if (setting.Type == DataType.TIMER_EXPIRE_ANNOUNCEMENT)
            {
                if (DataManager.Instance.EditCharData.VoiceData.FixedPhrase.TimerExpireAnnouncement == null)
                {
                    DataManager.Instance.EditCharData.VoiceData.FixedPhrase.TimerExpireAnnouncement = new List<CommonData>();
                }
                SaveCommonVoicePhraseData(DataManager.Instance.EditCharData.VoiceData.FixedPhrase.TimerExpireAnnouncement, setting);
            }
            else if (setting.Type == DataType.TIMER_EXPIRE_RINGING)
            {
                if (DataManager.Instance.EditCharData.VoiceData.FixedPhrase.TimerExpireRinging == null)
                {
                    DataManager.Instance.EditCharData.VoiceData.FixedPhrase.TimerExpireRinging = new List<CommonData>();
                }
                SaveCommonVoicePhraseData(DataManager.Instance.EditCharData.VoiceData.FixedPhrase.TimerExpireRinging, setting);
            }
        }
        private void SaveCommonVoicePhraseData(List<CommonData> data, VoiceSetting setting)
        {
            data.Clear();
            foreach (CommonData commonData in setting.Pattern.ToList())
            {
                CommonData _data = new CommonData();
                _data.Voice = commonData.Voice;
                _data.Text = commonData.Text;
                _data.Id = commonData.Id;
                data.Add(_data);
            }
        }

        /// <summary>
        /// Clean up the resource
        /// </summary>
        /// <param name="disposing">true: managed resources should be disposed / false: they should not</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ウィンドウ デザイナで生成されたコード

        /// <summary>Log group</summary>
        private System.Windows.Forms.TableLayoutPanel pnlEvent;
        /// <summary>Item list control</summary>
        private ControlList eventControlList;
        public System.Windows.Forms.Panel pnlEdit;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblComment;

        /// <summary>
        /// Initialization of designer support display required method - Do not edit the content of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoicePhrasePanel));
            this.pnlEvent = new System.Windows.Forms.TableLayoutPanel();
            this.eventControlList = new MachiCharTool.Controls.ControlList();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.lblComment = new System.Windows.Forms.Label();
            this.pnlEvent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEvent
            // 
            resources.ApplyResources(this.pnlEvent, "pnlEvent");
            this.pnlEvent.Controls.Add(this.eventControlList, 0, 1);
            this.pnlEvent.Controls.Add(this.pnlEdit, 1, 0);
            this.pnlEvent.Controls.Add(this.lblComment, 0, 0);
            this.pnlEvent.Name = "pnlEvent";
            // 
            // eventControlList
            //
            this.eventControlList.BackgroundImage = global::MachiCharTool.Properties.Resources.HeaderBar;
            resources.ApplyResources(this.eventControlList, "eventControlList");
            this.eventControlList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eventControlList.Conner = new System.Windows.Forms.Padding(0);
            this.eventControlList.IsEnableNextViewButton = true;
            this.eventControlList.IsEnablePrevViewButton = true;
            this.eventControlList.IsVisibleAddButton = false;
            this.eventControlList.IsVisibleDelButton = false;
            this.eventControlList.IsVisibleNextViewButton = false;
            this.eventControlList.IsVisiblePrevViewButton = false;
            this.eventControlList.Name = "eventControlList";
            // 
            // pnlEdit
            // 
            resources.ApplyResources(this.pnlEdit, "pnlEdit");
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEvent.SetRowSpan(this.pnlEdit, 2);
            // 
            // lblComment
            // 
            resources.ApplyResources(this.lblComment, "lblComment");
            this.lblComment.Name = "lblComment";
            // 
            // VoicePhrasePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlEvent);
            this.Name = "VoicePhrasePanel";
            resources.ApplyResources(this, "$this");
            this.pnlEvent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
