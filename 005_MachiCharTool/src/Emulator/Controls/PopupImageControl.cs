/*
 * Shows a popup picture with optional text, chosen from event data and redrawn to fill the
 * control. SetImageData must run first to store the event array; SetAnimationList then picks an
 * entry by index, loads the popup image of its first mascot data, sets the text and its colour,
 * and SetDisplayImage draws the stretched bitmap and centres the text area vertically. The control
 * can be dragged within MovableArea like ImageControlContainer, but it moves at once, with no drag
 * threshold.
 */
namespace MachiCharTool.Emulator.Controls {
    using System;
    using System.Drawing;
    using System.Drawing.Text;

    using Common;
    using MachiCharTool.Data;
    using ControlLibrary.Common;

    public partial class PopupImageControl : StaticImageControl, IDraggableControl, IClickableControl, IFlickableControl {
        private MascotDataType.EventData[] imageData;
        private MascotDataType.MascotData displayImageData;
        private string displayText;
        private Image displayPopupImage;
        private int currentDataIndex = -1;

        private long animationChangeTick;

        private PointF locationF;
        private long lastTick;
        private bool showsSmallPopup = false;
        public Rectangle MovableArea {
            get;
            set;
        }

        public PointF LocationF {
            get { return this.locationF; }
            set {
                this.locationF = value;
                this.Location = new Point((int)this.locationF.X, (int)this.locationF.Y);
            }
        }

        public Size MaximizedPopupSize {
            get;
            set;
        }

        public Size MinimizedPopupSize {
            get;
            set;
        }

        public PopupImageControl() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Null is rejected with ArgumentException; calling SetAnimationList before this leaves
        /// imageData null, and that call then throws.
        /// </summary>
        public void SetImageData(MascotDataType.EventData[] src) {
            if (src == null) {
                throw new ArgumentException();
            }
            this.imageData = src;
            this.ZOrder = 3;            
            this.animationChangeTick = DateTime.Now.Ticks;
        }

        /// <summary>
        /// index must be valid for the stored array, and the chosen entry's mascotDataList must
        /// hold at least one item, since only its first element is used.
        /// </summary>
        public void SetAnimationList(int index) {
            this.currentDataIndex = index;
            MascotDataType.MascotData[] mds = this.imageData[this.currentDataIndex].mascotDataList;
            this.displayImageData = mds[0];
            PopupData data = this.displayImageData.popupImage;
            this.displayPopupImage = ControlLibrary.Common.ImageLoader.LoadFromFile(data.Image);
            string txt = string.Empty;
            // The brush changes only when there is text; with empty text the previous brush is
            // kept and displayText becomes the empty string.
            if (!string.IsNullOrEmpty(data.Text)) {
                txt = data.Text;
                this.Brush = new SolidBrush(MachiCharMethod.GetColorData(data.Color));
            }
            this.displayText = txt;
            this.SetDisplayImage();
        }

        private void SetDisplayImage() {
            // The bitmap has the control's current size and the image is stretched to fill it, so
            // the size must be set before this runs.
            Bitmap b = new Bitmap(this.Size.Width, this.Size.Height);
            Graphics g = Graphics.FromImage(b);
            g.DrawImage(this.displayPopupImage, 0, 0, this.Width, this.Height);
            g.Dispose();
            this.Text = this.displayText;
            // TextArea keeps its X and width; its top moves to CalcTextPos and its height shrinks
            // to what remains below.
            this.TextArea = new Rectangle(new Point(this.TextArea.X, this.CalcTextPos()),
                                          new Size(this.TextArea.Width, this.Height - this.CalcTextPos()));
            this.Image = b;
        }

        /// <summary>
        /// Centres up to five lines, counted by splitting on \n: with Height 100, Font.Height 12
        /// and three lines, 50 - 18 gives 32. Six or more lines, empty text, or a block taller than
        /// the control give 0, so the text starts at the top.
        /// </summary>
        private int CalcTextPos() {
            if (!string.IsNullOrEmpty(this.displayText)) {
                string[] lines = this.displayText.Split(new string[] {"\n"}, StringSplitOptions.None);
                if (lines.Length <= 5) {
                    int pos = (this.Height / 2) - ((lines.Length * this.Font.Height) / 2);
                    return pos <= 0 ? 0 : pos;
                }                
            }
            return 0;
        }

        public bool IsDraggable {
            get;
            set;
        }

        public bool IsDragging {
            get;
            set;
        }

        private Point clickLocation {
            get;
            set;
        }

        public void OnDragStart(object sender, EventArgs e, Point clickPoint) {
            if (this.IsDraggable && !this.IsDragging) {
                this.clickLocation = clickPoint;
                this.IsDragging = true;
            }
        }
        
        /// <summary>
        /// No drag-size check is made here, so any cursor move during a drag repositions the
        /// control; the grab offset and the MovableArea clamping work as in the container.
        /// </summary>
        public void OnDragging(object sender, EventArgs e, Point cursorPoint) {
            if (this.IsDraggable && this.IsDragging) {
                Point cp = new Point(cursorPoint.X - this.clickLocation.X, cursorPoint.Y - this.clickLocation.Y);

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
                this.IsClickable = false;
            }
        }

        /// <summary>
        /// Records the stop time in lastTick and makes the control clickable again.
        /// </summary>
        public void OnDragStop(object sender, EventArgs e) {
            if (this.IsDraggable && this.IsDragging) {
                this.IsDragging = false;
                this.lastTick = DateTime.Now.Ticks;
                this.IsClickable = true;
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

        public void OnClick(object sender, EventArgs e) {
            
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
