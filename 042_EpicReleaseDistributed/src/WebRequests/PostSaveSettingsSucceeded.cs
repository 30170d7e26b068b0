using System;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Tells the management server that the settings of the given timestamp were saved on this machine.
    /// </summary>
    public class PostSaveSettingsSucceeded : PostWebRequestBase<object>
    {
        public const string ActionNameConstant = "saveSettingsSucceeded";

        public PostSaveSettingsSucceeded(DateTime timestamp) : base(ActionNameConstant, timestamp)
        {
        }

        public override string ToString() => "Report saved settings.";
    }
}
