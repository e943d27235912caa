/*
 * A settings panel that turns the user's radio-button, combo-box and date choices into an
 * emulation condition and a matching status-label text. A caller first assigns EmulateData,
 * because the Load handler fills the combo boxes from that data and from DataManager's phone list.
 * The three display-type radio buttons go through ChangeSettingControl, which shows, hides and
 * moves the event group boxes; the constructor saves the home-mode layout so it can be put back
 * later. When the user runs an emulation, SetEmulateCondition and GetlblCurrentStateText read the
 * same radio buttons in parallel if/else chains, so a new event needs a branch in both.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using System.Xml.Serialization;

using MachiCharTool.Common;
using MachiCharTool.Data;
using MachiCharTool.Emulator.Data;
using MachiCharTool.Messages;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Emulator.Controls
{
    public partial class ConditionPanelBasic : UserControl
    {
        #region 定数

        /// <summary>
        /// Height of the home-mode event box, saved by the constructor; the app-mode layout shrinks
        /// the box, and home mode restores it from this value.
        /// </summary>
        private int boxExecEmulateDefHeight;
        /// <summary>
        /// Location of the home-mode event box; it is also reused as the place where the voice
        /// event box is shown.
        /// </summary>
        private Point boxExecEmulateDefPoint;
        /// <summary>
        /// Home-mode location of the run button, which app mode moves up.
        /// </summary>
        private Point btnExecEmulateDefPoint;
        #endregion

        #region リソース

        /// <summary>
        /// Maps each season's display string to its months. The four lists cover all twelve months
        /// once each, with December, January and February under winter, so every picker month
        /// matches exactly one key.
        /// </summary>
        private static Dictionary<string, List<int>> seasonList = new Dictionary<string, List<int>>()
        {
            {Message.CMB_SEASON_SPRING, new List<int>(){3, 4, 5}},
            {Message.CMB_SEASON_SUMMER, new List<int>(){6, 7, 8}},
            {Message.CMB_SEASON_AUTUMN, new List<int>(){9, 10, 11}},
            {Message.CMB_SEASON_WINTER, new List<int>(){12, 1, 2}},
        };
        #endregion

        #region メンバ変数

        /// <summary>
        /// Source data for the combo boxes and the encircled and shake checks. It is only set
        /// through the write-only property, and every init method dereferences it without a null
        /// check.
        /// </summary>
        private MachiCharData emulateData;
        #endregion

        #region プロパティ
        /// <summary>
        /// Write-only property; it must be assigned before the control loads or ResetComboBoxes is
        /// called.
        /// </summary>
        public MachiCharData EmulateData { set { emulateData = value; } }
        #endregion

        #region イベント

        #region constractor
        /// <summary>
        /// Builds the designer controls and saves the home-mode layout values.
        /// </summary>
        public ConditionPanelBasic()
        {
            InitializeComponent();
            // These reads must come after InitializeComponent, because the sizes and positions
            // only come from the resources once that has run.
            boxExecEmulateDefHeight = boxExecEmulate.Height;
            boxExecEmulateDefPoint = boxExecEmulate.Location;
            btnExecEmulateDefPoint = btnExecEmulate.Location;


            // カスタムの表示切替えボタンは非表示
            rdoVoice.Visible = false;
        }
        #endregion

        #region イベント
        /// <summary>
        /// Sets the panel's starting state: combo contents first, then home mode, then default
        /// values for the date, time and event choices.
        /// </summary>
        private void PanelBasicEmulate_Load(object sender, EventArgs e)
        {
            // Needs emulateData set already; the information, conversation, shake and phone boxes
            // are all filled from it.
            ResetComboBoxes();

            // Setting Checked in code does not raise the Click handler, so the layout switch is
            // called directly on the next line.
            rdoHome.Checked = true;
            ChangeSettingControl(EmulateCondition.EmulationType.HOME);
            // Selects the first of the three size entries loaded from the resources.
            cmbDispSize.SelectedIndex = 0;

            // Replaces the designer default of 65535 with 1.
            nupUnreadNum.Value = 1;
            // A value that differs from the designer's minimum date raises ValueChanged, which
            // fills the season and weekday labels.
            dtpCondition.Value = DateTime.Now;
            nupHour.Value = 0;
            nupMinute.Value = 0;
            rdoDefault.Checked = true;
            btnExecEmulate.Enabled = true;

            // Preselects the first voice event so the voice chain always has a checked button if
            // the voice mode is ever shown.
            rdoVoiceStartup.Checked = true;
        }

        /// <summary>
        /// Shared Click handler for the three display-type buttons; it matches the sender by
        /// control name and switches the layout.
        /// </summary>
        private void rdoDispType_Click(object sender, EventArgs e)
        {
            RadioButton click = sender as RadioButton;
            if (click.Name == rdoHome.Name)
            {
                ChangeSettingControl(EmulateCondition.EmulationType.HOME);
            }
            else if (click.Name == rdoApp.Name)
            {
                ChangeSettingControl(EmulateCondition.EmulationType.APP);
                // App mode leaves only the run button active in the event box, so it is re-enabled
                // here in case another part of the program disabled it.
                this.btnExecEmulate.Enabled = true;
            }
            else if (click.Name == rdoVoice.Name)
            {
                ChangeSettingControl(EmulateCondition.EmulationType.VOICE);
            }
        }

        /// <summary>
        /// Recalculates both labels from the picker's current value whenever it changes.
        /// </summary>
        private void dtpCondition_ValueChanged(object sender, EventArgs e)
        {
            this.lblSeasonData.Text = this.GetSeasonString();
            this.lblWeekData.Text = this.GetDayOfWeekString();
        }

        /// <summary>
        /// Shared Leave handler for the hour, minute and unread-count spinners. If the user clears
        /// the text, it resets the spinner to 0.
        /// </summary>
        private void nupControl_Leave(object sender, EventArgs e)
        {
            NumericUpDown input = sender as NumericUpDown;
            if (String.Empty == input.Text)
            {
                input.Value = 0;
                // Writing Text as well makes sure the box shows "0" even when Value was already 0,
                // because assigning an unchanged Value does not refresh the text.
                input.Text = input.Value.ToString();
            }
        }
        #endregion

        #region public関数
        /// <summary>
        /// ComboBoxを初期化します
        /// </summary>
        public void ResetComboBoxes()
        {
            // Each call clears its box before refilling it, so calling this again rebuilds the
            // lists from the current emulateData without duplicate items.
            InitPhoneCondition();
            InitInformationNo(cmbInfoNo);
            InitConversationNo(cmbConversationNo);
            InitShakeId(cmbShake);
            // The charge box starts on the position given by ChargeType.MIDDLE; the other three
            // start on their first entry.
            InitCombBox(cmbCharge, EmulateCondition.ChargeType.EventList, EmulateCondition.ChargeType.MIDDLE);
            InitCombBox(cmbBatteryTemperature, EmulateCondition.BatteryTemperatureType.EventList, 0);
            InitCombBox(cmbIlluminance, EmulateCondition.IlluminanceType.EventList, 0);
            InitCombBox(cmbWeather, EmulateCondition.WeatherType.EventList, 0);
        }

        /// <summary>
        /// エミュレート条件をセットします
        /// </summary>
        /// <param name="condition">エミュレート条件</param>
        public void SetEmulateCondition(ref MachiCharTool.Emulator.Data.EmulateCondition condition)
        {
            // Only fields for the chosen mode and event are written to the ref condition; every
            // other field keeps whatever value the caller passed in.
            if (this.rdoHome.Checked)
            {
                // エミュレートー条件ー設定
                condition.Emulation = EmulateCondition.EmulationType.HOME;
                // The date part comes from the picker and the time from the spinners, with seconds
                // set to zero; for example, hour 7 and minute 5 give 07:05:00 on the picked day.
                condition.Date = new DateTime(
                    this.dtpCondition.Value.Year,
                    this.dtpCondition.Value.Month,
                    this.dtpCondition.Value.Day,
                    (int)(nupHour.Value),
                    (int)(nupMinute.Value),
                    0);

                if (this.rdoDefault.Checked)
                {
                    condition.Event = EmulateCondition.EventType.DEFAULT;
                }
                else if (this.rdoAlarm.Checked)
                {
                    condition.Event = EmulateCondition.EventType.ALARM;
                }
                else if (this.rdoSchedule.Checked)
                {
                    condition.Event = EmulateCondition.EventType.SCHEDULE;
                }
                else if (this.rdoAbsence.Checked)
                {
                    condition.Event = EmulateCondition.EventType.ABSENCE;
                }
                else if (this.rdoReceiveMail.Checked)
                {
                    condition.Event = EmulateCondition.EventType.RECEIVED;
                }
                else if (this.rdoUnread.Checked)
                {
                    condition.Event = EmulateCondition.EventType.UNREAD;
                    // The spinner allows 0 to 65535, so the count always fits in an int.
                    condition.UnreadCount = (int)(this.nupUnreadNum.Value);
                }
                else if (this.rdoInformation.Checked)
                {
                    condition.Event = EmulateCondition.EventType.INFORMATION;
                    // Stores the two-digit text shown in the box, such as "07", not a number; it
                    // is null when the list is empty and nothing is selected.
                    condition.EventNumber = (string)this.cmbInfoNo.SelectedItem;
                }
                else if (this.rdoHeadset.Checked)
                {
                    condition.Event = EmulateCondition.EventType.HEADSET;
                }
                else if (this.rdoCharge.Checked)
                {
                    condition.Event = EmulateCondition.EventType.CHARGE;
                    // Stores the combo position, not a dictionary key; GetlblCurrentStateText
                    // looks up the same position as a key in EventList.
                    condition.ChargeIndex = cmbCharge.SelectedIndex;
                }
                else if (this.rdoBatteryTemperature.Checked)
                {
                    condition.Event = EmulateCondition.EventType.BATTERY_TEMPERATURE;
                    condition.BatteryTemperatureIndex = cmbBatteryTemperature.SelectedIndex;
                }
                else if (this.rdoIlluminance.Checked)
                {
                    condition.Event = EmulateCondition.EventType.ILLUMINANCE;
                    condition.IlluminanceIndex = cmbIlluminance.SelectedIndex;
                }
                else if (this.rdoShake.Checked)
                {
                    condition.Event = EmulateCondition.EventType.SHAKE;
                    // Shake IDs are drawn at the moment the condition is built, so two runs with
                    // the same count may get different IDs.
                    condition.ShakeIDList = this.PickShakeIds();
                }
                else if (this.rdoWeather.Checked)
                {
                    condition.Event = EmulateCondition.EventType.WEATHER;
                    condition.WeatherIndex = cmbWeather.SelectedIndex;
                }
                else if (this.rdoScreenOn.Checked)
                {
                    condition.Event = EmulateCondition.EventType.SCREEN_ON;
                }
                else if (this.rdoEncircled.Checked)
                {
                    // ENCIRCLED is only sent when the data contains at least one scenario for that
                    // event.
                    if (emulateData.Event.Encircled != null &&
                        emulateData.Event.Encircled.BaseDataList.Count > 0)
                    {
                        condition.Event = EmulateCondition.EventType.ENCIRCLED;
                    }
                    else
                    {
                        // シナリオが存在しない場合は情報取得にしておく
                        condition.Event = EmulateCondition.EventType.INFORMATION;
                    }
                }
            }
            else if (this.rdoApp.Checked)
            {
                // App mode sets only the emulation type; the date and event fields stay as they
                // were.
                condition.Emulation = EmulateCondition.EmulationType.APP;
            }
            else if (this.rdoVoice.Checked)
            {
                condition.Emulation = EmulateCondition.EmulationType.VOICE;
                condition.Date = new DateTime(
                    this.dtpCondition.Value.Year,
                    this.dtpCondition.Value.Month,
                    this.dtpCondition.Value.Day,
                    (int)(nupHour.Value),
                    (int)(nupMinute.Value),
                    0);
                if (this.rdoVoiceStartup.Checked)
                {
                    condition.Event = EmulateCondition.EventType.STARTUP;
                }
                else if (this.rdoVoiceAccept.Checked)
                {
                    condition.Event = EmulateCondition.EventType.ACCEPT;
                }
                else if (this.rdoVoiceInterpreting.Checked)
                {
                    condition.Event = EmulateCondition.EventType.INTERPRETING;
                }
                else if (this.rdoVoiceMachiCharRead.Checked)
                {
                    condition.Event = EmulateCondition.EventType.MACHICHARREAD;
                    // Uses a safe cast, so an empty conversation list gives a null EventNumber.
                    condition.EventNumber = this.cmbConversationNo.SelectedItem as string;
                }
                else if (this.rdoVoiceInterpreted.Checked)
                {
                    condition.Event = EmulateCondition.EventType.INTERPRETED;
                }
                else if (this.rdoVoiceUnrecognizable.Checked)
                {
                    condition.Event = EmulateCondition.EventType.UNRECOGNIZABLE;
                }
                else if (this.rdoVoiceRecognizing.Checked)
                {
                    condition.Event = EmulateCondition.EventType.RECOGNIZING;
                }
                else if (this.rdoVoiceUndetected.Checked)
                {
                    condition.Event = EmulateCondition.EventType.UNDETECTED;
                }
                else if (this.rdoVoiceReplaceStartup.Checked)
                {
                    condition.Event = EmulateCondition.EventType.REPLACE_STARTUP;
                }
                else if (this.rdoLockscreenDisplay.Checked)
                {
                    condition.Event = EmulateCondition.EventType.LOCKSCREEN_DISPLAY;
                }
                else if (this.rdoTimerExpireAnnouncement.Checked)
                {
                    condition.Event = EmulateCondition.EventType.TIMER_EXPIRE_ANNOUNCEMENT;
                }
                else if (this.rdoTimerExpireRinging.Checked)
                {
                    condition.Event = EmulateCondition.EventType.TIMER_EXPIRE_RINGING;
                }
            }
        }

        /// <summary>
        /// Builds the status text: the running prefix followed by the label of the checked mode or
        /// event. Events that have a combo box add its selected entry after a space.
        /// </summary>
        public string GetlblCurrentStateText()
        {
            string result = Message.EMU_LBL_STATE_RUN;
            if (rdoHome.Checked)
            {
                if (rdoDefault.Checked)
                {
                    result += Message.EV_LBL_TYPE_DEFAULT;
                }
                else if (rdoAlarm.Checked)
                {
                    result += Message.EV_LBL_TYPE_ALARM;
                }
                else if (rdoSchedule.Checked)
                {
                    result += Message.EV_LBL_TYPE_SCHEDULE;
                }
                else if (rdoAbsence.Checked)
                {
                    result += Message.EV_LBL_TYPE_ABSENCE;
                }
                else if (rdoReceiveMail.Checked)
                {
                    result += Message.EV_LBL_TYPE_RECEIVED;
                }
                else if (rdoUnread.Checked)
                {
                    result += Message.EV_LBL_TYPE_UNREAD;
                }
                else if (rdoInformation.Checked)
                {
                    result += Message.EV_LBL_TYPE_INFORMATION;
                }
                else if (rdoHeadset.Checked)
                {
                    result += Message.EV_LBL_TYPE_HEADSET;
                }
                else if (rdoCharge.Checked)
                {
                    // Uses SelectedIndex as a key in EventList, so the dictionary keys must be
                    // 0..n-1 in the same order as its values, which InitCombBox loads by position.
                    // For example, if the user picks the third entry, key 2 must hold that same
                    // text.
                    result += string.Format("{0} {1}",
                        Message.EV_LBL_TYPE_CHARGE,
                        EmulateCondition.ChargeType.EventList[cmbCharge.SelectedIndex]);
                }
                else if (rdoBatteryTemperature.Checked)
                {
                    result += string.Format("{0} {1}",
                        Message.EV_LBL_TYPE_BATTERY_TEMPERATURE,
                        EmulateCondition.BatteryTemperatureType.EventList[cmbBatteryTemperature.SelectedIndex]);
                }
                else if (rdoIlluminance.Checked)
                {
                    result += string.Format("{0} {1}",
                        Message.EV_LBL_TYPE_ILLUMINANCE,
                        EmulateCondition.IlluminanceType.EventList[cmbIlluminance.SelectedIndex]);
                }
                else if (rdoShake.Checked)
                {
                    result += Message.EV_LBL_TYPE_SHAKE;
                }
                else if (rdoWeather.Checked)
                {
                    result += string.Format("{0} {1}",
                        Message.EV_LBL_TYPE_WEATHER,
                        EmulateCondition.WeatherType.EventList[cmbWeather.SelectedIndex]);
                }
                else if (rdoScreenOn.Checked)
                {
                    result += Message.EV_LBL_TYPE_SCREEN_ON;
                }
                else if (rdoEncircled.Checked)
                {
                    result += Message.EV_LBL_TYPE_ENCIRCLED;
                }
            }
            else if (rdoApp.Checked)
            {
                // App mode appends one fixed label and does not look at any event buttons.
                result += Message.EMU_LBL_APP_DISP;
            }
            else if (rdoVoice.Checked)
            {
                // The check order here differs from SetEmulateCondition, but the voice buttons
                // share one group box, so at most one of them is checked.
                if (this.rdoVoiceAccept.Checked)
                {
                    result += Message.SCREEN_VOICEACCEPT;
                }
                else if (this.rdoVoiceInterpreting.Checked)
                {
                    result += Message.SCREEN_INTERPRETING;
                }
                else if (this.rdoVoiceMachiCharRead.Checked)
                {
                    result += Message.SCREEN_MACHICHARREAD;
                }
                else if (this.rdoVoiceInterpreted.Checked)
                {
                    result += Message.SCREEN_INTERPRETED;
                }
                else if (this.rdoVoiceUnrecognizable.Checked)
                {
                    result += Message.SCREEN_UNRECOGNIZABLE;
                }
                else if (this.rdoVoiceRecognizing.Checked)
                {
                    result += Message.SCREEN_RECOGNIZING;
                }
                else if (this.rdoVoiceStartup.Checked)
                {
                    result += Message.SCREEN_STARTUP;
                }
                else if (this.rdoVoiceUndetected.Checked)
                {
                    result += Message.SCREEN_UNDETECTED;
                }
                else if (this.rdoVoiceReplaceStartup.Checked)
                {
                    result += Message.SCREEN_REPLACE_STARTUP;
                }
                else if (this.rdoLockscreenDisplay.Checked)
                {
                    result += Message.SCREEN_LOCKSCREEN_DISPLAY;
                }
                else if (this.rdoTimerExpireAnnouncement.Checked)
                {
                    result += Message.SCREEN_TIMER_EXPIRE_ANNOUNCEMENT;
                }
                else if (this.rdoTimerExpireRinging.Checked)
                {
                    result += Message.SCREEN_TIMER_EXPIRE_RINGING;
                }
            }
            return result;
        }
        #endregion

        #region privateメソッド 初期化
        /// <summary>
        /// Fills the phone box with unique names from DataManager and selects the name saved in
        /// emulateData, or the first entry if that name is not found.
        /// </summary>
        private void InitPhoneCondition()
        {
            this.cmbPhoneKind.Items.Clear();
            foreach (var i in DataManager.Instance.PhoneDataList)
            {
                // Several phone entries can share a name; only the first one is added, so each
                // name appears once.
                if (this.cmbPhoneKind.Items.Contains(i.Name) == false)
                {
                    this.cmbPhoneKind.Items.Add(i.Name);
                }
            }
            // Matches by exact string against the names just added; -1 means the saved phone is
            // not in the list.
            int phoneIndex = this.cmbPhoneKind.Items.IndexOf(this.emulateData.Phone);
            if (phoneIndex != -1)
            {
                this.cmbPhoneKind.SelectedIndex = phoneIndex;
            }
            else
            {
                this.cmbPhoneKind.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Fills the box with each information entry's action number as a two-digit string, in list
        /// order. For example, ActionNo "7" gives "07" and "012" gives "12". The box is turned off
        /// when the list is empty.
        /// </summary>
        private void InitInformationNo(ComboBox cmb)
        {
            // int.Parse throws if any ActionNo is not a whole number, so the stored values must be
            // numeric.
            int[] eventNo = emulateData.Event.InformationList.Select(x => int.Parse(x.ActionNo)).ToArray();
            cmb.Items.Clear();
            for (int i = 0; i < eventNo.Count(); ++i)
            {
                cmb.Items.Add(eventNo[i].ToString("00"));
            }
            if (0 < cmb.Items.Count)
            {
                cmb.SelectedIndex = 0;
                cmb.Enabled = true;
                return;
            }
            cmb.Enabled = false;
        }

        /// <summary>
        /// Same approach as InitInformationNo, but for conversation event numbers, and some numbers
        /// are skipped.
        /// </summary>
        private void InitConversationNo(ComboBox cmb)
        {
            int[] eventNo = emulateData.Event.ConversationList.Select(x => int.Parse(x.EventNo)).ToArray();
            cmb.Items.Clear();
            for (int i = 0; i < eventNo.Length; ++i)
            {
                // Numbers 97, 98 and 99 are excluded from the list, so they can never be chosen
                // for the conversation event.
                if (97 != eventNo[i]
                    && 98 != eventNo[i]
                    && 99 != eventNo[i])
                {
                    cmb.Items.Add(eventNo[i].ToString("00"));
                }
            }
            if (0 < cmb.Items.Count)
            {
                cmb.SelectedIndex = 0;
                cmb.Enabled = true;
                return;
            }
            cmb.Enabled = false;
        }

        /// <summary>
        /// Offers one choice per shake event, counting from 1. The box is turned off when there are
        /// no shake events or the list is null.
        /// </summary>
        private void InitShakeId(ComboBox cmb)
        {
            cmb.Items.Clear();
            if (this.emulateData.Event.ShakeEventList != null)
            {
                for (int i = 0; i < this.emulateData.Event.ShakeEventList.Count; ++i)
                {
                    // These items are counts starting at 1, not shake IDs, and
                    // PickShakeIds reads them back as a number.
                    cmb.Items.Add((i + 1).ToString());
                    // Caps the list at five choices however many shake events exist; for example,
                    // eight events give "1" to "5".
                    if(cmb.Items.Count >= 5)
                    {
                        break;
                    }
                }
            }
            if (0 < cmb.Items.Count)
            {
                cmb.SelectedIndex = 0;
                cmb.Enabled = true;
                return;
            }
            cmb.Enabled = false;
        }

        /// <summary>
        /// Loads a fixed event dictionary in its enumeration order and selects a position.
        /// </summary>
        private void InitCombBox(ComboBox cmb, Dictionary<int, string> items, int selectIndex)
        {
            cmb.Items.Clear();
            // The values are added in the dictionary's enumeration order, and selectIndex is read
            // as a list position. It must be smaller than the number of entries, or setting
            // SelectedIndex throws.
            cmb.Items.AddRange(items.Values.ToArray());
            cmb.SelectedIndex = selectIndex;
        }
        #endregion

        #region privateメソッド コントロールの表示/有効
        /// <summary>
        /// Shows or hides the event controls for the mode and moves the group boxes. Home restores
        /// the saved layout, app shrinks the event box down to just the run button, and voice swaps
        /// in the voice box.
        /// </summary>
        private void ChangeSettingControl(EmulateCondition.EmulationType type)
        {
            // Every home-only radio button and combo box follows this flag, so app and voice modes
            // hide all of them together.
            bool homeChecked = ((type == EmulateCondition.EmulationType.HOME) ? true : false);

            rdoDefault.Visible = homeChecked;
            rdoAlarm.Visible = homeChecked;
            rdoSchedule.Visible = homeChecked;
            rdoAbsence.Visible = homeChecked;
            rdoReceiveMail.Visible = homeChecked;
            rdoInformation.Visible = homeChecked;
            rdoUnread.Visible = homeChecked;
            nupUnreadNum.Visible = homeChecked;
            cmbInfoNo.Visible = homeChecked;
            rdoHeadset.Visible = homeChecked;
            rdoCharge.Visible = homeChecked;
            rdoBatteryTemperature.Visible = homeChecked;
            rdoIlluminance.Visible = homeChecked;
            rdoScreenOn.Visible = homeChecked;
            rdoShake.Visible = homeChecked;
            rdoEncircled.Visible = homeChecked;
            cmbBatteryTemperature.Visible = homeChecked;
            cmbCharge.Visible = homeChecked;
            cmbIlluminance.Visible = homeChecked;
            cmbShake.Visible = homeChecked;
            cmbWeather.Visible = homeChecked;
            rdoWeather.Visible = homeChecked;
            if (homeChecked)
            {
                boxDateTimeSetting.Visible = true;
                boxExecEmulate.Visible = true;
                boxExecVoiceEmulate.Visible = false;

                // Undoes any app-mode shrink by using the values saved in the constructor, not the
                // current size.
                this.boxExecEmulate.Height = boxExecEmulateDefHeight;
                this.boxExecEmulate.Location = boxExecEmulateDefPoint;
                this.btnExecEmulate.Location = btnExecEmulateDefPoint;
            }
            else
            {
                if (type == EmulateCondition.EmulationType.APP)
                {
                    boxDateTimeSetting.Visible = false;
                    boxExecEmulate.Visible = true;
                    boxExecVoiceEmulate.Visible = false;

                    // Cuts the height by the gap between the first event button and the run
                    // button, then moves the button up into that gap. For example, a height of 300
                    // with the button at Y 260 and the first radio at Y 20 becomes 60, and the
                    // button moves to Y 20.
                    boxExecEmulate.Height = (boxExecEmulate.Height - (btnExecEmulate.Location.Y - rdoDefault.Location.Y));
                    // Moves the event box up into the space left by the hidden date-time box.
                    boxExecEmulate.Location = new Point(boxExecEmulate.Location.X, boxDateTimeSetting.Location.Y);

                    btnExecEmulate.Location = new Point(btnExecEmulate.Location.X, rdoDefault.Location.Y);
                }
                else if (type == EmulateCondition.EmulationType.VOICE)
                {
                    boxExecEmulate.Visible = false;
                    boxExecVoiceEmulate.Visible = true;
                    boxDateTimeSetting.Visible = true;
                    // Puts the voice box where the event box sits in home mode, so the two share
                    // the same space.
                    boxExecVoiceEmulate.Location = boxExecEmulateDefPoint;
                }
            }
        }
        #endregion

        #region privateメソッド 補助
        /// <summary>
        /// Returns the season key whose month list contains the picker's month; for example, month
        /// 1 returns the winter key.
        /// </summary>
        private string GetSeasonString()
        {
            string result = String.Empty;
            foreach (var sel in seasonList)
            {
                if (sel.Value.Contains(this.dtpCondition.Value.Month))
                {
                    result = sel.Key;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the full weekday name of the picked date in the current culture's format, or an
        /// empty string if the DateTime cannot be built.
        /// </summary>
        private string GetDayOfWeekString()
        {
            string result = String.Empty;
            try
            {
                result = new DateTime(this.dtpCondition.Value.Year, this.dtpCondition.Value.Month, this.dtpCondition.Value.Day).ToString("dddd");
            }
            catch (ArgumentOutOfRangeException)
            {
                result = String.Empty;
            }
            return result;
        }

        /// <summary>
        /// Returns the shake IDs for the number chosen in the shake box. If that number equals the
        /// number of shake events, all IDs are returned in list order; otherwise that many IDs are
        /// drawn at random.
        /// </summary>
        private List<string> PickShakeIds()
        {
            // The items are numeric strings from InitShakeId; with nothing selected the count is
            // 0.
            int shakeCount = (this.cmbShake.SelectedItem == null) ? 0 : int.Parse(this.cmbShake.SelectedItem as string);
            List<string> result = new List<string>();
            string shakeId = null;
            // Example: with four shake events and "4" chosen, all four IDs are returned in order;
            // with eight events and "3" chosen, three IDs are drawn at random.
            if (this.emulateData.Event.ShakeEventList != null && this.emulateData.Event.ShakeEventList.Count == shakeCount)
            {
                result = this.emulateData.Event.ShakeEventList.Select(q => q.ShakeId).ToList();
            }
            else
            {
                // Draws with repetition but keeps only IDs not yet in the result. The loop ends
                // once shakeCount distinct ShakeId values have been collected.
                while (shakeCount > result.Count)
                {
                    shakeId = this.emulateData.Event.ShakeEventList[MachiCharDef.RandomObject.Next(0, this.emulateData.Event.ShakeEventList.Count)].ShakeId;
                    if (!result.Contains(shakeId))
                    {
                        result.Add(shakeId);
                    }
                }
            }
            return result;
        }
        #endregion
        #endregion
    }
}
