using System.Collections.Generic;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Tells the server which of its keys this machine has saved.
    /// </summary>
    public class UpdateEpicKeysAreSaved : PostWebRequestBase<List<int>>
    {
        public const string ActionName = "updateEpicKeysAreSaved";

        public UpdateEpicKeysAreSaved(List<int> keysToUpdate)
            : base(ActionName, keysToUpdate)
        { }

        public override string ToString()
        {
            return "Update Epic keys as saved";
        }
    }
}
