// A camera (or other video device) of the video library, as the host
// application describes it (HyperspaceMessageParser.ParseDevice) and as the displays, the VAPIX
// provider and the view models read it.
//
// The order of the fields ParseCamera reads appears nowhere in the code: it is decided here (see
// ParseCamera) and is the one the host's camera records must follow.
using System;
using System.Collections.Generic;
using System.Net;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters;
using CameraTypes = Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.VDCameraTypes.CameraType;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>The link of a web-client (FDI) camera: the page to load and the web-client ID it uses.</summary>
    public class FDILink
    {
        public string Url { get; set; }
        public string ClientID { get; set; }
    }

    public class VDCamera : IVapixInfoProvider
    {
        public string DeviceID { get; set; }
        public string CameraName { get; set; }
        /// <summary>The camera type as sent; see CoercedCameraType.</summary>
        public string CameraType { get; set; }
        public string DeviceType { get; set; }
        public string IpAddress { get; set; }
        public string CameraNumber { get; set; }
        public NetworkCredential NetCred { get; set; }
        public int Encryption { get; set; }
        public int PingTimeout { get; set; }
        public string MediaURL { get; set; }
        public string DuplexMode { get; set; }
        public bool SeparateFeeds { get; set; }
        public string HiRes { get; set; }
        public string LowRes { get; set; }
        public string HighBandwidthProfile { get; set; }
        public string LowBandwidthProfile { get; set; }
        public string Home { get; set; }
        public string Standby { get; set; }
        public bool PresetSecurity { get; set; }
        public int MaxZoomSpeed { get; set; }
        public bool UseExternalVideo { get; set; }
        public string Extension { get; set; }
        public bool SupportsPrerecordedSounds { get; set; }
        public FDILink FdiLink { get; set; }
        public List<Preset> PresetList { get; set; }
        public bool IsMultiParty { get; set; }

        /// <summary>The camera type the code compares with: a camera sent without a type is a generic one.</summary>
        public string CoercedCameraType
        {
            get { return string.IsNullOrWhiteSpace(CameraType) ? ((int)CameraTypes.Generic).ToString() : CameraType.Trim(); }
        }

        public bool IsWebcam
        {
            get { return CoercedCameraType == ((int)CameraTypes.USB).ToString(); }
        }

        public bool IsFDICamera
        {
            get { return FdiLink != null; }
        }

        public bool HasCameraNumber
        {
            get { return !string.IsNullOrWhiteSpace(CameraNumber); }
        }

        /// <summary>Axis numbers its cameras from 1 in requests and from 0 in its parameter names.</summary>
        public int ZeroBasedCameraNumber
        {
            get { return HasCameraNumber && int.TryParse(CameraNumber, out int number) ? number - 1 : 0; }
        }

        /// <summary>The display class for this camera's type (VideoControlMap), or null for a type with none.</summary>
        public Type VideoCntrl
        {
            get { return int.TryParse(CoercedCameraType, out int type) ? VideoControlMap.GetClassType(type) : null; }
        }

        /// <summary>
        /// Reads one camera record (its fields split at 0x07), in this order: device ID, name, type,
        /// IP address, camera number, user name, password, encryption (1 = HTTPS), ping time-out (ms),
        /// media URL, duplex mode, separate feeds, high resolution, low resolution, home preset,
        /// standby preset, preset security, maximum zoom speed, external video, extension, device
        /// type, high and low bandwidth stream profiles, prerecorded sounds, web-client page URL and
        /// web-client ID. Missing trailing fields keep their defaults.
        /// </summary>
        public void ParseCamera(string[] info)
        {
            string Field(int index) => info != null && index < info.Length ? info[index] : null;

            DeviceID = Field(0);
            CameraName = Field(1);
            CameraType = Field(2);
            IpAddress = Field(3);
            CameraNumber = Field(4);
            if (!string.IsNullOrEmpty(Field(5)) || !string.IsNullOrEmpty(Field(6)))
            {
                NetCred = new NetworkCredential(Field(5), Field(6));
            }
            Encryption = int.TryParse(Field(7), out int encryption) ? encryption : 0;
            PingTimeout = int.TryParse(Field(8), out int pingTimeout) ? pingTimeout : 0;
            MediaURL = Field(9);
            DuplexMode = Field(10);
            SeparateFeeds = BooleanUtilities.ServerStringToBoolean(Field(11));
            HiRes = Field(12);
            LowRes = Field(13);
            Home = Field(14);
            Standby = Field(15);
            PresetSecurity = BooleanUtilities.ServerStringToBoolean(Field(16));
            MaxZoomSpeed = int.TryParse(Field(17), out int maxZoomSpeed) ? maxZoomSpeed : 0;
            UseExternalVideo = BooleanUtilities.ServerStringToBoolean(Field(18));
            Extension = Field(19);
            DeviceType = Field(20);
            HighBandwidthProfile = Field(21);
            LowBandwidthProfile = Field(22);
            SupportsPrerecordedSounds = BooleanUtilities.ServerStringToBoolean(Field(23));
            if (!string.IsNullOrEmpty(Field(24)) || !string.IsNullOrEmpty(Field(25)))
            {
                FdiLink = new FDILink { Url = Field(24), ClientID = Field(25) };
            }
        }

        /// <summary>A camera is usable when it has an ID and a display class for its type.</summary>
        public bool VerifyDevice()
        {
            return !string.IsNullOrWhiteSpace(DeviceID) && VideoCntrl != null;
        }
    }
}
