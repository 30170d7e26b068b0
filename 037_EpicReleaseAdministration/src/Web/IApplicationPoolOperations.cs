using Epic.Release.Diagnostics;
using Epic.Release.Security;
using Microsoft.Web.Administration;
using System.Collections.Generic;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// IIS application pool operations used during deployment. IgnoreMissingApplicationPools
    /// decides whether an operation on a pool that does not exist throws or is passed over, so set
    /// it before calling the others. Enable and disable are not mirror images.
    /// EnableApplicationPool only makes a pool able to start and leaves a running pool running.
    /// DisableApplicationPool clears its "Start Automatically" flag. Start and Stop each take a
    /// batch of names and report, pool by pool, whether it was started or stopped. Stop's
    /// warningOnFailure chooses whether a failure is reported as a warning. Both
    /// GetApplicationPoolUser overloads return an EncapsulatedIdentityReference. The one taking
    /// userName is for a custom account, and the other works from the identity type alone.
    /// </summary>
    public interface IApplicationPoolOperations : IAutomationObservable
    {
        /// <summary>
        /// Gets or sets whether the operations class should ignore missing application
        /// pools or throw when trying to perform an operation against one.
        /// </summary>
        bool IgnoreMissingApplicationPools { get; set; }

        /// <summary>
        /// Searches the IIS app pool list for a pool with the specified name.
        /// </summary>
        /// <param name="applicationPoolName">The application pool name to look for</param>
        /// <returns>True if found, false if not</returns>
        bool DoesApplicationPoolExist(string applicationPoolName);

        /// <summary>
        /// Gets the app pool of an application by website name and application name
        /// </summary>
        /// <param name="websiteName">website name</param>
        /// <param name="applicationName">application name</param>
        /// <param name="applicationPoolName">the name returned</param>
        /// <returns>True if found, false if not</returns>
        bool TryGetAppPoolOfApplication(string websiteName, string applicationName, out string applicationPoolName);

        /// <summary>
        /// Enables an application pool in IIS - This really means being able to start an app pool at all
        /// </summary>
        /// <param name="applicationPoolName">The name of the pool to enable</param>
        /// <remarks>
        /// If you are using this method security-wise as a means to kill an application pool, then you're
        /// doing it wrong.  This method is for downtime-free deployment and unlike the disable method
        /// doesn't stop the app pool.  A running app pool must be stopped first (presuming the intent of your
        /// action is to stop and disable the app pool).
        /// </remarks>
        void EnableApplicationPool(string applicationPoolName);

        /// <summary>
        /// Disables an application pool in IIS to prevent it from handing out licenses. This happens
        /// by changing the 'Start Automatically' flag from the default value to false.  All application
        /// pools start back up automatically when the IIS service is restarted unless it's manually stopped
        /// IEACH-123
        /// </summary>
        /// <param name="applicationPoolName">The application pool name to disable</param>
        void DisableApplicationPool(string applicationPoolName);

        /// <summary>
        /// Starts up the applicaiton pools in a ECSM package
        /// </summary>
        /// <param name="applicationPoolNames">Names of application pools to be started</param>
        /// <returns>Results indicating whether an application pool was started and/or stopped</returns>
        ApplicationPoolOperationResults Start(IReadOnlyCollection<string> applicationPoolNames);

        /// <summary>
        /// Stops the app pools in a ECSM package
        /// </summary>
        /// <param name="applicationPoolNames">Names of the application pools to be stopped</param>
        /// <param name="warningOnFailure">Indicates if a warning should be output</param>
        /// <returns>Results indicating whether an application pool was started and/or stopped</returns>
        ApplicationPoolOperationResults Stop(IReadOnlyCollection<string> applicationPoolNames, bool warningOnFailure);

        /// <summary>
        /// Recycles the application pools in a EPIC package
        /// </summary>
        /// <param name="applicationPoolNames">Names of the application pools to be recycled</param>
        void Recycle(IReadOnlyCollection<string> applicationPoolNames);

        /// <summary>
        /// Removes the selected application pool from its websites, and all sites it applies to
        /// </summary>
        /// <param name="applicationPoolNames">Names of the application pools to be removed</param>
        void RemoveIfNoApplicationsUsing(IReadOnlyCollection<string> applicationPoolNames);

        /// <summary>
        /// Gets the application pool's user's security identifier.
        /// </summary>
        /// <param name="applicationPoolIdentityType">the app pool identity type</param>
        /// <returns>an encapsulated identity reference</returns>
        EncapsulatedIdentityReference GetApplicationPoolUser(ProcessModelIdentityType applicationPoolIdentityType);

        /// <summary>
        /// Gets the user encapsulated identity reference
        /// </summary>
        /// <param name="applicationPoolIdentityType">the app pool identity type</param>
        /// <param name="userName">The custom user name</param>
        /// <returns>an encapsulated identity reference</returns>
        EncapsulatedIdentityReference GetApplicationPoolUser(ProcessModelIdentityType applicationPoolIdentityType, string userName);
    }
}
