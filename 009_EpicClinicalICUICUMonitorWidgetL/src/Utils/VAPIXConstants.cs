/*
 * Enums naming VAPIX camera commands, their dynamic parameters and the transport protocol; each
 * one starts at 0 with Undefined or None, so an unset field of any of these types reads as that
 * member.
 */
using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils
{
    public enum Protocol
    {
        Undefined = 0,
        Http = 1,
        Https = 2
    }

    public enum VAPIX_COMMAND
    {
        /// <summary>
        /// Members after None take implicit values from 1 upward, so inserting one mid-list
        /// renumbers every member after it.
        /// </summary>
        None = 0,
        AUDIO_TRANSMIT,
        AUDIO_RECEIVE,
        GET_CAMERA_PROPERTIES,
        PAN_TILT_ZOOM_CONTROL,
        CAMERA_SUPPORTS_PTZ,
        DROP_PTZ_CONTROL_QUEUE,
        LOAD_PRESETS,
        NAVIGATE_TO_PRESET,
        MODIFY_PRESET_COLLECTION,
        ADD_PRESET_AND_SET_AS_HOME,
        DEFAULT_RESOLUTION_FOR_VIEW_AREA,
        PLAY_SOUND_CLIP,
        STOP_SOUND_CLIP
    }

    public enum VAPIX_COMMAND_DYNAMIC_PARAMETER
    {
        None = 0,
        CAMERA_NUMBER,
        STREAM_PROFILE,
        RESOLUTION,
        MAX_BIT_RATE,
        PROPERTY_GROUP_NAME,
        ZOOM_CONTINUOUS,
        SET_ZOOM_LEVEL,
        PAN_TILT_CONTINUOUS,
        IMAGE_WIDTH,
        IMAGE_HEIGHT,
        CENTER_COORDINATES,
        PRESET_TO_NAVIGATE_TO,
        DELETE_PRESET,
        ADD_PRESET,
        CLIP_NUMBER,
        REPEAT_SOUND,
        SOUND_VOLUME
    }
}
