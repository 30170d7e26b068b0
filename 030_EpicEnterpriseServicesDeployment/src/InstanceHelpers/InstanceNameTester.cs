/*
 * Checks a proposed instance name before it is used, returning false on the first rule it breaks
 * and reporting the reason through OnVerbose. The checks run from cheapest to most costly:
 * characters, then length, then, only when the caller asks, a query for an existing service of
 * that name. That last check builds an InstanceServiceHelper from the two factories passed to the
 * constructor and reads its answer inside a subscription on this observable object.
 */
using System;
using System.Text.RegularExpressions;
using Epic.Release.Diagnostics;
using Epic.Release.Service;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    internal class InstanceNameTester : AutomationObservableBase
    {
        public InstanceNameTester(string fullVersionIndependentInstanceName, ExtendedServiceControllerFactory factory,
            InstanceServiceHelperFactory serviceHelperFactory)
        {
            if (string.IsNullOrEmpty(fullVersionIndependentInstanceName))
            {
                throw new ArgumentNullException("fullVersionIndependentInstanceName");
            }
            if (factory == null)
            {
                throw new ArgumentNullException("factory");
            }
            if (serviceHelperFactory == null)
            {
                throw new ArgumentNullException("serviceHelperFactory");
            }

            _instanceName = fullVersionIndependentInstanceName;
            _serviceControllerFactory = factory;
            _serviceHelperFactory = serviceHelperFactory;
        }

        /// <summary>
        /// Returns true only if every enabled check passes; pass checkServiceExist as false to
        /// validate the text alone without querying for a service.
        /// </summary>
        internal virtual bool Run(bool checkServiceExist)
        {
            if (HasInvalidCharacters(_instanceName))
            {
                OnVerbose("Instance name \"" + _instanceName + "\" has invalid characters.");
                return false;
            }

            // The limit is inclusive: an 80-character name passes and an 81-character name is
            // rejected.
            if (_instanceName.Length > MaximumInstanceNameLength)
            {
                OnVerbose(string.Format(
                    "Instance name must be shorter than {0} characters, but \"{1}\" is {2} characters.",
                    MaximumInstanceNameLength, _instanceName, _instanceName.Length));
                return false;
            }

            if (checkServiceExist && DoesServiceExist(_instanceName))
            {
                OnVerbose("A service with name \"" + _instanceName + "\" already exists.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true when any single character falls outside the class of word characters,
        /// hyphen, underscore and apostrophe, so "Prod Instance" fails on its space while
        /// "Prod-Instance_2" passes.
        /// </summary>
        private bool HasInvalidCharacters(string instanceName)
        {
            // \w is a word char, from the regex docs
            // The ECMAScript-compliant behavior of \w is equivalent to [a-zA-Z_0-9].
            // Note that this does not seem to include all Unicode national and local language characters
            return Regex.IsMatch(instanceName, @"[^'\w'_'\-'_'_']");
        }

        /// <summary>
        /// A new helper is created for each query, and the using block disposes the subscription
        /// from SubscribeTo once DoesServiceExist returns, even if it throws.
        /// </summary>
        private bool DoesServiceExist(string instanceName)
        {
            InstanceServiceHelper instanceHelper = _serviceHelperFactory.Create(instanceName, _serviceControllerFactory);
            using (SubscribeTo(instanceHelper))
            {
                return instanceHelper.DoesServiceExist();
            }
        }

        private readonly string _instanceName;
        private readonly ExtendedServiceControllerFactory _serviceControllerFactory;
        private readonly InstanceServiceHelperFactory _serviceHelperFactory;

        private const int MaximumInstanceNameLength = 80;
    }
}
