using System;
using Epic.Release.Data;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.ActionData.Conditions
{
    public abstract class ConditionBase<TFactory, TConfiguration>
        where TFactory : ObservableOperationFactoryBase<TConfiguration, bool>
    {
        public ConditionData ToData(TConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            var serializer = new JsonSpecificationSerializer<TConfiguration, TFactory, IObservableOperation<bool>>();
            return new ConditionData
            {
                Data = serializer.GetSpecification(configuration)
            };
        }
    }
}
