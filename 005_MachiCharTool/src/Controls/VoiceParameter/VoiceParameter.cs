/*
 * Edits the speed, pitch, volume, ID and password of the voice parameters held by DataManager for
 * the character being edited. ReinitDisp fills the inputs from that shared Parameter. After that,
 * every ValueChanged, LostFocus or password TextChanged goes through ParameterChanged, which
 * validates the text, corrects or reverts it, and commits it with SetVoiceParameterData. The old
 * fields remember the last committed text of each input, both to skip unchanged input and to
 * restore rejected input. Raw typing in a numeric box only marks the control modified and
 * notifies, and SaveNotify forces a final commit of all five inputs.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using MachiCharTool.Common;
using MachiCharTool.Messages;
using Message = MachiCharTool.Messages.Message;
using MachiCharTool.Data;

namespace MachiCharTool.Controls.VoiceParameter
{
    public partial class VoiceParameter : TabItemControl
    {
        /// <summary>
        /// True from a keystroke in a numeric box until the next commit through
        /// SetVoiceParameterData, which clears it.
        /// </summary>
        private bool isModified = false;
        public bool IsModified { get { return this.isModified; } }

        /// <summary>
        /// Last committed text per input; compared against the current text to skip work, and
        /// written back when input is rejected.
        /// </summary>
        private string oldSpeed = string.Empty;
        private string oldPitch = string.Empty;
        private string oldVolume = string.Empty;
        private string oldId = string.Empty;
        private string oldPassword = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VoiceParameter()
        {
            InitializeComponent();
        }
        /// <summary>
        /// ロード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VoiceParameter_Load(object sender, EventArgs e)
        {

            // Both ValueChanged and LostFocus route to ParameterChanged, so a value is validated
            // whether it changes by spinning or by typing and then leaving the box.
            txtSpeed.ValueChanged += new EventHandler(this.ParameterChanged);
            txtSpeed.LostFocus += new EventHandler(this.ParameterChanged);
            txtSpeed.TextChanged += new EventHandler(this.numericUpDown_TextChanged);

            txtPitch.ValueChanged += new EventHandler(this.ParameterChanged);
            txtPitch.LostFocus += new EventHandler(this.ParameterChanged);
            txtPitch.TextChanged += new EventHandler(this.numericUpDown_TextChanged);

            txtVolume.ValueChanged += new EventHandler(this.ParameterChanged);
            txtVolume.LostFocus += new EventHandler(this.ParameterChanged);
            txtVolume.TextChanged += new EventHandler(this.numericUpDown_TextChanged);

            txtId.ValueChanged += new EventHandler(this.ParameterChanged);
            txtId.LostFocus += new EventHandler(this.ParameterChanged);
            txtId.TextChanged += new EventHandler(this.numericUpDown_TextChanged);

            txtPassword.TextChanged += new EventHandler(this.ParameterChanged);

            // The counter shows how many characters are still allowed out of 16; for example, 10
            // typed leaves 6.
            this.lblCountPassword.Text = string.Format(Message.CAP_FAND_PERMIT_STR_CNT_H, 16 - this.txtPassword.Text.Length);
        }
        /// <summary>
        /// パスワードボックス文字表示切り替えチェックボックス値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void showPasswordCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // PasswordChar '\0' shows the text plainly, while '*' masks it.
            if (showPasswordCheckBox.Checked)
                txtPassword.PasswordChar = '\0';
            else
                txtPassword.PasswordChar = '*';
        }
        /// <summary>
        /// データ変更時イベント
        /// MascotPanelにて通知するために設置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_TextChanged(object sender, EventArgs e)
        {
            // Typing is only flagged and announced here; validation and storing wait for
            // ParameterChanged.
            this.isModified = true;
            OnDataChanged(e);
        }
        /// <summary>
        /// 表示の再初期化を行う
        /// </summary>
        public void ReinitDisp()
        {
            // The handlers held in DataChanged are removed while the inputs are refilled from the
            // stored data, and they are restored after the last step.
            EventHandler eHandler = this.DataChanged;
            this.DataChanged = null;

            Parameter param = DataManager.Instance.EditCharData.VoiceData.Parameter;
            // ReSetFloatValue is passed the stored text as the old value. It does nothing when the
            // box kept that text exactly, and otherwise validates and commits the box's text.
            this.txtSpeed.Text = param.Speed;
            this.ReSetFloatValue(this.txtSpeed, MachiCharDef.VoiceParameterDefault.Speed, param.Speed);
            this.oldSpeed = param.Speed;
            this.txtPitch.Text = param.Pitch;
            this.ReSetFloatValue(this.txtPitch, MachiCharDef.VoiceParameterDefault.Pitch, param.Pitch);
            this.oldPitch = param.Pitch;
            this.txtVolume.Text = param.Volume;
            this.ReSetFloatValue(this.txtVolume, MachiCharDef.VoiceParameterDefault.Volume, param.Volume);
            this.oldVolume = param.Volume;
            this.txtId.Text = param.Id;
            this.ReSetIntValue(this.txtId, MachiCharDef.VoiceParameterDefault.Id, param.Id);
            this.oldId = param.Id;
            this.txtPassword.Text = param.Password;
            this.oldPassword = param.Password;
            this.lblCountPassword.Text = string.Format(Message.CAP_FAND_PERMIT_STR_CNT_H, 16 - this.txtPassword.Text.Length);

            // Each reload returns the password box to masked display.
            this.showPasswordCheckBox.Checked = false;
            this.showPasswordCheckBox.CheckState = CheckState.Unchecked;
            this.txtPassword.PasswordChar = '*';

            this.DataChanged = eHandler;
        }
        /// <summary>
        /// 数値変更
        /// </summary>
        protected void ParameterChanged(object sender, EventArgs e)
        {
            Control target = sender as Control;
            
            // Each branch handles one input and returns; a sender that matches none of them does
            // nothing.
            if (sender == this.txtSpeed)
            {
                this.ReSetFloatValue(this.txtSpeed, MachiCharDef.VoiceParameterDefault.Speed, this.oldSpeed);
                return;
            }
            if (sender == this.txtPitch)
            {
                this.ReSetFloatValue(this.txtPitch, MachiCharDef.VoiceParameterDefault.Pitch, this.oldPitch);
                return;
            }
            if (sender == this.txtVolume)
            {
                this.ReSetFloatValue(this.txtVolume, MachiCharDef.VoiceParameterDefault.Volume, this.oldVolume);
                return;
            }
            if (sender == this.txtId)
            {
                this.ReSetIntValue(this.txtId, MachiCharDef.VoiceParameterDefault.Id, this.oldId);
                return;
            }
            if (sender == this.txtPassword)
            {
                string pass = txtPassword.Text;
                bool err = false;
                int sp = txtPassword.SelectionStart;
                if (!string.IsNullOrEmpty(pass))
                {
                    // The label text, with ASCII or full-width colons removed, names the field in
                    // the error message; for example, "Password:" becomes "Password".
                    string item = Regex.Replace(this.lblPassword.Text, @"[:：]", "").Trim();
                    
                    // The length check runs first, so text that is both too long and not
                    // alphanumeric reports only the length error. An empty password skips both
                    // checks and is committed.
                    if (!ErrorCheckUtil.IsByteLength(pass, 16))
                    {
                        MachiCharMethod.ShowMessageBox(ErrorMessage.ERRDLGMSG_PASSWORD_STR_OVER,
                                        Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        err = true;
                    }                    
                    else if (!ErrorCheckUtil.IsNormalWidthAlphaNumeric(pass))
                    {
                        MachiCharMethod.ShowMessageBox(string.Format(Message.ERRMSG_FAND_PROHIBITSTR_HAN, item),
                                        Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        err = true;
                    }

                }
                if (!err)
                {
                    SetVoiceParameterData(target);
                    this.lblCountPassword.Text = string.Format(Message.CAP_FAND_PERMIT_STR_CNT_H, 16 - this.txtPassword.Text.Length);
                }
                else
                {
                    // The handler is detached while the old password is restored, so the
                    // assignment does not re-enter this method and validate again.
                    this.txtPassword.TextChanged -= new EventHandler(this.ParameterChanged);
                    this.txtPassword.Text = this.oldPassword;
                    this.txtPassword.TextChanged += new EventHandler(this.ParameterChanged);
                    // The caret goes back one place from where it was, for example from 5 to 4,
                    // and never below 0.
                    this.txtPassword.SelectionStart = Math.Max(sp - 1, 0);
                    this.txtPassword.SelectionLength = 0;
                }
                return;
            }
        }
        /// <summary>
        /// データ保存時における通達
        /// </summary>
        public bool SaveNotify()
        {
            // Each numeric box is rewritten from its Value with two decimals (for example, 1.5
            // becomes "1.50") and then committed through ParameterChanged; the ID and password are
            // committed as they are.
            this.txtSpeed.Text = this.txtSpeed.Value.ToString("F2");
            this.ParameterChanged(this.txtSpeed, null);

            this.txtPitch.Text = this.txtPitch.Value.ToString("F2");
            this.ParameterChanged(this.txtPitch, null);

            this.txtVolume.Text = this.txtVolume.Value.ToString("F2");
            this.ParameterChanged(this.txtVolume, null);

            this.ParameterChanged(this.txtId, null);

            this.ParameterChanged(this.txtPassword, null);

            // The result is true on every path.
            return true;
        }
        /// <summary>
        /// Checks run in this order: unchanged text does nothing; empty text becomes the default
        /// with two decimals; text failing the format or pattern check reverts to oldValue; text
        /// outside the range is clamped. Every path except the first commits through
        /// SetVoiceParameterData, which also updates the matching old value.
        /// </summary>
        private void ReSetFloatValue(Control target, float defaultValue, string oldValue)
        {
            string value = target.Text;

            // 前と値が変わっていない時は処理を行わない
            if (target.Text == oldValue)
                return;

            // 未入力の場合、デフォルトにする
            if (string.IsNullOrEmpty(value))
            {
                target.Text = defaultValue.ToString("F2");
                
                // データを設定する
                this.SetVoiceParameterData(target);
                return;
            }

            // 数値フォーマットチェック
            if (!ErrorCheckUtil.CheckFloatFormat(value))
            {
                // 変更前の値を設定する
                target.Text = oldValue;
                
                // データを設定する
                this.SetVoiceParameterData(target);
                return;
            }
            // 正規表現チェック
            if (!ErrorCheckUtil.CheckFloatRegExp(value))
            {
                // 変更前の値を設定する
                target.Text = oldValue;
                
                // データを設定する
                this.SetVoiceParameterData(target);
                return;
            }
            // ターゲットに対して最小、最大値チェック
            float[] values = this.GetTargetMinMaxValue(target);
            // values[0] is the minimum and values[1] the maximum. With bounds of 0.5 and 2.0,
            // "2.5" becomes "2.00" and "0.1" becomes "0.50".
            if (!ErrorCheckUtil.CheckFloatRange(value, values[0], values[1]))
            {
                if (float.Parse(value) < values[0])
                    target.Text = values[0].ToString("F2");
                else
                    target.Text = values[1].ToString("F2");

                // データを設定する
                this.SetVoiceParameterData(target);
                return;
            }

            // データを設定する
            this.SetVoiceParameterData(target);
        }

        /// <summary>
        /// Follows the same steps as ReSetFloatValue but uses the integer checks and has no range
        /// step. The default is written with float ToString, so 1 becomes "1".
        /// </summary>
        private void ReSetIntValue(Control target, float defaultValue, string oldValue)
        {
            string value = target.Text;

            // 前と値が変わっていない時は処理を行わない
            if (target.Text == oldValue)
                return;

            // 未入力の場合、デフォルトにする
            if (string.IsNullOrEmpty(value))
            {
                target.Text = defaultValue.ToString();

                // データを設定する
                this.SetVoiceParameterData(target);
                return;
            }

            // 数値フォーマットチェック
            if (!ErrorCheckUtil.CheckIntFormat(value))
            {
                // 変更前の値を設定する
                target.Text = oldValue;

                // データを設定する
                this.SetVoiceParameterData(target);
                return;
            }
            // 正規表現チェック
            if (!ErrorCheckUtil.CheckIntRegExp(value))
            {
                // 変更前の値を設定する
                target.Text = oldValue;

                // データを設定する
                this.SetVoiceParameterData(target);
                return;
            }

            // データを設定する
            this.SetVoiceParameterData(target);
        }
        /// <summary>
        /// 音声の各パラメータデータを設定する
        /// </summary>
        private void SetVoiceParameterData(Control target)
        {
            // Writes the box text into the shared Parameter, records it as the new old value,
            // clears isModified and raises OnDataChanged with null arguments. An unknown target
            // stores nothing but still notifies.
            Parameter data = DataManager.Instance.EditCharData.VoiceData.Parameter;

            if (target == this.txtSpeed)
            {
                data.Speed = this.txtSpeed.Text;
                this.oldSpeed = this.txtSpeed.Text;
            }
            else if (target == this.txtPitch)
            {
                data.Pitch = this.txtPitch.Text;
                this.oldPitch = this.txtPitch.Text;
            }
            else if (target == this.txtVolume)
            {
                data.Volume = this.txtVolume.Text;
                this.oldVolume = this.txtVolume.Text;
            }
            else if (target == this.txtId)
            {
                data.Id = this.txtId.Text;
                this.oldId = this.txtId.Text;
            }
            else if (target == this.txtPassword)
            {
                data.Password = this.txtPassword.Text;
                this.oldPassword = this.txtPassword.Text;
            }

            this.isModified = false;
            this.OnDataChanged(null);
        }

        /// <summary>
        /// Returns a two-element array of minimum then maximum for the given box, or two zeros for
        /// any other control.
        /// </summary>
        private float[] GetTargetMinMaxValue(Control target)
        {
            if (target == this.txtSpeed)
                return MachiCharDef.VoiceParameteMinMax.Speed;
            if (target == this.txtPitch)
                return MachiCharDef.VoiceParameteMinMax.Pitch;
            if (target == this.txtVolume)
                return MachiCharDef.VoiceParameteMinMax.Volume;
            if (target == this.txtId)
                return MachiCharDef.VoiceParameteMinMax.Id;

            return new float[2];            
        }
    }
}
