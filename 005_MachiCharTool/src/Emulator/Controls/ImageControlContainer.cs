/*
 * Groups child image controls into one unit on the emulator screen that can be dragged or flicked
 * within MovableArea. A flick chosen from the context menu sets one direction, tells every
 * evacuatable child to play its FLICK animation and starts a timer whose ticks move the container
 * by elapsed time until it reaches an edge of MovableArea, where the children switch to BACK and
 * the timer stops. Dragging follows the same FLICK-then-BACK pattern through OnDragStart,
 * OnDragging and OnDragStop. LocationF holds the fractional position and keeps Location in step
 * with it.
 */
namespace MachiCharTool.Emulator.Controls {
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using Common;
    using MachiCharTool.Data;
    using Messages;
    using Message = MachiCharTool.Messages.Message;

    public partial class ImageControlContainer : ImageControl, IDraggableControl, IClickableControl, IFlickableControl {
        /// <summary>
        /// Clock ticks of the last flick step; MoveByFlick measures elapsed time from it, so it is
        /// reset when a flick starts and after every step.
        /// </summary>
        private long lastTick = 0;
        private MascotDataType.HorizontalDirectionType currentHorizontalDirection;
        private MascotDataType.VerticalDirectionType currentVerticalDirection;
        /// <summary>
        /// Fractional position, so small per-tick flick steps accumulate instead of being lost when
        /// truncated to the integer Location.
        /// </summary>
        private PointF locationF;
        protected Timer flickTimer = new Timer();
        protected const int FLICKSPEED = 1000;
        protected ContextMenuStrip flickMenu = new ContextMenuStrip();
        protected ToolStripMenuItem menuFlickUp = new ToolStripMenuItem(Message.MENU_LBL_FLICKUP);
        protected ToolStripMenuItem menuFlickDown = new ToolStripMenuItem(Message.MENU_LBL_FLICKDOWN);
        protected ToolStripMenuItem menuFlickRight = new ToolStripMenuItem(Message.MENU_LBL_FLICKRIGHT);
        protected ToolStripMenuItem menuFlickLeft = new ToolStripMenuItem(Message.MENU_LBL_FLICKLEFT);
        /// <summary>
        /// True while a drag has put children into FLICK, so OnDragging sends FLICK only once and
        /// OnDragStop knows to send BACK.
        /// </summary>
        private bool isEvacuating = false;
        /// <summary>
        /// Last child hit by a click that implements IClickableControl; a later click that hits no
        /// child leaves it unchanged.
        /// </summary>
        private ImageControl selectedControl;

        public ImageControlContainer() {
            this.InitializeComponent();

            this.flickMenu.Items.Add(this.menuFlickUp);
            this.flickMenu.Items.Add(this.menuFlickDown);
            this.flickMenu.Items.Add(this.menuFlickRight);
            this.flickMenu.Items.Add(this.menuFlickLeft);
            this.menuFlickUp.Click += new EventHandler(this.flickUp_Click);
            this.menuFlickDown.Click += new EventHandler(this.flickDown_Click);
            this.menuFlickRight.Click += new EventHandler(this.flickRight_Click);
            this.menuFlickLeft.Click += new EventHandler(this.flickLeft_Click);

            this.flickTimer.Tick += new EventHandler(this.flickTimer_Tick);
            this.flickTimer.Interval = 125;

            this.ContextMenuStrip = this.flickMenu;
        }

        /// <summary>
        /// Forwards the data index to each PopupImageControl child. The foreach casts every child
        /// to ImageControl, so a child of any other type throws InvalidCastException.
        /// </summary>
        public void NotifyDataIndex(int index) {
            foreach (ImageControl c in this.Controls) {
                if (c is PopupImageControl) {
                    (c as PopupImageControl).SetAnimationList(index);
                }
            }
        }

        /// <summary>
        /// Each flick handler sets one axis to a direction and the other to STAY, which matters
        /// because MoveByFlick tests horizontal directions before vertical ones and moves along the
        /// first match only.
        /// </summary>
        protected void flickUp_Click(object sender, EventArgs e) {
            this.currentHorizontalDirection = MascotDataType.HorizontalDirectionType.STAY;
            this.currentVerticalDirection = MascotDataType.VerticalDirectionType.UP;
            this.StartEvacuatingEvent();
        }

        protected void flickDown_Click(object sender, EventArgs e) {
            this.currentHorizontalDirection = MascotDataType.HorizontalDirectionType.STAY;
            this.currentVerticalDirection = MascotDataType.VerticalDirectionType.DOWN;
            this.StartEvacuatingEvent();
        }

        protected void flickRight_Click(object sender, EventArgs e) {
            this.currentHorizontalDirection = MascotDataType.HorizontalDirectionType.RIGHT;
            this.currentVerticalDirection = MascotDataType.VerticalDirectionType.STAY;
            this.StartEvacuatingEvent();
        }

