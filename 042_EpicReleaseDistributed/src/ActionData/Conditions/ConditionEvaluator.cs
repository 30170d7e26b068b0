using System;
using Epic.Release.Diagnostics;
using Epic.Release.Data;

namespace Epic.Release.Distributed.ActionData.Conditions
{
    public class ConditionEvaluator : ObservableOperationBase<bool>, IConditionEvaluator
    {
        private readonly ConditionData _data;
        public ConditionEvaluator(ConditionData data)
        {
            _data = data ?? throw new ArgumentNullException(nameof(data));
        }

        public override bool Execute()
        {
            try
            {
                IBuildContextProvider contextProvider = new EmptyContextProvider();
                var deserializer = new JsonSpecificationDeserializer<IAutomationObservable>(contextProvider);
                var action = deserializer.Deserialize(_data.Data);
                if (action is IObservableOperation<bool> conditionAction)
                {
                    using (SubscribeTo(conditionAction))
                    {
                        return conditionAction.Execute();
                    }
                }

                return false;
            }
            catch (Exception e)
            {
                OnDebug(e.Message);
                return false;
            }
        }
    }
}
