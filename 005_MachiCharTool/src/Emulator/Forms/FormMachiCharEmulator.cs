/*
 * Plays mascot data in a phone mock, under conditions picked on two panels. The form passes the
 * data to both panels. Their buttons call RunEmulation, which first applies the chosen phone and
 * display size. The basic or event panel then fills the shared condition, and a new
 * EmulatorControl runs on a deep copy of the data inside the mock panel. A phone change, a reload,
 * closing and errors all dispose the current emulator through StopEmulation first, so the form
 * holds at most one emulator. If the data's phone is missing from the phone list, an error is
 * shown and the form closes.
 */
using System;
using System.Windows.Forms;
using MachiCharTool.Common;
using MachiCharTool.Data;
using MachiCharTool.Emulator.Controls;
using MachiCharTool.Emulator.Data;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Emulator.Forms
{
    /// <summary>
    /// エミュレータ画面。条件パネルで選んだ条件でマチキャラを再生する。
    /// </summary>
    public partial class FormMachiCharEmulator : Form
    {
        /// <summary>エミュレート対象のデータ</summary>
        private MachiCharData emulateData;

        /// <summary>
        /// エミュレート条件。両パネルは選ばれたイベントの項目だけを書き込むので、一つを使い続ける。
        /// </summary>
        private EmulateCondition condition = new EmulateCondition();

        /// <summary>実行中のエミュレータ</summary>
        private EmulatorControl emulator;

        /// <summary>
        /// エミュレータ画面のコンストラクタ
        /// </summary>
        /// <param name="data">エミュレート対象のデータ</param>
        public FormMachiCharEmulator(MachiCharData data)
        {
            InitializeComponent();
            // The data is stored in the form and both panels before any handler is hooked up.
            SetEmulateData(data);
            this.btnPanel.Text = Message.EMU_BTN_PANEL_CLOSE;
            // Both basic-panel buttons start a normal run; only the event panel's button forces
            // its event.
            this.panelBasic.btnExecEmulate.Click += (s, e) => RunEmulation(false);
            this.panelBasic.btnVoiceExecEmulate.Click += (s, e) => RunEmulation(false);
            this.panelEvent.btnForceExecEmulate.Click += (s, e) => RunEmulation(true);
            // The panel selects its phone during its own Load, before the zoom has an item selected.
            this.panelBasic.cmbPhoneKind.SelectedIndexChanged += (s, e) => ApplyPhoneCondition();
            // A change in either combo box applies the phone condition again at once, which also
            // stops any emulator that is running.
            this.panelBasic.cmbDispSize.SelectedIndexChanged += (s, e) => ApplyPhoneCondition();
        }

        /// <summary>
        /// 編集後のデータでエミュレータを読み込み直す
        /// </summary>
        /// <param name="data">エミュレート対象のデータ</param>
        public void ReloadEmulator(MachiCharData data)
        {
            // Disposes the run built from the old data before the new data is stored.
            StopEmulation();
            SetEmulateData(data);
            // The combo boxes are reset only when the new phone is known; otherwise CheckPhone has
            // already queued the close.
            if (CheckPhone())
            {
                this.panelBasic.ResetComboBoxes();
                this.panelEvent.ResetComboBoxes();
            }
        }

        /// <summary>
        /// Keeps the form and both panels on the same data object, which is the one cloned for the
        /// next run.
        /// </summary>
        private void SetEmulateData(MachiCharData data)
        {
            this.emulateData = data;
            this.panelBasic.EmulateData = data;
            this.panelEvent.EmulateData = data;
        }

        private void FormMachiCharEmulator_Load(object sender, EventArgs e)
        {
            // The result is ignored here: on an unknown phone, CheckPhone shows the error and
            // queues the close itself.
            CheckPhone();
        }

        private void FormMachiCharEmulator_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopEmulation();
            // PhoneCondition is set only in ApplyPhoneCondition, on the way to initializing the
            // mock panel, so the panel is cleared only once a phone has been applied.
            if (this.condition.PhoneCondition != null)
            {
                this.mockPanel.ClearImage();
            }
        }

        /// <summary>
        /// 条件パネルの表示切替
        /// </summary>
        private void btnPanel_Click(object sender, EventArgs e)
        {
            this.panelCondition.Visible = !this.panelCondition.Visible;
            // The button shows the action the next click will take: close while the panel is
            // visible, open while it is hidden.
            this.btnPanel.Text = this.panelCondition.Visible ? Message.EMU_BTN_PANEL_CLOSE : Message.EMU_BTN_PANEL_OPEN;
        }

        /// <summary>
        /// データの機種が機種一覧にない場合はメッセージを出して画面を閉じる
        /// </summary>
        private bool CheckPhone()
        {
            // Looks for an exact name match in the phone list; when one is found, nothing else
            // happens.
            if (DataManager.Instance.PhoneDataList.Exists(q => q.Name == this.emulateData.Phone))
            {
                return true;
            }
            ShowError(Message.EMU_ERR_NOT_FOUND_TARGET_MODEL);
            // Close is posted with BeginInvoke instead of called directly, so the form closes
            // after the current Load or ReloadEmulator handler has returned.
            this.BeginInvoke(new MethodInvoker(this.Close));
            return false;
        }

        /// <summary>
        /// 選ばれた機種と表示サイズをエミュレート条件とモックに設定する
        /// </summary>
        private bool ApplyPhoneCondition()
        {
            // Stopping first means a phone or size change never leaves an emulator running with
            // the old screen settings.
            StopEmulation();
            PhoneData phone = DataManager.Instance.PhoneDataList.Find(q => q.Name == (string)this.panelBasic.cmbPhoneKind.SelectedItem);
            // A null selection or an unlisted name gives null here. Either case, or a width,
            // height or inch size of zero or less, is reported, and the condition keeps its
            // previous phone.
            if (phone == null || phone.Pix_Width <= 0 || phone.Pix_Height <= 0 || phone.Inch_Disp <= 0)
            {
                ShowError(Message.EMU_ERR_INVALID_PHONE_SETTING);
                return false;
            }
            this.condition.PhoneCondition = new PhoneCondition(phone.Pix_Width, phone.Pix_Height, phone.Inch_Disp);
            // With no size selected, the previous Magnification stays.
            string size = (string)this.panelBasic.cmbDispSize.SelectedItem;
            if (size != null)
            {
                // "50%" gives 0.5, read the way the mascot's resize menu reads its items.
                this.condition.Magnification = int.Parse(size.Substring(0, size.IndexOf("%"))) / 100.0f;
            }
            // The mock panel gets OnError as its error callback.
            this.mockPanel.Initialize(this.condition, OnError);
            return true;
        }

        /// <summary>
        /// エミュレーションを実行する
        /// </summary>
        /// <param name="force">イベント強制実行の場合はtrue</param>
        private void RunEmulation(bool force)
        {
            // Applying the phone also stops the previous run; a bad phone setting has already been
            // reported, so nothing more is done.
            if (!ApplyPhoneCondition())
            {
                return;
            }
            try
            {
                // Forced runs take their settings from the event panel and other runs from the
                // basic panel; the condition is passed by ref, so the panel may also replace it.
                if (force)
                {
                    this.panelEvent.SetEmulateCondition(ref this.condition);
                }
                else
                {
                    this.panelBasic.SetEmulateCondition(ref this.condition);
                }
                // The readers change the data they read, so every run gets its own copy. The
                // control is shown only after it has run, as it cannot paint before.
                this.emulator = new EmulatorControl(OnError);
                this.emulator.RunEmulation(this.condition, this.emulateData.DeepClone());
                this.mockPanel.DispContent = this.emulator;
                // The state text comes from the same panel that filled the condition.
                this.lblCurrentState.Text = force ? this.panelEvent.GetlblCurrentStateText() : this.panelBasic.GetlblCurrentStateText();
            }
            catch (Exception ex)
            {
                // Any failure goes through OnError, which disposes an emulator that was already
                // created.
                OnError(ex);
            }
        }

        /// <summary>
        /// エミュレーションを停止して破棄する
        /// </summary>
        private void StopEmulation()
        {
            // The null check lets this be called repeatedly, for example from OnError and then
            // again from FormClosing.
            if (this.emulator != null)
            {
                this.emulator.Dispose();
                this.emulator = null;
            }
            this.lblCurrentState.Text = string.Empty;
        }

        /// <summary>
        /// エラー発生時の処理。描画中にも呼ばれるので、先に停止してから一度だけ知らせる。
        /// </summary>
        private void OnError(Exception ex)
        {
            StopEmulation();
            // OutOfMemoryException gets its own message; every other exception gets the generic
            // failure message.
            ShowError(ex is OutOfMemoryException ? Message.EMU_ERR_NOT_ENOUGH_MEMORY : Message.EMU_ERR_FAILED_TO_EXECUTE);
        }

        private void ShowError(string text)
        {
            MachiCharMethod.ShowMessageBox(this, text, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
