/*
 * Posts a set of key-infrastructure error messages under the
 * updateEpicKeyInfrastructureErrorMessages action, using the base class's endpoint; ToString gives
 * a fixed readable label for the request.
 */
using Epic.Release.Distributed.SecuritySetup;

namespace Epic.Release.Distributed.WebRequests
{
    public class UpdateEpicKeyInfrastructureErrorMessages : PostWebRequestBase<EpicKeyInfrastructureErrorMessages>
    {
        public const string ActionName = "updateEpicKeyInfrastructureErrorMessages";

        public UpdateEpicKeyInfrastructureErrorMessages(EpicKeyInfrastructureErrorMessages epicKeyInfrastructureErrors)
            : base(ActionName, epicKeyInfrastructureErrors)
        { }

        public override string ToString()
        {
            return "Set error messages for Epic Key Infrastructure";
        }
    }
}
