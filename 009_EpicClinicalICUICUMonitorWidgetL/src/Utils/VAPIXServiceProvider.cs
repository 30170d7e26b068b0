/*
 * Builds HTTP GET command URLs for a camera's VAPIX CGI interface and builds the media URL for its
 * video stream. Static tables map each command value to a CGI path plus any fixed query text.
 * GetCompleteURLForCommand joins the protocol, the device address, that base path, an optional
 * camera number and the caller's parameters into one query string. SendCommand either runs the
 * request at once through ExecuteCommandCore and returns the body, or queues a work unit and
 * returns an empty string. All requests share one cookie container and the device credentials, and
 * request failures are logged through Log rather than thrown.
 */
using System;
using System.Text;
using System.Linq;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils
{
	/// <summary>
	/// Provides a wrapper around low-level HTTP requests to the Axis VAPIX web service for controlling
	/// all supported Axis cameras and models.
	/// </summary>
	public class VAPIXServiceProvider : CameraWebServiceProvider, IDisposable, IVAPIXServiceProvider
	{
		#region Nested Types
		/// <summary>
		/// Carries one resolved URI and the delegate that sends it, so the background queue can run
		/// the request later; the response string the delegate returns is discarded.
		/// </summary>
		private class VAPIXCommandWorkUnit : IWorkQueueProcessorWorkUnit
		{
			public Uri VAPIXCommandUri { get; set; }
			public Func<Uri,string> ExecuteCommandCore { get; set; }
			public void ProcessUnit(System.Threading.CancellationToken token)
			{
				this.ExecuteCommandCore(this.VAPIXCommandUri);
			}
		}
		/// <summary>
		/// Describes one command: the CGI path with any fixed query text already attached, and
		/// whether the device's camera number should be added as a query parameter.
		/// </summary>
		private class VAPIXCommand
		{
			public string BaseCommandURL { get; set; }
			public bool UseCameraNumberIfAvailable { get; set; }
		}

		public class VAPIXInitializationArgs : CameraWebServiceProvider.InitializationArgs
		{
		}

		#endregion

		#region Static Declarations

		#region Command URL Enumeration and Strings
		/// <summary>
		/// Keys for the CGI script paths; several commands share a path and differ only in their
		/// fixed query text.
		/// </summary>
		private enum VAPIX_COMMAND_URL_COMPONENT
		{
			None,
			AUDIO_TRANSMIT,
			AUDIO_RECEIVE,
			ACCESS_CAMERA_PROPERTY,
			PAN_TILT_ZOOM,
			PAN_TILT_ZOOM_CONFIG,
			PAN_TILT_ZOOM_CONTROL_QUEUE,
			IMAGE_INFORMATION,
			PLAY_SOUND_CLIP
		}

		/// <summary>
		/// Must stay declared above _commands, because static field initializers run in textual
		/// order and _commands reads from this table while it is being built.
		/// </summary>
		private static Dictionary<VAPIX_COMMAND_URL_COMPONENT, string> _commandUrlComponents = new Dictionary<VAPIX_COMMAND_URL_COMPONENT, string>()
		{
			{VAPIX_COMMAND_URL_COMPONENT.None, string.Empty},
			{VAPIX_COMMAND_URL_COMPONENT.AUDIO_TRANSMIT, "/axis-cgi/audio/transmit.cgi"},
			{VAPIX_COMMAND_URL_COMPONENT.AUDIO_RECEIVE, "/axis-cgi/audio/receive.cgi"},
			{VAPIX_COMMAND_URL_COMPONENT.ACCESS_CAMERA_PROPERTY, "/axis-cgi/view/param.cgi"},
			{VAPIX_COMMAND_URL_COMPONENT.PAN_TILT_ZOOM, "/axis-cgi/com/ptz.cgi"},
			{VAPIX_COMMAND_URL_COMPONENT.PAN_TILT_ZOOM_CONFIG, "/axis-cgi/com/ptzconfig.cgi"},
			{VAPIX_COMMAND_URL_COMPONENT.PAN_TILT_ZOOM_CONTROL_QUEUE, "/axis-cgi/com/ptzqueue.cgi"},
			{VAPIX_COMMAND_URL_COMPONENT.IMAGE_INFORMATION, "/axis-cgi/imagesize.cgi"},
			{VAPIX_COMMAND_URL_COMPONENT.PLAY_SOUND_CLIP, "/axis-cgi/playclip.cgi"}
		};
		#endregion
		#region Parameter String Enumerations and Dictionaries
		/// <summary>
		/// Fixed name=value pairs that are baked into a command's base URL once, unlike dynamic
		/// parameters whose values are supplied per call.
		/// </summary>
		private enum VAPIX_COMMAND_FIXED_PARAMETER
		{
			None,
			READ_CAMERA_PROPERTY,
			SUPPORTS_PRESETS,
			REMOVE_FROM_PTZ_CONTROL_QUEUE,
			LOAD_PRESETS,
			SET_PRESET_AS_HOME,
			STOP_SOUND_CLIP
		}
		/// <summary>
		/// AddDelimiterToCommandUrl picks between these two: '?' starts the query string and
		/// '&amp;' separates every later pair.
		/// </summary>
		private const char URL_PARAMETER_DELIMITER = '&';
		private const char URL_PARAMETER_GROUP_PREFIX = '?';
		private const char URL_PARAMETER_NAME_VALUE_SEPARATOR = '=';
		/// <summary>
		/// Also read while _commands is built, so it has to stay above that initializer.
		/// </summary>
		private static Dictionary<VAPIX_COMMAND_FIXED_PARAMETER, string> _fixedCommandParameters = new Dictionary<VAPIX_COMMAND_FIXED_PARAMETER, string>()
		{
			{ VAPIX_COMMAND_FIXED_PARAMETER.None, string.Empty},
			{ VAPIX_COMMAND_FIXED_PARAMETER.READ_CAMERA_PROPERTY, "action=list"},
			{ VAPIX_COMMAND_FIXED_PARAMETER.SUPPORTS_PRESETS, "info=1"},
			{ VAPIX_COMMAND_FIXED_PARAMETER.REMOVE_FROM_PTZ_CONTROL_QUEUE, "control=drop"},
			{ VAPIX_COMMAND_FIXED_PARAMETER.LOAD_PRESETS, "query=presetposcam"},
			{ VAPIX_COMMAND_FIXED_PARAMETER.SET_PRESET_AS_HOME, "home=yes"},
			{ VAPIX_COMMAND_FIXED_PARAMETER.STOP_SOUND_CLIP, "action=stop"}
		};

		/// <summary>
		/// Maps each dynamic parameter to its query-string name; AppendDynamicParameter writes the
		/// value after '=' at call time.
		/// </summary>
		private static Dictionary<VAPIX_COMMAND_DYNAMIC_PARAMETER, string> _dynamicCommandParameters = new Dictionary<VAPIX_COMMAND_DYNAMIC_PARAMETER, string>()
		{
			{ VAPIX_COMMAND_DYNAMIC_PARAMETER.None, string.Empty},
			{ VAPIX_COMMAND_DYNAMIC_PARAMETER.CAMERA_NUMBER, "camera"},
			{ VAPIX_COMMAND_DYNAMIC_PARAMETER.STREAM_PROFILE, "streamprofile"},
			{ VAPIX_COMMAND_DYNAMIC_PARAMETER.RESOLUTION, "resolution"},
			{ VAPIX_COMMAND_DYNAMIC_PARAMETER.MAX_BIT_RATE, "videomaxbitrate"},
			{ VAPIX_COMMAND_DYNAMIC_PARAMETER.PROPERTY_GROUP_NAME, "group"},
			{ VAPIX_COMMAND_DYNAMIC_PARAMETER.ZOOM_CONTINUOUS, "continuouszoommove"},
			{ VAPIX_COMMAND_DYNAMIC_PARAMETER.SET_ZOOM_LEVEL, "zoom"},
			{ VAPIX_COMMAND_DYNAMIC_PARAMETER.PAN_TILT_CONTINUOUS, "continuouspantiltmove"},
			{ VAPIX_COMMAND_DYNAMIC_PARAMETER.IMAGE_WIDTH, "imagewidth"},
			{ VAPIX_COMMAND_DYNAMIC_PARAMETER.IMAGE_HEIGHT, "imageheight"},
			{ VAPIX_COMMAND_DYNAMIC_PARAMETER.CENTER_COORDINATES, "center"},
			{ VAPIX_COMMAND_DYNAMIC_PARAMETER.PRESET_TO_NAVIGATE_TO, "gotoserverpresetname"},
			{ VAPIX_COMMAND_DYNAMIC_PARAMETER.DELETE_PRESET, "removeserverpresetname"},
			{ VAPIX_COMMAND_DYNAMIC_PARAMETER.ADD_PRESET, "setserverpresetname"},
			{ VAPIX_COMMAND_DYNAMIC_PARAMETER.CLIP_NUMBER, "clip"},
			{ VAPIX_COMMAND_DYNAMIC_PARAMETER.REPEAT_SOUND, "repeat"},
			{ VAPIX_COMMAND_DYNAMIC_PARAMETER.SOUND_VOLUME, "volume"}
		};
		#endregion
		#region Command Enumerations and Construction
		/// <summary>
		/// Resolved once per process. For example, GET_CAMERA_PROPERTIES becomes
		/// "/axis-cgi/view/param.cgi?action=list", so any parameter added later is joined with
		/// '&amp;'. None maps to null, which GetCompleteURLForCommand screens out before lookup.
		/// Only the two sound clip commands skip the camera number.
		/// </summary>
		private static Dictionary<VAPIX_COMMAND, VAPIXCommand> _commands = new Dictionary<VAPIX_COMMAND, VAPIXCommand>()
		{
			{ VAPIX_COMMAND.None, null },
			{ VAPIX_COMMAND.AUDIO_TRANSMIT, new VAPIXCommand() { BaseCommandURL = _commandUrlComponents[VAPIX_COMMAND_URL_COMPONENT.AUDIO_TRANSMIT], UseCameraNumberIfAvailable = true } },
			{ VAPIX_COMMAND.AUDIO_RECEIVE, new VAPIXCommand() { BaseCommandURL = _commandUrlComponents[VAPIX_COMMAND_URL_COMPONENT.AUDIO_RECEIVE], UseCameraNumberIfAvailable = true } },
			{ VAPIX_COMMAND.GET_CAMERA_PROPERTIES, new VAPIXCommand() { BaseCommandURL = _commandUrlComponents[VAPIX_COMMAND_URL_COMPONENT.ACCESS_CAMERA_PROPERTY] + URL_PARAMETER_GROUP_PREFIX + _fixedCommandParameters[VAPIX_COMMAND_FIXED_PARAMETER.READ_CAMERA_PROPERTY], UseCameraNumberIfAvailable = true } },
			{ VAPIX_COMMAND.PAN_TILT_ZOOM_CONTROL, new VAPIXCommand() { BaseCommandURL = _commandUrlComponents[VAPIX_COMMAND_URL_COMPONENT.PAN_TILT_ZOOM], UseCameraNumberIfAvailable = true } },
			{ VAPIX_COMMAND.CAMERA_SUPPORTS_PTZ, new VAPIXCommand() { BaseCommandURL = _commandUrlComponents[VAPIX_COMMAND_URL_COMPONENT.PAN_TILT_ZOOM] + URL_PARAMETER_GROUP_PREFIX + _fixedCommandParameters[VAPIX_COMMAND_FIXED_PARAMETER.SUPPORTS_PRESETS], UseCameraNumberIfAvailable = true } },
			{ VAPIX_COMMAND.DROP_PTZ_CONTROL_QUEUE, new VAPIXCommand() { BaseCommandURL = _commandUrlComponents[VAPIX_COMMAND_URL_COMPONENT.PAN_TILT_ZOOM_CONTROL_QUEUE] + URL_PARAMETER_GROUP_PREFIX + _fixedCommandParameters[VAPIX_COMMAND_FIXED_PARAMETER.REMOVE_FROM_PTZ_CONTROL_QUEUE], UseCameraNumberIfAvailable = true } },
			{ VAPIX_COMMAND.LOAD_PRESETS, new VAPIXCommand() { BaseCommandURL = _commandUrlComponents[VAPIX_COMMAND_URL_COMPONENT.PAN_TILT_ZOOM] + URL_PARAMETER_GROUP_PREFIX + _fixedCommandParameters[VAPIX_COMMAND_FIXED_PARAMETER.LOAD_PRESETS], UseCameraNumberIfAvailable = true } },
			{ VAPIX_COMMAND.NAVIGATE_TO_PRESET, new VAPIXCommand() { BaseCommandURL = _commandUrlComponents[VAPIX_COMMAND_URL_COMPONENT.PAN_TILT_ZOOM], UseCameraNumberIfAvailable = true } },
			{ VAPIX_COMMAND.MODIFY_PRESET_COLLECTION, new VAPIXCommand() { BaseCommandURL = _commandUrlComponents[VAPIX_COMMAND_URL_COMPONENT.PAN_TILT_ZOOM_CONFIG], UseCameraNumberIfAvailable = true } },
			{ VAPIX_COMMAND.ADD_PRESET_AND_SET_AS_HOME, new VAPIXCommand() { BaseCommandURL = _commandUrlComponents[VAPIX_COMMAND_URL_COMPONENT.PAN_TILT_ZOOM_CONFIG] + URL_PARAMETER_GROUP_PREFIX + _fixedCommandParameters[VAPIX_COMMAND_FIXED_PARAMETER.SET_PRESET_AS_HOME], UseCameraNumberIfAvailable = true } },
			{ VAPIX_COMMAND.DEFAULT_RESOLUTION_FOR_VIEW_AREA, new VAPIXCommand() { BaseCommandURL = _commandUrlComponents[VAPIX_COMMAND_URL_COMPONENT.IMAGE_INFORMATION], UseCameraNumberIfAvailable = true} },
			{ VAPIX_COMMAND.PLAY_SOUND_CLIP, new VAPIXCommand() { BaseCommandURL = _commandUrlComponents[VAPIX_COMMAND_URL_COMPONENT.PLAY_SOUND_CLIP], UseCameraNumberIfAvailable = false} },
			{ VAPIX_COMMAND.STOP_SOUND_CLIP, new VAPIXCommand() { BaseCommandURL = _commandUrlComponents[VAPIX_COMMAND_URL_COMPONENT.PLAY_SOUND_CLIP] + URL_PARAMETER_GROUP_PREFIX + _fixedCommandParameters[VAPIX_COMMAND_FIXED_PARAMETER.STOP_SOUND_CLIP], UseCameraNumberIfAvailable = false} }
		};
		#endregion
		#endregion // Static Declarations

		#region Initialization

		public VAPIXServiceProvider(VAPIXInitializationArgs args)
			: base(args)
		{
			// Each provider keeps its own cookie jar, shared by every synchronous and queued
			// request it sends.
			_cookies = new CookieContainer();
			_backgroundServices = new WorkQueueProcessor<VAPIXCommandWorkUnit>();
		}
		#endregion // Initialization

		#region IVAPIXServiceProvider

		public string GetVideoSourceURL(bool includeCredentials, List<VAPIXCommandParameter> parameters = null)
		{
			StringBuilder url = new StringBuilder();
			string username, password;
			if (includeCredentials && HasCredentials(out username, out password))
			{
				// Need to inject the credentials right after the "://" marker.
				// Note that this formatting of the URI in this particular form is deprecated, but AXIS cameras require it in order to use RTSP protocol.
				string remainder;
				// If MediaURL has no "://", the raw MediaURL is returned as is, and the caller's
				// parameters are not appended.
				string protocol = GetProtocol(_infoProvider.MediaURL, out remainder);
				if(string.IsNullOrEmpty(protocol))
				{
					return _infoProvider.MediaURL;
				}
				if (protocol.StartsWith("rtsp") == false && protocol.StartsWith("axrtsp") == false)
				{
					throw new ArgumentException("Cannot include credentials in video source URL when protocol is not RTSP");
				}

				url.Append(protocol);
				// Escaping keeps a ':' or '@' inside the username or password from being read as
				// the user-info separator.
				url.Append(Uri.EscapeDataString(username));
				url.Append(":");
				url.Append(Uri.EscapeDataString(password));
				url.Append("@");
				url.Append(remainder);
			}
			else
			{
				// Reached when credentials were asked for but the device record has an empty
				// username or password; the URL is still returned, only without credentials.
				if(includeCredentials)
				{
					this.Log?.Invoke("We expected to need to send credentials to the camera in the video URL, but didn't seem to find any valid ones returned with the device record.", string.Empty, TraceEventType.Warning);
				}
				url.Append(_infoProvider.MediaURL);
			}

			AppendDynamicParameters(url, parameters);

			return url.ToString();
		}
		/// <summary>
		/// True only when both the username and the password are non-empty; the out values are set
		/// either way.
		/// </summary>
		private bool HasCredentials(out string username, out string password)
		{
			var cred = _infoProvider.NetCred;

			username = cred.UserName;
			password = cred.Password;

			return (string.IsNullOrEmpty(username) == false && string.IsNullOrEmpty(password) == false);
		}
		private static string GetProtocol(string uri, out string remainder)
		{
			remainder = uri;

			if(string.IsNullOrEmpty(uri))
			{
				return string.Empty;
			}

			int protocolIndex = uri.IndexOf("://");
			if(protocolIndex < 0)
			{
				return string.Empty;
			}

			// Moves the index past the separator, so the returned protocol keeps "://".
			protocolIndex += ("://").Length;
			remainder = uri.Substring(protocolIndex);

			return uri.Substring(0, protocolIndex);
		}
		/// <summary>
		/// Returns an empty string for None, which SendCommand turns into an ArgumentException. For
		/// example, PAN_TILT_ZOOM_CONTROL with camera number "2" and a zoom parameter becomes
		/// Protocol + address + "/axis-cgi/com/ptz.cgi?camera=2&amp;zoom=...".
		/// </summary>
		public string GetCompleteURLForCommand(VAPIX_COMMAND commandType, List<VAPIXCommandParameter> parameters = null)
		{
			if (commandType == VAPIX_COMMAND.None)
			{
				return string.Empty;
			}

			VAPIXCommand command = _commands[commandType];
			StringBuilder url = new StringBuilder(this.Protocol);

			url.Append(_infoProvider.IpAddress);
			url.Append(_commands[commandType].BaseCommandURL);

			// The camera number is added before the caller's parameters, so when present it comes
			// first after any fixed query text.
			if (command.UseCameraNumberIfAvailable && string.IsNullOrEmpty(_infoProvider.CameraNumber) == false)
			{
				AppendDynamicParameter(url, new VAPIXCommandParameter()
				{
					Parameter = VAPIX_COMMAND_DYNAMIC_PARAMETER.CAMERA_NUMBER,
					ParameterValue = _infoProvider.CameraNumber
				});
			}

			AppendDynamicParameters(url, parameters);

			return url.ToString();
		}
		/// <summary>
		/// Creates and manages a WebRequest instance to communicate with the VAPIX interface on Axis cameras.  All HTTP requests from this class for VAPIX commands are processed through this method.
		/// </summary>
		/// <param name="commandType">Command to execute. <see cref="VAPIX_COMMAND">See valid commands here.</see></param>
		/// <returns>Raw Http Response. The responses from VAPIX are also heavily documented in the API itself, so you can see how you want to parse this response for your specific VAPIX command.</returns>
		public string SendCommand(VAPIX_COMMAND commandType, List<VAPIXCommandParameter> parameters = null, bool async = true)
		{
			// Any ArgumentException from a bad parameter is thrown here, before anything is logged
			// or sent.
			string commandUrl = GetCompleteURLForCommand(commandType, parameters);

			if(string.IsNullOrEmpty(commandUrl))
			{
				throw new ArgumentException("Could not generate a valid VAPIX command with type " + commandType.ToString());
			}

			this.Log?.Invoke("Sending VAPIX Command - Type: " + commandType.ToString() + "   | URL: " + commandUrl, string.Empty, TraceEventType.Information);

			if (Uri.TryCreate(commandUrl, UriKind.Absolute, out Uri uri))
			{
				// The asynchronous path returns an empty string at once, so callers that need the
				// response body must pass async = false.
				if (async)
				{
					// Send the command via our background process queue
					if (_backgroundServices == null)
					{
						throw new InvalidOperationException("Cannot send command asynchronously after disposal of VAPIX service provider.");
					}

					// All commands go to one named queue.
					_backgroundServices.Enqueue(VAPIX_COMMAND_QUEUE, new VAPIXCommandWorkUnit()
					{
						VAPIXCommandUri = uri,
						ExecuteCommandCore = ExecuteCommandCore
					});
				}
				else
				{
					return ExecuteCommandCore(uri);
				}
			}
			else
			{
				throw new ArgumentException("Could not generate a valid URI for VAPIX command with type " + commandType.ToString());
			}

			return string.Empty;
		}

		/// <summary>
		/// Sends one GET and returns the body decoded as UTF-8. On any exception it logs the error
		/// and returns an empty string, so callers cannot tell a failure from an empty reply by the
		/// return value.
		/// </summary>
		private string ExecuteCommandCore(Uri uri)
		{
			string toReturn = string.Empty;

			try
			{
				AxisVideoDisplay.TryTurnOnUnsafeHeaderHandling();

				HttpWebRequest webRequest = WebRequest.Create(uri) as HttpWebRequest;
				webRequest.Credentials = _infoProvider.NetCred;
				// With PreAuthenticate set, later requests to the same URI path send the
				// Authorization header without waiting for a 401 challenge.
				webRequest.PreAuthenticate = true;
				webRequest.Method = "GET";
				webRequest.CookieContainer = _cookies;
				// HttpWebRequest.Timeout is in milliseconds and covers the wait for GetResponse.
				webRequest.Timeout = _infoProvider.PingTimeout;

				HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
				Stream webResponseStream = webResponse.GetResponseStream();
				toReturn = this.GetResponse(webResponseStream);
				webResponse.Close();
			}
			catch (WebException webEx)
			{
				// Just log and eat exception here, error is handled in the web response.
				// Many of the exceptions that occur when trying to execute commands happen when the
				// camera doesn't support the particular command, so we want to give a graceful degradation instead.
				var extraText = VideoChildHelpers.GetErrorTextFromException(webEx, "Error running VAPIX command: {0}", string.Empty, true);
				// HTTP error statuses arrive here with a Response attached, and the camera's error
				// body is added to the logged details.
				if(webEx.Response != null)
				{
					extraText += Environment.NewLine + Environment.NewLine + "Web Response: " + Environment.NewLine + GetResponse(webEx.Response.GetResponseStream());
				}
				// Only AbsolutePath is logged, so the host and query string are left out of the
				// message.
				this.Log?.Invoke("Error sending web request: " + webEx.Message + "  Request URI: " + uri.AbsolutePath, extraText, TraceEventType.Error);
			}
			catch (Exception ex)
			{
				var extraText = VideoChildHelpers.GetErrorTextFromException(ex, "Error running VAPIX command: {0}", string.Empty, true);
				this.Log?.Invoke("Non-web exception: " + ex.Message, extraText, TraceEventType.Error);
			}

			return toReturn;
		}

		/// <summary>
		/// Reads the whole stream in 4096-character chunks. An empty body returns null rather than
		/// an empty string. Closing the reader also closes the stream it wraps.
		/// </summary>
		private string GetResponse(Stream webResponseStream)
		{
			Encoding enc = Encoding.GetEncoding(@"utf-8");
			// The false argument turns off byte-order-mark detection, so the body is always
			// decoded as UTF-8 whatever charset the server declares.
			StreamReader responseStreamReader = new StreamReader(webResponseStream, enc, false, 4096);
			string response = null;
			char[] buffer = new char[4096];

			int i;
			do
			{
				i = responseStreamReader.Read(buffer, 0, 4096);
				if (i != 0)
				{
					response += new string(buffer, 0, i);
				}
			}
			while (i > 0);

			responseStreamReader.Close();
			return response;
		}
		#endregion // IVAPIXServicesProvider

		#region Command Helpers

		/// <summary>
		/// A null list, or a null entry in it, is skipped silently, but an entry that is present
		/// must be complete or AppendDynamicParameter throws.
		/// </summary>
		private static void AppendDynamicParameters(StringBuilder url, List<VAPIXCommandParameter> parameters)
		{
			if(parameters != null)
			{
				foreach(var param in parameters)
				{
					if(param != null)
					{
						AppendDynamicParameter(url, param);
					}
				}
			}
		}

		/// <summary>
		/// The value is appended exactly as given, so the caller must supply any URL escaping it
		/// needs.
		/// </summary>
		private static void AppendDynamicParameter(StringBuilder url, VAPIXCommandParameter parameter)
		{
			if(parameter.Parameter == VAPIX_COMMAND_DYNAMIC_PARAMETER.None
				|| string.IsNullOrEmpty(parameter.ParameterValue))
			{
				throw new ArgumentException("Must have both parameter name and value defined to add to a command url");
			}

			// Must run before the name is written, so the first pair gets '?' and each later pair
			// gets '&'.
			AddDelimiterToCommandUrl(url);
			url.Append(_dynamicCommandParameters[parameter.Parameter]);
			url.Append(URL_PARAMETER_NAME_VALUE_SEPARATOR);
			url.Append(parameter.ParameterValue);
		}

		/// <summary>
		/// Looks for '?' anywhere in the URL so far, so a base URL with fixed query text such as
		/// "ptz.cgi?info=1" gets '&amp;' for its first dynamic parameter.
		/// </summary>
		private static void AddDelimiterToCommandUrl(StringBuilder url)
		{
			if (url.ToString().Contains(URL_PARAMETER_GROUP_PREFIX))
			{
				url.Append(URL_PARAMETER_DELIMITER);
			}
			else
			{
				url.Append(URL_PARAMETER_GROUP_PREFIX);
			}
		}
		#endregion

		#region IDispose
		/// <summary>
		/// Shuts down the background queue and drops the cookie jar. Setting the queue to null is
		/// what makes later asynchronous sends and event changes throw. Calling this again does
		/// nothing.
		/// </summary>
		public void Dispose()
		{
			if(_backgroundServices != null)
			{
				// The command queue is for messages to be sent to VAPIX, but not to block UI from updating beyond
				// that which is absolutely needed.
				_backgroundServices.Dispose(true);
				_backgroundServices = null;
			}
			_cookies = null;
		}

		#endregion

		/// <summary>
		/// Optional sink taking a message, extra detail and severity; every call uses ?.Invoke, so
		/// with no sink set, logging is skipped.
		/// </summary>
		public Action<string, string, TraceEventType> Log { private get; set; }
		/// <summary>
		/// Handlers are held by the work queue itself, not by this class, so they are dropped along
		/// with the queue on Dispose.
		/// </summary>
		public event Action<string, Exception> BackgroundWebRequestFailed
		{
			add
			{
				if (_backgroundServices == null)
				{
					throw new Exception("Cannot attach event handler after VAPIXServiceProvider is disposed");
				}
				_backgroundServices.UnhandledExceptionDuringQueueProcessing += value;
			}
			remove
			{
				if (_backgroundServices == null)
				{
					throw new Exception("Cannot remove event handler after VAPIXServiceProvider is disposed");
				}
				_backgroundServices.UnhandledExceptionDuringQueueProcessing -= value;
			}
		}
		#region Private Members
		/// <summary>
		/// Name under which every asynchronous command is enqueued.
		/// </summary>
		private const string VAPIX_COMMAND_QUEUE = "VAPIX_Command_Queue";
		private CookieContainer _cookies;
		private WorkQueueProcessor<VAPIXCommandWorkUnit> _backgroundServices;
		#endregion
		#region Other Public Constants
		/// <summary>
		/// Property names callers can look up in a GET_CAMERA_PROPERTIES response.
		/// </summary>
		public const string PTZ_SUPPORTED_PROPERTY_NAME = "Properties.PTZ.PTZ";

		/// <summary>
		/// These two contain a {0} placeholder that must be filled with string.Format before the
		/// name is used in a lookup.
		/// </summary>
		public const string VIEW_AREA_DEFAULT_RESOLUTION_PROPERTY_NAME = "Image.I{0}.Appearance.Resolution";
		public const string VIEW_AREA_AVAILABLE_RESOLUTIONS_PROPERTY_NAME = "Properties.Image.I{0}.Resolution";
		public const string ALL_CAMERA_RESOLUTIONS_PROPERTY_NAME = "Properties.Image.Resolution";
		#endregion
	}
}
