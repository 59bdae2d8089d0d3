// Stand-in for the Windows Media Player ActiveX control (AxWMPLib), which Mono can't host.
// It plays nothing: setting URL moves its status from connecting to playing, raising the
// events the real control raises (MediaError for an address that is no absolute URI), and it
// paints the address and the status.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxWMPLib
{
    /// <summary>
    /// These event argument classes are empty in this stub, whereas the real control's carry data
    /// such as the new play state.
    /// </summary>
    public class _WMPOCXEvents_PlayStateChangeEvent { }
    public class _WMPOCXEvents_BufferingEvent { }
    public class _WMPOCXEvents_EndOfStreamEvent { }
    public class _WMPOCXEvents_MediaChangeEvent { }
    public class _WMPOCXEvents_MediaErrorEvent { }

    public class _WMPOCXEvents_KeyUpEvent
    {
        public short nKeyCode;

        public _WMPOCXEvents_KeyUpEvent(short nKeyCode)
        {
            this.nKeyCode = nKeyCode;
        }
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);
    public delegate void _WMPOCXEvents_BufferingEventHandler(object sender, _WMPOCXEvents_BufferingEvent e);
    public delegate void _WMPOCXEvents_EndOfStreamEventHandler(object sender, _WMPOCXEvents_EndOfStreamEvent e);
    public delegate void _WMPOCXEvents_MediaChangeEventHandler(object sender, _WMPOCXEvents_MediaChangeEvent e);
    public delegate void _WMPOCXEvents_MediaErrorEventHandler(object sender, _WMPOCXEvents_MediaErrorEvent e);
    public delegate void _WMPOCXEvents_KeyUpEventHandler(object sender, _WMPOCXEvents_KeyUpEvent e);

    public class WMPSettings
    {
        private Control player;
        private bool muted;
        private int level;

        internal WMPSettings(Control player)
        {
            this.player = player;
        }

        public bool mute
        {
            get { return muted; }
            set { muted = value; player.Invalidate(); }
        }

        public int volume
        {
            get { return level; }
            set { level = value; player.Invalidate(); }
        }
    }

    public class WMPNetwork
    {
        /// <summary>
        /// bufferingProgress is a field that stays 0 here, unlike the real control, where it
        /// reports buffering progress.
        /// </summary>
        public int bufferingProgress;
    }

    public class WMPControls
    {
        private AxWindowsMediaPlayer player;

        internal WMPControls(AxWindowsMediaPlayer player)
        {
            this.player = player;
        }

        /// <summary>
        /// stop only changes the status text and raises the status events here; nothing is playing
        /// to halt.
        /// </summary>
        public void stop()
        {
            player.SetStatus("Stopped");
        }
    }

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string url = "";
        private string playStatus = "";
        private bool full;
        private bool stretch;

        public AxWindowsMediaPlayer()
        {
            settings = new WMPSettings(this);
            network = new WMPNetwork();
            Ctlcontrols = new WMPControls(this);
            BackColor = Color.Black;
            ForeColor = Color.White;
        }

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;
        public event _WMPOCXEvents_BufferingEventHandler Buffering;
        public event _WMPOCXEvents_EndOfStreamEventHandler EndOfStream;
        public event _WMPOCXEvents_MediaChangeEventHandler MediaChange;
        public event _WMPOCXEvents_MediaErrorEventHandler MediaError;
        public event _WMPOCXEvents_KeyUpEventHandler KeyUpEvent;

        public AxHost.State OcxState { get; set; }

        public WMPSettings settings { get; private set; }

        public WMPNetwork network { get; private set; }

        public WMPControls Ctlcontrols { get; private set; }

        public bool stretchToFit
        {
            get { return stretch; }
            set { stretch = value; Invalidate(); }
        }

        public string status
        {
            get { return playStatus; }
        }

        public bool fullScreen
        {
            get { return full; }
            set { full = value; Invalidate(); }
        }

        /// <summary>
        /// Unlike the real control, which opens media and changes state asynchronously, this setter
        /// passes through both statuses at once, so handlers see Connecting then Playing before it
        /// returns.
        /// </summary>
        public string URL
        {
            get { return url; }
            set
            {
                url = value;
                if (!Uri.IsWellFormedUriString(value, UriKind.Absolute))
                {
                    playStatus = "Media error";
                    if (MediaError != null)
                        MediaError(this, new _WMPOCXEvents_MediaErrorEvent());
                    Invalidate();
                    return;
                }
                SetStatus("Connecting...");
                SetStatus("Playing");
            }
        }

        internal void SetStatus(string newStatus)
        {
            playStatus = newStatus;
            if (PlayStateChange != null)
                PlayStateChange(this, new _WMPOCXEvents_PlayStateChangeEvent());
            if (MediaChange != null)
                MediaChange(this, new _WMPOCXEvents_MediaChangeEvent());
            Invalidate();
        }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            fullScreen = true;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (KeyUpEvent != null)
                KeyUpEvent(this, new _WMPOCXEvents_KeyUpEvent((short)e.KeyValue));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = String.Format("{0}\n{1}\nvolume {2}{3}{4}{5}", url, playStatus, settings.volume,
                settings.mute ? ", muted" : "", stretch ? ", fit to screen" : "", full ? ", full screen" : "");
            using (Brush brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(text, Font, brush, 10, 10);
        }
    }
}