        protected void flickLeft_Click(object sender, EventArgs e) {
            this.currentHorizontalDirection = MascotDataType.HorizontalDirectionType.LEFT;
            this.currentVerticalDirection = MascotDataType.VerticalDirectionType.STAY;
            this.StartEvacuatingEvent();
        }

        /// <summary>
        /// lastTick is stamped right before the timer starts so the first step measures time since
        /// the click, not since an earlier flick.
        /// </summary>
        private void StartEvacuatingEvent() {
            foreach (ImageControl c in this.Controls) {
                if (c is IEvacuatableControl && (c as IEvacuatableControl).IsEvacuatable) {
                    (c as IEvacuatableControl).SetEvacuateAnimation((int)MascotDataType.EVACUATE_EVENTTYPE.FLICK);
                }
            }
            this.lastTick = DateTime.Now.Ticks;
            this.flickTimer.Start();
        }

        protected void flickTimer_Tick(object sender, EventArgs e) {
            this.MoveByFlick();
        }

        private void MoveByFlick() {
            // Elapsed milliseconds since the last step, times FLICKSPEED / 1000, gives FLICKSPEED
            // pixels per second. At the 125 ms interval a step is about 125 pixels: from X 200
            // with MovableArea.X 0, a left flick goes to 75, then to -50, which is clamped to 0
            // and ends the flick.
            long elapsed = (DateTime.Now.Ticks - this.lastTick) / TimeSpan.TicksPerMillisecond;
            float destX = this.locationF.X;
            float destY = this.locationF.Y;
            if (this.currentHorizontalDirection == MascotDataType.HorizontalDirectionType.LEFT) {
                destX = this.LocationF.X - elapsed * ImageControlContainer.FLICKSPEED / 1000f;
                if (destX <= this.MovableArea.X) {
                    destX = this.MovableArea.X;
                    this.StartEvacuatedEvent(destX, destY);
                    return;
                }
            } else if (this.currentHorizontalDirection == MascotDataType.HorizontalDirectionType.RIGHT) {
                destX = this.LocationF.X + (float)elapsed * ImageControlContainer.FLICKSPEED / 1000f;
                // The far edges are MovableArea.X + Width and Y + Height, so MovableArea bounds
                // the container's top-left position, not its whole rectangle.
                if (destX >= this.MovableArea.Width + this.MovableArea.X) {
                    destX = this.MovableArea.Width + this.MovableArea.X;
                    this.StartEvacuatedEvent(destX, destY);
                    return;
                }
            } else if (this.currentVerticalDirection == MascotDataType.VerticalDirectionType.DOWN) {
                destY = this.locationF.Y + (float)elapsed * ImageControlContainer.FLICKSPEED / 1000f;
                if (destY >= this.MovableArea.Height + this.MovableArea.Y) {
                    destY = this.MovableArea.Height + this.MovableArea.Y;
                    this.StartEvacuatedEvent(destX, destY);
                    return;
                }
            } else if (this.currentVerticalDirection == MascotDataType.VerticalDirectionType.UP) {
                destY = this.locationF.Y - (float)elapsed * ImageControlContainer.FLICKSPEED / 1000f;
                if (destY <= this.MovableArea.Y) {
                    destY = this.MovableArea.Y;
                    this.StartEvacuatedEvent(destX, destY);
                    return;
                }
            }
            this.LocationF = new PointF(destX, destY);
            this.lastTick = DateTime.Now.Ticks;
        }

        /// <summary>
        /// Ends a flick: places the container on the clamped edge, switches every evacuatable child
        /// to BACK and stops the timer.
        /// </summary>
        private void StartEvacuatedEvent(float destX, float destY) {
            this.LocationF = new PointF(destX, destY);
            this.lastTick = DateTime.Now.Ticks;
            foreach (ImageControl c in this.Controls) {
                if (c is IEvacuatableControl && (c as IEvacuatableControl).IsEvacuatable) {
                    (c as IEvacuatableControl).SetEvacuateAnimation((int)MascotDataType.EVACUATE_EVENTTYPE.BACK);
                }
            }
            this.flickTimer.Stop();
        }

        public Rectangle MovableArea {
            get;
            set;
        }

        /// <summary>
        /// Setting LocationF truncates toward zero into Location, so 12.9 becomes 12; the
        /// fractional part survives only in locationF.
        /// </summary>
        public PointF LocationF {
            get { return this.locationF; }
            set {
                this.locationF = value;
                this.Location = new Point((int)this.locationF.X, (int)this.locationF.Y);
            }
        }

        public bool IsDraggable {
            get;
            set;
        }

        public bool IsDragging {
            get;
            set;
        }

        public Size MaximizedSize {
            get;
            set;
        }

        public Rectangle MovableAreaWhileMaximized {
            get;
            set;
        }
        public Size MinimizedSize {
            get;
            set;
        }

