using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDBurnerXP.Controls
{
    /// <summary>
    /// Plays the frames FirstFrame to LastFrame of its image list, Delay ms apart, and waits Pause ms
    /// before each round. Without an image list it shows nothing.
    /// </summary>
    public class AnimatedIcon : PictureBox
    {
        private readonly Timer m_Timer = new Timer();
        private int m_Frame;

        public AnimatedIcon()
        {
            m_Timer.Tick += Timer_Tick;
        }

        public ImageList ImageList { get; set; }
        public int FirstFrame { get; set; }
        public int LastFrame { get; set; }
        public int Delay { get; set; } = 100;
        public int Pause { get; set; }

        public void StartAnimation()
        {
            m_Timer.Stop();
            ShowFrame(FirstFrame);
            m_Timer.Interval = Math.Max(1, Delay);
            m_Timer.Start();
        }

        /// <summary>
        /// Stops the animation and shows one frame.
        /// </summary>
        public void ShowFrame(int frame)
        {
            m_Timer.Stop();
            SetFrame(frame);
        }

        private void SetFrame(int frame)
        {
            m_Frame = frame;
            Image = ImageList != null && frame >= 0 && frame < ImageList.Images.Count ? ImageList.Images[frame] : null;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            int next = m_Frame >= LastFrame ? FirstFrame : m_Frame + 1;
            m_Timer.Interval = Math.Max(1, next == FirstFrame ? Delay + Pause : Delay);
            SetFrame(next);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_Timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
