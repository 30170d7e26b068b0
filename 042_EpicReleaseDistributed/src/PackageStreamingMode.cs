using Epic.Generation;
using System.ComponentModel;

namespace Epic.Release.Distributed
{
    [GeneratePowerShell(
        Description = "Setting to see how streaming mode should be used for an installation or validation. " +
        "Stream as Backup attempts to stream the package and will fallback to downloading if there is an issue. " +
        "Only Stream means streaming only. Disable Streaming means the package is downloaded instead of being streamed. " +
        "If nothing is given it will default to stream as backup. WhatIf mode downloads the packages when necessary so " +
        "it behaves like the Disable Streaming mode do.")]
    public enum PackageStreamingMode : int
    {
        [Description("Stream As Backup")]
        StreamAsBackup = 0,

        [Description("Only Stream")]
        OnlyStream,

        [Description("Disable Streaming")]
        DisableStreaming
    }
}
