namespace MachiChar.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Resources;
    using System.Xml.Serialization;
    using MachiCharTool.Common;
    using MachiCharTool.Data;
    using MachiCharTool.Exceptions;
    using Xunit;

    /// <summary>The data layer: project files, validation and the package form.</summary>
    public class DataTests
    {
        static readonly ResourceManager Msg = new ResourceManager("MachiCharTool.Messages.Message", typeof(DataManager).Assembly);
        static readonly ResourceManager Err = new ResourceManager("MachiCharTool.Messages.ErrorMessage", typeof(DataManager).Assembly);

        /// <summary>A new folder with a square PNG thumbnail and a PNG mascot frame in img/.</summary>
        static string Folder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "datatests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "img"));
            foreach (var name in new[] { "thumb.png", "img/m00.png", "img/pop00.png" })
                using (var b = new Bitmap(name.StartsWith("img/pop") ? 90 : 30, 30)) b.Save(Path.Combine(dir, name), ImageFormat.Png);
            return dir;
        }

        /// <summary>A valid project as the editors build it, with absolute paths.</summary>
        static MachiCharData Project(string dir)
        {
            var d = new MachiCharData { Phone = "P1" };
            d.Header.Title = "Sample";
            d.Header.ThumbnailImage = Path.Combine(dir, "thumb.png");
            d.Detail.MascotData.Add(new MascotData { SerialNo = "00", AnimationInfo = new MascotData.Animation {
                center = new MascotData.Animation.Center { ImageList = new List<string> { Path.Combine(dir, "img", "m00.png") } } } });
            d.Detail.PopupData.Add(new PopupData { SerialNo = "05", Image = Path.Combine(dir, "img", "pop00.png"), Color = "#000000" });
            d.Detail.ConditionData.Add(new ConditionData { SerialNo = "00", Month = 4 });
            d.Event.Default.BaseDataList.Add(new BaseDefault { fixData = new BaseDefault.FixBase { MascotId = "00" } });
            d.Event.InformationList.Add(new InformationEvent { ActionNo = "00",
                BaseDataList = new List<BaseCommon> { new BaseCommon { MascotId = "00", PopupId = "05" } } });
            return d;
        }

        static List<string> Validate(MachiCharData d)
        {
            var checker = new ErrorChecker();
            d.Validation(d, checker, false);
            return checker.TopicList.Select(t => t.Prefix + t.Message).ToList();
        }

        /// <summary>
        /// Saved as FormMachiChar saves (DeepClone, CreateMachiCharDataForProject, XmlSerializer) and opened
        /// again, the project keeps its data: paths are relative in the file, absolute in memory, and it
        /// passes the validation that opening runs. A file that is not a project throws.
        /// </summary>
        [Fact]
        public void ProjectSavedAndOpenedKeepsItsData()
        {
            string dir = Folder(), path = Path.Combine(dir, "sample.mcnp");
            MachiCharData project = Project(dir);
            MachiCharData save = DataManager.Instance.CreateMachiCharDataForProject(project.DeepClone(), path);
            using (var fs = new FileStream(path, FileMode.Create)) new XmlSerializer(typeof(MachiCharData)).Serialize(fs, save);

            string text = File.ReadAllText(path);
            Assert.DoesNotContain(dir, text);
            Assert.Contains("<image>img" + Path.DirectorySeparatorChar + "m00.png</image>", text);

            MachiCharData open = DataManager.Instance.CreateMachiCharDataFromProject(path);
            Assert.Empty(Validate(open));
            Assert.Equal(project.Header.ThumbnailImage, open.Header.ThumbnailImage);
            Assert.Equal(project.Detail.MascotData[0].AnimationInfo.center.ImageList, open.Detail.MascotData[0].AnimationInfo.center.ImageList);
            Assert.Equal("00", open.Event.Default.BaseDataList[0].fixData.MascotId);
            Assert.Equal("05", open.Event.InformationList[0].BaseDataList[0].PopupId);
            Assert.Equal(4, open.Detail.ConditionData.Single(c => c.SerialNo == "00").Month);

            File.WriteAllText(path, "<machichara><header>");
            Assert.ThrowsAny<Exception>(() => DataManager.Instance.CreateMachiCharDataFromProject(path));
        }

        /// <summary>
        /// Validation reports what the editors rely on: ids out of form or range, a missing file, a mascot
        /// or popup an event names but that is not there, impossible conditions and time windows, and,
        /// without throwing, a condition with neither id nor setting and an unread-mail event with no count.
        /// </summary>
        [Fact]
        public void ValidationReportsTheRules()
        {
            string dir = Folder();
            MachiCharData d = Project(dir);
            d.Detail.MascotData.Add(new MascotData { SerialNo = "5" });
            d.Detail.MascotData.Add(new MascotData { SerialNo = "100" });
            d.Detail.PopupData[0].Image = Path.Combine(dir, "missing.png");
            d.Event.Default.BaseDataList.Add(new BaseDefault { fixData = new BaseDefault.FixBase { MascotId = "07" } });
            d.Detail.ConditionData.Add(new ConditionData { SerialNo = "01", Month = 2, Day = 30 });
            d.Detail.ConditionData.Add(new ConditionData { SerialNo = "02", StartTime = "1200" });
            d.Detail.ConditionData.Add(new ConditionData { SerialNo = "03", StartTime = "1800", EndTime = "0900" });
            d.Detail.ConditionData.Add(new ConditionData { SerialNo = "04", Month = 13, EndTime = "2460" });
            d.Detail.ConditionData.Add(new ConditionData { SerialNo = "" });
            d.Event.UnreadMailList = new List<UnreadMailEvent> { new UnreadMailEvent { BaseDataList = { new BaseCommon { MascotId = "00", PopupId = "05" } } } };

            List<string> topics = Validate(d);
            Assert.Contains(topics, t => t.EndsWith(Err.GetString("ERRDLGMSG_INCALID_VALUE")) && t.Contains(Msg.GetString("MASCOT_CONTENT_NAME")));
            Assert.Contains(topics, t => t.EndsWith(Err.GetString("ERRDLGMSG_RANGE_MASCOT")));
            Assert.Contains(topics, t => t.EndsWith(string.Format(Msg.GetString("ERRMSG_FIND_FILE"), Path.Combine(dir, "missing.png"))));
            Assert.Contains(topics, t => t.EndsWith(Err.GetString("ERRDLGMSG_NO_IMAGE_FIX").Split('}')[1]));
            Assert.Contains(topics, t => t.EndsWith(Msg.GetString("ERRMSG_COND_INVALID_DATE")));
            Assert.Contains(topics, t => t.Contains(Msg.GetString("LBL_CONDITION_TIME")) && t.EndsWith(Err.GetString("ERRDLGMSG_NO_VALUE")));
            Assert.Contains(topics, t => t.EndsWith(Msg.GetString("ERRMSG_COND_INVALID_TIME")));
            Assert.Contains(topics, t => t.Contains(Msg.GetString("LBL_MONTH")) && t.EndsWith(Err.GetString("ERRDLGMSG_INVALID_FORMAT_STRING")));
            Assert.Contains(topics, t => t.Contains(Msg.GetString("LBL_COND_END_TIME")) && t.EndsWith(Err.GetString("ERRDLGMSG_INCALID_VALUE")));
            Assert.Contains(topics, t => t.EndsWith(Msg.GetString("ERRMSG_COND_ANY_SETTING")));
            Assert.Contains(Msg.GetString("ERRDLG_PREFIX_UNREADMAINEVENT") + string.Format(Err.GetString("ERRDLGMSG_VALUE_LIMITOVER"), Msg.GetString("EV_CMB_REP_PREFIX")), topics);
        }

        /// <summary>
        /// Image checks: the file format follows the header format, the thumbnail must be square and two
        /// files of one name cannot both go into the package.
        /// </summary>
        [Fact]
        public void ImageRulesFollowTheHeaderAndThePackage()
        {
            string dir = Folder();
            MachiCharData d = Project(dir);
            d.Header.Format = "00";
            d.Header.ThumbnailImage = Path.Combine(dir, "img", "pop00.png");
            File.Copy(Path.Combine(dir, "thumb.png"), Path.Combine(dir, "m00.png"));
            d.Detail.MascotData[0].AnimationInfo.center.ImageList.Add(Path.Combine(dir, "m00.png"));

            List<string> topics = Validate(d);
            Assert.Contains(topics, t => t.EndsWith(Msg.GetString("ERRMSG_NOT_GIF_FILE")));
            Assert.Contains(topics, t => t.EndsWith(Msg.GetString("ERRMSG_ASPECT_RATIO_THUM")));
            Assert.Contains(topics, t => t.EndsWith(string.Format(Err.GetString("ERRDLGMSG_DUPLICATE_FILE"), Path.Combine(dir, "m00.png"))));
        }

        /// <summary>
        /// The package form of the edited project names files by bare name, keeps the events and leaves
        /// out voice data unless it is exported; the project being edited keeps its full paths.
        /// </summary>
        [Fact]
        public void PackageDataHasBareFileNames()
        {
            string dir = Folder();
            MachiCharData project = Project(dir);
            project.Header.Url = "";
            project.VoiceData = new VoiceData();
            project.Event.Startup = new StartupEvent();
            DataManager.Instance.EditCharData = project;
            ExportCondition.includesVoiceData = false;

            MachiCharData xml = DataManager.Instance.CreateMachiCharDataForXml();
            Assert.Equal("thumb.png", xml.Header.ThumbnailImage);
            Assert.Equal("m00.png", xml.Detail.MascotData[0].AnimationInfo.center.ImageList[0]);
            Assert.Equal("pop00.png", xml.Detail.PopupData[0].Image);
            Assert.Null(xml.Header.Url);
            Assert.Null(xml.VoiceData);
            Assert.Null(xml.Event.Startup);
            var sw = new StringWriter();
            new XmlSerializer(typeof(MachiCharData)).Serialize(sw, xml);
            Assert.Contains("<mascot_id>00</mascot_id>", sw.ToString());
            Assert.Equal(Path.Combine(dir, "thumb.png"), project.Header.ThumbnailImage);

            Assert.True(DataManager.Instance.IsUsedByEvent(0));
            Assert.False(DataManager.Instance.IsUsedByVoiceEvent(0));
            Assert.True(DataManager.Instance.IsPopupSetByEvent(5));
            Assert.False(DataManager.Instance.IsPopupSetByEvent(0));
        }

        /// <summary>
        /// The checks the editors share: Shift_JIS bytes, half-width, control codes, URLs; and the popup
        /// colour read both as the popup editor stores it and as the emulator's default popup does.
        /// </summary>
        [Fact]
        public void SharedChecks()
        {
            Assert.True(ErrorCheckUtil.IsByteLength("ab\u3042", 4));
            Assert.False(ErrorCheckUtil.IsByteLength("ab\u3042\u3042", 5));
            Assert.False(ErrorCheckUtil.IsNormalWidth("a\u3042"));
            Assert.True(ErrorCheckUtil.containControlCode("a\tb"));
            Assert.True(ErrorCheckUtil.IsUrl("https://example.com/x"));
            Assert.False(ErrorCheckUtil.IsUrlFormat("http://exa mple"));
            Assert.True(ErrorCheckUtil.IsUrlScheme("market://details?id=a"));
            Assert.Equal(Color.FromArgb(0x12, 0x34, 0x56).ToArgb(), MachiCharMethod.GetColorData("#123456").ToArgb());
            Assert.Equal(Color.Black.ToArgb(), MachiCharMethod.GetColorData(Color.Black.ToString()).ToArgb());
        }
    }
}
