namespace Epic.EnterpriseServices.ManagedDeployment
{
    /// <summary>
    /// How an instance signs in to the database (the EMP user): the type is stored beside the encrypted credentials.
    /// </summary>
    public enum EmpUserType
    {
        /// <summary>No EMP user: empty credentials are stored.</summary>
        None,

        /// <summary>The stored type is missing or not known: credentials are used as stored.</summary>
        Unknown,

        /// <summary>A trusted connection: no user name or password is kept.</summary>
        Trusted,

        /// <summary>An Epic protected user: only its password is kept.</summary>
        EpicProtectedUser,
    }
}
