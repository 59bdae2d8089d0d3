// Stand-in for the Internet Explorer ActiveX web browser (AxSHDocVw), which Mono can't host.
// It renders no page: Navigate records the address and the control paints it.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxSHDocVw
{
    public class AxWebBrowser : Control, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }

        public string LocationURL { get; private set; }

        public int CtlWidth
        {
            get { return Width; }
            set { Width = value; }
        }

        public int CtlHeight
        {
            get { return Height; }
            set { Height = value; }
        }

        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            LocationURL = URL;
            Invalidate();
        }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString(LocationURL, Font, Brushes.Black, 10, 10);
        }
    }
}
