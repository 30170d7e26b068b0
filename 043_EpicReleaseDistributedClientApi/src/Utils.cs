using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;

// The agent (Epic.Release.Distributed) parses the version keys it stores with ParseWithSingleVersionsAllowed.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Epic.Release.Distributed")]

namespace Epic.Release.Distributed.ClientApi
{
    /// <summary>
    /// Registry lookup, version parsing and event logging shared across the client.
    /// </summary>
    internal static class Utils
    {
        /// <summary>
        /// Attempts to get the location of Satellite from the registry.
        /// </summary>
        /// <param name="path">The path to the Satellite executable.</param>
        /// <returns>True if the location was successfully resolved.</returns>
        public static bool TryGetLocation( out string path )
        {
            try
            {
                // A missing key means the agent is not installed, which is reported as false
                // rather than as an error.
                using ( var key = ReadSatelliteKey() )
                {
                    if ( key == null )
                    {
                        path = null;
                        return false;
                    }

                    // A value that is not a string fails the cast, and the catch below logs it and
                    // returns false.
                    path = (string)key.GetValue( "Path" );
                }
                //_# NOTE - Not checking if File.Exists( path ), so as to preserve calling semantics.
                return !string.IsNullOrEmpty( path );
            }
            catch ( Exception ex )
            {
                WriteEventSafe( $"An error occurred when attempting to read Satellite's location from the registry:{Environment.NewLine}{ex}", EventLogEntryType.Error );
                path = null;
                return false;
            }
        }

        private static RegistryKey ReadSatelliteKey()
        {
            //#DEV_NOTES - Installers write to the 32-bit classes, so to resolve it, we have to force HKLM/SOFTWARE/WOW6432Node.
            return RegistryKey.OpenBaseKey( RegistryHive.LocalMachine, RegistryView.Registry32 )
                              .OpenSubKey( @"SOFTWARE\Epic Systems Corporation\Satellite" );
        }

        /// <summary>
        /// Parses versions similar to System.Version, but allows single integer versions that will be interpreted as ".0"
        /// 
        /// Example: Utils.ParseVersion("5") == new Version("5.0");
        ///          Utils.ParseVersion("5.2") == new Version("5.2");
        /// </summary>
        /// <param name="versionStr">Version string which allows for single integer versions.</param>
        /// <exception cref="System.ArgumentNullException">If versionStr is null or white space.</exception>
        /// <exception cref="System.ArgumentException">If versionStr cannot be successfully parsed.</exception>
        /// <returns>A version object for the provided versionStr.</returns>
        public static Version ParseWithSingleVersionsAllowed( this string versionStr )
        {
            // Blank input throws ArgumentNullException even when the string is not null, as the
            // documented contract states.
            if ( string.IsNullOrWhiteSpace( versionStr ) )
            {
                throw new ArgumentNullException( nameof( versionStr ) );
            }

            // Any dot skips the padding, so "5." fails to parse, while "5.2.1" is parsed as given.
            if ( versionStr.IndexOf( '.' ) == -1 )
            {
                // Version requires at least two components, so "5" becomes "5.0".
                versionStr += ".0";
            }

            if ( !Version.TryParse( versionStr, out var result ) )
            {
                throw new ArgumentException( $"Derived version string \"{versionStr}\" is not a version" );
            }

            return result;
        }

        #region Logging

        /// <summary>
        /// Logging failures are swallowed, such as a missing event source or insufficient rights,
        /// so error reporting never throws into callers.
        /// </summary>
        public static void WriteEventSafe( string message, EventLogEntryType type )
        {
            try
            {
                s_lazyLogger.Value.WriteEntry( message, type );
            }
            catch
            {
                /* Intentionally muted */
            }
        }

        private static EventLog GetEventLog()
            => new EventLog
               {
                   Source = nameof( DistributedAgentApi ),
                   Log = "Epic"
               };

        /// <summary>
        /// The log is created on first write and shared across threads. Lazy's default mode is
        /// thread-safe.
        /// </summary>
        private static Lazy<EventLog> s_lazyLogger = new Lazy<EventLog>( GetEventLog );

        #endregion Logging
    }
}
