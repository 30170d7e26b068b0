using System;
using System.IO;
using Epic.Release.Distributed.Registry;
using Epic.Release.Extensions;
using Epic.Release.IO;
using Microsoft.Win32;

namespace Epic.Release.Distributed
{
    /// <summary>
    /// Represents the result of a system assessment. This class
    /// can be easily serialized to be sent back to callers.
    /// </summary>
    public class SystemAssessmentResult
    {
        /// <summary>
        /// Whether or not the system assessment result contains the system assessment artifact.
        /// This will be true if the system assessment was successful and false otherwise.
        /// </summary>
        public bool ContainsReport { get; set; }
        /// <summary>
        /// The system assessment artifact, serialized into a byte array and Base64 encoded string.
        /// </summary>
        public string Zip { get; set; }
        /// <summary>
        /// A string which contains extra <seealso cref="System.Management.Automation.ErrorRecord"/> context.
        /// This is useful for debugging what caused a system assessment to fail.
        /// </summary>
        public string Context { get; set; }
    }
    /// <summary>
    /// Defines global constants used by the distributed build system.
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// Defines the number of bytes used to create buffers for streaming files
        /// sent across the internet. It is recommended to pick a power of 2 to potentially
        /// take advantage of bus alignment and caching.
        /// </summary>
        public const int BytesForStreamBuffer = 1024 * 4;

        /// <summary>
        /// The company name.
        /// </summary>
        public const string CompanyName = "Epic";

        /// <summary>
        /// The company legal name.
        /// </summary>
        public const string CompanyLegalName = "Epic Systems Corporation";

        /// <summary>
        /// The product name.
        /// </summary>
        public const string ProductName = "Satellite";

        /// <summary>
        /// The product name that includes the word 'Epic'.
        /// </summary>
        public const string ProductNameFull = "Epic Satellite";

        /// <summary>
        /// Using a common name for the Event Log (not to be confused with the Event Log Source)
        /// allows our product to share event logs with other Epic applications, which makes
        /// filtering for them easier on the end user.
        /// </summary>
        public const string EventLogName = "Epic";

        /// <summary>
        /// The default event log source name for the service. The event log source is the name
        /// that appears within the event log in the column named 'Source'. If the building system
        /// used is capable of undergoing a name change (such as a rebranding), the log source name
        /// can change to match the new branding.
        ///
        /// Unlike the log name, the log source should be unique per application for easy organization
        /// of log entries.
        /// </summary>
        public const string EventLogSource = "EpicSatellite";

        /// <summary>
        /// The default event log maximum size for 'Application' event log, which is a default
        /// that we tend to keep across applications for consistency. The value is measured in kilobytes.
        /// </summary>
        public const int EventLogDefaultMaximumKilobytes = 51200; // Equals 50 MB

        /// <summary>
        /// Follows same principles as <seealso cref="EventLogSource"/>, but determines the event
        /// log source name for the DistributedAgentApi project, which is not a service anymore.
        /// If you change this, you must also make sure that you also change the
        /// MSBuild references in epic-satellite-installer/EpicSatelliteMsi.wixproj. Or, you can
        /// choose not to change this value, since the above statement has a similar log source
        /// name. Changing this parameter shouldn't have any effect on the program if you change
        /// this here, but not in epic-satellite-installer.
        /// </summary>
        public const string DistributedAgentApiEventLogSource = "DistributedAgentApi";

        /// <summary>
        /// The name that it appears in the services, retrieved via powershell : 'Get-Service'.
        /// Changing this parameter shouldn't have any effect on the program if you change this
        /// here, but not in epic-satellite-installer.
        /// </summary>
        public const string ServiceName = "EpicSatellite";

        /// <summary>
        /// The display name that it appears in the services, retrieved via powershell : 'Get-Service'.
        /// Changing this parameter shouldn't have any effect on the program if you change this
        /// here, but not in epic-satellite-installer.
        /// </summary>
        public const string ServiceDisplayName = "Epic Satellite";

        /// <summary>
        /// The name that the Master Service executable has. The master service is the program
        /// that starts and stops processes.
        /// </summary>
        public const string ServiceExecutableName = "EpicSvcMaster.exe";

