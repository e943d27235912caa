namespace MachiCharTool.Emulator.Controls
{
    partial class ConditionPanelBasic
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConditionPanelBasic));
            this.boxPhoneKind = new System.Windows.Forms.GroupBox();
            this.cmbPhoneKind = new System.Windows.Forms.ComboBox();
            this.boxScrSetting = new System.Windows.Forms.GroupBox();
            this.cmbDispSize = new System.Windows.Forms.ComboBox();
            this.rdoVoice = new System.Windows.Forms.RadioButton();
            this.rdoApp = new System.Windows.Forms.RadioButton();
            this.rdoHome = new System.Windows.Forms.RadioButton();
            this.lblDispSize = new System.Windows.Forms.Label();
            this.lblProcScr = new System.Windows.Forms.Label();
            this.boxDateTimeSetting = new System.Windows.Forms.GroupBox();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.lblWeekData = new System.Windows.Forms.Label();
            this.lblSeasonData = new System.Windows.Forms.Label();
            this.nupMinute = new System.Windows.Forms.NumericUpDown();
            this.nupHour = new System.Windows.Forms.NumericUpDown();
            this.dtpCondition = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.boxExecEmulate = new System.Windows.Forms.GroupBox();
            this.cmbWeather = new System.Windows.Forms.ComboBox();
            this.rdoWeather = new System.Windows.Forms.RadioButton();
            this.rdoScreenOn = new System.Windows.Forms.RadioButton();
            this.cmbShake = new System.Windows.Forms.ComboBox();
            this.rdoShake = new System.Windows.Forms.RadioButton();
            this.cmbIlluminance = new System.Windows.Forms.ComboBox();
            this.rdoIlluminance = new System.Windows.Forms.RadioButton();
            this.cmbBatteryTemperature = new System.Windows.Forms.ComboBox();
            this.rdoBatteryTemperature = new System.Windows.Forms.RadioButton();
            this.cmbCharge = new System.Windows.Forms.ComboBox();
            this.rdoCharge = new System.Windows.Forms.RadioButton();
            this.rdoHeadset = new System.Windows.Forms.RadioButton();
            this.rdoEncircled = new System.Windows.Forms.RadioButton();
            this.btnExecEmulate = new System.Windows.Forms.Button();
            this.cmbInfoNo = new System.Windows.Forms.ComboBox();
            this.rdoInformation = new System.Windows.Forms.RadioButton();
            this.nupUnreadNum = new System.Windows.Forms.NumericUpDown();
            this.rdoUnread = new System.Windows.Forms.RadioButton();
            this.rdoReceiveMail = new System.Windows.Forms.RadioButton();
            this.rdoAbsence = new System.Windows.Forms.RadioButton();
            this.rdoSchedule = new System.Windows.Forms.RadioButton();
            this.rdoAlarm = new System.Windows.Forms.RadioButton();
            this.rdoDefault = new System.Windows.Forms.RadioButton();
            this.boxExecVoiceEmulate = new System.Windows.Forms.GroupBox();
            this.rdoTimerExpireRinging = new System.Windows.Forms.RadioButton();
            this.rdoTimerExpireAnnouncement = new System.Windows.Forms.RadioButton();
            this.rdoLockscreenDisplay = new System.Windows.Forms.RadioButton();
            this.rdoVoiceReplaceStartup = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbConversationNo = new System.Windows.Forms.ComboBox();
            this.btnVoiceExecEmulate = new System.Windows.Forms.Button();
            this.rdoVoiceInterpreted = new System.Windows.Forms.RadioButton();
            this.rdoVoiceUnrecognizable = new System.Windows.Forms.RadioButton();
            this.rdoVoiceUndetected = new System.Windows.Forms.RadioButton();
            this.rdoVoiceMachiCharRead = new System.Windows.Forms.RadioButton();
            this.rdoVoiceInterpreting = new System.Windows.Forms.RadioButton();
            this.rdoVoiceRecognizing = new System.Windows.Forms.RadioButton();
            this.rdoVoiceAccept = new System.Windows.Forms.RadioButton();
            this.rdoVoiceStartup = new System.Windows.Forms.RadioButton();
            this.boxPhoneKind.SuspendLayout();
            this.boxScrSetting.SuspendLayout();
            this.boxDateTimeSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupHour)).BeginInit();
            this.boxExecEmulate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupUnreadNum)).BeginInit();
            this.boxExecVoiceEmulate.SuspendLayout();
            this.SuspendLayout();
            // 
            // boxPhoneKind
            // 
            this.boxPhoneKind.Controls.Add(this.cmbPhoneKind);
            resources.ApplyResources(this.boxPhoneKind, "boxPhoneKind");
            this.boxPhoneKind.Name = "boxPhoneKind";
            this.boxPhoneKind.TabStop = false;
            // 
            // cmbPhoneKind
            // 
            this.cmbPhoneKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhoneKind.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPhoneKind, "cmbPhoneKind");
            this.cmbPhoneKind.Name = "cmbPhoneKind";
            // 
            // boxScrSetting
            // 
            this.boxScrSetting.Controls.Add(this.cmbDispSize);
            this.boxScrSetting.Controls.Add(this.rdoVoice);
            this.boxScrSetting.Controls.Add(this.rdoApp);
            this.boxScrSetting.Controls.Add(this.rdoHome);
            this.boxScrSetting.Controls.Add(this.lblDispSize);
            this.boxScrSetting.Controls.Add(this.lblProcScr);
            resources.ApplyResources(this.boxScrSetting, "boxScrSetting");
            this.boxScrSetting.Name = "boxScrSetting";
            this.boxScrSetting.TabStop = false;
            // 
            // cmbDispSize
            // 
            this.cmbDispSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDispSize.FormattingEnabled = true;
            this.cmbDispSize.Items.AddRange(new object[] {
            resources.GetString("cmbDispSize.Items"),
            resources.GetString("cmbDispSize.Items1"),
            resources.GetString("cmbDispSize.Items2")});
            resources.ApplyResources(this.cmbDispSize, "cmbDispSize");
            this.cmbDispSize.Name = "cmbDispSize";
            // 
            // rdoVoice
            // 
            resources.ApplyResources(this.rdoVoice, "rdoVoice");
            this.rdoVoice.Name = "rdoVoice";
            this.rdoVoice.TabStop = true;
            this.rdoVoice.UseVisualStyleBackColor = true;
            this.rdoVoice.Click += new System.EventHandler(this.rdoDispType_Click);
            // 
            // rdoApp
            // 
            resources.ApplyResources(this.rdoApp, "rdoApp");
            this.rdoApp.Name = "rdoApp";
            this.rdoApp.TabStop = true;
            this.rdoApp.UseVisualStyleBackColor = true;
            this.rdoApp.Click += new System.EventHandler(this.rdoDispType_Click);
            // 
            // rdoHome
            // 
            resources.ApplyResources(this.rdoHome, "rdoHome");
            this.rdoHome.Name = "rdoHome";
            this.rdoHome.TabStop = true;
            this.rdoHome.UseVisualStyleBackColor = true;
            this.rdoHome.Click += new System.EventHandler(this.rdoDispType_Click);
            // 
            // lblDispSize
            // 
            resources.ApplyResources(this.lblDispSize, "lblDispSize");
            this.lblDispSize.Name = "lblDispSize";
            // 
            // lblProcScr
            // 
            resources.ApplyResources(this.lblProcScr, "lblProcScr");
            this.lblProcScr.Name = "lblProcScr";
            // 
            // boxDateTimeSetting
            // 
            this.boxDateTimeSetting.Controls.Add(this.lblStartTime);
            this.boxDateTimeSetting.Controls.Add(this.lblWeekData);
            this.boxDateTimeSetting.Controls.Add(this.lblSeasonData);
            this.boxDateTimeSetting.Controls.Add(this.nupMinute);
            this.boxDateTimeSetting.Controls.Add(this.nupHour);
            this.boxDateTimeSetting.Controls.Add(this.dtpCondition);
            this.boxDateTimeSetting.Controls.Add(this.label4);
            this.boxDateTimeSetting.Controls.Add(this.label3);
            this.boxDateTimeSetting.Controls.Add(this.label2);
            this.boxDateTimeSetting.Controls.Add(this.label1);
            resources.ApplyResources(this.boxDateTimeSetting, "boxDateTimeSetting");
            this.boxDateTimeSetting.Name = "boxDateTimeSetting";
            this.boxDateTimeSetting.TabStop = false;
            // 
            // lblStartTime
            // 
            resources.ApplyResources(this.lblStartTime, "lblStartTime");
            this.lblStartTime.Name = "lblStartTime";
            // 
            // lblWeekData
            // 
            resources.ApplyResources(this.lblWeekData, "lblWeekData");
            this.lblWeekData.Name = "lblWeekData";
            // 
            // lblSeasonData
            // 
            resources.ApplyResources(this.lblSeasonData, "lblSeasonData");
            this.lblSeasonData.Name = "lblSeasonData";
            // 
            // nupMinute
            // 
            resources.ApplyResources(this.nupMinute, "nupMinute");
            this.nupMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nupMinute.Name = "nupMinute";
            this.nupMinute.Leave += new System.EventHandler(this.nupControl_Leave);
            // 
            // nupHour
            // 
            resources.ApplyResources(this.nupHour, "nupHour");
            this.nupHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nupHour.Name = "nupHour";
            this.nupHour.Leave += new System.EventHandler(this.nupControl_Leave);
            // 
            // dtpCondition
            // 
            resources.ApplyResources(this.dtpCondition, "dtpCondition");
            this.dtpCondition.MaxDate = new System.DateTime(3000, 12, 31, 0, 0, 0, 0);
            this.dtpCondition.MinDate = new System.DateTime(1985, 1, 1, 0, 0, 0, 0);
            this.dtpCondition.Name = "dtpCondition";
            this.dtpCondition.Value = new System.DateTime(1985, 1, 1, 0, 0, 0, 0);
            this.dtpCondition.ValueChanged += new System.EventHandler(this.dtpCondition_ValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // boxExecEmulate
            // 
            this.boxExecEmulate.Controls.Add(this.cmbWeather);
            this.boxExecEmulate.Controls.Add(this.rdoWeather);
            this.boxExecEmulate.Controls.Add(this.rdoScreenOn);
            this.boxExecEmulate.Controls.Add(this.cmbShake);
            this.boxExecEmulate.Controls.Add(this.rdoShake);
            this.boxExecEmulate.Controls.Add(this.cmbIlluminance);
            this.boxExecEmulate.Controls.Add(this.rdoIlluminance);
            this.boxExecEmulate.Controls.Add(this.cmbBatteryTemperature);
            this.boxExecEmulate.Controls.Add(this.rdoBatteryTemperature);
            this.boxExecEmulate.Controls.Add(this.cmbCharge);
            this.boxExecEmulate.Controls.Add(this.rdoCharge);
            this.boxExecEmulate.Controls.Add(this.rdoHeadset);
            this.boxExecEmulate.Controls.Add(this.rdoEncircled);
            this.boxExecEmulate.Controls.Add(this.btnExecEmulate);
            this.boxExecEmulate.Controls.Add(this.cmbInfoNo);
            this.boxExecEmulate.Controls.Add(this.rdoInformation);
            this.boxExecEmulate.Controls.Add(this.nupUnreadNum);
            this.boxExecEmulate.Controls.Add(this.rdoUnread);
            this.boxExecEmulate.Controls.Add(this.rdoReceiveMail);
            this.boxExecEmulate.Controls.Add(this.rdoAbsence);
            this.boxExecEmulate.Controls.Add(this.rdoSchedule);
            this.boxExecEmulate.Controls.Add(this.rdoAlarm);
            this.boxExecEmulate.Controls.Add(this.rdoDefault);
            resources.ApplyResources(this.boxExecEmulate, "boxExecEmulate");
            this.boxExecEmulate.Name = "boxExecEmulate";
            this.boxExecEmulate.TabStop = false;
            // 
            // cmbWeather
            // 
            this.cmbWeather.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWeather.FormattingEnabled = true;
            resources.ApplyResources(this.cmbWeather, "cmbWeather");
            this.cmbWeather.Name = "cmbWeather";
            // 
            // rdoWeather
            // 
            resources.ApplyResources(this.rdoWeather, "rdoWeather");
            this.rdoWeather.Name = "rdoWeather";
            this.rdoWeather.TabStop = true;
            this.rdoWeather.UseVisualStyleBackColor = true;
            // 
            // rdoScreenOn
            // 
            resources.ApplyResources(this.rdoScreenOn, "rdoScreenOn");
            this.rdoScreenOn.Name = "rdoScreenOn";
            this.rdoScreenOn.TabStop = true;
            this.rdoScreenOn.UseVisualStyleBackColor = true;
            // 
            // cmbShake
            // 
            this.cmbShake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShake.FormattingEnabled = true;
            resources.ApplyResources(this.cmbShake, "cmbShake");
            this.cmbShake.Name = "cmbShake";
            // 
            // rdoShake
            // 
            resources.ApplyResources(this.rdoShake, "rdoShake");
            this.rdoShake.Name = "rdoShake";
            this.rdoShake.TabStop = true;
            this.rdoShake.UseVisualStyleBackColor = true;
            // 
            // cmbIlluminance
            // 
            this.cmbIlluminance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIlluminance.FormattingEnabled = true;
            resources.ApplyResources(this.cmbIlluminance, "cmbIlluminance");
            this.cmbIlluminance.Name = "cmbIlluminance";
            // 
            // rdoIlluminance
            // 
            resources.ApplyResources(this.rdoIlluminance, "rdoIlluminance");
            this.rdoIlluminance.Name = "rdoIlluminance";
            this.rdoIlluminance.TabStop = true;
            this.rdoIlluminance.UseVisualStyleBackColor = true;
            // 
            // cmbBatteryTemperature
            // 
            this.cmbBatteryTemperature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBatteryTemperature.FormattingEnabled = true;
            resources.ApplyResources(this.cmbBatteryTemperature, "cmbBatteryTemperature");
            this.cmbBatteryTemperature.Name = "cmbBatteryTemperature";
            // 
            // rdoBatteryTemperature
            // 
            resources.ApplyResources(this.rdoBatteryTemperature, "rdoBatteryTemperature");
            this.rdoBatteryTemperature.Name = "rdoBatteryTemperature";
            this.rdoBatteryTemperature.TabStop = true;
            this.rdoBatteryTemperature.UseVisualStyleBackColor = true;
            // 
            // cmbCharge
            // 
            this.cmbCharge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCharge.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCharge, "cmbCharge");
            this.cmbCharge.Name = "cmbCharge";
            // 
            // rdoCharge
            // 
            resources.ApplyResources(this.rdoCharge, "rdoCharge");
            this.rdoCharge.Name = "rdoCharge";
            this.rdoCharge.TabStop = true;
            this.rdoCharge.UseVisualStyleBackColor = true;
            // 
            // rdoHeadset
            // 
            resources.ApplyResources(this.rdoHeadset, "rdoHeadset");
            this.rdoHeadset.Name = "rdoHeadset";
            this.rdoHeadset.TabStop = true;
            this.rdoHeadset.UseVisualStyleBackColor = true;
            // 
            // rdoEncircled
            // 
            resources.ApplyResources(this.rdoEncircled, "rdoEncircled");
            this.rdoEncircled.Name = "rdoEncircled";
            this.rdoEncircled.TabStop = true;
            this.rdoEncircled.UseVisualStyleBackColor = true;
            // 
            // btnExecEmulate
            // 
            resources.ApplyResources(this.btnExecEmulate, "btnExecEmulate");
            this.btnExecEmulate.Name = "btnExecEmulate";
            this.btnExecEmulate.UseVisualStyleBackColor = true;
            // 
            // cmbInfoNo
            // 
            this.cmbInfoNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInfoNo.FormattingEnabled = true;
            resources.ApplyResources(this.cmbInfoNo, "cmbInfoNo");
            this.cmbInfoNo.Name = "cmbInfoNo";
            // 
            // rdoInformation
            // 
            resources.ApplyResources(this.rdoInformation, "rdoInformation");
            this.rdoInformation.Name = "rdoInformation";
            this.rdoInformation.TabStop = true;
            this.rdoInformation.UseVisualStyleBackColor = true;
            // 
            // nupUnreadNum
            // 
            resources.ApplyResources(this.nupUnreadNum, "nupUnreadNum");
            this.nupUnreadNum.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nupUnreadNum.Name = "nupUnreadNum";
            this.nupUnreadNum.Value = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nupUnreadNum.Leave += new System.EventHandler(this.nupControl_Leave);
            // 
            // rdoUnread
            // 
            resources.ApplyResources(this.rdoUnread, "rdoUnread");
            this.rdoUnread.Name = "rdoUnread";
            this.rdoUnread.TabStop = true;
            this.rdoUnread.UseVisualStyleBackColor = true;
            // 
            // rdoReceiveMail
            // 
            resources.ApplyResources(this.rdoReceiveMail, "rdoReceiveMail");
            this.rdoReceiveMail.Name = "rdoReceiveMail";
            this.rdoReceiveMail.TabStop = true;
            this.rdoReceiveMail.UseVisualStyleBackColor = true;
            // 
            // rdoAbsence
            // 
            resources.ApplyResources(this.rdoAbsence, "rdoAbsence");
            this.rdoAbsence.Name = "rdoAbsence";
            this.rdoAbsence.TabStop = true;
            this.rdoAbsence.UseVisualStyleBackColor = true;
            // 
            // rdoSchedule
            // 
            resources.ApplyResources(this.rdoSchedule, "rdoSchedule");
            this.rdoSchedule.Name = "rdoSchedule";
            this.rdoSchedule.TabStop = true;
            this.rdoSchedule.UseVisualStyleBackColor = true;
            // 
            // rdoAlarm
            // 
            resources.ApplyResources(this.rdoAlarm, "rdoAlarm");
            this.rdoAlarm.Name = "rdoAlarm";
            this.rdoAlarm.TabStop = true;
            this.rdoAlarm.UseVisualStyleBackColor = true;
            // 
            // rdoDefault
            // 
            resources.ApplyResources(this.rdoDefault, "rdoDefault");
            this.rdoDefault.Name = "rdoDefault";
            this.rdoDefault.TabStop = true;
            this.rdoDefault.UseVisualStyleBackColor = true;
            // 
            // boxExecVoiceEmulate
            // 
            this.boxExecVoiceEmulate.Controls.Add(this.rdoTimerExpireRinging);
            this.boxExecVoiceEmulate.Controls.Add(this.rdoTimerExpireAnnouncement);
            this.boxExecVoiceEmulate.Controls.Add(this.rdoLockscreenDisplay);
            this.boxExecVoiceEmulate.Controls.Add(this.rdoVoiceReplaceStartup);
            this.boxExecVoiceEmulate.Controls.Add(this.label5);
            this.boxExecVoiceEmulate.Controls.Add(this.cmbConversationNo);
            this.boxExecVoiceEmulate.Controls.Add(this.btnVoiceExecEmulate);
            this.boxExecVoiceEmulate.Controls.Add(this.rdoVoiceInterpreted);
            this.boxExecVoiceEmulate.Controls.Add(this.rdoVoiceUnrecognizable);
            this.boxExecVoiceEmulate.Controls.Add(this.rdoVoiceUndetected);
            this.boxExecVoiceEmulate.Controls.Add(this.rdoVoiceMachiCharRead);
            this.boxExecVoiceEmulate.Controls.Add(this.rdoVoiceInterpreting);
            this.boxExecVoiceEmulate.Controls.Add(this.rdoVoiceRecognizing);
            this.boxExecVoiceEmulate.Controls.Add(this.rdoVoiceAccept);
            this.boxExecVoiceEmulate.Controls.Add(this.rdoVoiceStartup);
            resources.ApplyResources(this.boxExecVoiceEmulate, "boxExecVoiceEmulate");
            this.boxExecVoiceEmulate.Name = "boxExecVoiceEmulate";
            this.boxExecVoiceEmulate.TabStop = false;
            // 
            // rdoTimerExpireRinging
            // 
            resources.ApplyResources(this.rdoTimerExpireRinging, "rdoTimerExpireRinging");
            this.rdoTimerExpireRinging.Name = "rdoTimerExpireRinging";
            this.rdoTimerExpireRinging.TabStop = true;
            this.rdoTimerExpireRinging.UseVisualStyleBackColor = true;
            // 
            // rdoTimerExpireAnnouncement
            // 
            resources.ApplyResources(this.rdoTimerExpireAnnouncement, "rdoTimerExpireAnnouncement");
            this.rdoTimerExpireAnnouncement.Name = "rdoTimerExpireAnnouncement";
            this.rdoTimerExpireAnnouncement.TabStop = true;
            this.rdoTimerExpireAnnouncement.UseVisualStyleBackColor = true;
            // 
            // rdoLockscreenDisplay
            // 
            resources.ApplyResources(this.rdoLockscreenDisplay, "rdoLockscreenDisplay");
            this.rdoLockscreenDisplay.Name = "rdoLockscreenDisplay";
            this.rdoLockscreenDisplay.TabStop = true;
            this.rdoLockscreenDisplay.UseVisualStyleBackColor = true;
            // 
            // rdoVoiceReplaceStartup
            // 
            resources.ApplyResources(this.rdoVoiceReplaceStartup, "rdoVoiceReplaceStartup");
            this.rdoVoiceReplaceStartup.Name = "rdoVoiceReplaceStartup";
            this.rdoVoiceReplaceStartup.TabStop = true;
            this.rdoVoiceReplaceStartup.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cmbConversationNo
            // 
            this.cmbConversationNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConversationNo.FormattingEnabled = true;
            resources.ApplyResources(this.cmbConversationNo, "cmbConversationNo");
            this.cmbConversationNo.Name = "cmbConversationNo";
            // 
            // btnVoiceExecEmulate
            // 
            resources.ApplyResources(this.btnVoiceExecEmulate, "btnVoiceExecEmulate");
            this.btnVoiceExecEmulate.Name = "btnVoiceExecEmulate";
            this.btnVoiceExecEmulate.UseVisualStyleBackColor = true;
            // 
            // rdoVoiceInterpreted
            // 
            resources.ApplyResources(this.rdoVoiceInterpreted, "rdoVoiceInterpreted");
            this.rdoVoiceInterpreted.Name = "rdoVoiceInterpreted";
            this.rdoVoiceInterpreted.TabStop = true;
            this.rdoVoiceInterpreted.UseVisualStyleBackColor = true;
            // 
            // rdoVoiceUnrecognizable
            // 
            resources.ApplyResources(this.rdoVoiceUnrecognizable, "rdoVoiceUnrecognizable");
            this.rdoVoiceUnrecognizable.Name = "rdoVoiceUnrecognizable";
            this.rdoVoiceUnrecognizable.TabStop = true;
            this.rdoVoiceUnrecognizable.UseVisualStyleBackColor = true;
            // 
            // rdoVoiceUndetected
            // 
            resources.ApplyResources(this.rdoVoiceUndetected, "rdoVoiceUndetected");
            this.rdoVoiceUndetected.Name = "rdoVoiceUndetected";
            this.rdoVoiceUndetected.TabStop = true;
            this.rdoVoiceUndetected.UseVisualStyleBackColor = true;
            // 
            // rdoVoiceMachiCharRead
            // 
            resources.ApplyResources(this.rdoVoiceMachiCharRead, "rdoVoiceMachiCharRead");
            this.rdoVoiceMachiCharRead.Name = "rdoVoiceMachiCharRead";
            this.rdoVoiceMachiCharRead.TabStop = true;
            this.rdoVoiceMachiCharRead.UseVisualStyleBackColor = true;
            // 
            // rdoVoiceInterpreting
            // 
            resources.ApplyResources(this.rdoVoiceInterpreting, "rdoVoiceInterpreting");
            this.rdoVoiceInterpreting.Name = "rdoVoiceInterpreting";
            this.rdoVoiceInterpreting.TabStop = true;
            this.rdoVoiceInterpreting.UseVisualStyleBackColor = true;
            // 
            // rdoVoiceRecognizing
            // 
            resources.ApplyResources(this.rdoVoiceRecognizing, "rdoVoiceRecognizing");
            this.rdoVoiceRecognizing.Name = "rdoVoiceRecognizing";
            this.rdoVoiceRecognizing.TabStop = true;
            this.rdoVoiceRecognizing.UseVisualStyleBackColor = true;
            // 
            // rdoVoiceAccept
            // 
            resources.ApplyResources(this.rdoVoiceAccept, "rdoVoiceAccept");
            this.rdoVoiceAccept.Name = "rdoVoiceAccept";
            this.rdoVoiceAccept.TabStop = true;
            this.rdoVoiceAccept.UseVisualStyleBackColor = true;
            // 
            // rdoVoiceStartup
            // 
            resources.ApplyResources(this.rdoVoiceStartup, "rdoVoiceStartup");
            this.rdoVoiceStartup.Name = "rdoVoiceStartup";
            this.rdoVoiceStartup.TabStop = true;
            this.rdoVoiceStartup.UseVisualStyleBackColor = true;
            // 
            // ConditionPanelBasic
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.boxExecVoiceEmulate);
            this.Controls.Add(this.boxExecEmulate);
            this.Controls.Add(this.boxDateTimeSetting);
            this.Controls.Add(this.boxScrSetting);
            this.Controls.Add(this.boxPhoneKind);
            this.Name = "ConditionPanelBasic";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.PanelBasicEmulate_Load);
            this.boxPhoneKind.ResumeLayout(false);
            this.boxScrSetting.ResumeLayout(false);
            this.boxScrSetting.PerformLayout();
            this.boxDateTimeSetting.ResumeLayout(false);
            this.boxDateTimeSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupHour)).EndInit();
            this.boxExecEmulate.ResumeLayout(false);
            this.boxExecEmulate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupUnreadNum)).EndInit();
            this.boxExecVoiceEmulate.ResumeLayout(false);
            this.boxExecVoiceEmulate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox boxPhoneKind;
        private System.Windows.Forms.GroupBox boxScrSetting;
        private System.Windows.Forms.Label lblProcScr;
        private System.Windows.Forms.Label lblDispSize;
        private System.Windows.Forms.RadioButton rdoHome;
        private System.Windows.Forms.RadioButton rdoApp;
        private System.Windows.Forms.RadioButton rdoVoice;
        private System.Windows.Forms.GroupBox boxDateTimeSetting;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpCondition;
        private System.Windows.Forms.NumericUpDown nupHour;
        private System.Windows.Forms.NumericUpDown nupMinute;
        private System.Windows.Forms.Label lblSeasonData;
        private System.Windows.Forms.Label lblWeekData;
        private System.Windows.Forms.GroupBox boxExecEmulate;
        private System.Windows.Forms.RadioButton rdoDefault;
        private System.Windows.Forms.RadioButton rdoAlarm;
        private System.Windows.Forms.RadioButton rdoSchedule;
        private System.Windows.Forms.RadioButton rdoAbsence;
        private System.Windows.Forms.RadioButton rdoReceiveMail;
        private System.Windows.Forms.RadioButton rdoUnread;
        private System.Windows.Forms.NumericUpDown nupUnreadNum;
        private System.Windows.Forms.RadioButton rdoInformation;
        private System.Windows.Forms.ComboBox cmbInfoNo;
        private System.Windows.Forms.GroupBox boxExecVoiceEmulate;
        private System.Windows.Forms.RadioButton rdoVoiceStartup;
        private System.Windows.Forms.RadioButton rdoVoiceAccept;
        private System.Windows.Forms.RadioButton rdoVoiceRecognizing;
        private System.Windows.Forms.RadioButton rdoVoiceInterpreting;
        private System.Windows.Forms.RadioButton rdoVoiceMachiCharRead;
        private System.Windows.Forms.RadioButton rdoVoiceUndetected;
        private System.Windows.Forms.RadioButton rdoVoiceUnrecognizable;
        private System.Windows.Forms.RadioButton rdoVoiceInterpreted;
        public System.Windows.Forms.ComboBox cmbPhoneKind;
        public System.Windows.Forms.ComboBox cmbDispSize;
        public System.Windows.Forms.Button btnExecEmulate;
        public System.Windows.Forms.Button btnVoiceExecEmulate;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.ComboBox cmbConversationNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rdoVoiceReplaceStartup;
        private System.Windows.Forms.RadioButton rdoEncircled;
        private System.Windows.Forms.RadioButton rdoHeadset;
        private System.Windows.Forms.ComboBox cmbShake;
        private System.Windows.Forms.RadioButton rdoShake;
        private System.Windows.Forms.ComboBox cmbIlluminance;
        private System.Windows.Forms.RadioButton rdoIlluminance;
        private System.Windows.Forms.ComboBox cmbBatteryTemperature;
        private System.Windows.Forms.RadioButton rdoBatteryTemperature;
        private System.Windows.Forms.ComboBox cmbCharge;
        private System.Windows.Forms.RadioButton rdoCharge;
        private System.Windows.Forms.RadioButton rdoScreenOn;
        private System.Windows.Forms.RadioButton rdoLockscreenDisplay;
        private System.Windows.Forms.RadioButton rdoTimerExpireRinging;
        private System.Windows.Forms.RadioButton rdoTimerExpireAnnouncement;
        private System.Windows.Forms.ComboBox cmbWeather;
        private System.Windows.Forms.RadioButton rdoWeather;
    }
}
