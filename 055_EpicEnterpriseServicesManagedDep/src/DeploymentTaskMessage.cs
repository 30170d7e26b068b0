/*
 * Holds a message text and its type, with value equality over both. The setters are private, so
 * values are fixed by the two-argument constructor; the parameterless one leaves the default type
 * and a null message.
 */
using System;
using System.CodeDom.Compiler;

namespace Epic.EnterpriseServices.ManagedDeployment
{
    public class DeploymentTaskMessage
    {
        public DeploymentTaskMessage() {}
        public DeploymentTaskMessage(DeploymentTaskMessageType type, string message)
        {
            Type = type;
            Message = message;
        }
        public DeploymentTaskMessageType Type { get; private set; }
        public string Message { get; private set; }

        #region Object Member Overrides

        public override bool Equals(object obj)
        {
            var castObj = obj as DeploymentTaskMessage;
            // Messages are compared ordinally, so case and every character must match.
            return castObj != null && Type == castObj.Type && Epic.Release.Data.EqualityHelper.AreStringsEqual(StringComparer.Ordinal, Message, castObj.Message, false);
        }

        public override int GetHashCode()
        {
            // The hash uses the same two fields and the same ordinal comparer as Equals, so equal
            // messages hash alike.
            return Epic.Release.Data.EqualityHelper.CompositeHashCode(
                Type.GetHashCode(),
                Epic.Release.Data.EqualityHelper.SafeGetHashCode(StringComparer.Ordinal, Message));
        }
        #endregion
    }
}
