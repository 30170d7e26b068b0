namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    using ManagedDeployment = Epic.EnterpriseServices.ManagedDeployment;  // to avoid conflict with namespace Epic.EnterpriseServices.ManagedDeployment

    /// <summary>
    /// Configuration whose properties are computed when it is imported and when it is deployed.
    /// </summary>
    public interface IDeployedExtensibleConfig
    {
        /// <summary>
        /// This method is called when a configuration object has been loaded from the config source.
        /// It is used to allow for extraneous values to be loaded automatically, which would normally be a security hole, and would only be done explicitly with other values deliberately.
        /// </summary>
        void ComputeImportedProperties(object oldConfig);

        /// <summary>
        /// This method is used to resolve the imported values into something that would work at runtime, for instance in the Instance settings, the _setEveryRunTimeHostAppSettingConfiguration;
        /// In the case of that class, the ComputeEndpoints property would set all the pertinant information for the instanceControllerPath.
        /// </summary>
        void ComputeDeploymentProperties(object remoteConfig, EpicNetConfiguration netConfig);
    }
}
