/*
 * Plain string data holders: serializable AdditionalVideoData for conference, user and display
 * names, and VideoReturnData for a room ID and external ID.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    [Serializable]
    public class AdditionalVideoData
    {
        public string ConferenceID { get; set; }
        public string UserID { get; set; }
        public string DisplayName { get; set; }

        public AdditionalVideoData()
        {
        }
    }

    public class VideoReturnData
    {
        public string RoomID { get; set; }
        public string ExternalID { get; set; }
    }
}
