/*
 * Serializer bases for feature checks: a static one for builders without configuration, and a JSON
 * one that pairs a configuration type with its matching builder.
 */
using Epic.Release.Data;

namespace Epic.Release.Distributed.Feature
{
    public class FeatureSpecificationSerializer<TBuilder> : StaticSpecificationSerializer<TBuilder, IFeatureCheck>
        where TBuilder : FeatureCheckBuilderBase
    {
    }

    public class FeatureSpecificationSerializer<TConfiguration, TBuilder> : JsonSpecificationSerializer<TConfiguration, TBuilder, IFeatureCheck> 
        where TBuilder : FeatureCheckBuilderBase<TConfiguration>
    {
    }
}
