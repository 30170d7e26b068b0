namespace Epic.Release.Distributed.Downloads.Models
{
    /// <summary>
    /// Priorities assigned to download tokens
    /// </summary>
    public enum DownloadTokenPriority
    {
        /// <summary>
        /// The priority assigned to tokens related to downloading webview2 applications.
        /// </summary>
        WebView2Deployments = 20,

        /// <summary>
        /// The priority assigned to tokens we want to jump the queue
        /// </summary>
        HighPriority = 1000
    }
}
