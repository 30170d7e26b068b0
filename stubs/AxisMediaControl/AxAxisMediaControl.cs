// Plain stand-in for the camera vendor's media ActiveX control (its AxHost interop wrapper), which can't be had here:
// a WinForms control that keeps the settings 009's Axis displays give it, with the members and events they use.
// No stream is opened and nothing is rendered: Status stays 0, no frame is drawn, no image is captured.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxAXISMEDIACONTROLLib
{
    public class AxAxisMediaControl : Control, ISupportInitialize
    {
        public event _IAxisMediaControlEvents_OnClickEventHandler OnClick;
        public event _IAxisMediaControlEvents_OnMouseWheelEventHandler OnMouseWheel;
        public event _IAxisMediaControlEvents_OnMouseDownEventHandler OnMouseDown;
        public event _IAxisMediaControlEvents_OnMouseMoveEventHandler OnMouseMove;
        public event _IAxisMediaControlEvents_OnMouseUpEventHandler OnMouseUp;
        public event _IAxisMediaControlEvents_OnErrorEventHandler OnError;
        public event _IAxisMediaControlEvents_OnStatusChangeEventHandler OnStatusChange;

        public string MediaURL { get; set; }
        public string MediaUsername { get; set; }
        public string MediaPassword { get; set; }
        public string AudioConfigURL { get; set; }
        public string AudioTransmitURL { get; set; }
        public int Volume { get; set; }
        public int AudioTransmitVolume { get; set; }
        public bool Mute { get; set; }
        public bool AudioTransmitMute { get; set; }
        public bool AutoStart { get; set; }
        public bool StretchToFit { get; set; }
        public int Popups { get; set; }
        public int NetworkTimeout { get; set; }

        /// <summary>Status flags of the control; no stream is opened, so none is set.</summary>
        public int Status
        {
            get { return 0; }
        }

        public int FramesDrawn
        {
            get { return 0; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void Play()
        {
        }

        public void Stop()
        {
        }

        public void AudioTransmitStart()
        {
        }

        public void AudioTransmitStop()
        {
        }

        public void AudioReceiveStart()
        {
        }

        public void StartTransmitMedia(string media, int flags)
        {
        }

        /// <summary>No frame is drawn: the image is empty.</summary>
        public void GetCurrentImage(int format, out object image, out int count)
        {
            image = new byte[0];
            count = 0;
        }
    }

    public delegate void _IAxisMediaControlEvents_OnClickEventHandler(object sender, _IAxisMediaControlEvents_OnClickEvent e);
    public delegate void _IAxisMediaControlEvents_OnMouseWheelEventHandler(object sender, _IAxisMediaControlEvents_OnMouseWheelEvent e);
    public delegate void _IAxisMediaControlEvents_OnMouseDownEventHandler(object sender, _IAxisMediaControlEvents_OnMouseDownEvent e);
    public delegate void _IAxisMediaControlEvents_OnMouseMoveEventHandler(object sender, _IAxisMediaControlEvents_OnMouseMoveEvent e);
    public delegate void _IAxisMediaControlEvents_OnMouseUpEventHandler(object sender, _IAxisMediaControlEvents_OnMouseUpEvent e);
    public delegate void _IAxisMediaControlEvents_OnErrorEventHandler(object sender, _IAxisMediaControlEvents_OnErrorEvent e);
    public delegate void _IAxisMediaControlEvents_OnStatusChangeEventHandler(object sender, _IAxisMediaControlEvents_OnStatusChangeEvent e);

    public class _IAxisMediaControlEvents_OnClickEvent
    {
        public int x;
        public int y;
    }

    public class _IAxisMediaControlEvents_OnMouseWheelEvent
    {
        public int delta;
    }

    public class _IAxisMediaControlEvents_OnMouseDownEvent
    {
        public int nButton;
        public int fX;
        public int fY;
    }

    public class _IAxisMediaControlEvents_OnMouseMoveEvent
    {
        public int fX;
        public int fY;
    }

    public class _IAxisMediaControlEvents_OnMouseUpEvent
    {
        public int nButton;
    }

    public class _IAxisMediaControlEvents_OnErrorEvent
    {
        public int theErrorCode;
        public string theErrorInfo;
    }

    public class _IAxisMediaControlEvents_OnStatusChangeEvent
    {
        public int theOldStatus;
        public int theNewStatus;
    }
}
