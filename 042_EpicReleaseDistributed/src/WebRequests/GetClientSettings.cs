namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Asks the management server for this machine's settings; the first download after install says so.
    /// </summary>
    public class GetClientSettings : WebRequestBase
    {
        public const string ActionNameConstant = "getSettings";
        private readonly bool _isFirstDownload;

        public GetClientSettings(bool isFirstDownload) : base(ActionNameConstant)
        {
            _isFirstDownload = isFirstDownload;
        }

        public override string GetRequestParameterString() => _isFirstDownload.ToString();

        public override string ToString() => "Get client settings.";
    }
}
