/*
 * Base image control that steps through a list of animation frames on a timer and offers a
 * right-click menu of flick directions and, optionally, height and width magnification choices.
 * Start hooks the frame timer to OnTick, which does nothing here, so a derived class can override
 * OnTick and use IncrementAnimationIndex and GetAnimationIndex to step frames; Stop and Restart
 * pause and resume it. The menu click handlers and the flick timer handler are empty virtual
 * methods, so flick and magnification behaviour comes only from overrides. Evacuate image data is
 * filled through SetEvacuateImageData from the emulator's current event condition.
 */
namespace MachiCharTool.Emulator.Controls {
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using Common;
    using Emulator.Creator;
    using Messages;
    using Message = MachiCharTool.Messages.Message;

    public partial class DynamicImageControl : ImageControl, IFlickableControl {
        /// <summary>
        /// Position in AnimationImageList; the setter resets it to 0 and IncrementAnimationIndex
        /// wraps it, so it stays inside the current list.
        /// </summary>
        private int animationImageIndex = 0;
        protected Emulator.Data.EvacuateImageData evacuateImageData = new Data.EvacuateImageData();
        protected int[] currentEvacuateDataIndex = new[] { -1, -1, -1 };
        protected Timer flickTimer = new Timer();
        protected const int FLICKSPEED = 1000;
        protected ContextMenuStrip flickMenu = new ContextMenuStrip();
        protected ToolStripMenuItem menuFlickUp = new ToolStripMenuItem(Message.MENU_LBL_FLICKUP);
        protected ToolStripMenuItem menuFlickDown = new ToolStripMenuItem(Message.MENU_LBL_FLICKDOWN);
        protected ToolStripMenuItem menuFlickRight = new ToolStripMenuItem(Message.MENU_LBL_FLICKRIGHT);
        protected ToolStripMenuItem menuFlickLeft = new ToolStripMenuItem(Message.MENU_LBL_FLICKLEFT);
        protected ToolStripMenuItem flickMenuScaleUpDown = new ToolStripMenuItem(Message.MENU_LBL_EXPAND);
        protected ToolStripMenuItem flickMenuHigh = new ToolStripMenuItem(Message.MENU_LBL_HEIGHT);
        protected ToolStripMenuItem flickMenuWidth = new ToolStripMenuItem(Message.MENU_LBL_WIDTH);
        /// <summary>
        /// Both arrays are sized to the magnification list but are filled only when the constructor
        /// gets expandable true; otherwise every slot stays null.
        /// </summary>
        protected ToolStripMenuItem[] menuHeightMagnification = new ToolStripMenuItem[MachiCharDef.MagnificationItems.Count()];
        protected ToolStripMenuItem[] menuWidthMagnification = new ToolStripMenuItem[MachiCharDef.MagnificationItems.Count()];
        private Timer timer = new Timer();

        public DynamicImageControl(bool expandable) {
            this.flickMenu.Items.Add(this.menuFlickUp);
            this.flickMenu.Items.Add(this.menuFlickDown);
            this.flickMenu.Items.Add(this.menuFlickRight);
            this.flickMenu.Items.Add(this.menuFlickLeft);
            this.menuFlickUp.Click += new EventHandler(this.flickUp_Click);
            this.menuFlickDown.Click += new EventHandler(this.flickDown_Click);
            this.menuFlickRight.Click += new EventHandler(this.flickRight_Click);
            this.menuFlickLeft.Click += new EventHandler(this.flickLeft_Click);
            // Without expandable no magnification submenu is built, so the menu holds only the
            // four flick items.
            if (expandable) {
                for (int i = 0; i < MachiCharDef.MagnificationItems.Count(); i++) {
                    this.menuHeightMagnification[i] = new ToolStripMenuItem(string.Format("{0}%", MachiCharDef.MagnificationItems[i]));
                    this.menuWidthMagnification[i] = new ToolStripMenuItem(string.Format("{0}%", MachiCharDef.MagnificationItems[i]));
                    this.menuHeightMagnification[i].Click += new EventHandler(this.menuHeightMagnification_Click);
                    this.menuWidthMagnification[i].Click += new EventHandler(this.menuWidthMagnification_Click);
                    // The 100% entry starts checked in both the height and the width list.
                    if (MachiCharDef.MagnificationItems[i] == 100) {
                        this.menuHeightMagnification[i].Checked = true;
                        this.menuWidthMagnification[i].Checked = true;
                    }
                }
                this.flickMenuHigh.DropDownItems.AddRange(this.menuHeightMagnification);
                this.flickMenuWidth.DropDownItems.AddRange(this.menuWidthMagnification);
                this.flickMenuScaleUpDown.DropDownItems.Add(this.flickMenuHigh);
                this.flickMenuScaleUpDown.DropDownItems.Add(this.flickMenuWidth);
                this.flickMenu.Items.Add(this.flickMenuScaleUpDown);
            }
            this.flickTimer.Tick += new EventHandler(this.flickTimer_Tick);
            this.flickTimer.Interval = 125;

            // Assigning the menu as ContextMenuStrip makes it open on a right-click over this
            // control.
            this.ContextMenuStrip = this.flickMenu;
        }

