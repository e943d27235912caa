/*
 * Base image control that owns two 125 ms WinForms timers and a four-item flick context menu. The
 * main timer calls virtual OnTick; the flick timer and the menu items call virtual handlers that
 * do nothing here and are overridden by subclasses. Start hooks and starts the main timer, and
 * Stop and Restart pause and resume it without hooking it again.
 */
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using MachiCharTool.Messages;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Emulator.Controls
{
    public class StaticImageControl : ImageControl
    {
        protected Timer flickTimer = new Timer();
        /// <summary>
        /// Flick movement speed, used by subclasses as pixels per second and in travel-time
        /// estimates.
        /// </summary>
        protected const int FLICKSPEED = 500;

        protected ContextMenuStrip flickMenu = new ContextMenuStrip();

        protected ToolStripItem buttonFlickUp = new ToolStripLabel(Message.MENU_LBL_FLICKUP);
        protected ToolStripItem buttonFlickDown = new ToolStripLabel(Message.MENU_LBL_FLICKDOWN);
        protected ToolStripItem buttonFlickRight = new ToolStripLabel(Message.MENU_LBL_FLICKRIGHT);
        protected ToolStripItem buttonFlickLeft = new ToolStripLabel(Message.MENU_LBL_FLICKLEFT);

        /// <summary>
        /// Main animation timer; it is kept separate from flickTimer so that a subclass can pause
        /// one while the other runs.
        /// </summary>
        Timer timer = new Timer();

        private IContainer components;

        public StaticImageControl()
        {
            InitializeComponent();


            flickMenu.Items.Add(buttonFlickUp);
            flickMenu.Items.Add(buttonFlickDown);
            flickMenu.Items.Add(buttonFlickRight);
            flickMenu.Items.Add(buttonFlickLeft);

            buttonFlickUp.Click += new EventHandler(flickUp_Click);
            buttonFlickDown.Click += new EventHandler(flickDown_Click);
            buttonFlickRight.Click += new EventHandler(flickRight_Click);
            buttonFlickLeft.Click += new EventHandler(flickLeft_Click);

            flickTimer.Tick += new EventHandler(flickTimer_Tick);
            flickTimer.Interval = 125;

            this.ContextMenuStrip = flickMenu;
        }

        //ImageControl.Menu クリック時の処理
        protected virtual void flickUp_Click(object sender, EventArgs e)
        {
           
        }

        protected virtual void flickDown_Click(object sender, EventArgs e)
        {
            
        }

        protected virtual void flickRight_Click(object sender, EventArgs e)
        {
            
        }

        protected virtual void flickLeft_Click(object sender, EventArgs e)
        {
            
        }
 
        //フリック時動作中、フリック移動
        protected virtual void flickTimer_Tick(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Each call adds another timer_Tick handler, so it is meant to run once; after that, use
        /// Stop and Restart.
        /// </summary>
        protected void Start()
        {
            timer.Tick += new EventHandler(timer_Tick);
            timer.Interval = 125;

            timer.Start();
        }

        //画像をRestartする場合に使用
        protected void Restart()
        {
            timer.Start();
        }

        //画像をStopする場合に使用
        protected void Stop()
        {
            timer.Stop();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            OnTick();
        }

        protected virtual void OnTick()
        {
            
        }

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
            this.Name = "StaticImageControl";
            this.ResumeLayout(false);
        }
    }
}
