using System.ComponentModel;

namespace Epic.Release.Distributed.ClientApi
{
    /// <summary>
    /// An enumeration containing Application codes that can be passed into the
    /// API.
    /// </summary>
    public enum Application : short
    {
        /// <summary>No application could be read, e.g. from an invoker's command line.</summary>
        [Description( "Undefined" )]
        Undefined = -1,

        /// <summary>A job that no application has been set on yet.</summary>
        [Description( "Not Set" )]
        NotSet = -2,

        /// <summary>A forced update job that names no single application.</summary>
        [Description( "None" )]
        None = -3,

        /// <summary>Used for updating all applications.</summary>
        [Description( "All Applications" )]
        All = 0,

        /// <summary>
        /// Used for updating Satellite. Note this will not necessarily impact the success of
        /// updating other applications.
        /// </summary>
        [Description( "Satellite" )]
        Satellite = 1,


        /// <summary>For updating Hyperdrive.</summary>
        [Description( "Hyperdrive" )]
        Hyperdrive = 2,


        /// <summary>For updating Remote Hyperspace client.</summary>
        [Description( "EpicCare Remote Client" )]
        EpicCareRemoteClient = 3,


        /// <summary>For updating BCA</summary>
        [Description( "BCA PC" )]
        BcaPC = 4,


        /// <summary>For updating System Assessment.</summary>
        [Description( "System Assessment" )]
        SystemAssessment = 5,


        /// <summary>For updating Ambulatory Hyperspace.</summary>
        [Description( "Willow Ambulatory" )]
        WillowAmbulatory = 6,


        /// <summary>For updating Welcome.</summary>
        [Description( "Welcome" )]
        Welcome = 7,


        /// <summary>For updating Warp Drive.</summary>
        [Description( "Warp Drive" )]
        WarpDrive = 8,


        /// <summary>For updating Epic Monitor.</summary>
        [Description( "Epic Monitor" )]
        EpicMonitor = 9,


        /// <summary>For updating Auto Local Printing.</summary>
        [Description( "Auto Local Printing" )]
        AutoLocalPrinting = 11,


        /// <summary>For updating Caboodle.</summary>
        [Description( "Caboodle" )]
        Caboodle = 12,


        /// <summary>For updating WpfAppLauncher.</summary>
        [Description( "WPF App Launcher" )]
        WpfAppLauncher = 13,


        /// <summary>For updating WebView2 (x86).</summary>
        [Description( "WebView2 (x86)" )]
        WebView2x86 = 14,


        /// <summary>For updating WebView2 (x64).</summary>
        [Description( "WebView2 (x64)" )]
        WebView2x64 = 15,


        /// <summary>For updating the WebView2 runtime used by Hyperspace.</summary>
        [Description( "Hyperspace WebView2" )]
        HYPERSPACE = 16,


        /// <summary>For updating the WebView2 runtime used by Eclipse.</summary>
        [Description( "Eclipse WebView2" )]
        WV2ECLIPSE = 17,


        /// <summary>For updating the backup WebView2 download.</summary>
        [Description( "Slack WebView2" )]
        SlackEpicWebView2 = 18
    }
}
