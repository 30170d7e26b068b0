using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.ActionData.Conditions
{
    public class FromResultConditionAction : ObservableOperationBase<bool>
    {
        public FromResultConditionAction(FromResultConditionInput data)
        {
            Data = data ?? throw new ArgumentNullException(nameof(data));
        }

        public FromResultConditionInput Data { get; }

        public override bool Execute()
        {
            if (!string.IsNullOrWhiteSpace(Data.LogMessage))
            {
                OnVerbose(Data.LogMessage);
            }
            return Data.SkipResult;
        }
    }
}
