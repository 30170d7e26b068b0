
namespace Epic.Release.Distributed.WebRequests
{
    public class GetEnvironmentsNeedEkiChanges : WebRequestBase
    {
        private readonly bool _isParentMachine;
        public const string ActionName = "epicKeyChanges";

        /// <summary>
        /// Requests environment information from Kuiper. Customized EKI update info is dependent on if the requesting machine is a parent machine.
        /// </summary>
        public GetEnvironmentsNeedEkiChanges(bool isParentMachine) : base(ActionName)
        {
            _isParentMachine = isParentMachine;
        }

        /// <summary>
        /// Always sends the flag as "True" or "False". Unlike the IsForce segments, it is never
        /// omitted.
        /// </summary>
        public override string GetRequestParameterString()
        {
            bool isParentMachine = _isParentMachine;
            return $"{isParentMachine}";
        }

        public override string ToString()
        {
            return "Get environments that need EKI changes.";
        }
    }
}
