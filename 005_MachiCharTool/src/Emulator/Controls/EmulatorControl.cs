/*
 * Runs a mascot emulation inside a fixed-size surface. RunEmulation sizes the control to the phone
 * display times the magnification, gets the background, the mascot control groups and the audio
 * player from EmulateDataCreator, and renders the background once into bufferedBitmap. A 125 ms
 * timer started by the constructor calls Refresh, and OnPaint composites the background and every
 * mascot group into that buffer before copying it to the screen. The order of mascotControls is
 * the paint order, so the last group appears on top. The mouse handlers hit-test the groups,
 * forward drag and click calls to IDraggableControl and IClickableControl members, and move the
 * touched group to the end; StopEmulation stops the audio and disposes the mascots and the buffer,
 * and Dispose calls it.
 */
using MachiCharTool.Common;
using MachiCharTool.Data;
using MachiCharTool.Emulator.Creator;
using MachiCharTool.Emulator.Data;
using MachiCharTool.Emulator.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MachiCharTool.Emulator.Controls
{
    public class EmulatorControl : UserControl
    {
        /// <summary>
        /// Mono's DrawToBitmap leaves the child controls out (Windows' draws them).
        /// </summary>
        private static readonly bool drawsChildrenApart = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// マスコットのコントロール
        /// </summary>
        private List<ImageControl[]> mascotControls = null;

        /// <summary>
        /// 背景のコントロール
        /// </summary>
        private ImageControl backGround = null;

        /// <summary>
        /// 画面再描画のためのタイマ
        /// </summary>
        private Timer refreshTimer = new Timer();

        /// <summary>
        /// 音声の再生管理クラス
        /// </summary>
        private AudioPlayer audioPlayer;



        /// <summary>
        /// データ作成クラス
        /// </summary>
        private EmulateDataCreator creator;



        /// <summary>
        /// 実行状態
        /// </summary>
        private bool isRunning = false;

        /// <summary>
        /// バッファリングしたビットマップ
        /// </summary>
        private Bitmap bufferedBitmap;

        /// <summary>
        /// エラー発生時のコールバックメソッド
        /// </summary>
        private ErrorCallBack ErrCallBack = null;

        /// <summary>
        /// コンポーネント
        /// </summary>
        private IContainer components = null;
        
        /// <summary>
        /// エミュレータコントロールのコンストラクタ
        /// </summary>
        /// <param name="errorCallBack">エラーコールバックメソッド</param>
        public EmulatorControl(ErrorCallBack errorCallBack)
        {
            //TimerTick、並びにマウスイベント処理のリンク
            refreshTimer.Tick += new EventHandler(refreshTimer_Tick);
            // 125 ms gives about eight repaints a second, and the timer runs from construction on,
            // not only between RunEmulation and StopEmulation.
            refreshTimer.Interval = 125;
            refreshTimer.Start();
            this.MouseDown += new MouseEventHandler(EmulatorControl_MouseDown);
            this.MouseUp += new MouseEventHandler(EmulatorControl_MouseUp);
            this.MouseMove += new MouseEventHandler(EmulatorControl_MouseMove);
            this.MouseClick += new MouseEventHandler(EmulatorControl_MouseClick);

            // The creator is kept for RunEmulation, which asks it for the background, the mascot
            // groups and the audio player.
            creator = new EmulateDataCreator();

            this.DoubleBuffered = true;

            ErrCallBack = errorCallBack;

            // Starting with an empty list lets the mouse handlers and StopEmulation loop over it
            // before RunEmulation replaces it.
            mascotControls = new List<ImageControl[]>();
        }

        /// <summary>
        /// マウスクリック時の処理(ドラッグ開始)
        /// </summary>
        private void EmulatorControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag; other buttons are ignored.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // Groups are scanned from last to first, which is topmost first in paint order. The
            // first control under the cursor that implements IDraggableControl ends the search
            // even when IsDraggable is false, so it blocks dragging of anything beneath it.
            for (int i = mascotControls.Count - 1; i >= 0; i--)
            {
                foreach (ImageControl con in mascotControls[i])
                {
                    if (con is IDraggableControl)
                    {
                        // The position comes from the screen cursor converted to this control's
                        // client coordinates, the same space as the mascot Bounds used when
                        // painting.
                        Point mouseLocation = this.PointToClient(Cursor.Position);
                        if (con.Bounds.Contains(mouseLocation))
                        {
                            // delta is the cursor's offset from the control's top-left corner; for
                            // example, a cursor at (50,40) over a control at (30,30) gives
                            // (20,10).
                            Point delta = new Point(mouseLocation.X - con.Location.X, mouseLocation.Y - con.Location.Y);

                            IDraggableControl control = con as IDraggableControl;
                            if (control != null && control.IsDraggable)
                            {
                                control.OnDragStart(sender, e, delta);
                            }
                            return;
                        }
                    }
                }
            }
            return;
        }

        /// <summary>
        /// マウスリリース時の処理(ドラッグ終了)
        /// </summary>
        private void EmulatorControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // Every control that reports IsDragging, in any group, gets OnDragStop, not only the
            // one under the cursor.
            foreach (ImageControl[] controls in mascotControls)
            {
                foreach (ImageControl con in controls )
                {
                    if (con is IDraggableControl)
                    {
                        IDraggableControl control = con as IDraggableControl;
                        if (control != null && control.IsDragging)
                        {
                            control.OnDragStop(sender, e);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// マウス操作時の処理(ドラッグ中)
        /// </summary>
        private void EmulatorControl_MouseMove(object sender, MouseEventArgs e)
        {
            // The same client point goes to each control that is currently dragging, wherever it
            // sits.
            Point Location = this.PointToClient(Cursor.Position);
            int? zorder = null;

            foreach (ImageControl[] controls in mascotControls)
            {
                foreach (ImageControl con in controls)
                {
                    IDraggableControl control = con as IDraggableControl;
                    if (control != null && control.IsDragging)
                    {
                        control.OnDragging(sender, e, Location);
                        // IndexOf finds the group by reference; if several groups hold dragging
                        // controls, the last one found is the one brought forward.
                        zorder = mascotControls.IndexOf(controls);
                    }
                }
            }

            // Moving the group to the end makes OnPaint draw it last, on top, and makes MouseDown
            // test it first; a group already at the end is left in place.
            if (zorder != null && zorder != mascotControls.Count - 1)
            {
                ImageControl[] temp = mascotControls[(int)zorder];
                mascotControls.Remove(temp);
                mascotControls.Add(temp);
            }
        }

        /// <summary>
        /// マウスクリック時の処理
        /// </summary>
        private void EmulatorControl_MouseClick(object sender, EventArgs e)
        {
            if (!(e is MouseEventArgs))
            {
                return;
            }

            int? zorder = null;

            // Unlike MouseDown, groups are scanned first to last and every clickable control under
            // the cursor gets OnClick, so overlapping mascots are all clicked; the last group hit
            // is brought to the front.
            foreach (ImageControl[] controls in mascotControls)
            {
                foreach (ImageControl con in controls)
                {
                    if (con is IClickableControl)
                    {
                        Point mouseLocation = this.PointToClient(Cursor.Position);
                        if (con.Bounds.Contains(mouseLocation))
                        {
                            IClickableControl control = con as IClickableControl;
                            control.OnClick(sender, e);
                            zorder = mascotControls.IndexOf(controls);
                        }
                    }
                }
            }

            if (zorder != null && zorder != mascotControls.Count - 1)
            {
                ImageControl[] temp = mascotControls[(int)zorder];
                mascotControls.Remove(temp);
                mascotControls.Add(temp);
            }
        }

        /// <summary>
        /// 画面再描画のためのタイマイベント
        /// </summary>
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            // Refresh invalidates and paints at once, so each tick runs OnPaint synchronously.
            this.Refresh();
        }

        /// <summary>
        /// エミュレーションを始める
        /// </summary>
        /// <param name="condition">エミュレーション条件</param>
        /// <param name="data">マチキャラデータ</param>
        public void RunEmulation(EmulateCondition condition, MachiCharData data)
        {
            isRunning = true;

            // The size is the display size in phone pixels times the magnification, truncated:
            // 240×320 at 1.5 gives 360×480.
            this.Size = new Size((int)(condition.PhoneCondition.Pix_DispSize.Width * condition.Magnification), (int)(condition.PhoneCondition.Pix_DispSize.Height * condition.Magnification));

            backGround = creator.CreateBackGround(condition, data);
            // This list replaces the empty one from the constructor and sets the initial paint
            // order.
            mascotControls = creator.CreateControls(condition, data);

            // Only the shake event lets mascots ask for removal. Every control must then be a
            // MascotImageControl, because the as-cast would yield null and the assignment would
            // throw.
            if (condition.Event == EmulateCondition.EventType.SHAKE)
            {
                for (int i = 0; i < mascotControls.Count(); i++)
                {
                    for (int j = 0; j < mascotControls[i].Count(); j++)
                    {
                        (mascotControls[i][j] as MascotImageControl).RemoveAction = new EventHandler(RemoveAction);
                    }
                }
            }

            // The creator may return null, in which case nothing plays and WndProc forwards
            // nothing.
            audioPlayer = creator.CreateAudioPlayer(condition, data);
            if (audioPlayer != null)
            {
                // Play receives this control's window handle, and messages arriving at that handle
                // are passed to the player through WndProc.
                audioPlayer.Play(this.Handle);
            }

            var size = condition.PhoneCondition.Pix_DispSize;
            var magnification = condition.Magnification;
            // The buffer has the same size as the control, so OnPaint can copy it to (0,0) without
            // scaling.
            var backg = new Bitmap((int)(size.Width * magnification), (int)(size.Height * magnification));

            backGround.DrawToBitmap(backg, new Rectangle(backGround.Location, backGround.Size));
            bufferedBitmap = backg;

            // A full garbage collection is forced once the setup objects have been created.
            GC.Collect();
        }

        /// <summary>
        /// エミュレーションを停止する
        /// </summary>
        public void StopEmulation()
        {
            isRunning = false;

            //音声を停止する
            if (audioPlayer != null)
            {
                audioPlayer.Stop();
            }

            //マスコットコントロールを破棄・クリアする
            foreach (ImageControl[] controls in mascotControls)
            {
                foreach (ImageControl con in controls)
                {
                    if (con != null)
                    {
                        con.Dispose();
                    }
                }
            }
            // Clearing the list leaves later paints and mouse events with no mascots; the
            // background control is kept.
            mascotControls.Clear();

            if (bufferedBitmap != null)
            {
                bufferedBitmap.Dispose();
            }

            GC.Collect();
        }
        
        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="e">描画オブジェクト</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Any exception raised while painting goes to the error callback instead of leaving
            // OnPaint.
            try
            {
                //背景コントロールを書き込む
                backGround.DrawToBitmap(bufferedBitmap, new Rectangle(backGround.Location, backGround.Size));

                // The background has just been drawn over the whole buffer, which erases the
                // previous frame's mascots. g then paints each group in list order, so later
                // groups cover earlier ones.
                Graphics g = Graphics.FromImage(bufferedBitmap);
                //マスコットコントロールを書き込む
                foreach (ImageControl[] controls in mascotControls)
                {
                    foreach (ImageControl con in controls)
                    {
                        // Each control is rendered through a temporary bitmap of its own size,
                        // which is disposed once it has been copied into the buffer.
                        using (Bitmap bitmap = new Bitmap(con.Size.Width, con.Size.Height))
                        {
                            Rectangle srcRect = new Rectangle(0, 0, bitmap.Size.Width, bitmap.Size.Height);
                            Rectangle distRect = new Rectangle(con.Location.X, con.Location.Y, bitmap.Width, bitmap.Height);

                            //マスコットの背景色を描画する
                            using (var mascotG = Graphics.FromImage(bitmap))
                            {
                                // DrawImage takes the destination first. The buffer region under
                                // the control, at distRect, is copied to the bitmap's origin, so
                                // the bitmap holds the background and any mascots already drawn
                                // there.
                                mascotG.DrawImage(bufferedBitmap, srcRect, distRect, GraphicsUnit.Pixel);
                                // Using that copy as BackgroundImage lets the control's
                                // transparent parts show what lies beneath when DrawToBitmap
                                // renders the control over the same bitmap.
                                con.BackgroundImage = bitmap;
                                con.DrawToBitmap(bitmap, srcRect);
                                // Where DrawToBitmap leaves the child controls out, each is drawn at its
                                // own bounds, the last in Controls first.
                                for (int i = con.Controls.Count - 1; i >= 0 && drawsChildrenApart; i--)
                                {
                                    con.Controls[i].DrawToBitmap(bitmap, con.Controls[i].Bounds);
                                }
                            }
                            // The finished tile goes back into the buffer at the control's
                            // location.
                            g.DrawImage(bitmap, distRect);
                        }
                    }
                }

                // The composed frame is drawn to the screen in one call.
                e.Graphics.DrawImage(bufferedBitmap, 0, 0);

                // A full collection is forced on every paint, about eight times a second with the
                // timer.
                GC.Collect();

            }
            catch(Exception ex)
            {
                ErrCallBack(ex);
            }

        }

        /// <summary>
        /// Every window message, whatever it is, reaches the audio player before normal handling.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (audioPlayer != null)
            {
                audioPlayer.SendMessage(m);
            }
            base.WndProc(ref m);
        }


        /// <summary>
        /// マスコット削除要求を受け、マスコットの削除を行う
        /// </summary>
        /// <param name="sender">送信先</param>
        /// <param name="e">イベント引数</param>
        private void RemoveAction(object sender, EventArgs e)
        {
            // Groups are matched only by their first control, so a removal request from any other
            // control in a group removes nothing.
            for (int i = 0; i < mascotControls.Count; i++)
            {
                if (mascotControls[i][0].Equals(sender as ImageControl))
                {
                    mascotControls.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// StopEmulation runs whether disposing is true or false, before the timer and the
        /// components are released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            StopEmulation();
            refreshTimer.Dispose();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
