/*
 * Lets the user pick a mascot for one voice event and previews its animation. Clicking the refer
 * button opens a selection dialog. The chosen serial number is checked against the mascot list of
 * the character being edited, stored into EditData, drawn into the label and preview panel by
 * Redraw, and reported through DataChanged. EditData must be set before the button is used, since
 * the click handler reads from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MachiCharTool.Controls.VoiceEvent
{
    public partial class VoiceEventControl : UserControl
    {
        private VoiceEventPanel.BaseData editData = null;
        /// <summary>
        /// 編集するデータ
        /// </summary>
        public VoiceEventPanel.BaseData EditData
        {
            get { return this.editData; }
            // Assigning null keeps whatever label and preview were last drawn; only a non-null
            // value triggers Redraw.
            set
            {
                this.editData = value;
                if (this.editData != null) this.Redraw();
            }
        }

        public event EventHandler DataChanged;

        public VoiceEventControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// マスコットの選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMascotRefer_Click(object sender, EventArgs e)
        {
            using (Dialogs.MascotSelectDialog dialog = new Dialogs.MascotSelectDialog(this.editData.MascotData))
            {
                if (Common.MachiCharMethod.ShowFormDialog(dialog) == DialogResult.OK)
                {
                    // A rejected choice leaves the stored serial unchanged; the error message is
                    // shown inside the check.
                    if (!this.IsNecessaryMascotData(dialog.SerialNo)) return;
                    this.editData.MascotData = dialog.SerialNo;
                    this.Redraw();
                    if(this.DataChanged != null) this.DataChanged(this, new EventArgs());
                }
            }
        }

        public void SetPreviewVisible(bool visible)
        {
            this.pnlAnimation.Visible = visible;
        }

        private void Redraw()
        {
            List<Data.MascotData> mascotData = Data.DataManager.Instance.EditCharData.Detail.MascotData;
            int serialNo = this.editData.MascotData;

            // A negative serial means no mascot is chosen and falls through to the "--" state.
            if (mascotData != null && 0 < mascotData.Count && 0 <= serialNo)
            {
                // Serials are matched as two-digit text, so 3 looks for "03"; SingleOrDefault
                // throws if more than one mascot matches.
                Data.MascotData data
                    = mascotData.Where(x => x.SerialNo == serialNo.ToString("00")).SingleOrDefault();

                if (data != null && data.AnimationInfo.center != null)
                {
                    this.lblMascot.Text = serialNo.ToString("00");
                    this.pnlAnimation.FileNames = data.AnimationInfo.center.ImageList.ToArray();
                    this.SetPreviewVisible(true);
                    return;
                }
            }

            // Reached when nothing is chosen or the mascot has no center animation; the preview
            // visibility is left as it was.
            this.lblMascot.Text = "--";
            this.pnlAnimation.FileNames = null;
        }
        /// <summary>
        /// マスコット画像が存在しないか
        /// </summary>
        private bool IsNecessaryMascotData(int serialNo)
        {
            // Accepts a negative serial (no mascot) or a mascot whose center animation has at
            // least one image; anything else shows an error and returns false.
            if (serialNo < 0) return true;

            Data.MascotData data
                = Data.DataManager.Instance.EditCharData.Detail.MascotData.Where(x => x.SerialNo == serialNo.ToString("00")).SingleOrDefault();
            if (data != null && data.AnimationInfo.center != null && 0 < data.AnimationInfo.center.ImageList.Count) return true;

            Common.MachiCharMethod.ShowMessageBox(Messages.Message.ERRMSG_EV_NO_FIX_IMAGE,
                    Messages.Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }
}