        /// <summary>
        /// Each call adds another Tick subscription, so call Start once and use Restart after Stop;
        /// a second Start would run OnTick twice per tick. The 125 ms interval gives eight ticks
        /// per second.
        /// </summary>
        protected void Start() {
            this.timer.Tick += new EventHandler(this.timer_Tick);
            this.timer.Interval = 125;
            this.timer.Start();
        }

        protected void Restart() {
            this.timer.Start();
        }

        protected void Stop() {
            this.timer.Stop();
        }

        public void SetEvacuateImageData(MachiCharTool.Data.MachiCharData data, ControlCreator cc) {
            this.evacuateImageData.SetEvacuateImageData(data, cc);
            // Shake-specific evacuate data is added on top of the normal data only when the event
            // condition held by EventDataReader is SHAKE.
            if (EventDataReader.Condition.Event == Emulator.Data.EmulateCondition.EventType.SHAKE) {
                this.evacuateImageData.SetShakeEvacuateImageData(cc);
            }
        }

        private void timer_Tick(object sender, EventArgs e) {
            this.OnTick();
        }

        protected int GetAnimationIndex() {
            return this.animationImageIndex;
        }

        /// <summary>
        /// Empty hook called on every frame-timer tick; overriding it is how a derived control
        /// animates.
        /// </summary>
        protected virtual void OnTick() {
        }

        /// <summary>
        /// Advances one frame and wraps to 0 after the last: with three images the index goes 0, 1,
        /// 2, 0. With an empty list the test 0 &lt; -1 fails, so the index stays 0.
        /// </summary>
        protected void IncrementAnimationIndex() {
            this.animationImageIndex = this.animationImageIndex < this.AnimationImageList.Length - 1 ? this.animationImageIndex + 1 : 0;
        }

        protected virtual void flickUp_Click(object sender, EventArgs e) {}
        protected virtual void flickDown_Click(object sender, EventArgs e) {}
        protected virtual void flickRight_Click(object sender, EventArgs e) {}
        protected virtual void flickLeft_Click(object sender, EventArgs e) {}
        protected virtual void menuHeightMagnification_Click(object sender, EventArgs e) {}
        protected virtual void menuWidthMagnification_Click(object sender, EventArgs e) {}
        protected virtual void flickTimer_Tick(object sender, EventArgs e) {}

        /// <summary>
        /// Replacing the list resets the index to 0 so it cannot point past the end of a shorter
        /// new list.
        /// </summary>
        public Image[] AnimationImageList {
            get { return this.animationImageList; }
            set {
                this.animationImageList = value;
                this.animationImageIndex = 0;
            }
        }
        private Image[] animationImageList = new Image[0];

        public bool IsFlickable {
            get;
            set;
        }

        /// <summary>
        /// The frame timer is disposed whether or not disposing is true, then the designer
        /// components and the base control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            this.timer.Dispose();
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
