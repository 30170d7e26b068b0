namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    /// <summary>
    /// Copy commands for instances
    /// </summary>
    internal interface IInstanceFileCopier
    {
        /// <summary>
        /// Takes no arguments; source and destination must come from the implementation.
        /// </summary>
        void Copy();
    }
}
