/*
 * Builds a panel where the user picks an event kind, any sub-choices and one row of an event list,
 * and the panel then shows which condition rows apply and whether forced emulation may run.
 * Choosing a kind clears gridEventList and fills it with base rows followed by replace rows taken
 * from the held emulate data. Selecting a row runs gridEventList_CellMouseClick, which sends the
 * row index to a SetXxxEventCondList method; that method asks an IsXxxCondDisp check and then adds
 * rows to gridCondition through AddEventCondition. The checks set both buttons through
 * DispEventCondList. EmulateData must be assigned before Load, and SetEmulateCondition and
 * GetlblCurrentStateText read the same combo and grid state back for the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using MachiCharTool.Data;
using MachiCharTool.Emulator.Data;
using MachiCharTool.Controls.Condition;

namespace MachiCharTool.Emulator.Controls
	{
		/// <summary>
		/// イベント条件出力サンプル入力パネル
		/// </summary>
		public partial class ConditionPanelEvent : UserControl
		{
			#region field

			// イベント一覧の高さ
			private int boxEventListDefHeight;

            // データ詳細の高さ
            private int gridConditionDefHeight;

            // エミュレートデータ
            private MachiCharTool.Data.MachiCharData emulateData;

			#endregion

			#region イベント
			#region イベント種別

			/// <summary>
			/// Indices into cmbEventKind. Every switch in this class compares
			/// cmbEventKind.SelectedIndex against these values, so the order of entries in the
			/// eventKind array has to match them one for one.
			/// </summary>
			private const int EVENT_KIND_DEFAULT = 0;	//デフォルト

			private const int EVENT_KIND_ALARM = 1;	//アラーム（目覚まし）

			private const int EVENT_KIND_SCHEDULE = 2;	//予定

			private const int EVENT_KIND_ABSENCE = 3;	//不在着信

			private const int EVENT_KIND_RECEIVED = 4;	//未読メール

			private const int EVENT_KIND_EVACUATING = 5;	//避難勧告

			private const int EVENT_KIND_EVACUATED = 6;	//避難指示

			private const int EVENT_KIND_UNREAD = 7;	//メール着信

			private const int EVENT_KIND_INFORMATION = 8;	//情報

			private const int EVENT_KIND_WEATHER = 9;	//天気

			private const int EVENT_KIND_HEADSET = 10;	//ヘッドセットマイクON/OFF

			private const int EVENT_KIND_CHARGE = 11;	//充電

			private const int EVENT_KIND_BATTERY_TEMPERATURE = 12;	//バッテリー温度

			private const int EVENT_KIND_ILLUMINANCE = 13;	//照度センサ

			private const int EVENT_KIND_SCREEN_ON = 14;	//スクリーンON

			private const int EVENT_KIND_SHAKE = 15;	// 振動検出

			private const int EVENT_KIND_ENCIRCLED = 16;	//津波予報

			private const int EVENT_KIND_STARTUP = 17;	//起動

			private const int EVENT_KIND_ACCEPT = 18;	//発話受付

			private const int EVENT_KIND_RECOGNIZING = 19;	//音声認識中

			private const int EVENT_KIND_INTEREPRETING = 20;	//言語処理中

			private const int EVENT_KIND_UNDETECTED = 21;	//音声未検出

			private const int EVENT_KIND_UNRECOGNIZABLE = 22;	//言語未認識

			private const int EVENT_KIND_UNINTERPRETED = 23;	//発話解釈不能

			/// <summary>
			/// Conversation entries map to EventType.MACHICHARREAD in
			/// GetEventTypeFromSelectedIndex, and their child numbers come from ConversationList.
			/// </summary>
			private const int EVENT_KIND_CONVERSATION = 24;	//会話操作メニュー

			/// <summary>
			/// This kind fills cmbVoicePattern from voicePatternReplace rather than from
			/// voicePattern.
			/// </summary>
			private const int EVENT_KIND_REPLACE_STARTUP = 25;	//音声分岐起動

			/// <summary>
			/// Lock screen and the two timer kinds list one fixed default row instead of rows read
			/// from the emulate data.
			/// </summary>
			private const int EVENT_KIND_LOCKSCREEN_DISPLAY = 26;	//ロック画面

			private const int EVENT_KIND_TIMER_EXPIRE_ANNOUNCEMENT = 27;	//タイマーしたことの予告

			private const int EVENT_KIND_TIMER_EXPIRE_RINGING = 28;	//タイマー時刻に鳴ると予告したことのお知らせ


			/// <summary>
			/// イベント種別
			/// </summary>
			private static string[] eventKind = new string[]
			{
				MachiCharTool.Messages.Message.EV_LBL_TYPE_DEFAULT,
				MachiCharTool.Messages.Message.EV_LBL_TYPE_ALARM,
				MachiCharTool.Messages.Message.EV_LBL_TYPE_SCHEDULE,
				MachiCharTool.Messages.Message.EV_LBL_TYPE_ABSENCE,
				MachiCharTool.Messages.Message.EV_LBL_TYPE_RECEIVED,
				MachiCharTool.Messages.Message.EV_LBL_TYPE_EVACUATING,
				MachiCharTool.Messages.Message.EV_LBL_TYPE_EVACUATED,
				MachiCharTool.Messages.Message.EV_LBL_TYPE_UNREAD,
				MachiCharTool.Messages.Message.EV_LBL_TYPE_INFORMATION,
				MachiCharTool.Messages.Message.EV_LBL_TYPE_WEATHER,
				MachiCharTool.Messages.Message.EV_LBL_TYPE_HEADSET,
				MachiCharTool.Messages.Message.EV_LBL_TYPE_CHARGE,
				MachiCharTool.Messages.Message.EV_LBL_TYPE_BATTERY_TEMPERATURE,
				MachiCharTool.Messages.Message.EV_LBL_TYPE_ILLUMINANCE,
				MachiCharTool.Messages.Message.EV_LBL_TYPE_SCREEN_ON,
				MachiCharTool.Messages.Message.EV_LBL_TYPE_SHAKE,
				MachiCharTool.Messages.Message.EV_LBL_TYPE_ENCIRCLED
			};
			#endregion

			#region 起動種別

			/// <summary>
			/// Indices into cmbActionKind. actionKind lists only the first three labels while
			/// shakeActionKind lists all six, so REMOVE, EVACUATING and EVACUATED can be chosen
			/// only while the shake kind is active.
			/// </summary>
			private const int ACT_KIND_SLIDE = 0;	//スライド

			private const int ACT_KIND_FIX = 1;	//固定

			private const int ACT_KIND_RANDOM = 2;	//ランダム

			private const int ACT_KIND_REMOVE = 3;	//解除

			private const int ACT_KIND_EVACUATING = 4;	//避難勧告

			private const int ACT_KIND_EVACUATED = 5;	//避難指示

			/// <summary>
			/// アクション種別
			/// </summary>
			private static string[] actionKind = new string[]
			{
                MachiCharTool.Messages.Message.EMU_LBL_PTN_SLIDE,
                MachiCharTool.Messages.Message.EMU_LBL_PTN_FIX,
                MachiCharTool.Messages.Message.EMU_LBL_PTN_RANDOM
			};
			#endregion

			#region 音声分岐認識パターン

			/// <summary>
			/// 音声パターン種別
			/// </summary>
			private static string[] voicePattern = new string[]
			{
				MachiCharTool.Messages.Message.FIXED_PHRASE_PATTERN1,
				MachiCharTool.Messages.Message.FIXED_PHRASE_PATTERN2,
				MachiCharTool.Messages.Message.FIXED_PHRASE_PATTERN3
			};

			#endregion

			#region 振動検出

			/// <summary>
			/// 振動検出
			/// </summary>
			private static string[] shakeActionKind = new string[]
			{
				MachiCharTool.Messages.Message.EMU_LBL_PTN_SLIDE,
				MachiCharTool.Messages.Message.EMU_LBL_PTN_FIX,
				MachiCharTool.Messages.Message.EMU_LBL_PTN_RANDOM,
				MachiCharTool.Messages.Message.EMU_LBL_PTN_REMOVE,
				MachiCharTool.Messages.Message.EV_LBL_TYPE_EVACUATING,
				MachiCharTool.Messages.Message.EV_LBL_TYPE_EVACUATED
			};

			#endregion

            #region 音声パターン（避難指示用）

            /// <summary>
            /// 音声パターン種別（避難指示用）
            /// </summary>
            private static string[] voicePatternReplace = new string[]
            {
            };

            #endregion

            #endregion

            /// <summary>
            /// エミュレートデータ
            /// </summary>
            public MachiCharTool.Data.MachiCharData EmulateData
            {
                // Write-only: the panel keeps this reference and reads it on every kind change,
                // row selection and combo rebuild. ResetComboBoxes rebuilds the child and shake
                // combos from whatever data is held at that moment.
                set
                {
                    this.emulateData = value;
                }
            }

            /// <summary>
			/// コンストラクタ
			/// </summary>
			public ConditionPanelEvent()
			{
				// Has to run first, because the default heights read below belong to controls that
				// InitializeComponent creates and sizes from the resources.
				InitializeComponent();

                // Heights with the condition grid shown. Collapsing subtracts the grid height from
                // the box height: a 300-pixel box holding a 120-pixel grid shrinks to 180, and
                // showing the grid restores 300.
                this.boxEventListDefHeight = this.boxEventList.Height;
                this.gridConditionDefHeight = this.gridCondition.Height;
			}

			/// <summary>
			/// Kind index handled by the previous run of cmbEventKind_SelectedIndexChanged, or -1
			/// before the first run. When the same kind is processed again after a child-number
			/// change, comparing against it lets the handler keep the child list and its selection.
			/// </summary>
			private int selectedKindIndex = -1;
			/// <summary>
			/// Row of gridEventList whose conditions were last shown. gridEventList_CellMouseClick
			/// returns early while the selected row equals it, so each handler that changes what a
			/// row means sets it to -1 to force a refresh.
			/// </summary>
			private int selectedEventIndex = -1;

			/// <summary>
			/// 読み込み
			/// </summary>
			private void PanelEventEmulate_Load(object sender, EventArgs e)
			{
                // Assigning SelectedIndex 0 after Clear raises cmbEventKind_SelectedIndexChanged,
                // so the default kind's rows are built during Load and emulateData has to be
                // present by then.
                this.cmbEventKind.Items.Clear();
                this.cmbEventKind.Items.AddRange(ConditionPanelEvent.eventKind);
                this.cmbEventKind.SelectedIndex = 0;

                // Assigning index 0 raises cmbActionKind_SelectedIndexChanged, which resets
                // selectedEventIndex and refreshes the condition grid for whatever row is
                // selected.
                this.cmbActionKind.Items.Clear();
                this.cmbActionKind.Items.AddRange(ConditionPanelEvent.actionKind);
                this.cmbActionKind.SelectedIndex = 0;

                // Only the charge, battery temperature, illuminance and weather kinds fill and
                // show this combo, each through InitCombBox.
                this.cmbDuplicatedKind.Items.Clear();
                this.cmbDuplicatedKind.Visible = false;

                // Shake IDs are listed here and again in ResetComboBoxes; the combo stays hidden
                // until the shake kind makes it visible.
                this.InitCmbShake();
                this.cmbShakeId.Visible = false;

                // 避難指示起動分はテキストを取得
                for(int i = 0; i < ConditionPanelEvent.voicePatternReplace.Length; i++)
                {
                    ConditionPanelEvent.voicePatternReplace[i] = string.Format(MachiCharTool.Messages.Message.FIXED_PHRASE_PATTERN_N, i + 1);
                }

                // Fills cmbVoicePattern with the regular phrase patterns and selects the first, so
                // the combo already has a selection when a voice kind is first chosen.
                this.InitcmbVoicePattern(MachiCharTool.Emulator.Data.EmulateCondition.EventType.STARTUP);

                // データ詳細を非表示
                this.boxEventList.Height = this.boxEventListDefHeight - this.gridConditionDefHeight;
                // The panel starts collapsed; checking btnCondDisp restores the full height
                // through SetgridConditionVisiblity.
                this.gridCondition.Visible = false;

                // イベント実行の位置をイベント一覧の高さに合わせて調整する
                this.boxForceExecEmulate.Location = new System.Drawing.Point(this.boxForceExecEmulate.Location.X, this.boxEventList.Location.Y + this.boxEventList.Height + 6);
            }

            /// <summary>
            /// イベント種別変更
            /// </summary>
            private void cmbEventKind_SelectedIndexChanged(object sender, EventArgs e)
			{
				// Rows of the previous kind go first: the SetXxxEventKind helpers only append to
				// gridEventList and never clear it, so without this the lists of two kinds would
				// pile up.
				this.gridEventList.Rows.Clear();

				// The handler is also entered with a null sender from
				// cmbChildNo_SelectedIndexChanged and ResetComboBoxes, so the current
				// SelectedIndex, not the event arguments, decides what is built.
				int index = this.cmbEventKind.SelectedIndex;

				// Each case sets which extra combos are visible and then lists rows; the cases
				// hide cmbChildNo and cmbVoicePattern themselves, while the helpers they call show
				// or hide cmbActionKind, cmbDuplicatedKind and cmbShakeId.
				switch(index)
				{

					// The default kind hides every sub-combo except the action combo and resets
					// that combo to slide, fix and random at index 0.
					case ConditionPanelEvent.EVENT_KIND_DEFAULT:
                        this.cmbChildNo.Visible = false;
                        this.cmbVoicePattern.Visible = false;
                        this.cmbDuplicatedKind.Visible = false;
                        this.cmbShakeId.Visible = false;
                        this.InitCombBox(this.cmbActionKind, ConditionPanelEvent.actionKind, 0);
                        // SetDefEventKind reads Event.Default directly, so the emulate data has to
                        // carry a Default event.
                        this.SetDefEventKind();
						break;

					case ConditionPanelEvent.EVENT_KIND_ALARM:
                        this.cmbChildNo.Visible = false;
                        this.cmbVoicePattern.Visible = false;
                        // SetCommonEventKind picks its overload by the static type of the property
                        // passed; both overloads list base rows then replace rows and, when the
                        // event is null or has no base data, fall back to an entry numbered "00".
                        this.SetCommonEventKind(this.emulateData.Event.Alarm);
						break;

					case ConditionPanelEvent.EVENT_KIND_SCHEDULE:
                        this.cmbChildNo.Visible = false;
                        this.cmbVoicePattern.Visible = false;
                        this.SetCommonEventKind(this.emulateData.Event.Schedule);
						break;

					case ConditionPanelEvent.EVENT_KIND_ABSENCE:
                        this.cmbChildNo.Visible = false;
                        this.cmbVoicePattern.Visible = false;
                        this.SetCommonEventKind(this.emulateData.Event.Absence);
						break;

					case ConditionPanelEvent.EVENT_KIND_RECEIVED:
                        this.cmbChildNo.Visible = false;
                        this.cmbVoicePattern.Visible = false;
                        this.SetCommonEventKind(this.emulateData.Event.ReceiveMail);
						break;

					case ConditionPanelEvent.EVENT_KIND_UNREAD:
                        this.cmbVoicePattern.Visible = false;

                        // On re-entry from cmbChildNo_SelectedIndexChanged the kind is unchanged,
                        // and rebuilding the list here would reset the selection to the first item
                        // and lose the number the user just picked.
                        if (this.selectedKindIndex != ConditionPanelEvent.EVENT_KIND_UNREAD)
                        {
                            // イベントリストからのコンボボックスに対しての連続操作は何もしない
                            this.InitcmbChildNo(MachiCharTool.Emulator.Data.EmulateCondition.EventType.UNREAD);
                        }

                        // An empty child list means UnreadMailList had no entries; the else branch
                        // then shows information data instead.
                        if (0 < this.cmbChildNo.Items.Count)
                        {
                            // Child items are two-digit strings such as "03"; int.Parse turns them
                            // back into the UnreadCnt values that InitcmbChildNo formatted.
                            int unreadNum = int.Parse((string)this.cmbChildNo.SelectedItem);

                            // SingleOrDefault yields null when no entry has the count and throws
                            // when two entries share it; a null result adds no rows, so the list
                            // stays empty.
                            MachiCharTool.Data.UnreadMailEvent unreadMailEvent = this.emulateData.Event.UnreadMailList
                                .Where(x => x.UnreadCnt == unreadNum)
                                .SingleOrDefault();

                            if (unreadMailEvent != null)
                            {
                                this.SetCommonEventKind(unreadMailEvent);
                            }
                        }
                        else
                        {
                            // With no unread-mail entries the action combo is hidden and the first
                            // entry of InformationList is listed in its place.
                            this.cmbActionKind.Visible = false;
                            this.SetCommonEventKind(this.emulateData.Event.InformationList[0]);
                        }

						break;

					case ConditionPanelEvent.EVENT_KIND_INFORMATION:
                        this.cmbVoicePattern.Visible = false;

                        // Same guard as the unread case: the information child list is rebuilt
                        // only when the kind actually changes.
                        if (this.selectedKindIndex != ConditionPanelEvent.EVENT_KIND_INFORMATION)
                        {
                            // イベントリストからのコンボボックスに対しての連続操作は何もしない
                            this.InitcmbChildNo(MachiCharTool.Emulator.Data.EmulateCondition.EventType.INFORMATION);
                        }

                        if (0 < this.cmbChildNo.Items.Count)
                        {
                            // The selected child string is compared with ActionNo; InitcmbChildNo
                            // built the items by parsing ActionNo and formatting it with two
                            // digits.
                            string selectInfoNo = (string)this.cmbChildNo.SelectedItem;

                            MachiCharTool.Data.InformationEvent infoEvent = this.emulateData.Event.InformationList
                                .Where(x => x.ActionNo == selectInfoNo)
                                .SingleOrDefault();

                            if (infoEvent != null)
                            {
                                this.SetCommonEventKind(infoEvent);
                            }
                        }
                        else
                        {
                            // No information entries: the action combo is hidden and
                            // DispEventCondList(false, true) disables both the detail toggle and
                            // the force-run button.
                            this.cmbActionKind.Visible = false;
                            this.DispEventCondList(false, true);
                        }
						break;

					case ConditionPanelEvent.EVENT_KIND_EVACUATING:
                        this.cmbChildNo.Visible = false;
                        this.cmbVoicePattern.Visible = false;
                        this.SetCommonEventKind(this.emulateData.Event.Evacuating);
						break;

					case ConditionPanelEvent.EVENT_KIND_EVACUATED:
                        this.cmbChildNo.Visible = false;
                        this.cmbVoicePattern.Visible = false;
                        this.SetCommonEventKind(this.emulateData.Event.Evacuated);
						break;

                    case ConditionPanelEvent.EVENT_KIND_ENCIRCLED:
                        this.cmbChildNo.Visible = false;
                        this.cmbVoicePattern.Visible = false;
                        this.SetCommonEventKind(this.emulateData.Event.Encircled);
                        break;

                    case ConditionPanelEvent.EVENT_KIND_STARTUP:
                        this.cmbChildNo.Visible = false;
                        // Startup fills the regular phrase patterns and shows the voice combo;
                        // SetEmulateCondition later copies its index into FixedPhraseIndex.
                        this.InitcmbVoicePattern(MachiCharTool.Emulator.Data.EmulateCondition.EventType.STARTUP);
                        this.cmbVoicePattern.Visible = true;
                        this.SetCommonEventKind(this.emulateData.Event.Startup);
						break;

					case ConditionPanelEvent.EVENT_KIND_ACCEPT:
                        this.cmbChildNo.Visible = false;
                        this.cmbVoicePattern.Visible = false;
                        this.SetCommonEventKind(this.emulateData.Event.Startup);
						break;

					case ConditionPanelEvent.EVENT_KIND_RECOGNIZING:
                        this.cmbChildNo.Visible = false;
                        this.cmbVoicePattern.Visible = false;
                        this.SetCommonEventKind(this.emulateData.Event.Recognizing);
						break;

					case ConditionPanelEvent.EVENT_KIND_INTEREPRETING:
                        this.cmbChildNo.Visible = false;
                        this.cmbVoicePattern.Visible = false;
                        this.SetCommonEventKind(this.emulateData.Event.Processing);
						break;

					case ConditionPanelEvent.EVENT_KIND_UNDETECTED:
						// 音声未検出
                        this.cmbChildNo.Visible = false;
                        // Undetected, unrecognizable and uninterpreted keep their data as
                        // conversation entries 99, 98 and 97, which is why InitcmbChildNo leaves
                        // those numbers out of the conversation child list.
                        this.InitcmbVoicePattern(MachiCharTool.Emulator.Data.EmulateCondition.EventType.UNDETECTED);
                        this.cmbVoicePattern.Visible = true;

						// (99).ToString() gives "99", which is compared with EventNo as a string;
						// SingleOrDefault gives null when no such entry exists.
						MachiCharTool.Data.ConversationEvent dtUnDetect = this.emulateData.Event.ConversationList
							.Where(x => x.EventNo == (99).ToString())
							.SingleOrDefault();

						if (dtUnDetect != null)
						{
                            this.SetCommonEventKind(dtUnDetect);
						}
						else
						{
                            // The cast selects the VoiceCommonEvent overload, whose null branch
                            // falls back to conversation "00" with base data, or else to one
                            // default row with emulation allowed.
                            this.SetCommonEventKind((MachiCharTool.Data.VoiceCommonEvent)null);
						}

						break;

					case ConditionPanelEvent.EVENT_KIND_UNRECOGNIZABLE:
						// 言語未認識
                        this.cmbChildNo.Visible = false;
                        this.InitcmbVoicePattern(MachiCharTool.Emulator.Data.EmulateCondition.EventType.UNRECOGNIZABLE);
                        this.cmbVoicePattern.Visible = true;

						MachiCharTool.Data.ConversationEvent dtUn = this.emulateData.Event.ConversationList
							.Where(x => x.EventNo == (98).ToString())
							.SingleOrDefault();

						if (dtUn != null)
						{
                            this.SetCommonEventKind(dtUn);
						}
						else
						{
                            this.SetCommonEventKind((MachiCharTool.Data.VoiceCommonEvent)null);
						}

						break;

					case ConditionPanelEvent.EVENT_KIND_UNINTERPRETED:
						// 言語解析不能応答
                        this.cmbChildNo.Visible = false;
                        this.InitcmbVoicePattern(MachiCharTool.Emulator.Data.EmulateCondition.EventType.INTERPRETED);
                        this.cmbVoicePattern.Visible = true;
						MachiCharTool.Data.ConversationEvent dtUndef = this.emulateData.Event.ConversationList
							.Where(x => x.EventNo == (97).ToString())
							.SingleOrDefault();

						if (dtUndef != null)
						{
                            this.SetCommonEventKind(dtUndef);
						}
						else
						{
                            this.SetCommonEventKind((MachiCharTool.Data.VoiceCommonEvent)null);
						}

						break;

					case ConditionPanelEvent.EVENT_KIND_CONVERSATION:
                        this.cmbVoicePattern.Visible = false;

                        // Compares event types rather than raw indices; the effect matches the
                        // index guards above, keeping the child list when the conversation kind is
                        // processed again.
                        if (EmulateCondition.EventType.MACHICHARREAD != this.GetEventTypeFromSelectedIndex(this.selectedKindIndex))
                        {
                            // イベントリストからのコンボボックスに対しての連続操作は何もしない
                            this.InitcmbChildNo(MachiCharTool.Emulator.Data.EmulateCondition.EventType.MACHICHARREAD);
                        }

                        if (0 < this.cmbChildNo.Items.Count)
                        {
                            string selectInfoNo = (string)this.cmbChildNo.SelectedItem;

                            // The child list holds "00" and the numbers other than 97 to 99, so
                            // this lookup finds either the restart entry or an ordinary
                            // conversation entry.
                            MachiCharTool.Data.ConversationEvent dt = this.emulateData.Event.ConversationList
                                .Where(x => x.EventNo == selectInfoNo)
                                .SingleOrDefault();

                            if (dt != null)
                            {
                                this.SetCommonEventKind(dt);
                            }
                            else
                            {
                                this.SetCommonEventKind((MachiCharTool.Data.VoiceCommonEvent)null);
                            }
                        }
                        else
                        {
                            // Without child numbers the action combo is hidden and emulation is
                            // blocked, with no detail toggle.
                            this.cmbActionKind.Visible = false;
                            this.DispEventCondList(false, true);
                        }

						break;

                    case ConditionPanelEvent.EVENT_KIND_REPLACE_STARTUP:
                        this.cmbChildNo.Visible = false;
                        // The replace-startup kind fills the voice combo from voicePatternReplace
                        // instead of the regular patterns.
                        this.InitcmbVoicePattern(MachiCharTool.Emulator.Data.EmulateCondition.EventType.REPLACE_STARTUP);
                        this.cmbVoicePattern.Visible = true;

                        MachiCharTool.Data.VoiceCommonEvent startupEvent;
                        // HasNoChildCondition is true when some fix condition ID of a Startup
                        // replace entry lies between 100 and 199; in that case Startup itself is
                        // listed, otherwise conversation "00".
                        if (this.HasNoChildCondition(this.emulateData.Event.Startup))
                        {
                            // 親があれば子を参照する
                            startupEvent = this.emulateData.Event.Startup;
                        }
                        else
                        {
                            // 親がなければ00を参照する
                            startupEvent = this.emulateData.Event.ConversationList
                                .Where(x => x.EventNo == "00")
                                .SingleOrDefault();
                        }

                        // A null choice goes to the VoiceCommonEvent overload, which applies its
                        // own "00" fallback or shows a single default row.
                        if (startupEvent != null)
                        {
                            this.SetCommonEventKind(startupEvent);
                        }
                        else
                        {
                            this.SetCommonEventKind((MachiCharTool.Data.VoiceCommonEvent)null);
                        }

                        break;

                    case ConditionPanelEvent.EVENT_KIND_LOCKSCREEN_DISPLAY:
                        // The voice combo is filled and shown; lock screen has no data rows of its
                        // own, only the fixed default row added below.
                        this.InitcmbVoicePattern(MachiCharTool.Emulator.Data.EmulateCondition.EventType.LOCKSCREEN_DISPLAY);
                        this.cmbChildNo.Visible = false;
                        this.cmbVoicePattern.Visible = true;
                        this.cmbActionKind.Visible = false;
                        this.cmbDuplicatedKind.Visible = false;
                        this.cmbShakeId.Visible = false;
                        // The fixed row keeps the list non-empty so that SetEmulateCondition and
                        // GetlblCurrentStateText have a row whose second cell becomes the data
                        // string; (false, false) allows emulation without a detail toggle.
                        this.gridEventList.Rows.Add(new object[] {MachiCharTool.Messages.Message.KIND_DEFAULT, MachiCharTool.Messages.Message.EVENTNAME_DEFAULT});
                        this.DispEventCondList(false, false);
                        break;

                    case ConditionPanelEvent.EVENT_KIND_TIMER_EXPIRE_ANNOUNCEMENT:
                        // The voice combo is filled but stays hidden, so SetEmulateCondition
                        // copies its first index into FixedPhraseIndex for both timer kinds.
                        this.InitcmbVoicePattern(MachiCharTool.Emulator.Data.EmulateCondition.EventType.TIMER_EXPIRE_ANNOUNCEMENT);
                        this.cmbChildNo.Visible = false;
                        this.cmbVoicePattern.Visible = false;
                        this.cmbActionKind.Visible = false;
                        this.cmbDuplicatedKind.Visible = false;
                        this.cmbShakeId.Visible = false;
                        this.gridEventList.Rows.Add(new object[] { MachiCharTool.Messages.Message.KIND_DEFAULT, MachiCharTool.Messages.Message.EVENTNAME_DEFAULT });
                        this.DispEventCondList(false, false);
                        break;

                    case ConditionPanelEvent.EVENT_KIND_TIMER_EXPIRE_RINGING:
                        this.InitcmbVoicePattern(MachiCharTool.Emulator.Data.EmulateCondition.EventType.TIMER_EXPIRE_RINGING);
                        this.cmbChildNo.Visible = false;
                        this.cmbVoicePattern.Visible = false;
                        this.cmbActionKind.Visible = false;
                        this.cmbDuplicatedKind.Visible = false;
                        this.cmbShakeId.Visible = false;
                        this.gridEventList.Rows.Add(new object[] { MachiCharTool.Messages.Message.KIND_DEFAULT, MachiCharTool.Messages.Message.EVENTNAME_DEFAULT });
                        this.DispEventCondList(false, false);
                        break;

					case ConditionPanelEvent.EVENT_KIND_HEADSET:
                        this.cmbChildNo.Visible = false;
                        this.cmbVoicePattern.Visible = false;
                        this.InitCombBox(this.cmbActionKind, ConditionPanelEvent.actionKind, 0);
                        // Headset resets the action combo to slide, fix and random and lists rows
                        // from Headset; an empty Headset lists nothing and blocks emulation inside
                        // SetCommonDefEventKind.
                        this.SetCommonDefEventKind(this.emulateData.Event.Headset);
						break;

					case ConditionPanelEvent.EVENT_KIND_SCREEN_ON:
                        this.cmbChildNo.Visible = false;
                        this.cmbVoicePattern.Visible = false;
                        // Screen-on reuses the CommonEvent overload only when it has base data; an
                        // empty screen-on event blocks emulation instead of falling back to entry
                        // "00".
                        this.SetScreenOnEventKind(this.emulateData.Event.ScreenOn);
						break;

					case ConditionPanelEvent.EVENT_KIND_CHARGE:
                        this.cmbChildNo.Visible = false;
                        this.cmbVoicePattern.Visible = false;
                        // Charge rebuilds both the action and the duplicated combo; its duplicated
                        // combo starts at ChargeType.MIDDLE, while battery temperature and
                        // illuminance start at index 0.
                        this.SetChargeEventKind(this.emulateData.Event.Charge);
						break;

					case ConditionPanelEvent.EVENT_KIND_BATTERY_TEMPERATURE:
                        this.cmbChildNo.Visible = false;
                        this.cmbVoicePattern.Visible = false;
                        this.SetBatteryTemperatureEventKind(this.emulateData.Event.BatteryTemperature);
						break;

					case ConditionPanelEvent.EVENT_KIND_ILLUMINANCE:
                        this.cmbChildNo.Visible = false;
                        this.cmbVoicePattern.Visible = false;
                        this.SetIlluminanceEventKind(this.emulateData.Event.Illuminance);
						break;

					case ConditionPanelEvent.EVENT_KIND_SHAKE:
                        this.cmbChildNo.Visible = false;
                        this.cmbVoicePattern.Visible = false;
                        this.cmbDuplicatedKind.Visible = false;
                        // The shake event is taken by cmbShakeId's index, which InitCmbShake built
                        // from ShakeEventList in the same order; with no shake events null is
                        // passed, which blocks emulation.
                        MachiCharTool.Data.ShakeEvent shakeEvent =
                            null == this.emulateData.Event.ShakeEventList || 0 >= this.emulateData.Event.ShakeEventList.Count ? null :
                            this.emulateData.Event.ShakeEventList[this.cmbShakeId.SelectedIndex];
                        this.SetShakeEventKind(shakeEvent);
						break;

					case ConditionPanelEvent.EVENT_KIND_WEATHER:
                        this.cmbChildNo.Visible = false;
                        this.cmbVoicePattern.Visible = false;
                        this.cmbActionKind.Visible = false;
                        this.cmbShakeId.Visible = false;
                        // Weather hides the action combo and uses cmbDuplicatedKind to choose the
                        // weather variant.
                        this.SetWeatherEventKind(this.emulateData.Event.Weather);
						break;

				}

                // リストに行がなければスクロールや移動を受け付けないようにする
                this.gridEventList.TabStop = this.gridEventList.Rows.Count > 0;

                // イベント詳細の値を保持
                this.selectedKindIndex = this.cmbEventKind.SelectedIndex;
                // Reset so the following call is not stopped by the same-row early return in
                // gridEventList_CellMouseClick; the rows were just rebuilt, so an index left over
                // from the old list means nothing.
                this.selectedEventIndex = -1;

                // データ詳細再取得
                this.gridEventList_CellMouseClick(null, null);
			}

            /// <summary>
			/// 起動変更
			/// </summary>
			private void cmbActionKind_SelectedIndexChanged(object sender, EventArgs e)
            {
                // 音声認識分岐で起動アクションの場合、選択IDが変わるのでデータ詳細も再取得する
                this.selectedEventIndex = -1;

                // データ詳細再取得
                this.gridEventList_CellMouseClick(null, null);
            }

            /// <summary>
            /// 子選択変更
            /// </summary>
            private void cmbChildNo_SelectedIndexChanged(object sender, EventArgs e)
            {
                // A new child number changes which entry supplies the rows, so the whole kind
                // handler reruns; its selectedKindIndex guard keeps it from rebuilding this combo
                // under the user's selection.
                this.cmbEventKind_SelectedIndexChanged(null, null);
            }


            /// <summary>
            /// 重複条件時の追加条件変更
            /// </summary>
            private void cmbDuplicatedKind_SelectedIndexChanged(object sender, EventArgs e)
            {
                // 起動アクションの場合、選択IDが変わるのでデータ詳細も再取得する
                this.selectedEventIndex = -1;

                // データ詳細再取得
                this.gridEventList_CellMouseClick(null, null);
            }

            /// <summary>
            /// 振動検出ID
            /// </summary>
            private void cmbShakeId_SelectedIndexChanged(object sender, EventArgs e)
            {
                // 起動アクションの場合、選択IDが変わるのでデータ詳細も再取得する
                this.selectedEventIndex = -1;

                // データ詳細再取得
                this.gridEventList_CellMouseClick(null, null);
            }


            /// <summary>
			/// イベントボックス選択変更
			/// </summary>
			private void gridEventList_SelectionChanged(object sender, EventArgs e)
			{
                // Reached when the selection moves by keyboard or through row changes; it shares
                // the click logic, including the early return for an unchanged row.
                this.gridEventList_CellMouseClick(this, null);
			}

            /// <summary>
            /// イベントボックスクリック
            /// </summary>
            private void gridEventList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
            {
				// With no selected row nothing is done, so an empty list leaves gridCondition and
				// the buttons as the kind handler set them.
				if (0 < this.gridEventList.SelectedRows.Count)
				{
					var selectedIndex = this.gridEventList.SelectedRows[0].Index;

					// Same-row early return: clicking the row already shown does nothing. Handlers
					// that change a combo set selectedEventIndex to -1 first so the next call gets
					// past this check.
					if (selectedIndex != this.selectedEventIndex)
					{
						this.selectedEventIndex = selectedIndex;
					}
					else
					{
						return;
					}

					// Dispatch mirrors the kind handler. The row index counts base rows first and
					// replace rows after them, and each SetXxxEventCondList method subtracts the
					// base count to reach a replace entry.
					switch (this.cmbEventKind.SelectedIndex)
					{
						case ConditionPanelEvent.EVENT_KIND_DEFAULT:
							// The default kind passes the action index, which chooses between the
							// slide, fix and random condition lists.
							this.SetDefEventCondList(this.selectedEventIndex, this.cmbActionKind.SelectedIndex);
							break;

						case ConditionPanelEvent.EVENT_KIND_ALARM:
							this.SetCommonEventCondList(this.emulateData.Event.Alarm, this.selectedEventIndex);
							break;

						case ConditionPanelEvent.EVENT_KIND_SCHEDULE:
							this.SetCommonEventCondList(this.emulateData.Event.Schedule, this.selectedEventIndex);
							break;

						case ConditionPanelEvent.EVENT_KIND_ABSENCE:
							this.SetCommonEventCondList(this.emulateData.Event.Absence, this.selectedEventIndex);
							break;

						case ConditionPanelEvent.EVENT_KIND_RECEIVED:
							this.SetCommonEventCondList(this.emulateData.Event.ReceiveMail, this.selectedEventIndex);
							break;

						case ConditionPanelEvent.EVENT_KIND_UNREAD:
							// An empty child means there were no unread entries; the first
							// information entry is used then, matching the kind handler's
							// fallback.
							if (!string.IsNullOrEmpty((string)this.cmbChildNo.SelectedItem))
							{
								int unreadNum = int.Parse((string)this.cmbChildNo.SelectedItem);

								// First needs a matching entry; the child items were formatted
								// from the UnreadCnt values of this same list.
								MachiCharTool.Data.UnreadMailEvent unreadMailEvent = this.emulateData.Event.UnreadMailList
																.Where(x => x.UnreadCnt == unreadNum)
																.First();
								this.SetCommonEventCondList(unreadMailEvent, this.selectedEventIndex);
							}
							else
							{
								this.SetCommonEventCondList(this.emulateData.Event.InformationList[0], this.selectedEventIndex);
							}
							break;

						case ConditionPanelEvent.EVENT_KIND_INFORMATION:
							string selectInfoNo = (string)this.cmbChildNo.SelectedItem;

							// First needs an entry whose ActionNo equals the selected item
							// exactly.
							MachiCharTool.Data.InformationEvent infoEvent = this.emulateData.Event.InformationList
															.Where(x => x.ActionNo == selectInfoNo)
															.First();
							this.SetCommonEventCondList(infoEvent, this.selectedEventIndex);
							break;

						case ConditionPanelEvent.EVENT_KIND_EVACUATING:
							this.SetCommonEventCondList(this.emulateData.Event.Evacuating, this.selectedEventIndex);
							break;

						case ConditionPanelEvent.EVENT_KIND_EVACUATED:
							this.SetCommonEventCondList(this.emulateData.Event.Evacuated, this.selectedEventIndex);
							break;

						case ConditionPanelEvent.EVENT_KIND_ENCIRCLED:
							this.SetCommonEventCondList(this.emulateData.Event.Encircled, this.selectedEventIndex);
							break;

						case ConditionPanelEvent.EVENT_KIND_STARTUP:
							this.SetCommonEventCondList(this.emulateData.Event.Startup, this.selectedEventIndex);
							break;

						case ConditionPanelEvent.EVENT_KIND_ACCEPT:
							this.SetCommonEventCondList(this.emulateData.Event.Startup, this.selectedEventIndex);
							break;

						case ConditionPanelEvent.EVENT_KIND_INTEREPRETING:
							this.SetCommonEventCondList(this.emulateData.Event.Processing, this.selectedEventIndex);
							break;

						case ConditionPanelEvent.EVENT_KIND_RECOGNIZING:
							this.SetCommonEventCondList(this.emulateData.Event.Recognizing, this.selectedEventIndex);
							break;

						case ConditionPanelEvent.EVENT_KIND_UNDETECTED:
							// 音声未検出
							if (0 == this.emulateData.Event.ConversationList.Count)
							{
								this.SetCommonEventCondList((MachiCharTool.Data.VoiceCommonEvent)null, this.selectedEventIndex);
							}
							else
							{
								// Counting the matches before calling First keeps First from
								// running on an empty result; when none match, null is passed and
								// the VoiceCommonEvent overload tries conversation "00".
								int matchCount = this.emulateData.Event.ConversationList
																.Where(x => x.EventNo == (99).ToString())
																.ToArray()
																.Count();

								if (matchCount == 0)
								{
									SetCommonEventCondList((MachiCharTool.Data.VoiceCommonEvent)null, this.selectedEventIndex);
								}
								else
								{
									MachiCharTool.Data.ConversationEvent convEvent = this.emulateData.Event.ConversationList
																.Where(x => x.EventNo == (99).ToString())
																.First();
									SetCommonEventCondList(convEvent, this.selectedEventIndex);
								}
							}
							break;

						case ConditionPanelEvent.EVENT_KIND_UNRECOGNIZABLE:
							// 言語未認識
							if (0 == this.emulateData.Event.ConversationList.Count)
							{
								this.SetCommonEventCondList((MachiCharTool.Data.VoiceCommonEvent)null, this.selectedEventIndex);
							}
							else
							{
								int matchCount = this.emulateData.Event.ConversationList
																.Where(x => x.EventNo == (98).ToString())
																.ToArray()
																.Count();

								if (matchCount == 0)
								{
									SetCommonEventCondList((MachiCharTool.Data.VoiceCommonEvent)null, this.selectedEventIndex);
								}
								else
								{
									MachiCharTool.Data.ConversationEvent convEvent = this.emulateData.Event.ConversationList
																.Where(x => x.EventNo == (98).ToString())
																.First();
									SetCommonEventCondList(convEvent, this.selectedEventIndex);
								}
							}
							break;

						case ConditionPanelEvent.EVENT_KIND_UNINTERPRETED:
							// 言語解析不能応答
							if (0 == this.emulateData.Event.ConversationList.Count)
							{
								this.SetCommonEventCondList((MachiCharTool.Data.VoiceCommonEvent)null, this.selectedEventIndex);
							}
							else
							{
								int matchCount = this.emulateData.Event.ConversationList
																.Where(x => x.EventNo == (97).ToString())
																.ToArray()
																.Count();

								if (matchCount == 0)
								{
									SetCommonEventCondList((MachiCharTool.Data.VoiceCommonEvent)null, this.selectedEventIndex);
								}
								else
								{
									MachiCharTool.Data.ConversationEvent convEvent = this.emulateData.Event.ConversationList
																.Where(x => x.EventNo == (97).ToString())
																.First();
									SetCommonEventCondList(convEvent, this.selectedEventIndex);
								}
							}
							break;

						case ConditionPanelEvent.EVENT_KIND_CONVERSATION:
							// 会話操作メニュー
							if (0 == this.emulateData.Event.ConversationList.Count)
							{
								this.SetCommonEventCondList((MachiCharTool.Data.VoiceCommonEvent)null, this.selectedEventIndex);
							}
							else
							{
								string selectEventNo = (string)this.cmbChildNo.SelectedItem;

								// Both the count and the lookup compare EventNo with the selected
								// child string, the count reading SelectedItem directly in its
								// predicate.
								int matchCount = this.emulateData.Event.ConversationList
																.Where(x => x.EventNo == (string)this.cmbChildNo.SelectedItem)
																.ToArray()
																.Count();

								if (matchCount == 0)
								{
									this.SetCommonEventCondList((MachiCharTool.Data.VoiceCommonEvent)null, this.selectedEventIndex);
								}
								else
								{
									MachiCharTool.Data.ConversationEvent convEvent = this.emulateData.Event.ConversationList
																.Where(x => x.EventNo == selectEventNo)
																.First();
									this.SetCommonEventCondList(convEvent, this.selectedEventIndex);
								}
							}
							break;

                        // Unlike the kind handler, which chooses conversation "00" itself, this
                        // case passes null when Startup has no child condition;
                        // SetCommonEventCondList then applies its own "00" fallback.
                        case ConditionPanelEvent.EVENT_KIND_REPLACE_STARTUP:
                            // 音声分岐起動
                            if (this.HasNoChildCondition(this.emulateData.Event.Startup))
                            {
                                // 親子条件なしでも対象へ
                                this.SetCommonEventCondList(this.emulateData.Event.Startup, this.selectedEventIndex);
                            }
                            else
                            {
                                this.SetCommonEventCondList((MachiCharTool.Data.VoiceCommonEvent)null, this.selectedEventIndex);
                            }
                            break;

                        case ConditionPanelEvent.EVENT_KIND_HEADSET:
							// Headset falls back to Event.Default's lists inside
							// SetCommonDefEventCondList when it is null or has no base data.
							this.SetCommonDefEventCondList(
								this.emulateData.Event.Headset,
								this.selectedEventIndex,
								this.cmbActionKind.SelectedIndex);
							break;

						case ConditionPanelEvent.EVENT_KIND_SCREEN_ON:
							this.SetCommonEventCondList(this.emulateData.Event.ScreenOn, this.selectedEventIndex);
							break;

						case ConditionPanelEvent.EVENT_KIND_CHARGE:
							// Charge, battery temperature and illuminance also pass the duplicated
							// combo index, which picks the variant before the action list is read.
							this.SetChargeEventCondList(
								this.emulateData.Event.Charge,
								this.selectedEventIndex,
								this.cmbActionKind.SelectedIndex,
								this.cmbDuplicatedKind.SelectedIndex);
							break;

						case ConditionPanelEvent.EVENT_KIND_BATTERY_TEMPERATURE:
							this.SetBatteryTemperatureEventCondList(
								this.emulateData.Event.BatteryTemperature,
								this.selectedEventIndex,
								this.cmbActionKind.SelectedIndex,
								this.cmbDuplicatedKind.SelectedIndex);
							break;

						case ConditionPanelEvent.EVENT_KIND_ILLUMINANCE:
							this.SetIlluminanceEventCondList(
								this.emulateData.Event.Illuminance,
								this.selectedEventIndex,
								this.cmbActionKind.SelectedIndex,
								this.cmbDuplicatedKind.SelectedIndex);
							break;

						case ConditionPanelEvent.EVENT_KIND_SHAKE:
							// Same choice as in the kind handler: the shake combo index selects
							// the entry, or null when there are no shake events.
							MachiCharTool.Data.ShakeEvent shakeEvent =
								null == this.emulateData.Event.ShakeEventList || 0 >= this.emulateData.Event.ShakeEventList.Count ? null :
								this.emulateData.Event.ShakeEventList[this.cmbShakeId.SelectedIndex];
							this.SetShakeEventCondList(
								shakeEvent,
								this.selectedEventIndex,
								this.cmbActionKind.SelectedIndex);
							break;

						case ConditionPanelEvent.EVENT_KIND_WEATHER:
							// Weather passes the duplicated combo index as the weather variant and
							// no action index.
							this.SetWeatherEventCondList(this.emulateData.Event.Weather,
								this.selectedEventIndex,
								this.cmbDuplicatedKind.SelectedIndex
								);
							break;

						default:
							break;
					}
				}
            }

            /// <summary>
            /// 条件詳細ボタン表示切り替え
            /// </summary>
            private void btnCondDisp_CheckedChanged(object sender, EventArgs e)
			{
                // Shows or collapses gridCondition and moves the force-run box; DispEventCondList
                // unchecks this box when detail is unavailable, which collapses the grid through
                // this same handler.
                this.SetgridConditionVisiblity(this.btnCondDisp.Checked);
			}

			/// <summary>
			/// 強制エミュレート実行ボタン表示イベント
			/// </summary>
			private void btnForceExecEmulate_EnabledChanged(object sender, EventArgs e)
			{
				// The label follows the enabled state, so each Enabled change made by
				// DispEventCondList also relabels the button.
				if (this.btnForceExecEmulate.Enabled)
				{
					this.btnForceExecEmulate.Text = MachiCharTool.Messages.Message.EMU_BTN_ENABLE_EMULATE;
				}
				else
				{
					this.btnForceExecEmulate.Text = MachiCharTool.Messages.Message.EMU_BTN_DISABLE_EMULATE;
				}
			}


            /// <summary>
            /// コンボボックス再初期化
            /// </summary>
            public void ResetComboBoxes()
            {
                // Only kinds whose combo comes from the data need rebuilding: the conversation,
                // information and unread child lists and the shake ID list.
                switch (this.cmbEventKind.SelectedIndex)
                {
                    case ConditionPanelEvent.EVENT_KIND_CONVERSATION:
                        this.InitcmbChildNo(MachiCharTool.Emulator.Data.EmulateCondition.EventType.MACHICHARREAD);
                        break;

                    case ConditionPanelEvent.EVENT_KIND_INFORMATION:
                        this.InitcmbChildNo(MachiCharTool.Emulator.Data.EmulateCondition.EventType.INFORMATION);
                        break;

                    case ConditionPanelEvent.EVENT_KIND_UNREAD:
                        this.InitcmbChildNo(MachiCharTool.Emulator.Data.EmulateCondition.EventType.UNREAD);
                        break;

                    case ConditionPanelEvent.EVENT_KIND_SHAKE:
                        // Rebuilding the shake IDs selects the first ID again, or disables the
                        // combo when the list is now empty.
                        this.InitCmbShake();
                        break;
                }

                // Reruns the kind handler to rebuild the rows; because selectedKindIndex still
                // equals the current kind, it keeps the child list just rebuilt and its first-item
                // selection.
                this.cmbEventKind_SelectedIndexChanged(null, null);
            }


            /// <summary>
            /// イベント条件情報を得る
            /// </summary>
            /// <param name="condition"></param>
            public void SetEmulateCondition(ref MachiCharTool.Emulator.Data.EmulateCondition condition)
			{
				// The panel sets FORCE on every call, whatever the caller passed in.
				condition.Emulation = MachiCharTool.Emulator.Data.EmulateCondition.EmulationType.FORCE;
                // The event type comes from the combo index; the branches below fill only the
                // fields that kind uses and leave the other fields as the caller passed them.
                condition.Event = this.GetEventTypeFromSelectedIndex(this.cmbEventKind.SelectedIndex);

                // Default and headset carry only the action, converted from the action combo index
                // by GetActionTypeFromSelectedIndex.
                if (EmulateCondition.EventType.DEFAULT == condition.Event ||
                    EmulateCondition.EventType.HEADSET == condition.Event)
				{
					condition.Action = GetActionTypeFromSelectedIndex(
						this.cmbActionKind.SelectedIndex);
				}
				else if (EmulateCondition.EventType.INFORMATION == condition.Event ||
						 EmulateCondition.EventType.UNREAD == condition.Event)
				{
                    // An empty child means the list had no entries, and "00" is sent instead of an
                    // empty number.
                    if (string.IsNullOrEmpty((string)this.cmbChildNo.SelectedItem))
                    {
                        condition.EventNumber = "00";
                    }
                    else
                    {
                        condition.EventNumber = (string)this.cmbChildNo.SelectedItem;
                    }
				}
                else if (EmulateCondition.EventType.MACHICHARREAD == condition.Event)
                {
                    // Conversation sends the selected child string as is; its list holds "00" plus
                    // the data's other numbers.
                    condition.EventNumber = (string)this.cmbChildNo.SelectedItem;
                }
                else if (EmulateCondition.EventType.INTERPRETED == condition.Event ||
						EmulateCondition.EventType.UNRECOGNIZABLE == condition.Event ||
						EmulateCondition.EventType.STARTUP == condition.Event ||
						EmulateCondition.EventType.UNDETECTED == condition.Event ||
                        EmulateCondition.EventType.REPLACE_STARTUP == condition.Event ||
                        EmulateCondition.EventType.LOCKSCREEN_DISPLAY == condition.Event ||
                        EmulateCondition.EventType.TIMER_EXPIRE_ANNOUNCEMENT == condition.Event ||
                        EmulateCondition.EventType.TIMER_EXPIRE_RINGING == condition.Event
						)
				{
					// Every voice kind, and the lock screen and timer kinds, send the phrase index
					// from cmbVoicePattern, even when that combo is hidden.
					condition.FixedPhraseIndex = this.cmbVoicePattern.SelectedIndex;
				}
				else if (EmulateCondition.EventType.ENCIRCLED == condition.Event)
				{
					// 標報データの0件表示可否判定
                    if (null != this.emulateData.Event.Encircled &&
						0 < this.emulateData.Event.Encircled.BaseDataList.Count)
					{
						// Tsunami data is sent as ENCIRCLED only when it has base data; an empty
						// or missing encircled event is sent as INFORMATION.
						condition.Event = EmulateCondition.EventType.ENCIRCLED;
					}
					else
					{
						condition.Event = EmulateCondition.EventType.INFORMATION;
					}
				}
				else if (EmulateCondition.EventType.CHARGE == condition.Event)
				{
					condition.Action = GetActionTypeFromSelectedIndex(
						this.cmbActionKind.SelectedIndex);
					// ChargeIndex comes from the duplicated combo, which SetChargeEventKind filled
					// from ChargeType.EventList.Values.
					condition.ChargeIndex = this.cmbDuplicatedKind.SelectedIndex;
				}
				else if (EmulateCondition.EventType.BATTERY_TEMPERATURE == condition.Event)
				{
					condition.Action = GetActionTypeFromSelectedIndex(
						this.cmbActionKind.SelectedIndex);
					condition.BatteryTemperatureIndex = this.cmbDuplicatedKind.SelectedIndex;
				}
				else if (EmulateCondition.EventType.ILLUMINANCE == condition.Event)
				{
					condition.Action = GetActionTypeFromSelectedIndex(
						this.cmbActionKind.SelectedIndex);
					condition.IlluminanceIndex = this.cmbDuplicatedKind.SelectedIndex;
				}
                else if (EmulateCondition.EventType.SHAKE == condition.Event)
                {
                    condition.Action = GetActionTypeFromSelectedIndex(this.cmbActionKind.SelectedIndex);
                    // Shake sends the ID string shown in the combo, not its index.
                    condition.ShakeID = (string)this.cmbShakeId.SelectedItem;
                }
                else if (EmulateCondition.EventType.WEATHER == condition.Event)
				{
					condition.WeatherIndex = this.cmbDuplicatedKind.SelectedIndex;
				}

				// DataString is the second column of the selected row, a prefix followed by a
				// two-digit number or the default event name; a row has to be selected when this
				// runs.
				condition.DataString = (string)this.gridEventList.SelectedRows[0].Cells[1].Value;
			}

            /// <summary>
            /// 状態ラベルのテキストを取得
            /// </summary>
            /// <returns></returns>
            public string GetlblCurrentStateText()
            {
                // Builds the state text as the running prefix, the kind label, any sub-choices and
                // finally the selected row name, separated by spaces.
                string text = MachiCharTool.Messages.Message.EMU_LBL_STATE_RUN;

                switch (this.cmbEventKind.SelectedIndex)
                {
                    case ConditionPanelEvent.EVENT_KIND_DEFAULT:
                        text += MachiCharTool.Messages.Message.EV_LBL_TYPE_DEFAULT;
                        text += " ";
                        text += (string)this.cmbActionKind.SelectedItem;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_ALARM:
                        text += MachiCharTool.Messages.Message.EV_LBL_TYPE_ALARM;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_SCHEDULE:
                        text += MachiCharTool.Messages.Message.EV_LBL_TYPE_SCHEDULE;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_ABSENCE:
                        text += MachiCharTool.Messages.Message.EV_LBL_TYPE_ABSENCE;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_RECEIVED:
                        text += MachiCharTool.Messages.Message.EV_LBL_TYPE_RECEIVED;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_EVACUATING:
                        text += MachiCharTool.Messages.Message.EV_LBL_TYPE_EVACUATING;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_EVACUATED:
                        text += MachiCharTool.Messages.Message.EV_LBL_TYPE_EVACUATED;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_UNREAD:
                        if (string.IsNullOrEmpty((string)this.cmbChildNo.SelectedItem))
                        {
                            text += MachiCharTool.Messages.Message.EV_LBL_TYPE_UNREAD;
                        }
                        else
                        {
                            // The child is reformatted through int, so the item "03" prints as
                            // "03" after the label.
                            int unreadNo = int.Parse((string)this.cmbChildNo.SelectedItem);
                            text += MachiCharTool.Messages.Message.EV_LBL_TYPE_UNREAD + unreadNo.ToString("00");
                        }
                        break;

                    case ConditionPanelEvent.EVENT_KIND_INFORMATION:
                        string selectInfoNo = (string)this.cmbChildNo.SelectedItem;
                        text += MachiCharTool.Messages.Message.EV_LBL_TYPE_INFORMATION + selectInfoNo;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_ENCIRCLED:
                        text += MachiCharTool.Messages.Message.EV_LBL_TYPE_ENCIRCLED;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_STARTUP:
                        text += MachiCharTool.Messages.Message.SCREEN_STARTUP;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_ACCEPT:
                        text += MachiCharTool.Messages.Message.SCREEN_VOICEACCEPT;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_RECOGNIZING:
                        text += MachiCharTool.Messages.Message.SCREEN_RECOGNIZING;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_INTEREPRETING:
                        text += MachiCharTool.Messages.Message.SCREEN_INTERPRETING;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_UNDETECTED:
                        text += MachiCharTool.Messages.Message.SCREEN_UNDETECTED;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_UNRECOGNIZABLE:
                        text += MachiCharTool.Messages.Message.SCREEN_UNRECOGNIZABLE;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_UNINTERPRETED:
                        text += MachiCharTool.Messages.Message.SCREEN_INTERPRETED;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_REPLACE_STARTUP:
                        text += MachiCharTool.Messages.Message.SCREEN_REPLACE_STARTUP;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_LOCKSCREEN_DISPLAY:
                        text += MachiCharTool.Messages.Message.SCREEN_LOCKSCREEN_DISPLAY;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_TIMER_EXPIRE_ANNOUNCEMENT:
                        text += MachiCharTool.Messages.Message.SCREEN_TIMER_EXPIRE_ANNOUNCEMENT;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_TIMER_EXPIRE_RINGING:
                        text += MachiCharTool.Messages.Message.SCREEN_TIMER_EXPIRE_RINGING;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_CONVERSATION:
                        if (string.IsNullOrEmpty((string)this.cmbChildNo.SelectedItem))
                        {
                            text += MachiCharTool.Messages.Message.EV_LBL_TYPE_CONVERSATION;
                        }
                        else
                        {
                            string selectEventNo = (string)this.cmbChildNo.SelectedItem;
                            text += MachiCharTool.Messages.Message.EV_LBL_TYPE_CONVERSATION + selectEventNo;
                        }
                        break;

                    case ConditionPanelEvent.EVENT_KIND_HEADSET:
                        text += MachiCharTool.Messages.Message.EV_LBL_TYPE_HEADSET;
                        text += " ";
                        text += (string)this.cmbActionKind.SelectedItem;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_SCREEN_ON:
                        text += MachiCharTool.Messages.Message.EV_LBL_TYPE_SCREEN_ON;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_CHARGE:
                        text += MachiCharTool.Messages.Message.EV_LBL_TYPE_CHARGE;
                        text += " ";
                        // EventList is looked up with the duplicated combo's SelectedIndex; the
                        // combo was filled from EventList.Values by SetChargeEventKind.
                        text += MachiCharTool.Emulator.Data.EmulateCondition.ChargeType.EventList[this.cmbDuplicatedKind.SelectedIndex];
                        text += " ";
                        text += (string)this.cmbActionKind.SelectedItem;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_BATTERY_TEMPERATURE:
                        text += MachiCharTool.Messages.Message.EV_LBL_TYPE_BATTERY_TEMPERATURE;
                        text += " ";
                        text += MachiCharTool.Emulator.Data.EmulateCondition.BatteryTemperatureType.EventList[this.cmbDuplicatedKind.SelectedIndex];
                        text += " ";
                        text += (string)this.cmbActionKind.SelectedItem;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_ILLUMINANCE:
                        text += MachiCharTool.Messages.Message.EV_LBL_TYPE_ILLUMINANCE;
                        text += " ";
                        text += MachiCharTool.Emulator.Data.EmulateCondition.IlluminanceType.EventList[this.cmbDuplicatedKind.SelectedIndex];
                        text += " ";
                        text += (string)this.cmbActionKind.SelectedItem;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_SHAKE:
                        text += MachiCharTool.Messages.Message.EV_LBL_TYPE_SHAKE;
                        // The shake ID is appended directly after the label, with no space between
                        // them.
                        text += this.cmbShakeId.SelectedItem;
                        text += " ";
                        text += (string)this.cmbActionKind.SelectedItem;
                        break;

                    case ConditionPanelEvent.EVENT_KIND_WEATHER:
                        text += MachiCharTool.Messages.Message.EV_LBL_TYPE_WEATHER;
                        text += " ";
                        text += MachiCharTool.Emulator.Data.EmulateCondition.WeatherType.EventList[this.cmbDuplicatedKind.SelectedIndex];
                        break;

                    default:
                        // An unknown index clears the running prefix as well, so the result is a
                        // space followed by the row name.
                        text = string.Empty;
                        break;
                }

                // Reads the same second column as SetEmulateCondition, so the label and the data
                // string name the same row.
                text += " " + (string)this.gridEventList.SelectedRows[0].Cells[1].Value;

                return text;
            }

            /// <summary>
            /// 選択インデックスからイベント種別を返す
            /// </summary>
            /// <param name="selectedIndex">コンボボックスの選択インデックス</param>
            /// <returns></returns>
            private MachiCharTool.Emulator.Data.EmulateCondition.EventType GetEventTypeFromSelectedIndex(int selectedIndex)
            {
                // Maps combo indices to EmulateCondition.EventType; -1, which selectedKindIndex
                // holds before the first kind change, and any unknown index both map to DEFAULT.
                switch (selectedIndex)
                {
                    case ConditionPanelEvent.EVENT_KIND_ABSENCE:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.ABSENCE;

                    case ConditionPanelEvent.EVENT_KIND_ALARM:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.ALARM;

                    case ConditionPanelEvent.EVENT_KIND_INFORMATION:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.INFORMATION;

                    case ConditionPanelEvent.EVENT_KIND_SCHEDULE:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.SCHEDULE;

                    case ConditionPanelEvent.EVENT_KIND_RECEIVED:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.RECEIVED;

                    case ConditionPanelEvent.EVENT_KIND_UNREAD:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.UNREAD;

                    case ConditionPanelEvent.EVENT_KIND_EVACUATING:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.EVACUATING;

                    case ConditionPanelEvent.EVENT_KIND_EVACUATED:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.EVACUATED;

                    case ConditionPanelEvent.EVENT_KIND_ENCIRCLED:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.ENCIRCLED;

                    case ConditionPanelEvent.EVENT_KIND_STARTUP:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.STARTUP;

                    case ConditionPanelEvent.EVENT_KIND_ACCEPT:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.ACCEPT;

                    case ConditionPanelEvent.EVENT_KIND_RECOGNIZING:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.RECOGNIZING;

                    case ConditionPanelEvent.EVENT_KIND_INTEREPRETING:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.INTERPRETING;

                    case ConditionPanelEvent.EVENT_KIND_UNDETECTED:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.UNDETECTED;

                    case ConditionPanelEvent.EVENT_KIND_UNRECOGNIZABLE:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.UNRECOGNIZABLE;

                    case ConditionPanelEvent.EVENT_KIND_UNINTERPRETED:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.INTERPRETED;

                    case ConditionPanelEvent.EVENT_KIND_CONVERSATION:
                        // Conversation maps to MACHICHARREAD, the type whose child list
                        // InitcmbChildNo builds from ConversationList.
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.MACHICHARREAD;

                    case ConditionPanelEvent.EVENT_KIND_REPLACE_STARTUP:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.REPLACE_STARTUP;

                    case ConditionPanelEvent.EVENT_KIND_LOCKSCREEN_DISPLAY:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.LOCKSCREEN_DISPLAY;

                    case ConditionPanelEvent.EVENT_KIND_TIMER_EXPIRE_ANNOUNCEMENT:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.TIMER_EXPIRE_ANNOUNCEMENT;

                    case ConditionPanelEvent.EVENT_KIND_TIMER_EXPIRE_RINGING:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.TIMER_EXPIRE_RINGING;

                    case ConditionPanelEvent.EVENT_KIND_HEADSET:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.HEADSET;

                    case ConditionPanelEvent.EVENT_KIND_SCREEN_ON:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.SCREEN_ON;

                    case ConditionPanelEvent.EVENT_KIND_CHARGE:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.CHARGE;

                    case ConditionPanelEvent.EVENT_KIND_BATTERY_TEMPERATURE:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.BATTERY_TEMPERATURE;

                    case ConditionPanelEvent.EVENT_KIND_ILLUMINANCE:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.ILLUMINANCE;

                    case ConditionPanelEvent.EVENT_KIND_SHAKE:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.SHAKE;

                    case ConditionPanelEvent.EVENT_KIND_WEATHER:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.WEATHER;

                    case ConditionPanelEvent.EVENT_KIND_DEFAULT:
                    default:
                        return MachiCharTool.Emulator.Data.EmulateCondition.EventType.DEFAULT;
                }
            }

            /// <summary>
			/// 選択インデックスから起動種別を返す
			/// </summary>
			/// <param name="selectedIndex"></param>
			/// <returns></returns>
			private static MachiCharTool.Emulator.Data.EmulateCondition.ActionType GetActionTypeFromSelectedIndex(int selectedIndex)
			{
				// Unknown indices, including -1 from an empty combo, become SLIDE, the same as
				// index 0.
				switch (selectedIndex)
				{
					case ConditionPanelEvent.ACT_KIND_FIX:
						return MachiCharTool.Emulator.Data.EmulateCondition.ActionType.FIX;

					case ConditionPanelEvent.ACT_KIND_RANDOM:
						return MachiCharTool.Emulator.Data.EmulateCondition.ActionType.RANDOM;

					case ConditionPanelEvent.ACT_KIND_REMOVE:
						return MachiCharTool.Emulator.Data.EmulateCondition.ActionType.REMOVE;

					case ConditionPanelEvent.ACT_KIND_EVACUATING:
						return MachiCharTool.Emulator.Data.EmulateCondition.ActionType.EVACUATING;

					case ConditionPanelEvent.ACT_KIND_EVACUATED:
						return MachiCharTool.Emulator.Data.EmulateCondition.ActionType.EVACUATED;

					case ConditionPanelEvent.ACT_KIND_SLIDE:
					default:
						return MachiCharTool.Emulator.Data.EmulateCondition.ActionType.SLIDE;
				}
			}

			/// <summary>
			///	【共通】デフォルトイベントコンボボックスの作成
			/// </summary>
			private void SetDefEventKind()
			{
				// Defaultが系設定されているかどうかを呼び出し側で確認
				if (null != this.emulateData.Event.Default.BaseDataList)
				{
					// Rows are numbered from 1: three base entries give the base prefix with 01,
					// 02 and 03 at row indices 0 to 2, and replace rows restart at 01 under
					// EventPrefix, so row index 3 is replace entry 0.
					for (int i = 1; i <= this.emulateData.Event.Default.BaseDataList.Count; i++)
					{
						this.gridEventList.Rows.Add(new object[] {
						MachiCharTool.Common.MachiCharDef.BaseDataPrefix,
						MachiCharTool.Common.MachiCharDef.BaseDataPrefix + i.ToString("00")
						});
					}
				}

				if (null != this.emulateData.Event.Default.ReplaceDataList)
				{
					for (int i = 1; i <= this.emulateData.Event.Default.ReplaceDataList.Count; i++)
					{
						this.gridEventList.Rows.Add(new object[] {
						MachiCharTool.Common.MachiCharDef.EventPrefix,
						MachiCharTool.Common.MachiCharDef.EventPrefix + i.ToString("00")
						});
					}
				}

                // The default kind is the one case where SetXxxEventKind shows the action combo
                // itself.
                this.cmbActionKind.Visible = true;
			}


			/// <summary>
			///	【HP独自共通】デフォルトイベントコンボボックスの作成
			/// </summary>
			private void SetCommonDefEventKind(
				MachiCharTool.Data.CommonDefaultEvent commonDefaultEvent)
			{
                // Headset shows the action combo but hides the duplicated and shake combos.
                this.cmbActionKind.Visible = true;
                this.cmbDuplicatedKind.Visible = false;
                this.cmbShakeId.Visible = false;

				// Empty headset data clears the detail grid and blocks emulation; no rows are
				// listed.
				if (null == commonDefaultEvent ||
					0 == commonDefaultEvent.BaseDataList.Count)
				{
					this.gridCondition.Rows.Clear();
					this.DispEventCondList(false, true);
					return;
				}

                if (null != commonDefaultEvent.BaseDataList)
				{
					for (int i = 1; i <= commonDefaultEvent.BaseDataList.Count; i++)
					{
						this.gridEventList.Rows.Add(new object[] {
						MachiCharTool.Common.MachiCharDef.BaseDataPrefix,
						MachiCharTool.Common.MachiCharDef.BaseDataPrefix + i.ToString("00")
						});
					}
				}

				if (null != commonDefaultEvent.ReplaceDataList)
				{
					for (int i = 1; i <= commonDefaultEvent.ReplaceDataList.Count; i++)
					{
						this.gridEventList.Rows.Add(new object[] {
						MachiCharTool.Common.MachiCharDef.EventPrefix,
						MachiCharTool.Common.MachiCharDef.EventPrefix + i.ToString("00")
						});
					}
				}
            }

			/// <summary>
			/// 【会話独自】イベントコンボボックスの作成
			/// </summary>
			private void SetCommonEventKind(MachiCharTool.Data.VoiceCommonEvent commonEvent)
			{
                // Voice kinds have no action, duplicated or shake choice.
                this.cmbActionKind.Visible = false;
                this.cmbDuplicatedKind.Visible = false;
                this.cmbShakeId.Visible = false;

				if (null == commonEvent ||
					0 == commonEvent.BaseDataList.Count)
				{
                    // An empty or missing voice event falls back to conversation entry "00" with base
                    // data. When that is missing too, a single default row is shown and emulation stays
                    // allowed.
                    int defaultConversationCount = this.emulateData.Event.ConversationList
                                                .Where(x => x.EventNo == "00" && x.BaseDataList.Count > 0)
                                                .Count();
                    if (0 != defaultConversationCount)
                    {
                        // Recursion stops after one step: the "00" entry found here has base data,
                        // so the next call takes the listing branch.
                        this.SetCommonEventKind(this.emulateData.Event.ConversationList
                                        .Where(x => x.EventNo == "00")
                                        .SingleOrDefault());
                        return;
                    }
                    else
                    {
                        // DEFAULTMACHICHARA labels the kind column of the lone fallback row, and
                        // EVENTNAME_DEFAULT becomes its data string.
                        this.gridEventList.Rows.Add(new object[] {
                            MachiCharTool.Messages.Message.DEFAULTMACHICHARA,
                            MachiCharTool.Messages.Message.EVENTNAME_DEFAULT
                            });
                        this.DispEventCondList(false, false);
                        return;
                    }
				}
                else
				{
					// Same numbering as the other lists: base rows from 01, then replace rows from
					// 01 under EventPrefix.
					for (int i = 1; i <= commonEvent.BaseDataList.Count; i++)
					{
						this.gridEventList.Rows.Add(new object[] {
						MachiCharTool.Common.MachiCharDef.BaseDataPrefix,
						MachiCharTool.Common.MachiCharDef.BaseDataPrefix + i.ToString("00")
						});
					}

                    // A null replace list leaves only the base rows.
                    if (null != commonEvent.ReplaceDataList)
                    {
					    for (int i = 1; i <= commonEvent.ReplaceDataList.Count; i++)
					    {
						    this.gridEventList.Rows.Add(new object[] {
						    MachiCharTool.Common.MachiCharDef.EventPrefix,
						    MachiCharTool.Common.MachiCharDef.EventPrefix + i.ToString("00")
						    });
					    }
                    }

                    if (0 >= this.gridEventList.Rows.Count)
                    {
                        this.DispEventCondList(false, true);
                        return;
                    }
				}
                this.DispEventCondList(false, false);
			}
			

			/// <summary>
			///	【HP独自共通】イベントコンボボックスの作成
			/// </summary>
			private void SetCommonEventKind(
				MachiCharTool.Data.CommonEvent commonEvent)
			{
                this.cmbActionKind.Visible = false;
                this.cmbDuplicatedKind.Visible = false;
                this.cmbShakeId.Visible = false;

				if (null == commonEvent ||
					0 == commonEvent.BaseDataList.Count)
				{
					// An empty event falls back to information entry "00" and lists that entry's
					// rows instead.
					this.SetCommonEventKind(this.emulateData.Event.InformationList
									.Where(x => x.ActionNo == "00")
									.SingleOrDefault());
                    return;
                }
                else
				{
					if (null != commonEvent.BaseDataList)
					{
						for (int i = 1; i <= commonEvent.BaseDataList.Count; i++)
						{
							this.gridEventList.Rows.Add(new object[] {
							MachiCharTool.Common.MachiCharDef.BaseDataPrefix,
							MachiCharTool.Common.MachiCharDef.BaseDataPrefix + i.ToString("00")
							});
						}
					}

					if (null != commonEvent.ReplaceDataList)
					{
						for (int i = 1; i <= commonEvent.ReplaceDataList.Count; i++)
						{
							this.gridEventList.Rows.Add(new object[] {
							MachiCharTool.Common.MachiCharDef.EventPrefix,
							MachiCharTool.Common.MachiCharDef.EventPrefix + i.ToString("00")
							});
						}
					}

					// No listed rows blocks emulation; otherwise emulation is allowed, with
					// details shown only once a replace row is selected.
					if (0 >= this.gridEventList.Rows.Count)
					{
						this.DispEventCondList(false, true);
						return;
					}
					else
					{
						this.DispEventCondList(false, false);
						return;
					}
				}
			}

			/// <summary>
			///	【HP独自共通】充電イベントコンボボックスの作成
			/// </summary>
			private void SetChargeEventKind(
				MachiCharTool.Data.ChargeEvent chargeEvent
				)
			{
				// Charge has no shake ID but uses both the action and the duplicated combo.
				this.cmbShakeId.Visible = false;

				// Setting SelectedIndex inside InitCombBox raises the combos' handlers;
				// gridEventList was just cleared, so their refresh finds no selected row and does
				// nothing.
				this.InitCombBox(this.cmbActionKind, ConditionPanelEvent.actionKind, 0);
                this.InitCombBox(this.cmbDuplicatedKind, MachiCharTool.Emulator.Data.EmulateCondition.ChargeType.EventList.Values.ToArray(), MachiCharTool.Emulator.Data.EmulateCondition.ChargeType.MIDDLE);

				if (null == chargeEvent ||
					0 == chargeEvent.BaseDataList.Count)
				{
					// Clears leftover detail rows and blocks emulation when charge data is null or
					// has no base data.
					this.gridCondition.Rows.Clear();
					this.DispEventCondList(false, true);
					return;
				}

				if (null != chargeEvent.BaseDataList)
				{
					for (int i = 1; i <= chargeEvent.BaseDataList.Count; i++)
					{
						this.gridEventList.Rows.Add(new object[] {
						MachiCharTool.Common.MachiCharDef.BaseDataPrefix,
						MachiCharTool.Common.MachiCharDef.BaseDataPrefix + i.ToString("00")
						});
					}
				}

				if (null != chargeEvent.ReplaceDataList)
				{
					for (int i = 1; i <= chargeEvent.ReplaceDataList.Count; i++)
					{
						this.gridEventList.Rows.Add(new object[] {
						MachiCharTool.Common.MachiCharDef.EventPrefix,
						MachiCharTool.Common.MachiCharDef.EventPrefix + i.ToString("00")
						});
					}
				}
			}

			/// <summary>
			///	【HP独自共通】バッテリー温度イベントコンボボックスの作成
			/// </summary>
			private void SetBatteryTemperatureEventKind(
				MachiCharTool.Data.BatteryTemperatureEvent batteryTemperatureEvent
				)
			{
				this.cmbShakeId.Visible = false;

				// Battery temperature uses the same three actions as charge, starting at slide.
				this.InitCombBox(this.cmbActionKind, ConditionPanelEvent.actionKind, 0);
                // The duplicated combo lists BatteryTemperatureType.EventList values and starts at
                // the first one.
                this.InitCombBox(this.cmbDuplicatedKind, MachiCharTool.Emulator.Data.EmulateCondition.BatteryTemperatureType.EventList.Values.ToArray(), 0);

				if (null == batteryTemperatureEvent ||
					0 == batteryTemperatureEvent.BaseDataList.Count)
				{
					this.gridCondition.Rows.Clear();
					this.DispEventCondList(false, true);
					return;
				}

				if (null != batteryTemperatureEvent.BaseDataList)
				{
					for (int i = 1; i <= batteryTemperatureEvent.BaseDataList.Count; i++)
					{
						this.gridEventList.Rows.Add(new object[] {
						MachiCharTool.Common.MachiCharDef.BaseDataPrefix,
						MachiCharTool.Common.MachiCharDef.BaseDataPrefix + i.ToString("00")
						});
					}
				}

				if (null != batteryTemperatureEvent.ReplaceDataList)
				{
					for (int i = 1; i <= batteryTemperatureEvent.ReplaceDataList.Count; i++)
					{
						this.gridEventList.Rows.Add(new object[] {
						MachiCharTool.Common.MachiCharDef.EventPrefix,
						MachiCharTool.Common.MachiCharDef.EventPrefix + i.ToString("00")
						});
					}
				}
			}

			/// <summary>
			///	【HP独自共通】照度センサイベントコンボボックスの作成
			/// </summary>
			private void SetIlluminanceEventKind(
				MachiCharTool.Data.IlluminanceEvent illuminanceEvent
				)
			{
				this.cmbShakeId.Visible = false;

				// Illuminance uses the same three actions, starting at slide.
				this.InitCombBox(this.cmbActionKind, ConditionPanelEvent.actionKind, 0);
                // The duplicated combo lists IlluminanceType.EventList values and starts at the
                // first one.
                this.InitCombBox(this.cmbDuplicatedKind, MachiCharTool.Emulator.Data.EmulateCondition.IlluminanceType.EventList.Values.ToArray(), 0);

				if (null == illuminanceEvent ||
					0 == illuminanceEvent.BaseDataList.Count)
				{
					this.gridCondition.Rows.Clear();
					this.DispEventCondList(false, true);
					return;
				}

				if (null != illuminanceEvent.BaseDataList)
				{
					for (int i = 1; i <= illuminanceEvent.BaseDataList.Count; i++)
					{
						this.gridEventList.Rows.Add(new object[] {
						MachiCharTool.Common.MachiCharDef.BaseDataPrefix,
						MachiCharTool.Common.MachiCharDef.BaseDataPrefix + i.ToString("00")
						});
					}
				}

				if (null != illuminanceEvent.ReplaceDataList)
				{
					for (int i = 1; i <= illuminanceEvent.ReplaceDataList.Count; i++)
					{
						this.gridEventList.Rows.Add(new object[] {
						MachiCharTool.Common.MachiCharDef.EventPrefix,
						MachiCharTool.Common.MachiCharDef.EventPrefix + i.ToString("00")
						});
					}
				}
			}

			/// <summary>
			///	【HP独自共通】振動検出イベントコンボボックスの作成
			/// </summary>
			private void SetShakeEventKind(MachiCharTool.Data.ShakeEvent shakeEvent)
            {
                // Shake is the only kind whose action combo holds all six actions, including
                // remove and the two evacuation actions.
                this.cmbActionKind.Visible = true;
                this.InitCombBox(this.cmbActionKind, ConditionPanelEvent.shakeActionKind, 0);
                // The shake ID combo stays visible so the user can switch entries;
                // SetEmulateCondition sends its text as ShakeID.
                this.cmbShakeId.Visible = true;

                // Empty or missing shake data blocks emulation and lists no rows.
                if (null == shakeEvent ||
                    0 == shakeEvent.BaseDataList.Count)
                {
                    this.gridCondition.Rows.Clear();
                    this.DispEventCondList(false, true);
                    return;
                }

                if (null != shakeEvent.BaseDataList)
                {
                    for (int i = 1; i <= shakeEvent.BaseDataList.Count; i++)
                    {
                        this.gridEventList.Rows.Add(new object[] {
                            MachiCharTool.Common.MachiCharDef.BaseDataPrefix,
                            MachiCharTool.Common.MachiCharDef.BaseDataPrefix + i.ToString("00")
                        });
                    }
                }

                if (null != shakeEvent.ReplaceDataList)
                {
                    for (int i = 1; i <= shakeEvent.ReplaceDataList.Count; i++)
                    {
                        this.gridEventList.Rows.Add(new object[] {
                            MachiCharTool.Common.MachiCharDef.EventPrefix,
                            MachiCharTool.Common.MachiCharDef.EventPrefix + i.ToString("00")
                        });
                    }
                }
            }

            /// <summary>
			///	【HP独自共通】イベントコンボボックスの作成
			/// </summary>
			private void SetScreenOnEventKind(
				MachiCharTool.Data.CommonEvent commonEvent)
			{
				// Empty screen-on data hides the sub-combos and blocks emulation without trying
				// entry "00"; otherwise the CommonEvent overload lists the rows.
				if (null == commonEvent ||
					0 == commonEvent.BaseDataList.Count)
				{
                    this.cmbActionKind.Visible = false;
                    this.cmbDuplicatedKind.Visible = false;
                    this.cmbShakeId.Visible = false;
					this.gridCondition.Rows.Clear();
					this.DispEventCondList(false, true);
					return;
				}
                else
				{
					this.SetCommonEventKind(commonEvent);
					return;
				}
			}

			/// <summary>
			///	【HP独自共通】天気イベントコンボボックスの作成
			/// </summary>
			private void SetWeatherEventKind(
				MachiCharTool.Data.WeatherEvent weatherEvent
				)
			{
				// Weather fills only the duplicated combo, with WeatherType.EventList values; the
				// action combo stays hidden as the kind handler left it.
				this.InitCombBox(this.cmbDuplicatedKind, MachiCharTool.Emulator.Data.EmulateCondition.WeatherType.EventList.Values.ToArray(), 0);

				if (null == weatherEvent ||
					0 == weatherEvent.BaseDataList.Count)
				{
					this.gridCondition.Rows.Clear();
					this.DispEventCondList(false, true);
					return;
				}

				if (null != weatherEvent.BaseDataList)
				{
					for (int i = 1; i <= weatherEvent.BaseDataList.Count; i++)
					{
						this.gridEventList.Rows.Add(new object[] {
						MachiCharTool.Common.MachiCharDef.BaseDataPrefix,
						MachiCharTool.Common.MachiCharDef.BaseDataPrefix + i.ToString("00")
						});
					}
				}

				if (null != weatherEvent.ReplaceDataList)
				{
					for (int i = 1; i <= weatherEvent.ReplaceDataList.Count; i++)
					{
						this.gridEventList.Rows.Add(new object[] {
						MachiCharTool.Common.MachiCharDef.EventPrefix,
						MachiCharTool.Common.MachiCharDef.EventPrefix + i.ToString("00")
						});
					}
				}
			}

			/// <summary>
			///	【共通】デフォルトイベント条件リスト呼び出し
			/// </summary>
			private void SetDefEventCondList(int eventIndex, int actIndex)
			{
				// IsDefaultEventCondDisp returns true only for a replace row whose chosen action
				// data exists; base rows and missing data return false after setting the buttons.
				if (false == this.IsDefaultEventCondDisp(
					eventIndex,
					actIndex))
				{
					return;
				}
                else
				{
					// The replace index is the row index minus the base count: with 3 base rows,
					// row index 4 reads ReplaceDataList[1].
					MachiCharTool.Data.ReplaceDefault replaceData
						= this.emulateData.Event.Default
							.ReplaceDataList[eventIndex - this.emulateData.Event.Default.BaseDataList.Count];

					switch (actIndex)
					{
						case ConditionPanelEvent.ACT_KIND_SLIDE:
							// Condition IDs are strings sorted by their integer value, so "9"
							// comes before "10"; a non-numeric ID makes int.Parse throw.
							foreach (string condId in replaceData.slideData.ConditionIdList
													.OrderBy(q => int.Parse(q)))
							{
								this.AddEventCondition(condId);
							}
							break;

						case ConditionPanelEvent.ACT_KIND_FIX:
							foreach (string condId in replaceData.fixData.ConditionIdList
													.OrderBy(q => int.Parse(q)))
							{
								this.AddEventCondition(condId);
							}
							break;

						case ConditionPanelEvent.ACT_KIND_RANDOM:
							foreach (string condId in replaceData.randomData.ConditionIdList
													.OrderBy(q => int.Parse(q)))
							{
								this.AddEventCondition(condId);
							}
							break;
					}
				}
			}


			/// <summary>
			///	【HP独自共通】デフォルトイベント条件リスト呼び出し
			/// </summary>
			private void SetCommonDefEventCondList(
				MachiCharTool.Data.CommonDefaultEvent commonDefaultEvent,
				int eventIndex, int actIndex)
			{
                // When headset data is null or has no base data, Event.Default's lists are read
                // with the same row and action indices.
                if (null == commonDefaultEvent ||
                    0 == commonDefaultEvent.BaseDataList.Count)
                {
                    this.SetDefEventCondList(eventIndex, actIndex);
                    return;
                }

				if (false == this.IsCommonDefaultEventCondDisp(
					commonDefaultEvent,
					eventIndex,
					actIndex))
				{
					return;
				}
                else
				{
					// Same offset rule: the replace entry sits at the row index minus the
					// headset's base count.
					MachiCharTool.Data.ReplaceDefault replaceData
						= commonDefaultEvent.ReplaceDataList
							[eventIndex - commonDefaultEvent.BaseDataList.Count];

					// Shares the slide, fix and random selection with the charge, battery and
					// illuminance kinds.
					this.SetDefaultEventCondList(replaceData, actIndex);
				}
			}

			/// <summary>
			/// 【会話独自】共通イベント条件リスト呼び出し
			/// </summary>
			/// <param name="commonEvent"></param>
			/// <param name="index"></param>
			private void SetCommonEventCondList(MachiCharTool.Data.VoiceCommonEvent commonEvent, int index)
			{
				// Same fallback as SetCommonEventKind, so the listed rows and the conditions come
				// from the same entry. If "00" is missing, the code continues with the original
				// value, which IsCommonEventCondDisp rejects. An empty "00" counts as missing.
				if (commonEvent == null || commonEvent.BaseDataList.Count == 0)
				{
                    int defaultConversationCount = this.emulateData.Event.ConversationList
                            .Where(x => x.EventNo == "00" && x.BaseDataList.Count > 0)
                            .Count();
                    if (0 != defaultConversationCount)
                    {
                        this.SetCommonEventCondList(this.emulateData.Event.ConversationList
                                        .Where(x => x.EventNo == "00")
                                        .SingleOrDefault(),
                            index
                            );
                        return;
                    }
				}

				// Clears gridCondition and sets the buttons; only a replace row in range
				// continues.
				if (this.IsCommonEventCondDisp(commonEvent, index) == false)
				{
					return;
				}

				// Voice replace entries are read through fixData only, since voice kinds have no
				// action choice.
				foreach (string condId in commonEvent.ReplaceDataList[index - commonEvent.BaseDataList.Count].fixData.ConditionIdList.OrderBy(q => int.Parse(q)))
				{
					this.AddEventCondition(condId);
				}
			}

			/// <summary>
			/// 【HP独自共通】共通イベント条件リスト呼び出し
			/// </summary>
			/// <param name="commonEvent"></param>
			/// <param name="index"></param>
			private void SetCommonEventCondList(MachiCharTool.Data.CommonEvent commonEvent, int index)
			{
				// Missing or empty common data falls back to information entry "00".
				if (commonEvent == null || commonEvent.BaseDataList.Count == 0)
				{
					// The fallback takes the overload that matches the type of the "00" entry, and
					// that entry's base count then shifts the row index.
					this.SetCommonEventCondList(this.emulateData.Event.InformationList
						.Where(x => x.ActionNo == "00")
						.SingleOrDefault(), index);

					return;
				}
                else
				{
					if (this.IsCommonEventCondDisp(commonEvent, index) == false)
					{
						return;
					}

					// Common replace entries carry a single ConditionIdList with no per-action
					// variants.
					foreach (string condId in commonEvent.ReplaceDataList[index - commonEvent.BaseDataList.Count].ConditionIdList.OrderBy(q => int.Parse(q)))
					{
						this.AddEventCondition(condId);
					}
				}
			}

			/// <summary>
			///	【HP独自共通】充電イベント条件リスト呼び出し
			/// </summary>
			private void SetChargeEventCondList(MachiCharTool.Data.ChargeEvent chargeEvent, int eventIndex, int actIndex, int chargeIndex)
			{
				// The check also converts the data with chargeIndex, so whether details show
				// depends on the duplicated combo as well as the row and action.
				if (false == this.IsChargeEventCondDisp(
					chargeEvent, 
					eventIndex,
					actIndex,
					chargeIndex))
				{
					return;
				}
				else
				{
					// ConvertReplaceChargeData turns the charge replace entry and chargeIndex into
					// a ReplaceDefault, the shape the default kind uses, so
					// SetDefaultEventCondList can pick the action list.
					MachiCharTool.Data.ReplaceDefault replaceData
						= MachiCharTool.Common.EventDataReader.ConvertReplaceChargeData(
							chargeEvent.ReplaceDataList[eventIndex - chargeEvent.BaseDataList.Count],
							chargeIndex
							);

					this.SetDefaultEventCondList(replaceData, actIndex);
				}
			}

			/// <summary>
			///	【HP独自共通】バッテリー温度イベント条件リスト呼び出し
			/// </summary>
			private void SetBatteryTemperatureEventCondList(
				MachiCharTool.Data.BatteryTemperatureEvent batteryTemperatureEvent, int eventIndex, int actIndex, int batteryTemperatureIndex)
			{
				// Same flow as charge, with the battery temperature variant chosen by
				// batteryTemperatureIndex.
				if (false == this.IsBatteryTemperatureEventCondDisp(
					batteryTemperatureEvent,
					eventIndex,
					actIndex,
					batteryTemperatureIndex))
				{
					return;
				}
				else
				{
					// Converted into a ReplaceDefault so that the shared action switch can read
					// slide, fix or random.
					MachiCharTool.Data.ReplaceDefault replaceData
						= MachiCharTool.Common.EventDataReader.ConvertReplaceBatteryTemperatureData(
							batteryTemperatureEvent.ReplaceDataList[eventIndex - batteryTemperatureEvent.BaseDataList.Count],
							batteryTemperatureIndex
							);

					this.SetDefaultEventCondList(replaceData, actIndex);
				}
			}

			/// <summary>
			///	【HP独自共通】照度センサーイベント条件リスト呼び出し
			/// </summary>
			private void SetIlluminanceEventCondList(
				MachiCharTool.Data.IlluminanceEvent illuminanceEvent, int eventIndex, int actIndex, int illuminanceIndex)
			{
				// Same flow as charge, with the illuminance variant chosen by illuminanceIndex.
				if (false == this.IsIlluminanceEventCondDisp(
					illuminanceEvent,
					eventIndex,
					actIndex,
					illuminanceIndex))
				{
					return;
				}
				else
				{
					// Converted into a ReplaceDefault for the shared action switch.
					MachiCharTool.Data.ReplaceDefault replaceData
						= MachiCharTool.Common.EventDataReader.ConvertReplaceIlluminanceData(
							illuminanceEvent.ReplaceDataList[eventIndex - illuminanceEvent.BaseDataList.Count],
							illuminanceIndex
							);

					this.SetDefaultEventCondList(replaceData, actIndex);
				}
			}
			
			/// <summary>
			///	【HP独自共通】振動検出イベント条件リスト呼び出し
			/// </summary>
			private void SetShakeEventCondList(MachiCharTool.Data.ShakeEvent shakeEvent, int eventIndex, int actIndex)
            {
                // Shake data is not converted; its replace entries already hold one list for each
                // of the six actions.
                if (false == this.IsShakeEventCondDisp(
                    shakeEvent,
                    eventIndex,
                    actIndex))
                {
                    return;
                }
                else
                {
                    // Offset rule as elsewhere: row index minus the base count.
                    MachiCharTool.Data.ReplaceShake replaceData
                        = shakeEvent.ReplaceDataList[eventIndex - shakeEvent.BaseDataList.Count];

                    // The ReplaceShake overload chooses among the six action lists.
                    this.SetShakeEventCondList(replaceData, actIndex);
                }
            }

			/// <summary>
			///	【HP独自共通】天気イベント条件リスト呼び出し
			/// </summary>
			private void SetWeatherEventCondList(
				MachiCharTool.Data.WeatherEvent weatherEvent,
				int eventIndex,
				int weatherIndex)
			{
				// Weather has no action index; the weather variant alone decides which list is
				// read.
				if (false == this.IsWeatherEventCondDisp(
					weatherEvent,
					eventIndex,
					weatherIndex))
				{
					return;
				}
                else
				{
					// ConvertReplaceWeatherData yields the element for weatherIndex, whose
					// ConditionIdList is listed directly.
					MachiCharTool.Data.ReplaceWeatherElement replaceData
						= MachiCharTool.Common.EventDataReader.ConvertReplaceWeatherData(
							weatherEvent.ReplaceDataList[eventIndex - weatherEvent.BaseDataList.Count],
							weatherIndex
							);

					// Numeric sort of the string IDs, as in the other lists.
					foreach (string condId in replaceData.ConditionIdList.OrderBy(q => int.Parse(q)))
					{
						this.AddEventCondition(condId);
					}
				}
			}

			/// <summary>
			///	【共通】デフォルトイベント条件リスト作成
			/// </summary>
			/// <param name="repDef"></param>
			/// <param name="actIndex"></param>
			private void SetDefaultEventCondList(
				MachiCharTool.Data.ReplaceDefault repDef,
				int actIndex)
			{
				// Indices above RANDOM add nothing; the charge, battery temperature and
				// illuminance action combos offer only the first three actions.
				switch (actIndex)
				{
					case ConditionPanelEvent.ACT_KIND_SLIDE:
						foreach (string condId in repDef.slideData.ConditionIdList
												.OrderBy(q => int.Parse(q)))
						{
							this.AddEventCondition(condId);
						}
						break;

					case ConditionPanelEvent.ACT_KIND_FIX:
						foreach (string condId in repDef.fixData.ConditionIdList
												.OrderBy(q => int.Parse(q)))
						{
							this.AddEventCondition(condId);
						}
						break;

					case ConditionPanelEvent.ACT_KIND_RANDOM:
						foreach (string condId in repDef.randomData.ConditionIdList
												.OrderBy(q => int.Parse(q)))
						{
							this.AddEventCondition(condId);
						}
						break;
				}
			}

			/// <summary>
			///	【アプリ共通】イベント条件リスト作成
			/// </summary>
			/// <param name="repShake"></param>
			/// <param name="actIndex"></param>
			private void SetShakeEventCondList(MachiCharTool.Data.ReplaceShake repShake, int actIndex)
            {
                // Each of the six shake actions has its own list in ReplaceShake, listed in
                // numeric order.
                switch (actIndex)
                {
                    case ConditionPanelEvent.ACT_KIND_SLIDE:
                        foreach (string condId in repShake.Slide.ConditionIdList
                            .OrderBy(q => int.Parse(q)))
                        {
                            this.AddEventCondition(condId);
                        }
                        break;

                    case ConditionPanelEvent.ACT_KIND_FIX:
                        foreach (string condId in repShake.Fix.ConditionIdList
                            .OrderBy(q => int.Parse(q)))
                        {
                            this.AddEventCondition(condId);
                        }
                        break;

                    case ConditionPanelEvent.ACT_KIND_RANDOM:
                        foreach (string condId in repShake.Random.ConditionIdList
                            .OrderBy(q => int.Parse(q)))
                        {
                            this.AddEventCondition(condId);
                        }
                        break;

                    // Remove and the two evacuation actions can be chosen only for shake, through
                    // shakeActionKind.
                    case ConditionPanelEvent.ACT_KIND_REMOVE:
                        foreach (string condId in repShake.Remove.ConditionIdList
                            .OrderBy(q => int.Parse(q)))
                        {
                            this.AddEventCondition(condId);
                        }
                        break;

                    case ConditionPanelEvent.ACT_KIND_EVACUATING:
                        foreach (string condId in repShake.Evacuating.ConditionIdList
                            .OrderBy(q => int.Parse(q)))
                        {
                            this.AddEventCondition(condId);
                        }
                        break;

                    case ConditionPanelEvent.ACT_KIND_EVACUATED:
                        foreach (string condId in repShake.Evacuated.ConditionIdList
                            .OrderBy(q => int.Parse(q)))
                        {
                            this.AddEventCondition(condId);
                        }
                        break;
                }
            }

			/// <summary>
			/// イベント条件詳細リスト追加
			/// </summary>
			/// <param name="id"></param>
			private void AddEventCondition(string id)
			{
				// SingleOrDefault returns null for an unknown ID and throws if two conditions
				// share a SerialNo.
				MachiCharTool.Data.ConditionData condData = this.emulateData.Detail.ConditionData
								.SingleOrDefault(x => x.SerialNo == id);

				// Gridをクリア
				// 選択行から条件が存在していた場合、Gridをクリアしない
				// 前条件をクリアしなければgridEventListの選択された条件の列を更新したら下に一覧が溜まる
				if (condData == null)
				{
					this.gridCondition.Rows.Clear();
					return;
				}

				string strHour = string.Empty;
				string strMin = string.Empty;
				// CreateTimeString fills the hour and minute columns from condData through its out
				// parameters.
				MachiCharTool.Common.MachiCharMethod.CreateTimeString(
					condData,
					out strHour,
					out strMin
				);

				// Season and Week are nullable indices into ConditionItem.Season and
				// ConditionItem.Dow; a null value leaves that cell empty.
				this.gridCondition.Rows.Add(new object[] {
				MachiCharTool.Messages.Message.EV_GRID_COND_PREFIX + condData.SerialNo,
				MachiCharTool.Common.MachiCharMethod.CreateDateString(condData),
				condData.Season == null ? string.Empty : ConditionItem.Season[(int)condData.Season],
				condData.Week == null ? string.Empty : ConditionItem.Dow[(int)condData.Week],
				strHour,
				strMin,
				});
			}


			/// <summary>
			///	【HP独自共通】デフォルトイベント条件リスト切り替え確認
			/// </summary>
			private bool IsDefaultEventCondDisp(int eventIndex, int actIndex)
			{
				// Stale detail rows are cleared first, and the caller appends the new rows through
				// AddEventCondition after a true result.
				this.gridCondition.Rows.Clear();

				int baseDefaultCount = this.emulateData.Event.Default.BaseDataList.Count;
				List<MachiCharTool.Data.ReplaceDefault> replaceDefaultList =
					this.emulateData.Event.Default.ReplaceDataList;

				// Out of range means the index is past both lists, for example 3 base rows and 2
				// replace entries with row index 5; emulation is then blocked.
				if (baseDefaultCount <= eventIndex &&
					(null == replaceDefaultList ||
						replaceDefaultList.Count <= (eventIndex - baseDefaultCount)
					)
				   )
				{
					// Grid描画面
					this.gridCondition.Rows.Clear();
					this.DispEventCondList(false, true);
					return false;
				}

				// Base rows have no detail list: whether the chosen action data exists only
				// decides if emulation is allowed, and false is returned either way.
				if (eventIndex < baseDefaultCount)
				{
					MachiCharTool.Data.BaseDefault baseDefaultData
						= this.emulateData.Event.Default.BaseDataList[eventIndex];
					switch (actIndex)
					{
						case ConditionPanelEvent.ACT_KIND_SLIDE:
							if (null == baseDefaultData.slideData)
							{
								this.DispEventCondList(false, true);
								return false;
							}
							break;

						case ConditionPanelEvent.ACT_KIND_FIX:
							if (null == baseDefaultData.fixData)
							{
								this.DispEventCondList(false, true);
								return false;
							}
							break;

						case ConditionPanelEvent.ACT_KIND_RANDOM:
							if (null == baseDefaultData.randomData)
							{
								this.DispEventCondList(false, true);
								return false;
							}
							break;

						default:
							this.DispEventCondList(false, true);
							return false;
					}
					// Base row with action data: emulation allowed, detail toggle off.
					this.DispEventCondList(false, false);

					return false;
				}
				else
				{
					// Replace rows: missing action data blocks emulation; present data enables
					// both the detail toggle and emulation.
					switch (actIndex)
					{
						case ConditionPanelEvent.ACT_KIND_SLIDE:
							if (null == replaceDefaultList[eventIndex - baseDefaultCount].slideData)
							{
								this.DispEventCondList(false, true);
								return false;
							}
							break;

						case ConditionPanelEvent.ACT_KIND_FIX:
							if (null == replaceDefaultList[eventIndex - baseDefaultCount].fixData)
							{
								this.DispEventCondList(false, true);
								return false;
							}
							break;

						case ConditionPanelEvent.ACT_KIND_RANDOM:
							if (null == replaceDefaultList[eventIndex - baseDefaultCount].randomData)
							{
								this.DispEventCondList(false, true);
								return false;
							}
							break;

						default:
							this.DispEventCondList(false, true);
							return false;
					}

					// Only this path enables the detail toggle and returns true.
					this.DispEventCondList(true, false);
					return true;
				}
			}

			/// <summary>
			///	【HP独自共通】デフォルトイベント条件リスト切り替え確認
			/// </summary>
			private bool IsCommonDefaultEventCondDisp(
				MachiCharTool.Data.CommonDefaultEvent commonDefaultEvent,
				int eventIndex, int actIndex)
			{
				// Same rules as IsDefaultEventCondDisp, but the base and replace checks are
				// delegated; the caller has already made sure the data is non-null with base data.
				this.gridCondition.Rows.Clear();

				int baseDefaultCount = commonDefaultEvent.BaseDataList.Count;
				List<MachiCharTool.Data.ReplaceDefault> replaceDefaultList =
					commonDefaultEvent.ReplaceDataList;

				if (baseDefaultCount <= eventIndex &&
					(null == replaceDefaultList ||
						replaceDefaultList.Count <= (eventIndex - baseDefaultCount)
					)
				   )
				{
					// Grid描画面
					this.gridCondition.Rows.Clear();
					this.DispEventCondList(false, true);
					return false;
				}

				if (eventIndex < baseDefaultCount)
				{
					MachiCharTool.Data.BaseDefault baseDefaultData
						= commonDefaultEvent.BaseDataList[eventIndex];
					// The result is not needed: base rows never show details, so only the button
					// states set inside matter.
					this.IsBaseDefaultCondDisp(baseDefaultData, actIndex);

					return false;
				}
				else
				{
					// The replace check both sets the buttons and decides whether the caller lists
					// conditions.
					return this.IsReplaceDefaultCondDisp(
						replaceDefaultList[eventIndex - baseDefaultCount], actIndex);
				}
			}

			/// <summary>
			/// 【会話独自】共通条件リストの切り替え確認
			/// </summary>
			/// <returns></returns>
			private bool IsCommonEventCondDisp(MachiCharTool.Data.VoiceCommonEvent commonEvent, int index)
			{
				// Null or empty data returns false without touching the buttons, so they keep the
				// state the kind handler set.
				this.gridCondition.Rows.Clear();

				if (commonEvent == null || commonEvent.BaseDataList.Count == 0)
				{
					return false;
				}

				int baseDefaultCount = commonEvent.BaseDataList.Count;
				List<MachiCharTool.Data.ReplaceVoice> replaceDefaultList =
					commonEvent.ReplaceDataList;

				// Base rows allow emulation without details.
				if (index < baseDefaultCount)
				{
					// Grid描画面
					this.gridCondition.Rows.Clear();
					this.DispEventCondList(false, false);
					return false;
				}
                
                // An index past the replace list blocks emulation.
                if (baseDefaultCount <= index &&
                    (null == replaceDefaultList ||
                        replaceDefaultList.Count <= (index - baseDefaultCount)
                    ))
                {
                    // Grid描画面
                    this.gridCondition.Rows.Clear();
                    this.DispEventCondList(false, true);
                    return false;
                }

                // A replace row in range enables both the detail toggle and emulation.
                this.DispEventCondList(true, false);
                return true;
			}

			/// <summary>
			/// 【HP独自共通】共通条件リストの切り替え確認
			/// </summary>
			/// <returns></returns>
			private bool IsCommonEventCondDisp(MachiCharTool.Data.CommonEvent commonEvent, int index)
			{
				// Same rules as the VoiceCommonEvent overload, applied to ReplaceCommon entries.
				this.gridCondition.Rows.Clear();

				if (commonEvent == null || commonEvent.BaseDataList.Count == 0)
				{
					return false;
				}

				int baseDefaultCount = commonEvent.BaseDataList.Count;
				List<MachiCharTool.Data.ReplaceCommon> replaceDefaultList =
					commonEvent.ReplaceDataList;

				if (index < baseDefaultCount)
				{
					// Grid描画面
					this.gridCondition.Rows.Clear();
					this.DispEventCondList(false, false);
					return false;
				}

				if (baseDefaultCount <= index &&
					(null == replaceDefaultList ||
						replaceDefaultList.Count <= (index - baseDefaultCount)
					)
				   )
				{
					// Grid描画面
					this.gridCondition.Rows.Clear();
					this.DispEventCondList(false, true);
					return false;
				}

                this.DispEventCondList(true, false);
				return true;
			}

			/// <summary>
			///	【HP独自共通】充電イベント条件リスト表示判定
			/// </summary>
			private bool IsChargeEventCondDisp(
				MachiCharTool.Data.ChargeEvent chargeEvent,
				int eventIndex, int actIndex, int chargeIndex)
			{
				// Clears detail rows, then decides; null data and an out-of-range index return
				// false without calling DispEventCondList.
				this.gridCondition.Rows.Clear();

				if (null == chargeEvent ||
					0 == chargeEvent.BaseDataList.Count)
				{
					return false;
				}

				int baseDefaultCount = chargeEvent.BaseDataList.Count;
				List<MachiCharTool.Data.ReplaceCharge> replaceDefaultList =
					chargeEvent.ReplaceDataList;

				if (baseDefaultCount <= eventIndex &&
					(null == replaceDefaultList ||
						replaceDefaultList.Count <= (eventIndex - baseDefaultCount)
					)
				   )
				{
					// Grid描画面
					this.gridCondition.Rows.Clear();
					return false;
				}

				if (eventIndex < baseDefaultCount)
				{
					// Base data is also converted with chargeIndex, so a base row's emulation
					// state depends on the duplicated combo.
					MachiCharTool.Data.BaseDefault baseData
						= MachiCharTool.Common.EventDataReader.ConvertBaseChargeData(
							chargeEvent.BaseDataList[eventIndex],
							chargeIndex
							);

					this.IsBaseDefaultCondDisp(baseData, actIndex);

					return false;
				}
				else
				{
					MachiCharTool.Data.ReplaceDefault replaceData
						= MachiCharTool.Common.EventDataReader.ConvertReplaceChargeData(
						replaceDefaultList[eventIndex - baseDefaultCount],
						chargeIndex
						);

					// Replace rows are converted the same way and checked for the chosen action.
					return this.IsReplaceDefaultCondDisp(replaceData, actIndex);
				}
			}

			/// <summary>
			///	【HP独自共通】バッテリー温度イベント条件リスト表示判定
			/// </summary>
			private bool IsBatteryTemperatureEventCondDisp(
				MachiCharTool.Data.BatteryTemperatureEvent batteryTemperatureEvent,
				int eventIndex, int actIndex, int batteryTemperatureIndex)
			{
				// Same structure as the charge check, with battery temperature conversion.
				this.gridCondition.Rows.Clear();

				if (null == batteryTemperatureEvent ||
					0 == batteryTemperatureEvent.BaseDataList.Count)
				{
					return false;
				}

				int baseDefaultCount = batteryTemperatureEvent.BaseDataList.Count;
				List<MachiCharTool.Data.ReplaceBatteryTemperature> replaceDefaultList =
					batteryTemperatureEvent.ReplaceDataList;

				if (baseDefaultCount <= eventIndex &&
					(null == replaceDefaultList ||
						replaceDefaultList.Count <= (eventIndex - baseDefaultCount)
					)
				   )
				{
					// Grid描画面
					this.gridCondition.Rows.Clear();
					return false;
				}

				if (eventIndex < baseDefaultCount)
				{
					// The base row is converted with the selected temperature variant before its
					// action data is checked.
					MachiCharTool.Data.BaseDefault baseData
						= MachiCharTool.Common.EventDataReader.ConvertBaseBatteryTemperatureData(
							batteryTemperatureEvent.BaseDataList[eventIndex],
							batteryTemperatureIndex
							);

					this.IsBaseDefaultCondDisp(baseData, actIndex);

					return false;
				}
				else
				{
					MachiCharTool.Data.ReplaceDefault replaceData
						= MachiCharTool.Common.EventDataReader.ConvertReplaceBatteryTemperatureData(
						replaceDefaultList[eventIndex - baseDefaultCount],
						batteryTemperatureIndex
						);

					return this.IsReplaceDefaultCondDisp(replaceData, actIndex);
				}
			}

			/// <summary>
			///	【HP独自共通】照度センサイベント条件リスト表示判定
			/// </summary>
			private bool IsIlluminanceEventCondDisp(
				MachiCharTool.Data.IlluminanceEvent illuminanceEvent,
				int eventIndex, int actIndex, int illuminanceIndex)
			{
				// Same structure as the charge check, with illuminance conversion.
				this.gridCondition.Rows.Clear();

				if (null == illuminanceEvent ||
					0 == illuminanceEvent.BaseDataList.Count)
				{
					return false;
				}

				int baseDefaultCount = illuminanceEvent.BaseDataList.Count;
				List<MachiCharTool.Data.ReplaceIlluminance> replaceDefaultList =
					illuminanceEvent.ReplaceDataList;

				if (baseDefaultCount <= eventIndex &&
					(null == replaceDefaultList ||
						replaceDefaultList.Count <= (eventIndex - baseDefaultCount)
					)
				   )
				{
					// Grid描画面
					this.gridCondition.Rows.Clear();
					return false;
				}

				if (eventIndex < baseDefaultCount)
				{
					// The base row is converted with the selected illuminance variant before its
					// action data is checked.
					MachiCharTool.Data.BaseDefault baseData
						= MachiCharTool.Common.EventDataReader.ConvertBaseIlluminanceData(
							illuminanceEvent.BaseDataList[eventIndex],
							illuminanceIndex
							);

					IsBaseDefaultCondDisp(baseData, actIndex);

					return false;
				}
				else
				{
					MachiCharTool.Data.ReplaceDefault replaceData
						= MachiCharTool.Common.EventDataReader.ConvertReplaceIlluminanceData(
						replaceDefaultList[eventIndex - baseDefaultCount],
						illuminanceIndex
						);

					return IsReplaceDefaultCondDisp(replaceData, actIndex);
				}
			}

            /// <summary>
            /// 【HP独自共通】振動検出イベント条件リスト表示判定
            /// </summary>
            private bool IsShakeEventCondDisp(
                MachiCharTool.Data.ShakeEvent shakeEvent,
                int eventIndex, int actIndex)
            {
                // Same structure, but shake entries are used without conversion and checked across
                // six actions.
                this.gridCondition.Rows.Clear();

                if (null == shakeEvent ||
                    0 == shakeEvent.BaseDataList.Count)
                {
                    return false;
                }

                int baseDefaultCount = shakeEvent.BaseDataList.Count;
                List<MachiCharTool.Data.ReplaceShake> replaceDefaultList =
                    shakeEvent.ReplaceDataList;

                if (baseDefaultCount <= eventIndex &&
                    (null == replaceDefaultList ||
                        replaceDefaultList.Count <= (eventIndex - baseDefaultCount)
                   ))
                {
                    // Grid描画面
                    this.gridCondition.Rows.Clear();
                    return false;
                }

                if (eventIndex < baseDefaultCount)
                {
                    // Base shake rows only set the buttons; false is returned so no details are
                    // listed.
                    MachiCharTool.Data.BaseShake baseData = shakeEvent.BaseDataList[eventIndex];

                    this.IsBaseShakeCondDisp(baseData, actIndex);

                    return false;
                }
                else
                {
                    // A replace shake row in range decides the result through
                    // IsReplaceShakeCondDisp.
                    return this.IsReplaceShakeCondDisp(replaceDefaultList[eventIndex - baseDefaultCount], actIndex);
                }
            }

			/// <summary>
			///	【HP独自共通】基本データ条件リスト表示判定
			/// </summary>
			private void IsBaseDefaultCondDisp(MachiCharTool.Data.BaseDefault defBase,
				int actIndex)
			{
				// Has no return value but sets the buttons: missing action data blocks emulation,
				// present data allows it without details.
				bool noActionData = false;

				if (null == defBase)
				{
					noActionData = true;
				}
				else
				{
					switch (actIndex)
					{
						case ConditionPanelEvent.ACT_KIND_SLIDE:
							noActionData = ((null != defBase.slideData) ?
							false : true);
							break;

						case ConditionPanelEvent.ACT_KIND_FIX:
							noActionData = ((null != defBase.fixData) ?
							false : true);
							break;

						case ConditionPanelEvent.ACT_KIND_RANDOM:
							noActionData = ((null != defBase.randomData) ?
							false : true);
							break;

						default:
							// Action indices beyond random count as missing data for
							// default-shaped entries.
							noActionData = true;
							break;
					}
				}

				if (noActionData)
				{
					this.DispEventCondList(false, true);
					return;
				}
                else
				{
					this.DispEventCondList(false, false);
				}
			}

			/// <summary>
			///	【HP独自共通】差し替えデータ条件リスト表示判定
			/// </summary>
			private bool IsReplaceDefaultCondDisp(MachiCharTool.Data.ReplaceDefault defReplace,
				int actIndex)
			{
				// Like the base check, but a found action enables the detail toggle and returns
				// true.
				bool noActionData = false;

				if (null == defReplace)
				{
					noActionData = true;
				}
				else
				{
					switch (actIndex)
					{
						case ConditionPanelEvent.ACT_KIND_SLIDE:
							noActionData = ((null != defReplace.slideData) ?
								false : true);
							break;

						case ConditionPanelEvent.ACT_KIND_FIX:
							noActionData = ((null != defReplace.fixData) ?
								false : true);
							break;

						case ConditionPanelEvent.ACT_KIND_RANDOM:
							noActionData = ((null != defReplace.randomData) ?
								false : true);
							break;

						default:
							noActionData = true;
							break;
					}
				}

				if (noActionData)
				{
					this.DispEventCondList(false, true);
				}
                else
				{
					this.DispEventCondList(true, false);
				}

				// True exactly when the action data exists, which lets the caller add the
				// condition rows.
				return !noActionData;
			}

            /// <summary>
            ///	【HP独自共通】振動検出基本データ条件リスト表示判定
            /// </summary>
            private void IsBaseShakeCondDisp(MachiCharTool.Data.BaseShake baseShake,
                int actIndex)
            {
                // Shake version of the base check, covering all six actions.
                bool noActionData = false;

                if (null == baseShake)
                {
                    noActionData = true;
                }
                else
                {
                    switch (actIndex)
                    {
                        case ConditionPanelEvent.ACT_KIND_SLIDE:
                            noActionData = ((null != baseShake.Slide) ?
                                false : true);
                            break;

                        case ConditionPanelEvent.ACT_KIND_FIX:
                            noActionData = ((null != baseShake.Fix) ?
                                false : true);
                            break;

                        case ConditionPanelEvent.ACT_KIND_RANDOM:
                            noActionData = ((null != baseShake.Random) ?
                                false : true);
                            break;

                        // Remove and the two evacuation actions exist only in shake data.
                        case ConditionPanelEvent.ACT_KIND_REMOVE:
                            noActionData = ((null != baseShake.Remove) ?
                                false : true);
                            break;

                        case ConditionPanelEvent.ACT_KIND_EVACUATING:
                            noActionData = ((null != baseShake.Evacuating) ?
                                false : true);
                            break;

                        case ConditionPanelEvent.ACT_KIND_EVACUATED:
                            noActionData = ((null != baseShake.Evacuated) ?
                                false : true);
                            break;

                        default:
                            noActionData = true;
                            break;
                    }
                }

                if (noActionData)
                {
                    this.DispEventCondList(false, true);
                    return;
                }
                else
                {
                    this.DispEventCondList(false, false);
                }
            }

            /// <summary>
            ///	【HP独自共通】振動検出差し替えデータ条件リスト表示判定
            /// </summary>
            private bool IsReplaceShakeCondDisp(MachiCharTool.Data.ReplaceShake replaceShake,
                int actIndex)
            {
                // Shake version of the replace check; a found action enables details and returns
                // true.
                bool noActionData = false;

                if (null == replaceShake)
                {
                    noActionData = true;
                }
                else
                {
                    switch (actIndex)
                    {
                        case ConditionPanelEvent.ACT_KIND_SLIDE:
                            noActionData = ((null != replaceShake.Slide) ?
                                false : true);
                            break;

                        case ConditionPanelEvent.ACT_KIND_FIX:
                            noActionData = ((null != replaceShake.Fix) ?
                                false : true);
                            break;

                        case ConditionPanelEvent.ACT_KIND_RANDOM:
                            noActionData = ((null != replaceShake.Random) ?
                                false : true);
                            break;

                        case ConditionPanelEvent.ACT_KIND_REMOVE:
                            noActionData = ((null != replaceShake.Remove) ?
                                false : true);
                            break;

                        case ConditionPanelEvent.ACT_KIND_EVACUATING:
                            noActionData = ((null != replaceShake.Evacuating) ?
                                false : true);
                            break;

                        case ConditionPanelEvent.ACT_KIND_EVACUATED:
                            noActionData = ((null != replaceShake.Evacuated) ?
                                false : true);
                            break;

                        default:
                            noActionData = true;
                            break;
                    }
                }

                if (noActionData)
                {
                    this.DispEventCondList(false, true);
                }
                else
                {
                    this.DispEventCondList(true, false);
                }

                // True when the chosen action list exists, which lets the caller list its
                // conditions.
                return !noActionData;
            }


            /// <summary>
            ///	【HP独自共通】天気イベント条件リスト表示判定
            /// </summary>
            private bool IsWeatherEventCondDisp(MachiCharTool.Data.WeatherEvent weatherEvent, int eventIndex, int weatherIndex)
			{
				// Weather entries are checked by converting them with weatherIndex rather than by
				// reading an action field.
				this.gridCondition.Rows.Clear();

				if (null == weatherEvent ||
					0 == weatherEvent.BaseDataList.Count)
				{
					return false;
				}

				int baseDefaultCount = weatherEvent.BaseDataList.Count;
				List<MachiCharTool.Data.ReplaceWeather> replaceDefaultList =
					weatherEvent.ReplaceDataList;

				if (baseDefaultCount <= eventIndex &&
					(null == replaceDefaultList ||
						replaceDefaultList.Count <= (eventIndex - baseDefaultCount)
					)
				   )
				{
					// Grid描画面
					this.gridCondition.Rows.Clear();
					return false;
				}

				if (eventIndex < baseDefaultCount)
				{
					// A null result from ConvertBaseWeatherData blocks emulation; otherwise
					// emulation runs without details, and false is returned either way.
					if (null == MachiCharTool.Common.EventDataReader.ConvertBaseWeatherData(
							weatherEvent.BaseDataList[eventIndex],
							weatherIndex))
					{
						this.DispEventCondList(false, true);
					}
					else
					{
						this.DispEventCondList(false, false);
					}

					return false;
				}
				else
				{
					// A null result for a replace row blocks emulation and returns false.
					if (null == MachiCharTool.Common.EventDataReader.ConvertReplaceWeatherData(
						replaceDefaultList[eventIndex - baseDefaultCount],
						weatherIndex))
					{
						this.DispEventCondList(false, true);
						return false;
					}
					else
					{
						// A converted replace row enables details and returns true, so its
						// condition IDs are listed.
						this.DispEventCondList(true, false);
						return true;
					}
				}
			}

			/// <summary>
			///	【共通】イベント条件リスト表示判定切り替え
			/// </summary>
			/// <param name="bCondDisp">条件詳細へ</param>
			/// <param name="bError">エミュレート可否</param>
			private void DispEventCondList(bool bCondDisp, bool bError)
			{
                // Single place that sets both buttons: bCondDisp enables the detail toggle and
                // bError disables force-run.
                this.btnCondDisp.Enabled = bCondDisp;

				if (!bCondDisp)
				{
                    // Unchecking when details are unavailable raises CheckedChanged if the box was
                    // checked, which collapses gridCondition through SetgridConditionVisiblity.
                    this.btnCondDisp.Checked = bCondDisp;
				}

				// Changing Enabled raises btnForceExecEmulate_EnabledChanged, which relabels the
				// button.
				this.btnForceExecEmulate.Enabled = !bError;
			}

            /// <summary>
            /// 【共通】条件詳細表示切替
            /// </summary>
            /// <param name="bVisible">表示判定</param>
            private void SetgridConditionVisiblity(bool bVisible)
            {
                // Showing restores the full box height; hiding subtracts the grid height measured
                // in the constructor.
                this.gridCondition.Visible = bVisible;

                if (bVisible)
                {
                    this.boxEventList.Height = this.boxEventListDefHeight;
                }
                else
                {
                    this.boxEventList.Height = this.boxEventListDefHeight - this.gridConditionDefHeight;
                }

                // The force-run box sits 6 pixels under the event list box: a list box at Y=100
                // with height 180 puts it at Y=286.
                this.boxForceExecEmulate.Location = new System.Drawing.Point(this.boxForceExecEmulate.Location.X, this.boxEventList.Location.Y + this.boxEventList.Height + 6);
            }



            /// <summary>
            /// Builds the child combo from the kind's list; each number becomes a two-digit string,
            /// so 7 is shown as "07".
            /// </summary>
            private void InitcmbChildNo(EmulateCondition.EventType eventType)
            {
                int[] eventNoArray = new int[0];

                if (EmulateCondition.EventType.UNREAD == eventType)
                {
                    // UnreadCnt is nullable; .Value needs every unread entry to carry a count.
                    eventNoArray = this.emulateData.Event.UnreadMailList
                                    .Select(x => x.UnreadCnt.Value).ToArray();
                }
                else if (EmulateCondition.EventType.INFORMATION == eventType)
                {
                    // ActionNo strings are parsed, so both "5" and "05" become 5 and are shown as
                    // "05".
                    eventNoArray = this.emulateData.Event.InformationList
                                    .Select(x => int.Parse(x.ActionNo)).ToArray();
                }
                else if (EmulateCondition.EventType.MACHICHARREAD == eventType)
                {
                    // EventNo values are parsed the same way before filtering.
                    eventNoArray = this.emulateData.Event.ConversationList
                                    .Select(x => int.Parse(x.EventNo)).ToArray();

                    // フォームで使用しているイベント出力値を除外
                    List<int> eventNoList = new List<int>();
                    // 0 is added up front whether or not a conversation "00" exists, and a 0 from
                    // the data is dropped below, so it is not listed twice.
                    eventNoList.Add(0); // 再起動
                    foreach (int eventInt in eventNoArray)
                    {
                        switch (eventInt)
                        {
                            // 0 is already in the list, and 97 to 99 have their own kinds in
                            // cmbEventKind, so none of them is added here.
                            case 0:
                            case 97: // 解析不能
                            case 98: // 言語処理未対応
                            case 99: // 未検出
                                break;

                            default:
                                eventNoList.Add(eventInt);
                                break;
                        }
                    }
                    // Sorted ascending: data numbers 05, 99 and 02 give the list 00, 02, 05.
                    eventNoList.Sort();

                    eventNoArray = eventNoList.ToArray();
                }

                this.cmbChildNo.Items.Clear();

                for (int i = 0; i < eventNoArray.Count(); i++)
                {
                    // The two-digit strings are what the kind handler later parses or matches
                    // against the data.
                    this.cmbChildNo.Items.Add(eventNoArray[i].ToString("00"));
                }
                if (0 < this.cmbChildNo.Items.Count)
                {
                    // The handler is detached while index 0 is selected, so filling the list does
                    // not rerun cmbEventKind_SelectedIndexChanged from inside itself.
                    this.cmbChildNo.SelectedIndexChanged -= new System.EventHandler(this.cmbChildNo_SelectedIndexChanged);
                    this.cmbChildNo.SelectedIndex = 0;
                    this.cmbChildNo.Enabled = true;
                    this.cmbChildNo.SelectedIndexChanged += new System.EventHandler(this.cmbChildNo_SelectedIndexChanged);
                }
                else
                {
                    // An empty list disables the combo but still shows it, and SelectedItem stays
                    // null, which the callers treat as no entries.
                    this.cmbChildNo.Enabled = false;
                }
                this.cmbChildNo.Visible = true;
            }

            /// <summary>
            /// 警告表示確認ダイアログ音声コンボボックスの中身を準備
            /// </summary>
            private void InitcmbVoicePattern(EmulateCondition.EventType eventType)
            {
                // Replace-startup uses voicePatternReplace; every other kind uses the three
                // regular patterns.
                this.cmbVoicePattern.Items.Clear();
                if (EmulateCondition.EventType.REPLACE_STARTUP != eventType)
                {
                    this.cmbVoicePattern.Items.AddRange(ConditionPanelEvent.voicePattern);
                }
                else
                {
                    this.cmbVoicePattern.Items.AddRange(ConditionPanelEvent.voicePatternReplace);
                }
                // The first pattern is preselected on every rebuild, so switching kinds resets the
                // phrase choice.
                this.cmbVoicePattern.SelectedIndex = 0;
            }

            /// <summary>
            /// 親子条件なし判定
            /// </summary>
            /// <param name="chkData"></param>
            /// <returns>true:生存</returns>
            private bool HasNoChildCondition(MachiCharTool.Data.VoiceCommonEvent chkData)
            {
                // True when any fix condition ID of any replace entry lies from 100 to 199: "150"
                // counts, "99" and "200" do not; null data returns false.
                bool ret = false;
                if (null != chkData)
                {
                    foreach (MachiCharTool.Data.ReplaceVoice repVoice in chkData.ReplaceDataList)
                    {
                        // Every ID is parsed as an integer, so a non-numeric condition ID makes
                        // int.Parse throw.
                        foreach (string conditionId in repVoice.fixData.ConditionIdList)
                        {
                            if (100 <= int.Parse(conditionId) &&
                                int.Parse(conditionId) < 200)
                            {
                                ret = true;
                                // The break leaves only the inner loop, but ret stays true for the
                                // rest of the scan.
                                break;
                            }
                        }
                    }
                }
                return ret;
            }

			/// <summary>
			/// 【共通】コンボボックスの表示・項目設定
			/// </summary>
			private void InitCombBox(ComboBox cmb, string[] items, int selectIndex)
			{
				// Makes the combo visible whenever it is rebuilt, so callers do not set Visible
				// for combos they refill.
				cmb.Visible = true;
				cmb.Items.Clear();
				cmb.Items.AddRange(items);
				// Setting SelectedIndex raises the combo's SelectedIndexChanged; for the action
				// and duplicated combos that only refreshes conditions for the selected row.
				cmb.SelectedIndex = selectIndex;
			}

            /// <summary>
            /// 【共通】コンボボックス（振動検出ID）の表示・項目設定
            /// </summary>
            private void InitCmbShake()
            {
                // 振動検出IDコンボボックス
                this.cmbShakeId.Items.Clear();

                // 振動検出のある場合はコンボボックスを有効にする
                if (null != this.emulateData.Event.ShakeEventList && 0 < this.emulateData.Event.ShakeEventList.Count)
                {
                    // Items are the ShakeId values in list order, so the combo index also serves
                    // as the ShakeEventList index in both shake cases.
                    this.cmbShakeId.Items.AddRange(this.emulateData.Event.ShakeEventList.Select(x => x.ShakeId).ToArray());
                    this.cmbShakeId.Enabled = true;
                    // Selecting index 0 raises cmbShakeId_SelectedIndexChanged, which resets
                    // selectedEventIndex and refreshes conditions.
                    this.cmbShakeId.SelectedIndex = 0;
                }
                else
                {
                    // With no shake events the combo is disabled and has no selection; both shake
                    // cases check the list count before indexing with its SelectedIndex.
                    this.cmbShakeId.Enabled = false;
                }
            }
        }
	}
