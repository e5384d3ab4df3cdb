// Stand-in for the AForge.NET camera classes (not served): every picture file in the folder "camera"
// beside the exe is one camera (name = file name, moniker = its path); a started device sends that
// picture as its frames. Only the members ZENRATRO calls.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace AForge.Video
{
    public class NewFrameEventArgs : EventArgs
    {
        public Bitmap Frame;

        public NewFrameEventArgs(Bitmap frame) { Frame = frame; }
    }

    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);
}

namespace AForge.Video.DirectShow
{
    using AForge.Video;

    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        public string Name;
        public string MonikerString;
    }

    public class FilterInfoCollection : CollectionBase
    {
        public FilterInfoCollection(Guid category)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "camera");
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder))
                {
                    InnerList.Add(new FilterInfo { Name = Path.GetFileName(file), MonikerString = file });
                }
            }
        }

        public FilterInfo this[int index] { get { return (FilterInfo)InnerList[index]; } }
    }

    public class VideoCaptureDevice
    {
        string moniker;
        Thread thread;
        ManualResetEvent stop = new ManualResetEvent(false);

        public event NewFrameEventHandler NewFrame;

        public VideoCaptureDevice(string deviceMoniker) { moniker = deviceMoniker; }

        public void Start()
        {
            stop.Reset();
            thread = new Thread(Run) { IsBackground = true };
            thread.Start();
        }

        void Run()
        {
            using (Bitmap picture = new Bitmap(moniker))
            {
                do
                {
                    NewFrame?.Invoke(this, new NewFrameEventArgs(picture));
                }
                while (!stop.WaitOne(100));
            }
        }

        public void SignalToStop() { stop.Set(); }

        public void WaitForStop()
        {
            if (thread != null)
            {
                thread.Join();
            }
        }
    }
}

namespace AForge.Controls
{
    using AForge.Video;
    using AForge.Video.DirectShow;

    public class VideoSourcePlayer : Control
    {
        VideoCaptureDevice source;
        Bitmap frame;

        public VideoCaptureDevice VideoSource
        {
            get { return source; }
            set
            {
                source = value;
                source.NewFrame += source_NewFrame;
            }
        }

        public void Start() { source.Start(); }

        public void SignalToStop() { source.SignalToStop(); }

        public void WaitForStop()
        {
            source.WaitForStop();
            source.NewFrame -= source_NewFrame;
        }

        public Bitmap GetCurrentVideoFrame()
        {
            lock (this)
            {
                return frame == null ? null : (Bitmap)frame.Clone();
            }
        }

        void source_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            lock (this)
            {
                frame?.Dispose();
                frame = (Bitmap)eventArgs.Frame.Clone();
            }
            if (IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)Invalidate);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            lock (this)
            {
                if (frame != null)
                {
                    e.Graphics.DrawImage(frame, ClientRectangle);
                }
            }
        }
    }
}
