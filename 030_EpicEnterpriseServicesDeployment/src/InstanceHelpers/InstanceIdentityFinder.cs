/*
 * Resolves the Windows account that a named instance runs under, as a Windows service or as an IIS
 * application pool, into an EncapsulatedIdentityReference, and reports whether that account is
 * local. Built-in identities map straight to well-known SIDs; any other account goes through
 * GetSecurityIdentifier, which looks up its SID and reports lookup problems as debug and warning
 * events.
 */
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.Release.Security;
using Microsoft.Web.Administration;
using System;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    internal class InstanceIdentityFinder : Release.Diagnostics.AutomationObservableBase
    {
        private readonly string _instanceName;

        public InstanceIdentityFinder(string instanceName)
        {
            // Null, empty and whitespace-only names all throw here, before any lookup.
            if (string.IsNullOrWhiteSpace(instanceName))
            {
                throw new ArgumentException("'instanceName' cannot be null or whitespace.", "instanceName");
            }

            _instanceName = instanceName;
        }

        public EncapsulatedIdentityReference GetServiceSid(out bool isLocalAccount)
        {
            // The service identity is read from the 32-bit registry view and translated before it
            // is compared.
            var accountName = WindowsServiceHelper.GetIdentity(_instanceName, Microsoft.Win32.RegistryView.Registry32);
            accountName = SensitiveRegistryHelper.TranslateServiceAccount(accountName);
            // The comparison ignores case, so "system" also maps to the LocalSystem SID, with
            // isLocalAccount true and no directory lookup.
            if (String.Equals(accountName, "SYSTEM", StringComparison.OrdinalIgnoreCase))
            {
                isLocalAccount = true;
                return EncapsulatedIdentityReference.GetForWellKnownSID("S-1-5-18", "LocalSystem");
            }

            return GetSecurityIdentifier(accountName, out isLocalAccount);
        }

        public EncapsulatedIdentityReference GetAppPoolSid(out bool isLocalAccount)
        {
            using (ServerManager manager = new ServerManager())
            {
                var applicationPool = manager.ApplicationPools[_instanceName];
                // A missing pool, or any identity type other than SpecificUser (such as
                // ApplicationPoolIdentity), yields the IIS_IUSRS group SID and counts as local.
                if (applicationPool == null || applicationPool.ProcessModel.IdentityType != ProcessModelIdentityType.SpecificUser)
                {
                    isLocalAccount = true;
                    return EncapsulatedIdentityReference.GetForWellKnownSID("S-1-5-32-568", "IIS_IUSRS");
                }

                return GetSecurityIdentifier(applicationPool.ProcessModel.UserName, out isLocalAccount);
            }
        }

        private EncapsulatedIdentityReference GetSecurityIdentifier(string accountName, out bool isLocalAccount)
        {
            var ntAccount = AccountNameHelper.ToDomainAndSam(accountName, out string samHost);
                
                //Get the SID of the application pool identity.
                isLocalAccount = AccountNameHelper.IsDomainLocal(samHost);
                Exception lookupEx;
                // Lookup errors come back through lookupEx instead of being thrown; they are
                // logged at debug level only, and owner is still returned.
                var owner = DirectoryServiceHelper.DomainAndSamToEncapsulatedSid(accountName, ntAccount, samHost, out lookupEx);
                if (lookupEx != null)
                {
                    OnDebug(lookupEx);
                }
                // An untranslatable SID raises a warning but does not stop the method; the
                // reference is returned as is.
                if (owner.Translatable == IdentityReferenceTranslatableStatus.Untranslatable)
                {
                    OnWarning($"The SID for account {owner} could not be found.  The NTAccount will be used as a fallback mechanism");
                }

            return owner;
        }
    }
}
