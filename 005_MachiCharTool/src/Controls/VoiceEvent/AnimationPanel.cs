/*
 * Animates a sequence of frame images. Setting FileNames loads the frames and restarts at the
 * first one. While IsDoAnimation is true, the timer advances frameIndex every 125 ms and repaints.
 * OnPaint draws the current frame shrunk to fit and centred. The timer is the only resource the
 * panel disposes itself.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ControlLibrary.Common;

namespace MachiCharTool.Controls.VoiceEvent
{
    /// <summary>
    /// マスコットのコマ画像を順に表示してアニメーションさせるパネル
    /// </summary>
    public class AnimationPanel : Panel
    {
        /// <summary>
        /// コマ送りのタイマー（エミュレータと同じ125ms）
        /// </summary>
        private Timer timer;

        /// <summary>
        /// コマ画像
        /// </summary>
        private Bitmap[] frames = new Bitmap[0];

        /// <summary>
        /// 表示中のコマ
        /// </summary>
        private int frameIndex;

        /// <summary>
        /// コマ画像のファイル名
        /// </summary>
        private string[] fileNames;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AnimationPanel()
        {
            DoubleBuffered = true;
            timer = new Timer() { Interval = 125 };
            // Math.Max keeps the modulo from dividing by zero when no frames are loaded. With
            // three frames the index runs 0, 1, 2, 0; with none it stays 0 and OnPaint draws
            // nothing.
            timer.Tick += (s, e) => { frameIndex = (frameIndex + 1) % Math.Max(frames.Length, 1); Invalidate(); };
        }

        /// <summary>
        /// コマ画像のファイル名（nullで表示を消す）
        /// </summary>
        public string[] FileNames
        {
            get { return fileNames; }
            set
            {
                fileNames = value;
                // Names of missing files are skipped, so frames can be shorter than fileNames and
                // its indexes need not match. Null clears every frame.
                frames = (value ?? new string[0]).Where(File.Exists).Select(f => ImageLoader.LoadFromFile(f)).ToArray();
                // Restarting at 0 keeps the index inside the newly loaded array.
                frameIndex = 0;
                Invalidate();
            }
        }

        /// <summary>
        /// アニメーションするかどうか
        /// </summary>
        public bool IsDoAnimation
        {
            get { return timer.Enabled; }
            // Turning this off freezes the panel on whichever frame is showing; turning it on
            // resumes from that frame.
            set { timer.Enabled = value; }
        }

        /// <summary>
        /// 表示中のコマを縦横比を保って中央に描画する
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The guard covers an empty frame array and a null bitmap returned by the loader.
            if (frameIndex < frames.Length && null != frames[frameIndex])
            {
                Bitmap bmp = frames[frameIndex];
                // The scale is capped at 1, so images are only shrunk, never enlarged. For
                // example, a 200x100 image in a 100x100 client gets scale 0.5 and is drawn at
                // 100x50 at (0, 25).
                float scale = Math.Min(1f, Math.Min((float)ClientSize.Width / bmp.Width, (float)ClientSize.Height / bmp.Height));
                int w = (int)(bmp.Width * scale);
                int h = (int)(bmp.Height * scale);
                e.Graphics.DrawImage(bmp, (ClientSize.Width - w) / 2, (ClientSize.Height - h) / 2, w, h);
            }
        }

        /// <summary>
        /// タイマーを破棄する
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
