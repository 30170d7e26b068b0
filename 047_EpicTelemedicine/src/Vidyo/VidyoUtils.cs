/*
 * Holds the portal service paths and the naming rules that turn identifiers into room names,
 * usernames and extensions, plus a logging hook. Each name is built by plain concatenation, and
 * test mode adds a marker so test and live names differ.
 */
namespace Epic.Telemedicine.Vidyo
{
    using System.Diagnostics;

    public static class VidyoUtils
    {
        public const string AdminEndpoint = "/services/v1_1/VidyoPortalAdminService";
        public const string UserEndpoint = "/services/v1_1/VidyoPortalUserService";

        public const string EpicRoomPrefix = "EPIC_";
        public const string EpicTestMode = "_TEST";
        public const string EpicRoomSuffix = "_ROOM";

        public const string EpicUserPrefix = "EPIC_";
        public const string EpicUserSuffix = "_USER";

        public const int EpicTestModePrefix = 9;

        public static System.Action<string,TraceEventType,bool> LogMessageRedirector { get; set; }
        /// <summary>
        /// With a redirector set, the message gets a "*Telemedicine* " prefix and type and
        /// logImmediately are passed on. The fallback writes only the message text and ignores
        /// both.
        /// </summary>
        public static void LogMessage(string message, TraceEventType type = TraceEventType.Verbose, bool logImmediately = false)
        {
            if(LogMessageRedirector != null)
            {
                LogMessageRedirector("*Telemedicine* " + message, type, logImmediately);
            }
            else
            {
                DorroRio.Diagnostics.TraceWriter.Write(message);
            }
        }

        /// <summary>
        /// For example, prefix "55" with unique "123" gives "559123" in test mode and "55123"
        /// otherwise.
        /// </summary>
        public static string GenerateEntityExtension(string extensionPrefix, string uniqueExtension, bool isTestMode)
        {
            if (isTestMode)
                uniqueExtension = VidyoUtils.EpicTestModePrefix.ToString() + uniqueExtension;

            return (extensionPrefix + uniqueExtension);
        }

        /// <summary>
        /// For example, conferenceID "42" gives "EPIC_42_TEST_ROOM" in test mode and "EPIC_42_ROOM"
        /// otherwise. GenerateUsername follows the same pattern with "_USER".
        /// </summary>
        public static string GenerateEpicRoomName(string conferenceID, bool isTestMode)
        {
            return VidyoUtils.EpicRoomPrefix + conferenceID + (isTestMode ? EpicTestMode : "") + EpicRoomSuffix;
        }

        public static string GenerateUsername(string accountID, bool isTestMode)
        {
            return VidyoUtils.EpicUserPrefix + accountID + (isTestMode ? EpicTestMode : "") + EpicUserSuffix;
        }
    }
}
