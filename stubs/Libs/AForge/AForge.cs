// Stand-in for AForge.NET (AForge.Video, AForge.Video.DirectShow, AForge.Controls): camera
// enumeration and the video player control of the customer display. No camera is attached here,
// so the video input device collection is empty and a capture device has no capabilities.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace AForge.Video
{
    /// <summary>
    /// A source of video frames that a VideoSourcePlayer runs.
    /// </summary>
    public interface IVideoSource
    {
        void Start();
        void SignalToStop();
        void WaitForStop();
    }
}

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        public FilterInfo(string monikerString, string name)
        {
            MonikerString = monikerString;
            Name = name;
        }

        public string Name { get; }

        public string MonikerString { get; }
    }

    /// <summary>
    /// The devices of a category; none are found here.
    /// </summary>
    public class FilterInfoCollection : CollectionBase
    {
        public FilterInfoCollection(Guid category)
        {
        }

        public FilterInfo this[int index] => (FilterInfo)InnerList[index];
    }

    public class VideoCapabilities
    {
        public Size FrameSize { get; set; }
    }

    public class VideoCaptureDevice : AForge.Video.IVideoSource
    {
        public VideoCaptureDevice(string deviceMoniker)
        {
        }

        public VideoCapabilities[] VideoCapabilities { get; } = new VideoCapabilities[0];

        public VideoCapabilities VideoResolution { get; set; }

        public void Start()
        {
        }

        public void SignalToStop()
        {
        }

        public void WaitForStop()
        {
        }
    }
}

namespace AForge.Controls
{
    /// <summary>
    /// Shows the frames of its VideoSource; with no camera it stays an empty black area.
    /// </summary>
    public class VideoSourcePlayer : Control
    {
        public VideoSourcePlayer()
        {
            BackColor = Color.Black;
        }

        public AForge.Video.IVideoSource VideoSource { get; set; }

        public void Start()
        {
            VideoSource?.Start();
        }

        public void SignalToStop()
        {
            VideoSource?.SignalToStop();
        }

        public void WaitForStop()
        {
            VideoSource?.WaitForStop();
        }
    }
}