        public Rectangle MovableAreaWhileMinimized {
            get;
            set;
        }

        private Point clickLocation {
            get;
            set;
        }

        /// <summary>
        /// clickPoint is kept as the grab offset; later moves subtract it from the cursor so the
        /// same spot of the container stays under the pointer. A start while already dragging is
        /// ignored.
        /// </summary>
        public void OnDragStart(object sender, EventArgs e, Point clickPoint) {
            if (this.IsDraggable && !this.IsDragging) {
                this.clickLocation = clickPoint;
                this.IsDragging = true;
            }
        }
        public void OnDragging(object sender, EventArgs e, Point cursorPoint) {
            // The cursor is made relative to the control and tested against a
            // SystemInformation.DragSize rectangle centred on the grab point, so a small wobble
            // after pressing does not move the container; a 4 by 4 size around (10, 10) covers 8
            // to 11. Since each move puts the grab point back under the cursor, every later move
            // must leave this rectangle again.
            Point relativeCursorPoint = new Point(cursorPoint.X - this.Location.X, cursorPoint.Y - this.Location.Y);
            Rectangle dragSizeArea = new Rectangle(this.clickLocation.X - (SystemInformation.DragSize.Width / 2),
                                                   this.clickLocation.Y - (SystemInformation.DragSize.Height / 2),
                                                   SystemInformation.DragSize.Width,
                                                   SystemInformation.DragSize.Height);
            if (this.IsDraggable && this.IsDragging && !dragSizeArea.Contains(relativeCursorPoint)) {
                // If no child is evacuatable, isEvacuating stays false and this loop runs again on
                // each move without effect.
                if (!this.isEvacuating) {
                    foreach (ImageControl c in this.Controls) {
                        if (c is IEvacuatableControl && (c as IEvacuatableControl).IsEvacuatable) {
                            (c as IEvacuatableControl).SetEvacuateAnimation((int)MascotDataType.EVACUATE_EVENTTYPE.FLICK);
                            this.isEvacuating = true;
                        }
                    }
                }
                Point cp = new Point(cursorPoint.X - this.clickLocation.X, cursorPoint.Y - this.clickLocation.Y);

                // Each axis is clamped on its own to the same bounds the flick uses, so dragging
                // past an edge pins that coordinate while the other still follows.
                if (cp.X < this.MovableArea.X) {
                    cp.X = this.MovableArea.X;
                } else if (cp.X > this.MovableArea.Width + this.MovableArea.X) {
                    cp.X = this.MovableArea.Width + this.MovableArea.X;
                }
                if (cp.Y < this.MovableArea.Y) {
                    cp.Y = this.MovableArea.Y;
                } else if (cp.Y > this.MovableArea.Height + this.MovableArea.Y) {
                    cp.Y = this.MovableArea.Height + this.MovableArea.Y;
                }

                this.LocationF = cp;
                // OnClick does nothing while this is false; OnDragStop sets it true again.
                this.IsClickable = false;
            }
        }
        public void OnDragStop(object sender, EventArgs e) {
            if (this.IsDraggable && this.IsDragging) {
                this.IsDragging = false;
                this.IsClickable = true;
                if (this.isEvacuating) {
                    foreach (ImageControl c in this.Controls) {
                        if (c is IEvacuatableControl && (c as IEvacuatableControl).IsEvacuatable) {
                            (c as IEvacuatableControl).SetEvacuateAnimation((int)MascotDataType.EVACUATE_EVENTTYPE.BACK);
                        }
                    }
                    this.isEvacuating = false;
                }
            }
        }

        public bool IsClickable {
            get;
            set;
        }

        public bool IsChangableAnimation {
            get;
            set;
        }

        /// <summary>
        /// Hit-tests each clickable child by offsetting its Location by the container's LocationF;
        /// where children overlap, the last match in Controls wins. e must be a MouseEventArgs,
        /// because the as-cast otherwise gives null and reading Location throws.
        /// </summary>
        public void OnClick(object sender, EventArgs e) {
            if (this.IsClickable) {
                foreach (ImageControl c in this.Controls) {
                    if (c is IClickableControl) {
                        Rectangle clickArea = new Rectangle((int)this.LocationF.X + c.Location.X,
                                                            (int)this.LocationF.Y + c.Location.Y,
                                                            c.Size.Width,
                                                            c.Size.Height);
                        if (clickArea.Contains((e as MouseEventArgs).Location)) {
                            this.selectedControl = c;
                        }
                    }
                }
                // The flick menu opens at the cursor only on a right click whose selected child is
                // a MascotImageControl; that selection can remain from an earlier click when this
                // one hit nothing.
                if (((e as MouseEventArgs).Button == MouseButtons.Right) && this.selectedControl is MascotImageControl) {
                    this.ContextMenuStrip.Show(Cursor.Position);
                }
            }
        }        

        public bool IsFlickable {
            get;
            set;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
