/*
 * Numbers ECAL faults with camera, microphone and audio output, starting from 1.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public enum ECALErrorType
    {
        CameraUnavailable = 1,
        UnableToUseMic = 2,
        UnableToOutputAudio = 3
    }
}
