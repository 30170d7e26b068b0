using System;
using System.Collections.Generic;

namespace Epic.Release.Data
{
    /// <summary>
    /// Tries its builders in order and returns the first that accepts the configuration's type.
    /// </summary>
    public class OrderedFallbackSerializedBuilder<TInterface> : SerializedBuilderBase<TInterface>
    {
        private readonly IReadOnlyList<SerializedBuilderBase<TInterface>> _builders;

        public OrderedFallbackSerializedBuilder(params SerializedBuilderBase<TInterface>[] builders)
        {
            _builders = builders ?? throw new ArgumentNullException(nameof(builders));
        }

        public override TInterface Build(object configuration)
        {
            List<Exception> failures = new List<Exception>();
            foreach (SerializedBuilderBase<TInterface> builder in _builders)
            {
                try
                {
                    return builder.Build(configuration);
                }
                catch (InvalidCastException ex)
                {
                    failures.Add(ex);
                }
            }
            throw new AggregateException("No builder accepts a configuration of type " + configuration?.GetType().FullName + ".", failures);
        }
    }

    /// <summary>
    /// Builds from a single value with a builder that takes a collection of them.
    /// </summary>
    public class SingleValueToCollectionSerializedBuilderAdapter<TConfiguration, TInterface> : SerializedBuilderBase<TConfiguration, TInterface>
    {
        private readonly SerializedBuilderBase<IEnumerable<TConfiguration>, TInterface> _collectionBuilder;

        public SingleValueToCollectionSerializedBuilderAdapter(SerializedBuilderBase<IEnumerable<TConfiguration>, TInterface> collectionBuilder)
        {
            _collectionBuilder = collectionBuilder ?? throw new ArgumentNullException(nameof(collectionBuilder));
        }

        public override TInterface Build(TConfiguration configuration) => _collectionBuilder.Build(new[] { configuration });
    }
}
