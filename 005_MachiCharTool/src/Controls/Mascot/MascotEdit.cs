/*
 * Edits the center, right and left image lists of one mascot, with an animation preview of the
 * list last changed. Setting EditData makes a working copy that holds only the serial number and
 * copies the three source lists into the three ImageSelectBox controls. From then on the boxes
 * hold the lists, and each change marks the editor modified. DataSaveNotify builds AnimationInfo
 * on the copy from the boxes, clears the flag and raises SaveEvent so the owner can read the saved
 * copy through EditData. EditData must be set before saving, because saving writes into that copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using MachiCharTool.Common;
using MachiCharTool.Controls.Popup;
using MachiCharTool.Controls.VoiceEvent;
using MachiCharTool.Data;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Controls.Mascot
{
	/// <summary>
	/// マスコット編集画面クラス（中央、右向き、左向きの画像リストとプレビュー）.
	/// </summary>
	public class MascotEdit : TabItemControl
	{
#region フィールド
		/// <summary>
		/// 編集中のマスコットデータ（保存されるまで元データとは別のコピー）.
		/// </summary>
		private MascotData editData;

		/// <summary>
		/// 未保存の変更があるかどうか.
		/// </summary>
		private bool modifiedFlag;

		/// <summary>
		/// デザイナ用コンテナ.
		/// </summary>
		private IContainer components = null;
#endregion

		/// <summary>
		/// 保存されたときに発生するイベント.
		/// </summary>
		public event EventHandler SaveEvent;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MascotEdit()
		{
			this.InitializeComponent();
			// These run after InitializeComponent because the labels only exist from that point,
			// and this text replaces whatever the resources applied.
			this.lblCenter.Text = Message.MC_LBL_CENTER_IMAGE;
			this.lblRight.Text = Message.MC_LBL_RIGHT_IMAGE;
			this.lblLeft.Text = Message.MC_LBL_LEFT_IMAGE;
		}

#region プロパティ
		/// <summary>
		/// 編集するマスコットデータ.
		/// 設定時はコピーを編集し、保存後に取得するとそのコピーが返る.
		/// </summary>
		public MascotData EditData
		{
			get { return this.editData; }
			set
			{
				// The copy gets its animation lists only at save time, so reading EditData before
				// a save gives an object without the edited lists.
				this.editData = new MascotData() { SerialNo = value.SerialNo };
				MascotData.Animation info = value.AnimationInfo;
				// value.AnimationInfo is used without a null check, so it must be set. A missing
				// direction becomes an empty list. The new List keeps box edits away from the
				// source object's lists.
				this.boxCenter.FileNames = new List<string>(null != info.center ? info.center.ImageList : new List<string>());
				this.boxRight.FileNames = new List<string>(null != info.right ? info.right.ImageList : new List<string>());
				this.boxLeft.FileNames = new List<string>(null != info.left ? info.left.ImageList : new List<string>());
				// The preview starts on the center list.
				this.pnlPreview.FileNames = this.boxCenter.FileNames.ToArray();
				// 未登録（新規）のデータは保存されるまで変更ありとする
				this.modifiedFlag = !DataManager.Instance.EditCharData.Detail.MascotData.Contains(value);
			}
		}

		/// <summary>
		/// 未保存の変更があるかどうか.
		/// </summary>
		public bool ModifiedFlag
		{
			get { return this.modifiedFlag; }
		}
#endregion

#region イベントハンドラ
		/// <summary>
		/// 画像が追加される前のチェック.
		/// </summary>
		private void box_FileAdding(object sender, FileAddingEventArgs e)
		{
			// The first file that fails stops the whole add. CheckImageFile has already shown the
			// error, so only one message appears.
			foreach (string file in e.Files)
			{
				if (!PopupEdit.CheckImageFile(file))
				{
					e.Cancel = true;
					return;
				}
			}
		}

		/// <summary>
		/// 画像リストが変更されたとき、そのリストをプレビューする.
		/// </summary>
		private void box_FileNamesChanged(object sender, EventArgs e)
		{
			// All three boxes share this handler, so the preview follows whichever box changed.
			this.pnlPreview.FileNames = (sender as ImageSelectBox).FileNames.ToArray();
			this.modifiedFlag = true;
			this.OnDataChanged(null);
		}

		/// <summary>
		/// 保存ボタン.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			this.DataSaveNotify();
		}
#endregion

#region メソッド
		/// <summary>
		/// 入力内容をチェックして保存し、保存イベントを発生させる.
		/// </summary>
		/// <returns>エラー判定結果（エラーならfalse,正常ならtrue）</returns>
		public bool DataSaveNotify()
		{
			// Copies are taken so the saved lists stay apart from later edits in the boxes.
			List<string> center = new List<string>(this.boxCenter.FileNames);
			List<string> right = new List<string>(this.boxRight.FileNames);
			List<string> left = new List<string>(this.boxLeft.FileNames);
			// An error only when all three lists are empty. Nothing is written and the modified
			// flag stays as it was.
			if (0 == center.Count + right.Count + left.Count)
			{
				MachiCharMethod.ShowMessageBox(Message.ERRMSG_MC_NO_IMAGE, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// 画像の無い向きは出力しない
			this.editData.AnimationInfo = new MascotData.Animation()
			{
				center = 0 < center.Count ? new MascotData.Animation.Center() { ImageList = center } : null,
				right = 0 < right.Count ? new MascotData.Animation.Right() { ImageList = right } : null,
				left = 0 < left.Count ? new MascotData.Animation.Left() { ImageList = left } : null
			};
			// The flag is cleared before SaveEvent so handlers already see the saved state.
			this.modifiedFlag = false;
			if (this.SaveEvent != null)
			{
				// MascotPanel's handler reads the saved copy back through EditData on the sender.
				this.SaveEvent(this, new EventArgs());
			}
			this.OnDataChanged(null);
			return true;
		}
#endregion

#region デザイナ
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Created and wired in InitializeComponent, and each box sends FileAdding and
		/// FileNamesChanged to the shared handlers.
		/// </summary>
		private Label lblCenter;
		private ImageSelectBox boxCenter;
		private Label lblRight;
		private ImageSelectBox boxRight;
		private Label lblLeft;
		private ImageSelectBox boxLeft;
		private AnimationPanel pnlPreview;
		private Button btnSave;

		/// <summary>
		/// デザイナ サポートに必要なメソッド
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MascotEdit));
			this.lblCenter = new System.Windows.Forms.Label();
			this.boxCenter = new MachiCharTool.Controls.ImageSelectBox();
			this.lblRight = new System.Windows.Forms.Label();
			this.boxRight = new MachiCharTool.Controls.ImageSelectBox();
			this.lblLeft = new System.Windows.Forms.Label();
			this.boxLeft = new MachiCharTool.Controls.ImageSelectBox();
			this.pnlPreview = new MachiCharTool.Controls.VoiceEvent.AnimationPanel();
			this.btnSave = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblCenter
			// 
			resources.ApplyResources(this.lblCenter, "lblCenter");
			this.lblCenter.Name = "lblCenter";
			// 
			// boxCenter
			// 
			resources.ApplyResources(this.boxCenter, "boxCenter");
			this.boxCenter.Name = "boxCenter";
			this.boxCenter.FileAdding += new MachiCharTool.Controls.ImageSelectBox.FileAddingHandler(this.box_FileAdding);
			this.boxCenter.FileNamesChanged += new System.EventHandler(this.box_FileNamesChanged);
			// 
			// lblRight
			// 
			resources.ApplyResources(this.lblRight, "lblRight");
			this.lblRight.Name = "lblRight";
			// 
			// boxRight
			// 
			resources.ApplyResources(this.boxRight, "boxRight");
			this.boxRight.Name = "boxRight";
			this.boxRight.FileAdding += new MachiCharTool.Controls.ImageSelectBox.FileAddingHandler(this.box_FileAdding);
			this.boxRight.FileNamesChanged += new System.EventHandler(this.box_FileNamesChanged);
			// 
			// lblLeft
			// 
			resources.ApplyResources(this.lblLeft, "lblLeft");
			this.lblLeft.Name = "lblLeft";
			// 
			// boxLeft
			// 
			resources.ApplyResources(this.boxLeft, "boxLeft");
			this.boxLeft.Name = "boxLeft";
			this.boxLeft.FileAdding += new MachiCharTool.Controls.ImageSelectBox.FileAddingHandler(this.box_FileAdding);
			this.boxLeft.FileNamesChanged += new System.EventHandler(this.box_FileNamesChanged);
			// 
			// pnlPreview
			// 
			resources.ApplyResources(this.pnlPreview, "pnlPreview");
			this.pnlPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlPreview.IsDoAnimation = true;
			this.pnlPreview.Name = "pnlPreview";
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// MascotEdit
			// 
			this.Controls.Add(this.lblCenter);
			this.Controls.Add(this.boxCenter);
			this.Controls.Add(this.lblRight);
			this.Controls.Add(this.boxRight);
			this.Controls.Add(this.lblLeft);
			this.Controls.Add(this.boxLeft);
			this.Controls.Add(this.pnlPreview);
			this.Controls.Add(this.btnSave);
			this.Name = "MascotEdit";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
		}
#endregion
	}
}
