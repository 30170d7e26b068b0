using System.Collections.Generic;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Container class for containing assorted collections of feature definitions for various kinds of
    /// registry values. Used for determining whether a set of criteria have been met. This is to
    /// help neatly organize individual feature definition XML files.
    /// </summary>
    public class RegistryFeatureInstallationDefinition : IRegistryFeatureInstallationDefinition
    {
        //Because these collections will be expanded in the XML elements <SpecificIntegerValueEntries>,
        //<IntegerVersionEntries>, and <DottedVersionEntries>, concrete classes that can support polymorphism
        //at run-time are required. This means we cannot use an interface with "get" properties here, or the
        //XmlSerializer will get confused at run-time and unpack the expanded XML into classes of type IRegistryValueFeature<T>
        //and IRegistryVersionRequirement<T> rather than RegistryValueFeature<T> and RegistryVersionRequirement<T>.



        /// <summary>
        /// See <see cref="IRegistryFeatureInstallationDefinition.SpecificIntegerValueEntries"/>.
        /// </summary>
        public IReadOnlyCollection<RegistryValueFeature<long>> SpecificIntegerValueEntries { get; set; } = new RegistryValueFeature<long>[] { };
        /// <summary>
        /// Each collection defaults to an empty array, so XML that omits an element yields no
        /// checks of that kind. The interface members return the same collection through
        /// covariance, with no copy.
        /// </summary>
        IReadOnlyCollection<IRegistryValueFeature<long>> IRegistryFeatureInstallationDefinition.SpecificIntegerValueEntries => SpecificIntegerValueEntries;



        /// <summary>
        /// See <see cref="IRegistryFeatureInstallationDefinition.IntegerVersionEntries"/>.
        /// </summary>
        public IReadOnlyCollection<RegistryValueTypeVersionFeature<long>> IntegerVersionEntries { get; set; } = new RegistryValueTypeVersionFeature<long>[] { };
        /// <summary>
        /// Integer versions use the value-type feature, whose optional bounds are long? values.
        /// </summary>
        IReadOnlyCollection<IRegistryVersionFeature<long>> IRegistryFeatureInstallationDefinition.IntegerVersionEntries => IntegerVersionEntries;



        /// <summary>
        /// See <see cref="IRegistryFeatureInstallationDefinition.DottedVersionEntries"/>.
        /// </summary>
        public IReadOnlyCollection<RegistryReferenceTypeVersionFeature<System.Version>> DottedVersionEntries { get; set; } = new RegistryReferenceTypeVersionFeature<System.Version>[] { };
        /// <summary>
        /// Dotted versions use the reference-type feature because Version is a class. Undefined
        /// bounds there are null rather than an empty Nullable.
        /// </summary>
        IReadOnlyCollection<IRegistryVersionFeature<System.Version>> IRegistryFeatureInstallationDefinition.DottedVersionEntries => DottedVersionEntries;



        /// <summary>
        /// See <see cref="IRegistryFeatureInstallationDefinition.SpecificStringValueEntries"/>.
        /// </summary>
        public IReadOnlyCollection<RegistryValueFeature<string>> SpecificStringValueEntries { get; set; } = new RegistryValueFeature<string>[] { };
        IReadOnlyCollection<IRegistryValueFeature<string>> IRegistryFeatureInstallationDefinition.SpecificStringValueEntries => SpecificStringValueEntries;
    }
}
