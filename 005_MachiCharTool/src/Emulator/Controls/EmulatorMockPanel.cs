/*
 * Draws a phone-shaped frame around the emulator screen. Initialize builds currentMockImage from
 * the EmulatorBackground resource stretched to the screen size plus the fixed mockConner margins,
 * places ContentPanel over the screen area at the magnification, and sizes the panel. OnPaint then
 * fills that area black and draws the frame over it at the same scale. DispContent puts one
 * control, the EmulatorControl, into ContentPanel, and ClearImage releases the images and stops
 * that emulator.
 */
using ControlLibrary.Common;
using ControlLibrary.Forms.Extensions;
using MachiCharTool.Emulator.Data;
using MachiCharTool.Emulator.Forms;
using MachiCharTool.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MachiCharTool.Emulator.Controls
{
    public class EmulatorMockPanel : UserControl
    {
        /// <summary>
        /// 現在のモックの画像イメージ
        /// </summary>
        private Image currentMockImage = null;

        /// <summary>
        /// モデルのイメージ
        /// </summary>
        private Image mockImage = Resources.EmulatorBackground;

        /// <summary>
        /// ペディングの設定
        /// </summary>
        private Padding mockConner = new Padding(34, 98, 33, 99);

        /// <summary>
        /// 設定情報クラスのポインタ
        /// </summary>
        private EmulateCondition condition = null;

        /// <summary>
        /// 描画先のコントロール
        /// </summary>
        private Control dispContent = null;

        /// <summary>
        /// エラーコールバックメソッド
        /// </summary>
        private ErrorCallBack ErrCllBck = null;

        /// <summary>
        /// コンポーネント
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 表示内容を配置するパネル
        /// </summary>
        private Panel ContentPanel;

        /// <summary>
        /// 表示するコントロールのプロパティ(EmulatorControl用)
        /// </summary>
        public Control DispContent
        {
            get { return dispContent; }
            set
            {
                // Assigning the same control again does nothing; otherwise the panel is emptied so
                // that it holds only the new control.
                if (dispContent == value)
                {
                    return;
                }
                dispContent = value;
                ContentPanel.Controls.Clear();
                ContentPanel.Controls.Add(dispContent);
            }
        }

        /// <summary>
        /// エミュレータパネルのコンストラクタ
        /// </summary>
        public EmulatorMockPanel()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// 描画時の処理
        /// </summary>
        /// <param name="e">描画オブジェクト</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Nothing is drawn until Initialize has set the condition.
            if (condition == null)
            {
                return;
            }
            var size = condition.PhoneCondition.Pix_DispSize;
            var magnification = condition.Magnification;

            try { 
            if (currentMockImage != null)
            {
                // After this scale, coordinates are in unscaled mock pixels. The frame therefore
                // lines up with ContentPanel, whose position Initialize multiplies by the same
                // magnification.
                e.Graphics.ScaleTransform(magnification, magnification);
                
                //フチを黒で埋める
                Brush brush = new SolidBrush(Color.Black);
                // The black area is the screen inside the margins: a mock 307 pixels wide gives
                // 307 − 34 − 33 = 240, the screen width it was built from.
                e.Graphics.FillRectangle(brush, mockConner.Left, mockConner.Top, currentMockImage.Width - mockConner.Left- mockConner.Right, currentMockImage.Height - mockConner.Top- mockConner.Bottom);

                //モック画像を描く
                e.Graphics.DrawImage(currentMockImage, new Point(0, 0));
            }
            }
            catch (Exception ex)
            {
                ErrCllBck(ex);
            }

        }

        /// <summary>
        /// エミュレータパネルの初期化
        /// </summary>
        /// <param name="condition">デバイスの設定情報</param>
        public void Initialize(EmulateCondition condition,ErrorCallBack callback)
        {
            this.condition = condition;
            Size screenSize = condition.PhoneCondition.Pix_DispSize;
            float magnification = condition.Magnification;

            // The mock is the screen plus the margins: a 240×320 screen gives
            // (240+34+33)×(320+98+99) = 307×517.
            Size size = new Size(screenSize.Width + mockConner.Left + mockConner.Right, screenSize.Height + mockConner.Top + mockConner.Bottom);

            this.currentMockImage = CreateCurrentMockImage(mockImage, size, mockConner);

            // At magnification 2 the panel sits at (68,196) at twice the screen size, which is the
            // same size EmulatorControl gives itself in RunEmulation.
            ContentPanel.Left = (int)(mockConner.Left * magnification);
            ContentPanel.Top = (int)(mockConner.Top * magnification);
            ContentPanel.Width = (int)(screenSize.Width * magnification);
            ContentPanel.Height = (int)(screenSize.Height * magnification);

            // The width also leaves room for a vertical scroll bar of the system's width.
            this.Width = (int)(size.Width * magnification) + SystemInformation.VerticalScrollBarWidth;
            this.Height = (int)(size.Height * magnification);
            ErrCllBck = callback;
            // Refresh repaints at once with the new frame.
            this.Refresh();
        }

        public void ClearImage()
        {
            currentMockImage.Dispose();
            mockImage.Dispose();

            // The type test also rules out null, and only an EmulatorControl is stopped.
            if (dispContent != null && dispContent is EmulatorControl)
            {
                (dispContent as EmulatorControl).StopEmulation();
            }
            GC.Collect();
        }

        /// <summary>
        /// 実行時モックULを作成する
        /// </summary>
        /// <param name="original">始動時モック画像</param>
        /// <param name="size">モックサイズ</param>
        /// <param name="conner">モックコーナーサイズ</param>
        /// <returns>実行時モック画像</returns>
        private Bitmap CreateCurrentMockImage(Image image, Size size, Padding conner)
        {
            // The new bitmap has the target size. The whole source image is drawn across it with
            // the DrawImageFixedEdge extension, using the corner padding.
            var currentImage = new Bitmap(size.Width, size.Height);
            Graphics.FromImage(currentImage).DrawImageFixedEdge(image, new Rectangle(new Point(0, 0), size), new Rectangle(new Point(0, 0), image.Size), conner);

            return currentImage;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ContentPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.ContentPanel.Location = new System.Drawing.Point(96, 117);
            this.ContentPanel.Name = "ContentPanel";
            this.ContentPanel.Size = new System.Drawing.Size(200, 100);
            this.ContentPanel.TabIndex = 0;
            // 
            // EmulatorMockPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ContentPanel);
            this.Name = "EmulatorMockPanel";
            this.Size = new System.Drawing.Size(531, 500);
            this.ResumeLayout(false);
        }
    }
}
