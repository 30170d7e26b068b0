using Epic.Release.Distributed.SecuritySetup;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Sends the server the public keys this machine made, to be registered for their environments.
    /// </summary>
    public class SaveEpicKeysToBeRegistered : PostWebRequestBase<PublicKeysToSave>
    {
        public const string ActionName = "saveEpicKeysToBeRegistered";

        public SaveEpicKeysToBeRegistered(PublicKeysToSave keysToSave)
            : base(ActionName, keysToSave)
        { }

        public override string ToString()
        {
            return "Save Epic keys to be registered";
        }
    }
}
