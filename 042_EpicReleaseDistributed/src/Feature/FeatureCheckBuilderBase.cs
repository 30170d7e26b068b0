/*
 * Two builder bases: one for checks that need no settings, and one typed by its configuration.
 */
using Epic.Release.Data;

namespace Epic.Release.Distributed.Feature
{
    public abstract class FeatureCheckBuilderBase : SerializedBuilderBase<IFeatureCheck>
    {
        public abstract IFeatureCheck Build();

        /// <summary>
        /// Any configuration passed in is ignored.
        /// </summary>
        public sealed override IFeatureCheck Build(object configuration) => Build();
    }

    public abstract class FeatureCheckBuilderBase<T> : SerializedBuilderBase<T, IFeatureCheck>
    {
    }
}
