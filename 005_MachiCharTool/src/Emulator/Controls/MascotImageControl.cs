/*
 * Animates a mascot image that wanders inside MovableArea, which holds the allowed range of the
 * control's top-left corner. SetImageData picks a random event/action pair and starts the main
 * timer. Each tick, OnTick moves the mascot by elapsed time times speed, bounces it off the area
 * edges and advances the frame. Every 15 seconds it picks another pair. Flick menu items, drags
 * and clicks switch to evacuate animations through SetEvacuateAnimation, whose flags
 * (IsEvacuating, IsEvacuated, IsRemove) steer OnTick. Whichever path changes the motion also
 * resets locationF, lastTick and animationChangeTick, which all paths share.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System;

using MachiCharTool.Common;
using MachiCharTool.Messages;
using static MachiCharTool.Data.MascotDataType;

using System.Linq;

namespace MachiCharTool.Emulator.Controls
{
    public class MascotImageControl : DynamicImageControl, IDraggableControl, IClickableControl, IFlickableControl, IEvacuatableControl
    {
        /// <summary>
        /// Raised by OnTick once a remove animation has played for 2 seconds; the remove flags are
        /// cleared right after, so it fires once.
        /// </summary>
        public EventHandler RemoveAction;
        /// <summary>
        /// Both start at -1, so the first SelectAnimation draw never matches the "previous" pair
        /// and its loop ends at once.
        /// </summary>
        private int currentDataIndex = -1, currentActionIndex = -1;
        /// <summary>
        /// Each event holds a mascotDataList of actions; currentDataIndex and currentActionIndex
        /// select one action, whose speed, type and per-direction frames drive movement.
        /// </summary>
        private EventData[] imageData;
        private HorizontalDirectionType currentHorizontalDirection;
        private VerticalDirectionType currentVerticalDirection;
        /// <summary>
        /// Vertical speed in pixels per second, drawn by ChangeVerticalDirection from 0 up to one
        /// less than the action's speed.
        /// </summary>
        private int currentVerticalVariation;

        /// <summary>
        /// Milliseconds after animationChangeTick at which the next random direction change fires.
        /// OnTick adds to it instead of resetting it, because it is measured from the same base
        /// tick.
        /// </summary>
        private int randomMoveTime;

        public Rectangle MovableArea { get; set; }
        /// <summary>
        /// The position is kept in floats so that steps smaller than a pixel add up. At speed 30 a
        /// 125 ms tick moves 3.75 px, which truncating Location alone would lose every tick.
        /// </summary>
        private PointF locationF;
        public PointF LocationF
        {
            get { return locationF; }
            set
            {
                locationF = value;
                // Location is truncated toward zero, while locationF keeps the fraction for the
                // next step.
                this.Location = new Point((int)locationF.X, (int)locationF.Y);
            }
        }
        /// <summary>
        /// Time of the last position update; MoveLocation and MoveByFlick scale each step by the
        /// milliseconds since this tick.
        /// </summary>
        private long lastTick;
        /// <summary>
        /// Base time for the 15 s animation change, the 2 s evacuate and remove delays, and
        /// randomMoveTime.
        /// </summary>
        private long animationChangeTick;

        public ImageControlContainer container;

        private IContainer components;

        public MascotImageControl(bool expandable)
            : base(expandable)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: SelectAnimation sets the indices and direction, SetAnimationList reads
        /// them, and only then can the first frame be shown and the timer started. The array needs
        /// at least one event with one action, because a count of zero still yields index 0.
        /// </summary>
        public void SetImageData(EventData[] src)
        {
            if (src == null)
            {
                throw new ArgumentException();
            }
            imageData = src;
            SelectAnimation();
            SetAnimationList();
            Image = AnimationImageList[GetAnimationIndex()];

            Start();
            ZOrder = 3;

            // Both ticks are reset here so that the first OnTick measures from now and does not
            // jump the mascot.
            lastTick = DateTime.Now.Ticks;
            animationChangeTick = lastTick;
        }

        /// <summary>
        /// Sends the current index at once, since SelectAnimation may already have run before any
        /// container existed and so could not notify it.
        /// </summary>
        public void SetContainer(ImageControlContainer container)
        {
            this.container = container;
            //Dataの表示か否かオプションに応じて表示する。
            this.container.NotifyDataIndex(this.currentDataIndex);
        }

        /// <summary>
        /// Loads the frames of the current action for the current horizontal direction; any value
        /// other than LEFT or RIGHT uses the STAY frames.
        /// </summary>
        private void SetAnimationList()
        {
            List<Image> animationImageList = new List<Image>();
            if (currentHorizontalDirection == HorizontalDirectionType.LEFT)
            {
                animationImageList = imageData[currentDataIndex].mascotDataList[currentActionIndex].images[HorizontalDirectionType.LEFT];
            }
            else if (currentHorizontalDirection == HorizontalDirectionType.RIGHT)
            {
                animationImageList = imageData[currentDataIndex].mascotDataList[currentActionIndex].images[HorizontalDirectionType.RIGHT];
            }
            else
            {
                animationImageList = imageData[currentDataIndex].mascotDataList[currentActionIndex].images[HorizontalDirectionType.STAY];
            }
            AnimationImageList = animationImageList.ToArray();
        }

        /// <summary>
        /// Draws a random event and then a random action until the pair differs from the previous
        /// one, or until only one pair exists. For example, with previous (1,0), a draw of (1,0)
        /// repeats and a draw of (0,2) ends the loop. It does not load frames, so callers follow it
        /// with SetAnimationList.
        /// </summary>
        private void SelectAnimation()
        {
            int preDataIndex = this.currentDataIndex;
            int preActionIndex = this.currentActionIndex;

            bool differedEventData = false;
            bool singleMotion = false;
            MascotData mData = new MascotData();


            while (!singleMotion && !differedEventData) 
            {
                int eventNum = MachiCharDef.RandomObject.Next(0, imageData.Count());

                this.currentDataIndex = eventNum;
                MascotData[] mascotDataList = imageData[eventNum].mascotDataList;
                int actionNum = MachiCharDef.RandomObject.Next(0, mascotDataList.Count());

                this.currentActionIndex = actionNum;
                mData = mascotDataList[actionNum];
                if (imageData.Count() == 1 && mascotDataList.Count() == 1)
                {
                    //データが1つのみ。
                    singleMotion = true;
                }
                if (preDataIndex != this.currentDataIndex || preActionIndex != this.currentActionIndex)
                {
                    //違うデータだったら。
                    differedEventData = true;
                }
            }          

            //歩行速度を設定する。
            if (mData.type == ActionType.RANDOM || mData.type == ActionType.NONCHANGE)
            {
                randomMoveTime = GetRandomMoveTime();
            }

            HorizontalDirectionType newHorizontalDirection;
            if (mData.type == ActionType.FIX)
            {
                newHorizontalDirection = HorizontalDirectionType.STAY;
                currentVerticalDirection = VerticalDirectionType.STAY;
                // A fixed action stands still, and its randomMoveTime is matched to the 15 s
                // animation change.
                randomMoveTime = 15 * 1000;
            }
            else
            {
                // Heads toward the farther side. The midpoint of the span the control can cover is
                // X + (Width + w) / 2. With X=0, Width=800 and w=100 that is 450; a control at 200
                // has its centre at 250, so it goes RIGHT.
                if (this.Location.X + this.Size.Width / 2 < (MovableArea.Width + this.Size.Width) / 2 + MovableArea.X)
                {
                    newHorizontalDirection = HorizontalDirectionType.RIGHT;
                }
                else
                {
                    newHorizontalDirection = HorizontalDirectionType.LEFT;
                }
                ChangeVerticalDirection();
            }

            currentHorizontalDirection = newHorizontalDirection;

            if (container != null)
            {
                container.NotifyDataIndex(this.currentDataIndex);
            }
        }

        /// <summary>
        /// Step = elapsed ms × speed / 1000, so speed is in pixels per second; at speed 40, 125 ms
        /// gives 5 px. At an edge the position is clamped and the direction flipped, which also
        /// reloads the frames. Vertical bounces flip only currentVerticalDirection and keep the
        /// frames.
        /// </summary>
        private void MoveLocation()
        {
            long nowTick = DateTime.Now.Ticks;
            long elapseTime = (nowTick - lastTick) / TimeSpan.TicksPerMillisecond;
            MascotData mData = imageData[currentDataIndex].mascotDataList[currentActionIndex];

            float newX = locationF.X;
            float newY = locationF.Y;

            if (currentHorizontalDirection == HorizontalDirectionType.LEFT)
            {
                newX = locationF.X - elapseTime * mData.speed / 1000f;
                if (newX <= this.MovableArea.X)
                {
                    this.ChangeHorizontalDirection();
                    newX = MovableArea.X;
                }
            }
            else if (currentHorizontalDirection == HorizontalDirectionType.RIGHT)
            {
                newX = locationF.X + elapseTime * mData.speed / 1000f;
                if (newX >= MovableArea.Width + MovableArea.X)
                {
                    ChangeHorizontalDirection();
                    newX = MovableArea.Width + MovableArea.X;
                }
            }

            if (currentVerticalDirection == VerticalDirectionType.DOWN)
            {
                newY = locationF.Y + elapseTime * currentVerticalVariation / 1000f;
                if (newY >= MovableArea.Height + MovableArea.Y)
                {
                    currentVerticalDirection = VerticalDirectionType.UP;
                    newY = MovableArea.Height + MovableArea.Y;
                }
            }
            else if (currentVerticalDirection == VerticalDirectionType.UP)
            {
                newY = locationF.Y - elapseTime * currentVerticalVariation / 1000f;
                if (newY <= MovableArea.Y)
                {
                    currentVerticalDirection = VerticalDirectionType.DOWN;
                    newY = MovableArea.Y;
                }
            }

            LocationF = new PointF(newX, newY);
            // Stamped after moving so that the next tick measures only its own interval.
            lastTick = DateTime.Now.Ticks;
        }

        /// <summary>
        /// Estimates how long walking a random number of control widths takes. Random.Next's upper
        /// bound is exclusive, so the count is 1 to movableX-1, or 1 when movableX is 1. With area
        /// 800, width 100, count 3 and speed 50 it gives 3×100×500/50 = 3000. Integer arithmetic; a
        /// zero speed becomes 1 to avoid dividing by zero.
        /// </summary>
        private int GetRandomMoveTime()
        {
            int movableX = MovableArea.Width / this.Width;
            movableX = movableX == 0 ? 1 : movableX;
            int movableCount = MachiCharDef.RandomObject.Next(1, movableX); //1からランダム取得
            int speed = (int)imageData[currentDataIndex].mascotDataList[currentActionIndex].speed;
            speed = speed == 0 ? 1 : speed;
            return movableCount * this.Width * FLICKSPEED / speed;
        }

        /// <summary>
        /// Only LEFT and RIGHT swap; STAY stays as it is. Frames are reloaded because each
        /// direction has its own image list.
        /// </summary>
        private void ChangeHorizontalDirection()
        {
            if (currentHorizontalDirection == HorizontalDirectionType.LEFT)
            {
                currentHorizontalDirection = HorizontalDirectionType.RIGHT;
            }
            else if (currentHorizontalDirection == HorizontalDirectionType.RIGHT)
            {
                currentHorizontalDirection = HorizontalDirectionType.LEFT;
            }
            SetAnimationList();
        }

        /// <summary>
        /// An even draw from 0–98 chooses UP and an odd one DOWN; the vertical speed is then drawn
        /// from the same generator. A speed below 1 gives 0, so the mascot has no vertical drift.
        /// </summary>
        private void ChangeVerticalDirection()
        {
            Random rdm = new Random(Environment.TickCount);

            if (rdm.Next(99) % 2 == 0)
            {
                currentVerticalDirection = VerticalDirectionType.UP;
            }
            else
            {
                currentVerticalDirection = VerticalDirectionType.DOWN;
            }
            MascotData mData = imageData[currentDataIndex].mascotDataList[currentActionIndex];

            currentVerticalVariation = rdm.Next((int)(mData.speed));
        }

        /// <summary>
        /// The branches run in priority order: the 15 s change first, then the 2 s return after
        /// evacuation, then the 2 s remove callback. Random direction changes happen only when none
        /// of these applies. Frames advance on every tick, even while evacuating.
        /// </summary>
        protected override void OnTick()
        {
            //Evacuating中はタイマーの値は無視
            if (!IsEvacuating)
            {
                if (AnimationImageList != null)
                {
                    MoveLocation();
                }

                //アニメーションの変更
                long elapsedMilliseconds = (DateTime.Now.Ticks - animationChangeTick) / TimeSpan.TicksPerMillisecond;
                // The count check skips reselection when only one event with one action exists,
                // since it could not change anything.
                if (elapsedMilliseconds >= 15000 && (imageData.Count() > 1 || imageData[0].mascotDataList.Count() > 1))
                {
                    SelectAnimation();
                    SetAnimationList();
                    animationChangeTick = DateTime.Now.Ticks;
                }
                //遷移後一定時間経過でアニメーションを再開する。
                else if (elapsedMilliseconds >= 2000 && IsEvacuated)
                {
                    SelectAnimation();
                    SetAnimationList();
                    IsEvacuated = false;
                    animationChangeTick = DateTime.Now.Ticks;
                }
                else if (elapsedMilliseconds >= 2000 && IsRemove)
                {
                    if (RemoveAction != null)
                    {
                        RemoveAction(this, null);
                        IsRemove = false;
                        IsClickable = false;
                    }
                }
                else
                {
                    //画面の端でランダム移動を行う
                    if (imageData[currentDataIndex].mascotDataList[currentActionIndex].type == ActionType.RANDOM)
                    {
                        // RANDOM changes both directions at each interval.
                        if (elapsedMilliseconds >= randomMoveTime)
                        {
                            ChangeHorizontalDirection();
                            ChangeVerticalDirection();
                            randomMoveTime += GetRandomMoveTime();
                        }
                    }
                    else if (imageData[currentDataIndex].mascotDataList[currentActionIndex].type == ActionType.NONCHANGE)
                    {
                        if (elapsedMilliseconds >= randomMoveTime)
                        {
                            ChangeVerticalDirection();
                            randomMoveTime += GetRandomMoveTime();
                        }
                    }
                }
            }

            //アニメーション表示
            IncrementAnimationIndex();
            Image = AnimationImageList[GetAnimationIndex()];
        }

        #region plugin.Control.IFlickableControl メンバ

        //ImageControl.Menu クリック時の処理
        protected override void flickUp_Click(object sender, EventArgs e)
        {
            StartEvacuatingEvent(HorizontalDirectionType.STAY, VerticalDirectionType.UP);
        }

        protected override void flickDown_Click(object sender, EventArgs e)
        { 
            StartEvacuatingEvent(HorizontalDirectionType.STAY, VerticalDirectionType.DOWN);
        }

        protected override void flickRight_Click(object sender, EventArgs e)
        {
            StartEvacuatingEvent(HorizontalDirectionType.RIGHT, VerticalDirectionType.STAY);
        }

        protected override void flickLeft_Click(object sender, EventArgs e)
        {
            StartEvacuatingEvent(HorizontalDirectionType.LEFT, VerticalDirectionType.STAY);
        }

        //高さ変更クリック時の処理
        //参考（http://www.atmarkit.co.jp/fdotnet/control/toolbar/toolbar_03.html）
        protected override void menuHeightMagnification_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem _toolstripitem = sender as ToolStripMenuItem;
            float ratio = int.Parse(_toolstripitem.Text.Substring(0, _toolstripitem.Text.IndexOf("%"))) / 100.0f;

            //ラジオボタンなので選択済みがあればはずす
            menuHeightMagnification.Where(q => q.Checked == true).SingleOrDefault().Checked = false;
            _toolstripitem.Checked = true;

            int _beforeHeight = this.Height;
            int movableBeforeHeight = MovableArea.Height + this.Size.Height;

            //矩形の値が変わったら移動範囲も変える
            this.Height = (int)(BaseSize.Height * ratio);
            this.Height = this.Height > movableBeforeHeight ? movableBeforeHeight : this.Height;

            MovableArea = new Rectangle(MovableArea.X, MovableArea.Y, MovableArea.Width, (MovableArea.Height - (this.Height - _beforeHeight)));

            //画面端に着いたらそのまま
            PointF destnation = new PointF();

            destnation.X = Location.X;

            if (MovableArea.Height < Location.Y - MovableArea.Y)
            {
                destnation.Y = MovableArea.Height + MovableArea.Y;
            }
            else
            {
                destnation.Y = Location.Y;
            }

            LocationF = destnation;
        }

        //幅変更クリック時の処理
        //参考（http://www.atmarkit.co.jp/fdotnet/control/toolbar/toolbar_03.html）
        protected override void menuWidthMagnification_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem _toolstripitem = sender as ToolStripMenuItem;
            float ratio = int.Parse(_toolstripitem.Text.Substring(0, _toolstripitem.Text.IndexOf("%"))) / 100.0f;

            //ラジオボタンなので選択済みがあればはずす
            menuWidthMagnification.Where(q => q.Checked == true).SingleOrDefault().Checked = false;
            _toolstripitem.Checked = true;

            int _beforeWidth = this.Width;
            int movableBeforeWidth = MovableArea.Width + this.Size.Width;

            //矩形の値が変わったら移動範囲も変える
            this.Width = (int)(BaseSize.Width * ratio);
            this.Width = this.Width > movableBeforeWidth ? movableBeforeWidth : this.Width;

            MovableArea = new Rectangle(MovableArea.X, MovableArea.Y, (MovableArea.Width - (this.Width - _beforeWidth)), MovableArea.Height);

            //画面端に着いたらそのまま
            PointF destnation = new PointF();

            destnation.Y = Location.Y;

            if (MovableArea.Width < Location.X - MovableArea.X)
            {
                destnation.X = MovableArea.Width + MovableArea.X;
            }
            else
            {
                destnation.X = Location.X;
            }

            LocationF = destnation;
        }

        //フリック時の処理を開始
        private void StartEvacuatingEvent(HorizontalDirectionType horizontalDirection, VerticalDirectionType verticalDirection)
        {
            Stop();
            SetEvacuateAnimation((int)EVACUATE_EVENTTYPE.FLICK);

            //移動の方向をあらかじめ指定
            currentHorizontalDirection = horizontalDirection;
            currentVerticalDirection = verticalDirection;

            lastTick = DateTime.Now.Ticks;

            flickTimer.Start();
        }

        //フリック時動作中、フリック移動
        protected override void flickTimer_Tick(object sender, EventArgs e)
        {
            MoveByFlick();

            IncrementAnimationIndex();
            Image = AnimationImageList[GetAnimationIndex()];
        }

        //フリック移動させる
        private void MoveByFlick()
        {
            long nowTick = DateTime.Now.Ticks;
            long elapseTime = (nowTick - lastTick) / TimeSpan.TicksPerMillisecond;

            float newX = locationF.X;
            float newY = locationF.Y;

            if (currentHorizontalDirection == HorizontalDirectionType.LEFT)
            {
                newX = LocationF.X - (float)elapseTime * FLICKSPEED / 1000f;

                if (newX <= this.MovableArea.X)
                {
                    newX = MovableArea.X;
                    StartEvacuatedEvent(newX, newY);
                    return;
                }
            }
            else if (currentHorizontalDirection == HorizontalDirectionType.RIGHT)
            {
                newX = LocationF.X + (float)elapseTime * FLICKSPEED / 1000f;

                if (newX >= MovableArea.Width + MovableArea.X)
                {
                    newX = MovableArea.Width + MovableArea.X;
                    StartEvacuatedEvent(newX, newY);
                    return;
                }
            }
            else
            {
                if (currentVerticalDirection == VerticalDirectionType.DOWN)
                {
                    newY = locationF.Y + elapseTime * FLICKSPEED / 1000f;

                    if (newY >= MovableArea.Height + MovableArea.Y)
                    {
                        newY = MovableArea.Height + MovableArea.Y;
                        StartEvacuatedEvent(newX, newY);
                        return;
                    }
                }
                else if (currentVerticalDirection == VerticalDirectionType.UP)
                {
                    newY = locationF.Y - elapseTime * FLICKSPEED / 1000f;

                    if (newY <= MovableArea.Y)
                    {
                        newY = MovableArea.Y;
                        StartEvacuatedEvent(newX, newY);
                        return;
                    }
                }
            }

            LocationF = new PointF(newX, newY);
            lastTick = DateTime.Now.Ticks;
        }


        //フリック時の処理を終了
        private void StartEvacuatedEvent(float destX, float destY)
        {
            LocationF = new PointF(destX, destY);
            lastTick = DateTime.Now.Ticks;
            SetEvacuateAnimation((int)EVACUATE_EVENTTYPE.BACK);

            animationChangeTick = DateTime.Now.Ticks;

            flickTimer.Stop();
            Restart();
        }
        #endregion

        #region plugin.Control.IDraggableControl メンバ

        /// <summary>
        ///     ドラック処理を開始できるかどうか
        /// </summary>
        public bool IsDraggable { get; set; }

        /// <summary>
        ///     ドラック中はTrue
        /// </summary>
        public bool IsDragging { get; set; }

        /// <summary>
        ///     マスコットを選択中はTrue
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        ///     ドラック開始時の座標を記録
        /// </summary>
        private Point clickLocation { get; set; }

        /// <summary>
        ///     MouseDown時に実行。
        ///     マスコットがドラック可能／ドラック中でなければ、clickLocationを記録し
        ///     IsDragging＝Trueにする。
        /// </summary>
        /// <param name="clickPoint">ドラック開始時の座標</param>
        public void OnDragStart(object sender, System.EventArgs e, Point clickPoint)
        {

            if (this.IsDraggable && !this.IsDragging)
            {
                clickLocation = clickPoint;
                IsDragging = true;
            }

            //左クリック以外でここから来るのでなしにしておく
            IsSelected = true;
        }

        /// <summary>
        ///     MouseDown後に実行。動いた分Locationを移動する。
        /// </summary>
        /// <param name="cursorPoint">カーソルの現在値</param>
        public void OnDragging(object sender, System.EventArgs e, Point cursorPoint)
        {
            Point _dragPoint = new Point(cursorPoint.X - this.Location.X, cursorPoint.Y - this.Location.Y);

            Rectangle _dragRectangle = new Rectangle(clickLocation.X - SystemInformation.DragSize.Width / 2,
                                                        clickLocation.Y - SystemInformation.DragSize.Height / 2,
                                                        SystemInformation.DragSize.Width,
                                                        SystemInformation.DragSize.Height);

            if (this.IsDraggable && this.IsDragging && this.IsSelected && !_dragRectangle.Contains(_dragPoint))
            {
                if (!this.IsEvacuating && this.IsEvacuatable)
                {
                    SetEvacuateAnimation((int)EVACUATE_EVENTTYPE.FLICK);
                }

                Point _destPoint = new Point(cursorPoint.X - clickLocation.X,
                                             cursorPoint.Y - clickLocation.Y);

                if (_destPoint.X < MovableArea.X)
                {
                    _destPoint.X = MovableArea.X;
                }
                else if (_destPoint.X > MovableArea.Width + MovableArea.X)
                {
                    _destPoint.X = MovableArea.Width + MovableArea.X;
                }

                if (_destPoint.Y < MovableArea.Y)
                {
                    _destPoint.Y = MovableArea.Y;
                }
                else if (_destPoint.Y > MovableArea.Height + MovableArea.Y)
                {
                    _destPoint.Y = MovableArea.Height + MovableArea.Y;
                }
    
                LocationF = _destPoint;

                // Cleared during a drag so that the release is not taken as a click; OnDragStop
                // sets it again.
                IsClickable = false;
            }
        }


        /// <summary>
        ///     ドラック終了時に実行
        /// </summary>
        public void OnDragStop(object sender, System.EventArgs e)
        {

            if (this.IsDraggable && this.IsDragging)
            {
                IsDragging = false;
                this.IsClickable = true;
                IsSelected = false;
                if (IsEvacuating)
                {
                    lastTick = DateTime.Now.Ticks;
                    SetEvacuateAnimation((int)EVACUATE_EVENTTYPE.BACK);
                }

            }
        }
        #endregion

        #region plugin.Control.IClickableControl メンバ
        /// <summary>
        ///     クリック可能かどうか
        /// </summary>
        public bool IsClickable { get; set; }

        /// <summary>
        ///     ダブルクリックして、アニメーションを変更できるかどうか
        /// </summary>
        public bool IsChangableAnimation { get; set; }

        /// <summary>
        ///     クリック時処理
        ///     左クリックならアニメーションをランダムに変更
        ///         アニメーション変更可能だったらアニメーション変更、
        ///         気絶アニメーションがあったら気絶に変更（IsEvacuating＝False,IsEvacuate＝False）
        ///     右クリックなら操作メニュー表示
        /// </summary>
        public void OnClick(object sender, System.EventArgs e)
        {
            if (this.IsClickable)
            {
                // ダブルクリック、左ボタン
                if ((e as MouseEventArgs).Button == MouseButtons.Left && IsSelected)
                {
                    if (IsChangableAnimation)
                    {
                        SelectAnimation();
                        SetAnimationList();
                        IsEvacuated = false;
                        animationChangeTick = DateTime.Now.Ticks;
                    }
                    else if (evacuateImageData.GetEvacuateImageData((int)EVACUATE_EVENTTYPE.REMOVE) != null
                             && evacuateImageData.GetEvacuateImageData((int)EVACUATE_EVENTTYPE.REMOVE).Count() > 0)
                    {
                        lastTick = DateTime.Now.Ticks;
                        SetEvacuateAnimation((int)EVACUATE_EVENTTYPE.REMOVE);
                    }
                }
                // シングルクリック、右ボタン
                else if ((e as MouseEventArgs).Button == MouseButtons.Right && IsFlickable)
                {
                    this.ContextMenuStrip.Show(Cursor.Position);
                }
            }
        }

        #endregion

        #region plugin.Control.IEvacuatableControl メンバ

        /// <summary>
        ///     遷移可能かどうか
        /// </summary>
        public bool IsEvacuatable { get; set; }

        /// <summary>
        ///     遷移中はtrue。
        /// </summary>
        public bool IsEvacuating { get; set; }

        /// <summary>
        ///     遷移終了時にtrue。
        /// </summary>
        public bool IsEvacuated { get; set; }

        /// <summary>
        ///     削除フラグ
        /// </summary>
        public bool IsRemove { get; set; }

        /// <summary>
        ///     バインドされているキャラの画像データをセットしてあるリストから表示中し直す
        /// </summary>
        /// <param name="eventType">遷移イベントの種別</param>
        public void SetEvacuateAnimation(int eventType)
        {
            //前回と違うマスコットを選択するようにループ
            int preDataIndex = this.currentEvacuateDataIndex[eventType];

            bool differedEventData = false, singleMotion = false;
            MascotData mData = new MascotData();

            EventData[] evacuateImageData = this.evacuateImageData.GetEvacuateImageData(eventType);


            while (!singleMotion && !differedEventData)
            {
                int eventNum = MachiCharDef.RandomObject.Next(0, evacuateImageData.Count());
                currentEvacuateDataIndex[eventType] = eventNum;
                if (evacuateImageData.Count() == 1)
                {
                    //データが1つのみ。
                    singleMotion = true;
                }
                if (preDataIndex != currentEvacuateDataIndex[eventType])
                {
                    //違うデータだったら。
                    differedEventData = true;
                }
            }

            currentHorizontalDirection = HorizontalDirectionType.STAY;
            currentVerticalDirection = VerticalDirectionType.STAY;
            // Matches randomMoveTime to the 15 s animation change, as a FIX action does, so no
            // random turn fires during the evacuate animation.
            randomMoveTime = 15 * 1000;

            AnimationImageList = evacuateImageData[currentEvacuateDataIndex[eventType]].mascotDataList[0].images[HorizontalDirectionType.STAY].ToArray();
            
            if (eventType == (int)EVACUATE_EVENTTYPE.FLICK)
            {
                IsEvacuating = true;
                IsEvacuated = false;
            }
            else if (eventType == (int)EVACUATE_EVENTTYPE.BACK)
            {
                IsEvacuated = true;
                IsEvacuating = false;
                animationChangeTick = DateTime.Now.Ticks;
            }
            else if (eventType == (int)EVACUATE_EVENTTYPE.REMOVE)
            {
                IsRemove = true;
                IsDragging = false;
                IsClickable = false;
                IsDraggable = false;
                IsEvacuated = false;
                animationChangeTick = DateTime.Now.Ticks;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Name = "MascotImageControl";
            this.ResumeLayout(false);
        }
    }
}