        /// <summary>
        /// Default name used to identify errors from within agent applications.
        /// </summary>
        public static readonly string DefaultActionErrorId = "42000";

        /// <summary>
        /// Default name used to identify errors from within agent applications.
        /// </summary>
        public static readonly string DefaultActionErrorLongId = "DistributedActionError";

        /// <summary>
        /// Relative path for installations dating 7.1.0.0 and later.
        /// This directory can be found in both 32-bit (x86) and in 64-bit (x64) program files.
        /// </summary>
        public static readonly string DefaultDirectory = FileSystemOperations.CombinePath("Epic", "Satellite");

        /// <summary>
        /// Represents the length of time that an authorization request should be
        /// valid for.
        /// </summary>
        public static readonly TimeSpan AuthenticationDuration = TimeSpan.FromHours(2);

        /// <summary>
        /// A <see cref="TimeSpan"/> representing the maximum amount of time that the master service
        /// will stay running before spawning a replacement upon authentication. This includes the
        /// time it takes for the new service to start, but excludes the time it takes for the 
        /// replacement to connect with ECSM and re-authenticate.
        /// </summary>
        public static readonly TimeSpan ServiceMaxRuntime = TimeSpan.FromHours(29);
    }

    /// <summary>
    /// Utilities for managing distributed builds.
    /// </summary>
    [Obsolete("Use RegistryKeyFactory and IRegistryKey instead.")]
    public static class Utils
    {
        #region ReadRegistryValue
        /// <summary>
        /// Reads a registry value from the local machine.
        /// Will throw <see cref="RegistryException"/> if the registry value couldn't be read.
        /// </summary>
        /// <typeparam name="T">Type of the registry (not the default, you must specify this)</typeparam>
        /// <param name="keyPath">The path to the key being read</param>
        /// <param name="valueName">The specific value being read</param>
        /// <returns>The registry value, or throws <see cref="RegistryException"/>.</returns>
        public static T ReadRegistryValue<T>(string keyPath, string valueName)
        {
            // Always reads the 32-bit registry view. On a 64-bit OS this reads the WOW6432Node
            // location, whichever bitness the calling process has.
            return ReadRegistryValue<T>(keyPath, valueName, false);
        }

        /// <summary>
        /// Reads a registry value from the local machine.
        /// Will throw <see cref="RegistryException"/> if the registry value couldn't be read.
        /// </summary>
        /// <typeparam name="T">Type of the registry (not the default, you must specify this)</typeparam>
        /// <param name="keyPath">The path to the key being read</param>
        /// <param name="valueName">The specific value being read</param>
        /// <param name="use64BitViewIfAvailable">
        /// Whether the X64 (64 bit) registry should be checked instead of X32.
        /// This will have no effect on 32 bit systems, and as such, it is safe
        /// to set this value to true regardless of platform.</param>
        /// <returns>The registry value, or throws <see cref="RegistryException"/>.</returns>
        public static T ReadRegistryValue<T>(string keyPath, string valueName, bool use64BitViewIfAvailable)
        {
            // An explicit view is passed to OpenBaseKey, so the result does not depend on whether
            // this process runs as 32 or 64 bit.
            RegistryView registryView = RegistryView.Registry32;

            // The 64-bit view is used only when the caller asks for it and the OS is 64-bit. A
            // 32-bit OS always stays on the 32-bit view.
            if (use64BitViewIfAvailable && Environment.Is64BitOperatingSystem)
            {
                registryView = RegistryView.Registry64;
            }

            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, registryView))
            {
                // Opened read-only. OpenSubKey returns null when the key path does not exist, and
                // that case becomes a RegistryException below.
                using (RegistryKey key = baseKey.OpenSubKey(keyPath, false))
                {
                    if (key == null)
                    {
                        throw new RegistryException("Could not read registry key \"" + keyPath + "\".");
                    }

                    // GetValue returns null when the named value is missing under an existing key.
                    object keyValue = key.GetValue(valueName);

                    if (keyValue == null)
                    {
                        throw new RegistryException("Could not read registry value \"" + valueName + "\" in key \"" + keyPath + "\".");
                    }

                    // This is an unboxing cast, so T must match the stored kind exactly. A
                    // REG_DWORD unboxes only to int, not long or uint, and REG_SZ unboxes to
                    // string. A mismatch throws InvalidCastException, not RegistryException.
                    return (T)keyValue;
                }
            }
        }
        #endregion

        /// <summary>
        /// Creates a string made of the given number of new lines.
        /// </summary>
        /// <returns>A new String containing <paramref name="count"/> new lines.</returns>
        public static string NewLines(int count)
        {
            System.Text.StringBuilder valBuilder = new System.Text.StringBuilder();

            // A count of zero or less returns an empty string. On Windows, NewLines(2) gives two
            // CRLF pairs, which is one blank line.
            for (int i = 0; i < count; i++)
                valBuilder.Append(Environment.NewLine);

            return valBuilder.ToString();
        }

        /// <summary>
        /// Creates an output string for standard out and error messages, used to log information to the event log
        /// or to write to an error file.
        /// </summary>
        /// <param name="stdOutStream">The stream by which output data is passed by Windows Installer instance.</param>
        /// <param name="stdErrStream">The stream by which error data is passed by the Windows Installer instance.</param>
        /// <returns>A string containing formatted STDOUT and STDERR messages.</returns>
        public static string CreateStandardOutAndErrorMessage(StreamReader stdOutStream, StreamReader stdErrStream)
        {
            if (stdOutStream == null) throw new ArgumentNullException("stdOutStream");
            if (stdErrStream == null) throw new ArgumentNullException("stdErrStream");

            // Both readers are read to the end, stdout first and then stderr. Each call blocks
            // until its stream is closed by the writer.
            string stdOutMessage = stdOutStream.ReadToEnd();
            string stdErrMessage = stdErrStream.ReadToEnd();

            // Output that is only whitespace counts as no output and is left out of the message.
            bool hasStdOutMessage = !string.IsNullOrWhiteSpace(stdOutMessage);
            bool hasStdErrMessage = !string.IsNullOrWhiteSpace(stdErrMessage);

            System.Text.StringBuilder outputFormatHelper = new System.Text.StringBuilder();

            // This placeholder is written only when both streams are empty, so the result is never
            // an empty string.
            if (!hasStdOutMessage && !hasStdErrMessage)
            {
                outputFormatHelper.Append("No further information was written as output by the process.");
            }

            // Put STDERR first since it's the important part
            if (hasStdErrMessage)
            {
                outputFormatHelper.Append("Installer Error Output:");
                outputFormatHelper.Append(Environment.NewLine);
                outputFormatHelper.Append(stdErrMessage);
            }

            if (hasStdOutMessage)
            {
                if (hasStdErrMessage)
                {
                    // Two line breaks leave one blank line between the sections. The order is the
                    // error heading, the error text, a blank line, then the standard output
                    // heading and its text. No trailing newline is added.
                    outputFormatHelper.Append(NewLines(2));
                }

                outputFormatHelper.Append("Installer Standard Output:");
                outputFormatHelper.Append(Environment.NewLine);
                outputFormatHelper.Append(stdOutMessage);
            }

            return outputFormatHelper.ToString();
        }

        /// <summary>
        /// This checks to see if the given endpoint string starts with HTTPS.
        /// If so, it fully qualifies the URI as a well-formed HTTPS address
        /// and returns it to the caller.
        /// </summary>
        /// <param name="endpoint">The endpoint URI to use</param>
        /// <exception cref="ArgumentNullException">If the given endpoint was null or empty</exception>
        /// <returns>A new Uri that points to the given endpoint and parameters</returns>
        public static Uri CreateEcsmUrlFromEndpoint(string endpoint)
        {
            // Empty and whitespace-only endpoints also throw ArgumentNullException, not
            // ArgumentException.
            if (string.IsNullOrWhiteSpace(endpoint))
            {
                throw new ArgumentNullException("endpoint");
            }

            if (endpoint.StartsWith("https://"))
            {
                var fullUri = new Uri(endpoint);
                return fullUri.UriAsDirectoryPath();
            }

            return new Uri("https://" + endpoint + "/Kuiper/");
        }
    }
}
