using System;
using System.Collections.Generic;
using System.Linq;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Runs its operations one after another in the order given, relaying the messages of each.
    /// </summary>
    public class ObservableOperationSet : ObservableOperationBase
    {
        private readonly IReadOnlyList<IObservableOperation> _operations;

        public ObservableOperationSet(IEnumerable<IObservableOperation> operations)
        {
            _operations = (operations ?? throw new ArgumentNullException(nameof(operations))).ToList();
        }

        public override void Execute()
        {
            foreach (IObservableOperation operation in _operations)
            {
                using (SubscribeTo(operation))
                {
                    operation.Execute();
                }
            }
        }
    }
}
