/*
 * Keeps an ordered list of image file paths in a ListView and mirrors it into the public fileNames
 * list, where each entry is the full path stored as the item's Name. Paths come in through the
 * file dialog, drag and drop, or the FileNames setter, and leave through the delete button; the up
 * and down buttons reorder them. Handlers of FileAdding see each batch of picked or dropped files
 * first and can cancel the whole batch. FileNamesChanged fires after changes so the owner can
 * reread FileNames; for additions it fires once per added file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MachiCharTool.Common;
using MachiCharTool.Data;
using MachiCharTool.Messages;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Controls
{
    public partial class ImageSelectBox : UserControl
    {
        public bool isFocusControl = false;

        /// <summary>
        /// Setting false clears the list selection. lstFile_SelectedIndexChanged writes the backing
        /// field directly, so it sets the flag to true without touching the selection.
        /// </summary>
        public bool IsFocusControl {
            set {
                isFocusControl = value;
                if (!this.isFocusControl) {
                    lstFile.SelectedItems.Clear();
                }
            }
            get {
                return isFocusControl;
            } 
        }
        
        /// <summary>
        /// Once the list holds this many items, the column narrows from MASCOT_LIST_WIDTH_MAX to
        /// MASCOT_LIST_WIDTH_MIN. For example, 8 items give 217 and 9 give 200.
        /// </summary>
        private const int VSCROLL_DISP_MASCOT_CNT = 9;
        private const int MASCOT_LIST_WIDTH_MIN = 200;
        private const int MASCOT_LIST_WIDTH_MAX = 217;

        public ImageSelectBox()
        {            
            InitializeComponent();
        }

        /// <summary>
        /// 参照ボタンクリック時の処理を行う.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefer_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();

            // The dialog filter follows the edited data's image format: GIF when the header says
            // GIF, otherwise PNG.
            if (DataManager.Instance.EditCharData.Header.Format == XmlConstData.IMAGE_FORMAT_GIF)
            {
                fd.Filter = MachiCharDef.REFER_GIFFILE_FILTER;
            }
            else
            {
                fd.Filter = MachiCharDef.REFER_PNGFILE_FILTER;
            }

            fd.Multiselect = true;

            if (MachiCharMethod.ShowFileDialog(fd) == DialogResult.OK)
            {
                // Handlers may set Cancel to drop the whole selection before any item is added.
                FileAddingEventArgs args = new FileAddingEventArgs(fd.FileNames);

                if (FileAdding != null)
                {
                    FileAdding(this, args);
                }
                if (args.Cancel)
                {
                    return;
                }

                foreach (string path in args.Files)
                {
                    SetFileName(path);
                    // fileNames is rebuilt after each item so that it matches the list before
                    // FileNamesChanged is raised for that file.
                    ConvertListViewItemToString();

                    if (FileNamesChanged != null)
                    {
                        FileNamesChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// 削除ボタンクリック時の処理を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int selectNum = lstFile.SelectedItems.Count;

            if (selectNum < 1)
            {
                return;
            }

            if (MachiCharMethod.ShowMessageBox(MachiCharDef.MsgBoxMsg_Delete, Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // Always removes SelectedItems[0], because each removal shrinks the selected
            // collection. The loop runs the count taken before deleting, so it removes exactly the
            // selected items.
            for (int i = 0; i < selectNum; ++i)
            {
                this.lstFile.Items.Remove(lstFile.SelectedItems[0]);

                ConvertListViewItemToString();
            }

            // Unlike adding, deleting raises FileNamesChanged only once, however many items were
            // removed.
            if (FileNamesChanged != null)
            {
                FileNamesChanged(this, new EventArgs());
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            UpdateOrderNumber(true);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            UpdateOrderNumber(false);
        }

        private void ImageSelectBox_DragEnter(object sender, DragEventArgs e)
        {
            JudgeDragEnter(sender, e);
        }

        private void ImageSelectBox_DragDrop(object sender, DragEventArgs e)
        {
            this.Invalidate();

            // Dropped data is read as a FileDrop string array. The drop only gets here when
            // JudgeDragEnter allowed the Copy effect.
            FileAddingEventArgs args = new FileAddingEventArgs((string[])e.Data.GetData(DataFormats.FileDrop));

            if (FileAdding != null)
            {
                FileAdding(this, args);
            }
            if (args.Cancel)
            {
                return;
            }

            foreach (string path in args.Files)
            {
                SetFileName(path);
                ConvertListViewItemToString();

                if (FileNamesChanged != null)
                {
                    FileNamesChanged(this, new EventArgs());
                }
            }
        }

        public List<string> filePaths = new List<string>();

        public List<string> fileNames = new List<string>();

        /// <summary>
        /// Replaces the whole list. A null value is ignored and leaves the current items in place.
        /// </summary>
        public List<string> FileNames {
            set {
                if (value == null)
                {
                    return;
                }

                fileNames.Clear();

                foreach (string file in value)
                {
                    fileNames.Add(file);
                }

                // Items are re-added from the copied list through SetFileName, which also applies
                // the column-width rule and focus handling.
                lstFile.Items.Clear();

                foreach (string path in fileNames)
                {
                    SetFileName(path);

                    // FileNamesChanged is raised once per path while the list is being refilled,
                    // so handlers can see a partly filled list.
                    if (this.FileNamesChanged != null)
                    {
                        FileNamesChanged(this, new EventArgs());
                    }
                }
            }
            get {
                return fileNames;
            }
        }

        /// <summary>
        /// Writes the field rather than the property, so the selection that was just made is not
        /// cleared.
        /// </summary>
        private void lstFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            isFocusControl = true;
        }

        public event EventHandler FileNamesChanged;

        public event FileAddingHandler FileAdding;

        public delegate void FileAddingHandler(Object sender, FileAddingEventArgs e);

        /// <summary>
        /// ドラッグイベントを判定し、イベントをセットする。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JudgeDragEnter(object sender, DragEventArgs e)
        {
            this.Invalidate();
            // Only the first dropped file's extension is checked, and the check ignores case.
            // Either .gif or .png is accepted here whatever the edited data's format, and any
            // other files in the same drop are not checked.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            int filesCnt = files == null ? 0 : Enumerable.Count<string>(files);

            if (0 < filesCnt &&
                (string.Compare(Path.GetExtension(files[0]), ".gif", true) == 0 ||
                string.Compare(Path.GetExtension(files[0]), ".png", true) == 0))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// 指定したファイル名のファイルを読み込んで
        /// Image クラスを作成します。
        /// </summary>
        /// <param name="fileName">読み込むファイルの名前などをあらわす文字列。</param>
        private Image LoadImage(string fileName)
        {
            Image image = null;
            try
            {
                image = Image.FromFile(fileName);
                if (ImageAnimator.CanAnimate(image))
                {
                    for (int frame = 0; frame < image.GetFrameCount(System.Drawing.Imaging.FrameDimension.Time); frame++)
                        image.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Time, frame);
                }
                return image;
            }
            catch (OutOfMemoryException)
            {
                MachiCharMethod.ShowMessageBox(
                    String.Format(Message.ERRMSG_INVALID_FILE, fileName),
                    Message.MSG_TITLE_ERROR,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return null;
            }
            catch (FileNotFoundException)
            {
                MachiCharMethod.ShowMessageBox(
                    String.Format(Message.ERRMSG_FIND_FILE, fileName),                    
                    Message.MSG_TITLE_ERROR,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return null;
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                MachiCharMethod.ShowMessageBox(
                    String.Format(ErrorMessage.ERRDLGMSG_INVALID_ANIMATIONGIF, fileName),
                    Message.MSG_TITLE_ERROR,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return null;
            }
        }

        /// <summary>
        /// 指定したファイルを、リストボックスの一番下に追加する.
        /// </summary>
        /// <param name="filePath"></param>
        private void SetFileName(string filePath)
        {
            // The item shows only the file name, while Name and the tooltip keep the full path.
            // ConvertListViewItemToString reads Name back into fileNames.
            ListViewItem item = new ListViewItem(Path.GetFileName(filePath));
            item.Name = filePath; //ポインタ代わりにキー名で絶対パスを指定しておく
            item.ToolTipText = filePath;
            lstFile.Items.Add(item);

            // The new item gets focus only when nothing was focused before; otherwise focus
            // returns to the index that already had it.
            int focusIdx = lstFile.Items.Count - 1;

            if(lstFile.FocusedItem != null)
            {
                focusIdx = lstFile.FocusedItem.Index;
            }

            lstFile.FocusedItem = lstFile.Items[lstFile.Items.Count - 1];
            lstFile.Items[focusIdx].Focused = true;

            if (lstFile.Items.Count < VSCROLL_DISP_MASCOT_CNT)
            {
                columnHeader.Width = MASCOT_LIST_WIDTH_MAX;
            }
            else
            {
                columnHeader.Width = MASCOT_LIST_WIDTH_MIN;
            }
        }

        /// <summary>
        /// リストボックスに登録されているアイテムを、文字列配列に格納する。
        /// </summary>
        private void ConvertListViewItemToString()
        {
            // Rebuilds fileNames from scratch in the list's current display order. Any code that
            // reorders or removes items must call this so the two stay in step.
            fileNames.Clear();

            foreach (ListViewItem item in lstFile.Items)
            {
                fileNames.Add(item.Name);
            }
        }

        /// <summary>
        /// 選択したアイテムの表示順序を繰り上げ、下げを行う
        /// </summary>
        /// <param name="isUp"></param>
        private void UpdateOrderNumber(bool isUp)
        {
            if (lstFile.SelectedIndices.Count == 0)
            {
                return;
            }

            // The smallest and largest selected indices decide where the selected block lands.
            // Selected items are gathered in list order and stay in that order.
            int min = (from int x in lstFile.SelectedIndices
                       select x).Min();

            int max = (from int x in lstFile.SelectedIndices
                       select x).Max();

            ListViewItem[] selected = (from ListViewItem x in lstFile.SelectedItems
                                       select x).ToArray();

            // baseIndex is the position the unselected items must be below to stay above the
            // block. With five items A to E and C selected, moving up gives max(2-1,0)=1, so upper
            // is [A] and the result is A C B D E. Moving down gives min(2+2,5)=4, so upper is
            // [A,B,D] and the result is A B D C E. Non-adjacent selections are gathered into one
            // contiguous block.
            int baseIndex = isUp ? Math.Max(min - 1, 0) : Math.Min(max + 2, lstFile.Items.Count);

            ListViewItem[] upper = (from ListViewItem x in lstFile.Items
                                    where lstFile.Items.IndexOf(x) < baseIndex &&
                                          !selected.Contains(x)
                                    select x).ToArray();


            // Every unselected item not placed above the block goes below it, keeping its relative
            // order.
            ListViewItem[] lower = (from ListViewItem x in lstFile.Items
                                    where !selected.Contains(x) &&
                                          !upper.Contains(x)
                                    select x).ToArray();

            // Clearing and re-adding the items loses the selection, so the loop below restores it
            // from the selected array.
            lstFile.Items.Clear();

            lstFile.Items.AddRange(upper.Concat(selected).Concat(lower).ToArray());

            for (int i = 0; i < lstFile.Items.Count; ++i)
            {
                if (selected.Contains(lstFile.Items[i]))
                {
                    lstFile.Items[i].Selected = true;
                }
                else
                {
                    lstFile.Items[i].Selected = false;
                }
            }

            // Focus follows the direction of the move: the top of the block when moving up, the
            // bottom when moving down. EnsureVisible then scrolls the list so that item is shown.
            int focusIndex = isUp ? (from int x in lstFile.SelectedIndices
                                     select x).Min() :
                                    (from int x in lstFile.SelectedIndices
                                     select x).Max();

            lstFile.Items[focusIndex].Focused = true;
            lstFile.EnsureVisible(focusIndex);

            ConvertListViewItemToString();

            // Returns keyboard focus to the list so that the moved block stays visibly selected.
            lstFile.Select();

            if (FileNamesChanged != null)
            {
                FileNamesChanged(this, new EventArgs());
            }
        }
    }

    /// <summary>
    /// Carries one batch of candidate paths to FileAdding handlers. The array is fixed when the
    /// object is built and cannot be replaced, and Cancel starts false.
    /// </summary>
    public class FileAddingEventArgs
    {
        public FileAddingEventArgs(string[] files)
        {
            this.files = files;
            this.Cancel = false;
        }

        private string[] files;

        public string[] Files
        {
            get
            {
                return this.files;
            }
        }

        /// <summary>
        /// When a handler sets this to true, the caller adds none of the files and raises no change
        /// event.
        /// </summary>
        public bool Cancel { get; set; }
    }
}
