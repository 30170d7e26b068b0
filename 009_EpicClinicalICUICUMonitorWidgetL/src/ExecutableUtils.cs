/*
 * Defines the data exchanged between a widget and a separate video process, and the helpers that
 * act on it. VideoStartupData and ToggleAudioParams are plain serializable payloads.
 * VideoExecutableMessage pairs a command ID with a payload that has been turned into a string:
 * Create serializes the payload, ToString serializes the whole envelope, and the string
 * constructor and ToObject reverse those two steps. VideoConnectionInfo keeps a status and a
 * remote device ID, and changes them only when new values differ. AxisSoundPlayerState holds a
 * VAPIXServiceProvider, reads the camera's MediaClip properties once, caches
 * sound-name-to-clip-number lookups, and uses those numbers to filter supported sounds and to play
 * clips, reporting the outcome through a callback.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// Startup settings for the video process, kept as public fields so that the serializers used
    /// by VideoExecutableMessage can read and write them directly.
    /// </summary>
    [Serializable()]
    public class VideoStartupData
    {
        public bool LocalUIEnabled;
        public AdditionalVideoData AdditionalData;
        public string LogDirectory;
        public bool IsMonitor;
        public bool IsWatchList;
        public bool Mute;
        public bool IsTransmitAudio;
        public bool CanHide;
        public bool AutoShow;
        public string VideoKey;
        public bool IsRemote;
        public bool PrivacyOn;
        public int ExtraDelayBeforeRetryingStreams;
        /// <summary>
        /// These three fields are nullable, so a value can be absent, unlike the plain bool and int
        /// fields, which always carry a value.
        /// </summary>
        public MessageLoggingVerbosity? LogVerbosity;
        public string LogFilter;
        public int? LogDetail;
        public XMLSerializableBarcodeSettings KeystrokeLoginSettings;
        public bool IsLoggingEnabled;
        public bool UseKeyboardPTZ;
        public uint VidyoLogSizeBytes;
        public bool LowBandwidthMode;
    }

    /// <summary>
    /// Sent from host to child
    /// </summary>
    [Serializable]
    public class ToggleAudioParams
    {
        public bool Transmit;
        public bool Receive;
    }

    /// <summary>
    /// Command envelope: the Data string holds a payload already serialized by Create, and the
    /// whole envelope is serialized a second time by ToString, so the payload travels as text
    /// inside the outer XML.
    /// </summary>
    [Serializable]
    public class VideoExecutableMessage
    {
        public VideoExecutableCommand CommandID;
        public string Data;

        #region Constructors

        /// <summary>
        /// Rebuilds an envelope from ToString output. On a null or empty string, or when
        /// deserialization fails and returns null, CommandID keeps its default and Data stays null.
        /// </summary>
        public VideoExecutableMessage(string serializedMessage)
        {
            if (string.IsNullOrEmpty(serializedMessage))
            {
                return;
            }

            var deserializedMessage = DeserializeObject<VideoExecutableMessage>(serializedMessage);
            if (deserializedMessage != null)
            {
                this.CommandID = deserializedMessage.CommandID;
                this.Data = deserializedMessage.Data;
            }
        }

        /// <summary>
        /// XmlSerializer can only create objects that have a public parameterless constructor, so
        /// this one is needed for the envelope to deserialize.
        /// </summary>
        public VideoExecutableMessage() { }
        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// The serializer is chosen by the runtime object: an IExtensibleDataObject payload goes
        /// through DataContractSerializer, and anything else goes through XmlSerializer. If
        /// serialization fails, Data is set to an empty string.
        /// </summary>
        public static VideoExecutableMessage Create<T>(VideoExecutableCommand commandID, T data)
        {
            VideoExecutableMessage message = new VideoExecutableMessage
            {
                CommandID = commandID,
                Data = SerializeObject(data)
            };
            return message;
        }

        /// <summary>
        /// VideoExecutableMessage does not implement IExtensibleDataObject, so the envelope always
        /// takes the XmlSerializer path and produces compact XML with no declaration.
        /// </summary>
        public override string ToString()
        {
            return SerializeObject(this);
        }

        /// <summary>
        /// Here the serializer is chosen by typeof(T), not by the runtime object. T should
        /// therefore be the type that was passed to Create, or the payload may be read with the
        /// wrong serializer and come back as default(T).
        /// </summary>
        public T ToObject<T>()
        {
            return DeserializeObject<T>(this.Data);
        }
        #endregion Public Methods

        #region Auxillary Serialization Methods

        private static string SerializeObject<V>(V objectToSerialize)
        {

            // The DataContract output is written to a stream, copied out as bytes and decoded with
            // Encoding.Default. DeserializeObject encodes with the same Encoding.Default, so the
            // two sides match.
            if (objectToSerialize is IExtensibleDataObject)
            {
                try
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        DataContractSerializer ser = new DataContractSerializer(typeof(V));
                        ser.WriteObject(ms, objectToSerialize);
                        byte[] outBytes = new byte[ms.Length];
                        ms.Seek(0, SeekOrigin.Begin);
                        ms.Read(outBytes, 0, (int)ms.Length);
                        return System.Text.Encoding.Default.GetString(outBytes);
                    }
                }
                catch (Exception e)
                {
                    MessageLogging.Log("An error occurred trying to serialize a VideoExecutableMessage: " + e.Message + Environment.NewLine + e.StackTrace, TraceEventType.Error);
                    // Any exception on this path is logged and turned into an empty string. It is
                    // not passed on to the caller.
                    return "";
                }
            }

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(V));
            // No indentation, newline handling or XML declaration keeps the output on one compact
            // line, so it can be nested inside the outer envelope's Data field.
            XmlWriterSettings settings = new XmlWriterSettings()
            {
                Indent = false,
                NewLineHandling = NewLineHandling.None,
                OmitXmlDeclaration = true
            };
            try
            {
                using (StringWriter textWriter = new StringWriter())
                {
                    using (var xmlWriter = XmlWriter.Create(textWriter, settings))
                    {
                        xmlSerializer.Serialize(xmlWriter, objectToSerialize);
                        return textWriter.ToString();
                    }
                }
            }
            catch (InvalidOperationException ex)
            {
                MessageLogging.Log("An error occurred trying to serialize a VideoExecutableMessage: " + ex.Message + Environment.NewLine + ex.StackTrace, TraceEventType.Error);
                return "";
            }
        }

        private static V DeserializeObject<V>(string xmlString)
        {
            // Mirrors SerializeObject, but tests the declared type V, because no object exists
            // yet.
            if (typeof(IExtensibleDataObject).IsAssignableFrom(typeof(V)))
            {
                try
                {

                    using (MemoryStream ds = new MemoryStream())
                    {
                        // Get some bytes
                        byte[] inBytes = new byte[xmlString.Length];
                        // Encoding.Default turns the text back into the bytes SerializeObject
                        // produced, and the stream is rewound to the start before ReadObject reads
                        // from it.
                        inBytes = System.Text.Encoding.Default.GetBytes(xmlString);
                        ds.Write(inBytes, 0, inBytes.Length);
                        ds.Seek(0, SeekOrigin.Begin);

                        // Create a DataContractSerializer to deserialize the object
                        DataContractSerializer ser = new DataContractSerializer(typeof(V));
                        // Call ReadObject() to deserialize
                        return (V)ser.ReadObject(ds);
                    }
                }
                catch (Exception e)
                {
                    MessageLogging.Log("An error occurred trying to deserialize a VideoExecutableMessage: " + e.Message + Environment.NewLine + e.StackTrace, TraceEventType.Error);
                    // Every failure on the DataContract path gives default(V), which is null for
                    // reference types, so callers must check for null.
                    return default(V);
                }
            }

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(V));
            // Malformed XML on this path shows up as InvalidOperationException, which is logged
            // and turned into default(V).
            try
            {
                using (StringReader textReader = new StringReader(xmlString))
                {
                    return (V)xmlSerializer.Deserialize(textReader);
                }
            }
            catch (InvalidOperationException ex)
            {
                MessageLogging.Log("An error occurred trying to deserialize a VideoExecutableMessage: " + ex.Message + Environment.NewLine + ex.StackTrace, TraceEventType.Error);
                return default(V);
            }
        }

        #endregion Auxillary Serialization Methods
    }

    /// <summary>
    /// Keeps the last known connection state, so callers can act only when either value actually
    /// changes.
    /// </summary>
    public class VideoConnectionInfo
    {
        public VideoConnectionInfo(VideoConnectionStatus status, string remoteDeviceID)
        {
            this.ConnectionStatus = status;
            this.RemoteDeviceID = remoteDeviceID;
        }

        public VideoConnectionStatus ConnectionStatus { get; private set; }
        public string RemoteDeviceID { get; private set; }

        /// <summary>
        /// Determines if a new status indicates this instance needs to be updated
        /// </summary>
        /// <param name="newConnectionStatus">New status</param>
        /// <param name="newRemoteDeviceID">New remote device</param>
        /// <returns>True if needs update</returns>
        public bool NeedsUpdate(VideoConnectionStatus newConnectionStatus, string newRemoteDeviceID)
        {
            // Enum values are compared by value, and strings are compared ordinally by content.
            // For example, null and null count as equal, but null and "" count as different, so
            // that pair needs an update.
            if (newConnectionStatus != ConnectionStatus)
            {
                return true; 
            }
            if (newRemoteDeviceID != RemoteDeviceID)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Updates this instance of the status if the new input indicates its necessary.
        /// </summary>
        /// <param name="newConnectionStatus">New status</param>
        /// <param name="newRemoteDeviceID">New remote device</param>
        /// <returns>True if instance was updated</returns>
        public bool UpdateIfNecessary(VideoConnectionStatus newConnectionStatus, string newRemoteDeviceID)
        {
            if (!NeedsUpdate(newConnectionStatus, newRemoteDeviceID))
            {
                return false;
            }

            ConnectionStatus = newConnectionStatus;
            RemoteDeviceID = newRemoteDeviceID;
            return true;
        }
    }

    /// <summary>
    /// Shared class that allows axis camera sound state player to transfer back and forth between
    /// the widget and the executable (and manage the axis camera sound state that is shared between all callers
    /// of the /camera/axis-cgi/mediaclip.cgi service)
    /// </summary>
    public class AxisSoundPlayerState
    {
        /// <summary>
        /// Only non-empty lookups are stored here, so a name the camera lacks is searched again on
        /// every call. That search re-parses the cached text and does not query the camera again.
        /// </summary>
        private Dictionary<string, string> _soundNameToNumberCache = new Dictionary<string, string>();
        /// <summary>
        /// Raw property text from the camera, read once. It starts empty, so lookups return empty
        /// until a query succeeds.
        /// </summary>
        private string MediaClipInformation { get; set; } = string.Empty;
        /// <summary>
        /// Must be set before any lookup or playback. If it is null, the calls throw, and the catch
        /// blocks turn that into an empty result or a failed callback.
        /// </summary>
        public VAPIXServiceProvider VAPIXServiceProvider { get; set; }
        /// <summary>
        /// Kept separate from MediaClipInformation being empty, so that a query which returns
        /// nothing still counts as loaded and is not sent again.
        /// </summary>
        private bool HasLoadedMediaClipInformation { get; set; }

        /// <summary>
        /// Cache front for the parsing overload. Any exception from the camera query or the parsing
        /// is logged and returned as an empty string, which callers treat as "sound not available".
        /// </summary>
        private string FindSoundNumber(string nameOfSound)
        {
            if (!_soundNameToNumberCache.ContainsKey(nameOfSound))
            {
                try
                {
                    string soundNumber = FindSoundNumber(nameOfSound, VAPIXServiceProvider);
                    if (string.IsNullOrEmpty(soundNumber))
                    {
                        return string.Empty;
                    }

                    _soundNameToNumberCache[nameOfSound] = soundNumber;
                }
                catch (Exception e)
                {
                    // AppShell.App may be absent, for example in a process where it was never set
                    // up, so a plain message is logged instead of the formatted error text.
                    if (AppShell.App == null)
                    {
                        MessageLogging.Log("Could not find sound number: " + e.Message, TraceEventType.Error);
                    }
                    else
                    {
                        MessageLogging.Log(AppShell.App.GetErrorTextFromException(e, "Could not find sound number: {0}", "", true), TraceEventType.Error);
                    }

                    return string.Empty;
                }
            }

            return _soundNameToNumberCache[nameOfSound];
        }

        /// <summary>
        /// Sends a VAPIX command to find a sound number corresponding to the passed in sound name
        /// </summary>
        /// <param name="nameOfSound">the name of the sound to find the number for</param>
        /// <param name="serviceProvider">The vapix service provider</param>
        /// <returns>The number that corresponds, or an empty string if is not available or could not be found</returns>
        private string FindSoundNumber(string nameOfSound, VAPIXServiceProvider serviceProvider)
        {
            // First, query current media clips
            if (!HasLoadedMediaClipInformation)
            {
                // If SendCommand throws, the flag below is never set, so the next lookup retries
                // the query.
                MediaClipInformation = serviceProvider.SendCommand(
                    VAPIX_COMMAND.GET_CAMERA_PROPERTIES,
                    new List<VAPIXCommandParameter>
                    {
                        new VAPIXCommandParameter 
                        { 
                            Parameter = VAPIX_COMMAND_DYNAMIC_PARAMETER.PROPERTY_GROUP_NAME, 
                            ParameterValue = "MediaClip" 
                        }
                    },
                    false);

                HasLoadedMediaClipInformation = true;
                MessageLogging.Log("Received MediaClip Data: " + MediaClipInformation, TraceEventType.Verbose);
            }

            if (string.IsNullOrEmpty(MediaClipInformation))
            {
                return string.Empty;
            }

            // Each line is matched case-insensitively on its ending. The number is then read from
            // the segment after the exact "MediaClip" segment, minus its first character. For
            // example, "root.MediaClip.M3.Name=Chime" searched for "chime" yields "3".
            List<string> soundList = MediaClipInformation.Split('\n').ToList();
            string targetEnding = ".name=" + nameOfSound.ToLower();

            foreach (string sound in soundList)
            {
                if (sound.ToLower().EndsWith(targetEnding))
                {
                    string[] splitName = sound.Split('.');
                    for (int i = 0; i < splitName.Length; i++)
                    {
                        if (splitName[i] == "MediaClip")
                        {
                            // If "MediaClip" is the last segment, or the next segment is a single
                            // character and so has no number after its prefix, this line is given
                            // up and the search moves on to the next line.
                            if (i == splitName.Length - 1 || splitName[i + 1].Length <= 1)
                            {
                                break;
                            }

                            return splitName[i + 1].Substring(1);
                        }
                    }
                }
            }

            // If our sound name isn't found, return empty string
            return string.Empty;
        }

        /// <summary>
        /// Keeps the entries of allSounds, in their order, whose names resolve to a clip number on
        /// the camera. The first entry triggers the one-time property query. The state argument
        /// must be an AxisSoundPlayerState, or ArgumentException is thrown.
        /// </summary>
        public static List<PrerecordedSoundEntry> GetSupportedSounds(List<PrerecordedSoundEntry> allSounds, object state)
        {
            AxisSoundPlayerState axisState = state as AxisSoundPlayerState;
            if (axisState == null)
            {
                throw new ArgumentException("Must pass valid axis state parameter.");
            }

            List<PrerecordedSoundEntry> cameraSupportedSounds = new List<PrerecordedSoundEntry>();

            foreach (PrerecordedSoundEntry entry in allSounds)
            {
                if (!string.IsNullOrEmpty(axisState.FindSoundNumber(entry.Name)))
                {
                    cameraSupportedSounds.Add(entry);
                }
            }

            return cameraSupportedSounds;
        }

        /// <summary>
        /// Resolves the name to a clip number and asks the camera to play it. The outcome is
        /// reported through playSoundCallback when one is given, as success, sound name and a
        /// message.
        /// </summary>
        public static void PlaySound(object state, string nameOfSound, PlaySoundCallback playSoundCallback)
        {
            AxisSoundPlayerState axisState = state as AxisSoundPlayerState;
            if (axisState == null)
            {
                throw new ArgumentException("Must pass valid axis state parameter.");
            }

            // An unknown name fails fast here, without sending a play command to the camera.
            string cameraSoundNumber = axisState.FindSoundNumber(nameOfSound);
            if (string.IsNullOrEmpty(cameraSoundNumber))
            {
                if (playSoundCallback != null)
                {
                    playSoundCallback(false, nameOfSound, "Could not find sound number");
                }

                return;
            }

            try
            {
                // The clip always plays at volume "100" with repeat "0". Only the clip number
                // varies from call to call.
                string result = axisState.VAPIXServiceProvider.SendCommand(
                    VAPIX_COMMAND.PLAY_SOUND_CLIP,
                    new List<VAPIXCommandParameter>
                    {
                        new VAPIXCommandParameter 
                        { 
                            Parameter = VAPIX_COMMAND_DYNAMIC_PARAMETER.CLIP_NUMBER, 
                            ParameterValue = cameraSoundNumber 
                        },
                        new VAPIXCommandParameter 
                        { 
                            Parameter = VAPIX_COMMAND_DYNAMIC_PARAMETER.SOUND_VOLUME, 
                            ParameterValue = "100" 
                        },
                        new VAPIXCommandParameter 
                        {
                            Parameter = VAPIX_COMMAND_DYNAMIC_PARAMETER.REPEAT_SOUND, 
                            ParameterValue = "0" 
                        }
                    },
                    false);

                // Any reply that does not start with "OK", including an empty one, counts as
                // failure, and the camera's reply is passed back as the message.
                if (string.IsNullOrEmpty(result) || !result.StartsWith(("OK")))
                {
                    if (playSoundCallback != null)
                    {
                        playSoundCallback(false, nameOfSound, result);
                    }
                }
                else if (playSoundCallback != null)
                {
                    playSoundCallback(true, nameOfSound, string.Empty);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged rather than rethrown. The callback then gets an empty
                // message, so the error details can only be found in the log.
                if (AppShell.App == null)
                {
                    MessageLogging.Log("Could not play sound clip: " + e.Message, TraceEventType.Error);
                }
                else
                {
                    MessageLogging.Log(AppShell.App.GetErrorTextFromException(e, "Could not play sound clip: {0}", "", true), TraceEventType.Error);
                }

                if (playSoundCallback != null)
                {
                    playSoundCallback(false, nameOfSound, string.Empty);
                }
            }
        }
    }
}
