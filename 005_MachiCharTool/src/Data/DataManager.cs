/*
 * Singleton that holds the character data being edited and the phone settings. It converts that
 * data between three forms: in memory with absolute paths, a project file with paths relative to
 * that file, and an export form with bare file names, empty optional values nulled and,
 * optionally, voice data removed. ConvertPath applies one path function to every image and voice
 * path. IsUsed serializes the events to XML and searches them for a number.
 */
namespace MachiCharTool.Data
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Xml.Linq;
	using System.Xml.Serialization;

	using MachiCharTool.Common;

	/// <summary>
	/// 編集中のみちまちデータと機種設定を管理し、プロジェクト、出力用の形式に変換する。
	/// </summary>
	public class DataManager
	{
		/// <summary>
		/// 音声イベントの要素名
		/// </summary>
		private static readonly string[] VoiceEventNames = { "startup", "recognizing", "processing", "conversation" };

		/// <summary>
		/// Created once at type initialization; the private constructor keeps this the only
		/// instance.
		/// </summary>
		private static readonly DataManager instance = new DataManager();

		private DataManager()
		{
			EditCharData = new MachiCharData();
			PhoneDataList = new List<PhoneData>();
		}

		/// <summary>
		/// 唯一のインスタンスを取得する
		/// </summary>
		public static DataManager Instance { get { return instance; } }

		/// <summary>
		/// 編集中のみちまちデータを取得設定する
		/// </summary>
		public MachiCharData EditCharData { get; set; }

		/// <summary>
		/// 機種設定の一覧を取得設定する
		/// </summary>
		public List<PhoneData> PhoneDataList { get; set; }

		/// <summary>
		/// プロジェクトファイルを読み込む。ファイルのパスはプロジェクトファイルからの相対パスを絶対パスにする
		/// </summary>
		/// <exception cref="InvalidOperationException">XMLが正しくない場合</exception>
		public MachiCharData CreateMachiCharDataFromProject(string filePath)
		{
			MachiCharData data;
			using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
			{
				// The stream is closed before path conversion; malformed XML surfaces as the
				// InvalidOperationException documented above.
				data = (MachiCharData)new XmlSerializer(typeof(MachiCharData)).Deserialize(stream);
			}
			string dir = Path.GetDirectoryName(Path.GetFullPath(filePath));
			// Rooted paths are kept. Relative ones are resolved against the project's folder, so
			// "img\a.png" beside C:\p\x.xml becomes C:\p\img\a.png.
			ConvertPath(data, path => Path.IsPathRooted(path) ? path : Path.GetFullPath(Path.Combine(dir, path)));
			return data;
		}

		/// <summary>
		/// プロジェクト保存用のデータにする。ファイルのパスはプロジェクトファイルからの相対パスにする
		/// </summary>
		public MachiCharData CreateMachiCharDataForProject(MachiCharData data, string filePath)
		{
			// The trailing separator makes the Uri a folder; without it MakeRelativeUri would
			// treat the last folder name as a file.
			Uri dir = new Uri(Path.GetDirectoryName(Path.GetFullPath(filePath)) + Path.DirectorySeparatorChar);
			// With C:\p\ as the folder, C:\p\img\a.png becomes "img/a.png", is unescaped (%20 back
			// to a space) and then becomes img\a.png. The data passed in is changed in place and
			// returned.
			ConvertPath(data, path => !Path.IsPathRooted(path) ? path :
				Uri.UnescapeDataString(dir.MakeRelativeUri(new Uri(path)).ToString()).Replace('/', Path.DirectorySeparatorChar));
			return data;
		}

		/// <summary>
		/// 出力（mapping.xml）用のデータを作成する。ファイルはファイル名だけにし、音声を含まない場合は音声データを除く
		/// </summary>
		public MachiCharData CreateMachiCharDataForXml()
		{
			// Works on a deep clone, so EditCharData keeps its full paths and empty values.
			MachiCharData data = CheckOptionBlankData(EditCharData.DeepClone(), true);
			ConvertPath(data, Path.GetFileName);
			data.PhoneExport = false;
			if (!ExportCondition.includesVoiceData)
			{
				data.VoiceData = null;
				data.Event.Startup = null;
				data.Event.Recognizing = null;
				data.Event.Processing = null;
				data.Event.ConversationList = null;
			}
			return data;
		}

		/// <summary>
		/// 省略可能な項目の空の値をnullにする
		/// </summary>
		/// <param name="isBlankToNull">trueの場合に空の値をnullにする</param>
		public MachiCharData CheckOptionBlankData(MachiCharData data, bool isBlankToNull)
		{
			// With false the data comes back unchanged.
			if (!isBlankToNull)
			{
				return data;
			}
			HeaderData header = data.Header;
			header.Url = NullIfEmpty(header.Url);
			header.ThumbnailImage = NullIfEmpty(header.ThumbnailImage);
			header.BackgroundImage = NullIfEmpty(header.BackgroundImage);
			// CfdId is dropped only when both Contents and File are empty.
			if (header.CfdId != null && string.IsNullOrEmpty(header.CfdId.Contents) && string.IsNullOrEmpty(header.CfdId.File))
			{
				header.CfdId = null;
			}
			foreach (PopupData popup in data.Detail.PopupData)
			{
				popup.Text = NullIfEmpty(popup.Text);
			}
			return data;
		}

		/// <summary>
		/// マスコットが通常のイベント（音声イベント以外）で使われているか
		/// </summary>
		public bool IsUsedByEvent(int mascotSerialNo)
		{
			// Events are told apart by the local name of their top-level element.
			return IsUsed(mascotSerialNo, "mascot_id", e => !VoiceEventNames.Contains(e.Name.LocalName));
		}

		/// <summary>
		/// マスコットが音声イベントで使われているか
		/// </summary>
		public bool IsUsedByVoiceEvent(int mascotSerialNo)
		{
			return IsUsed(mascotSerialNo, "mascot_id", e => VoiceEventNames.Contains(e.Name.LocalName));
		}

		/// <summary>
		/// ポップアップがイベントで使われているか
		/// </summary>
		public bool IsPopupSetByEvent(int index)
		{
			// Every event element is searched.
			return IsUsed(index, "popup_id", e => true);
		}

		/// <summary>
		/// イベントの中で指定の要素に番号が設定されているか（番号は数値で比較する）
		/// </summary>
		internal bool IsUsed(int serialNo, string elementName, Func<XElement, bool> eventFilter)
		{
			XDocument doc = new XDocument();
			using (var writer = doc.CreateWriter())
			{
				// A clone of the events is serialized into an XDocument; the writer is closed
				// before doc.Root is read.
				new XmlSerializer(typeof(EventData)).Serialize(writer, EditCharData.Event.Clone());
			}
			int id;
			// Matches are found at any depth and compared as integers, so "05" matches 5;
			// non-numeric values never match.
			return doc.Root.Elements().Where(eventFilter).SelectMany(e => e.Descendants(elementName))
				.Any(e => int.TryParse(e.Value, out id) && id == serialNo);
		}

		/// <summary>
		/// データ中の画像、音声ファイルのパスを変換する
		/// </summary>
		private static void ConvertPath(MachiCharData data, Func<string, string> convert)
		{
			// Null and empty paths pass through, so convert never receives them.
			Func<string, string> conv = path => string.IsNullOrEmpty(path) ? path : convert(path);
			data.Header.ThumbnailImage = conv(data.Header.ThumbnailImage);
			data.Header.BackgroundImage = conv(data.Header.BackgroundImage);
			// Entries are replaced by index because a foreach variable cannot be assigned.
			foreach (List<string> list in data.Detail.MascotData.SelectMany(ErrorCheckUtil.GetImageLists))
			{
				for (int i = 0; i < list.Count; i++)
				{
					list[i] = conv(list[i]);
				}
			}
			foreach (PopupData popup in data.Detail.PopupData)
			{
				popup.Image = conv(popup.Image);
			}
			foreach (FixedPhrase.CommonData phrase in ErrorCheckUtil.GetPhraseLists(data).SelectMany(x => x))
			{
				phrase.Voice = conv(phrase.Voice);
			}
		}

		private static string NullIfEmpty(string value)
		{
			return string.IsNullOrEmpty(value) ? null : value;
		}
	}
}
