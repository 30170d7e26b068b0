/*
 * Fetches an ECF single sign-on key for an environment by running an operational database command,
 * keeping one OdbValueCache per environment id in a process-wide concurrent dictionary. GetSsoData
 * picks that environment's cache and passes it a connection factory. GetSsoDataFromEnvironment,
 * the function each cache is built with, runs the command on a connection. Failures never leave as
 * exceptions: connection, lookup and command errors all become a ParsedSsoKeyResponse whose Status
 * names the outcome.
 */
namespace Epic.CommunityAccess.WebCorps.Administration.OperationalDatabase
{
    using System;
    using System.Collections.Concurrent;
    using System.Linq;
    using Epic.Release.Communication.OperationalDatabase;
    using Epic.Release.Communication.OperationalDatabase.Caching;

    /// <summary>
    /// Class that provides ECF Sso key data from the environment specified.
    /// </summary>
    public static class EpicCareLinkSsoDataProvider
    {
        private const string GetOrGenerateSSOKeyEcfCommand = "Epic.CommunityAccess.ProviderPortal.Authentication.GetOrGenerateLinkSsoKey";

        /// <summary>
        /// Shared by all callers and threads, keyed by environment id so each environment has its
        /// own cache.
        /// </summary>
        private static readonly ConcurrentDictionary<int, OdbValueCache<ParsedSsoKeyResponse>>
            environmentValueCaches = new ConcurrentDictionary<int, OdbValueCache<ParsedSsoKeyResponse>>();

        /// <summary>
        /// Gets the SSO data from the environment.
        /// </summary>
        /// <param name="environmentId">The environment Id.</param>
        /// <param name="connectionData">The connection data for the ODB login.</param>
        /// <returns>SSO Data from the environment.</returns>
        public static ParsedSsoKeyResponse GetSsoData(
            int environmentId,
            EnvironmentLoginConnectionData connectionData)
        {
            OdbValueCache<ParsedSsoKeyResponse> cache = GetValueCache(environmentId);
            try
            {
                // Any exception raised while getting the value is reported as
                // EnvironmentConnectionFailed with no message.
                return cache.GetValue(GetOdbConnectionFactory(connectionData));
            }
            catch (Exception)
            {
                return new ParsedSsoKeyResponse()
                {
                    Status = ECLinkStatus.EnvironmentConnectionFailed
                };
            }
        }

        /// <summary>
        /// Gets the SSO data from the environment specified.
        /// </summary>
        /// <param name="odbConnection">The ODB connection for the environment.</param>
        /// <returns>SSO Data from the environment.</returns>
        private static ParsedSsoKeyResponse GetSsoDataFromEnvironment(IOdbConnection odbConnection)
        {
            // Null arrives when the delegate from GetOdbConnectionFactory caught a failure in
            // Create.
            if (odbConnection == null)
            {
                return new ParsedSsoKeyResponse()
                {
                    Status = ECLinkStatus.EnvironmentConnectionFailed
                };
            }

            try
            {
                IOdbCommand<SsoKeyResponse> command = odbConnection.CreateCommand<SsoKeyResponse>(GetOrGenerateSSOKeyEcfCommand);
                command.Execute();

                // The constructor parses Code with int.Parse, so Code "1" gives Success, while a
                // non-numeric code throws FormatException, which the catch below reports as Error
                // with that exception's message.
                return new ParsedSsoKeyResponse(command.Response);
            }
            catch (Exception e)
            {
                if (e.IsCommandExistsException())
                {
                    // This may happen if a PP is trying to use ECL.
                    return new ParsedSsoKeyResponse()
                    {
                        Status = ECLinkStatus.CommandNotFound
                    };
                }

                // Other failures keep the exception text in Message so callers can show it.
                return new ParsedSsoKeyResponse()
                {
                    Status = ECLinkStatus.Error,
                    Message = e.Message
                };
            }
        }

        private static OdbValueCache<ParsedSsoKeyResponse> GetValueCache(int environmentId)
        {
            // GetOrAdd with a value builds a new cache on every call, but only the first one
            // stored for an id is kept and returned. Each cache is built with a 15-second span and
            // GetSsoDataFromEnvironment.
            return environmentValueCaches.GetOrAdd(
                environmentId,
                new OdbValueCache<ParsedSsoKeyResponse>(
                    TimeSpan.FromSeconds(15),
                    GetSsoDataFromEnvironment));
        }

        private static Func<IOdbConnection> GetOdbConnectionFactory(EnvironmentLoginConnectionData connectionData)
        {
            // The returned delegate captures this factory and connectionData, so every invocation
            // calls Create again.
            ILoggedInOdbConnectionFactory odbConnectionFactory = new DefaultLoggedInOdbConnectionFactory();
            return () =>
            {
                try
                {
                    return odbConnectionFactory.Create(connectionData);
                }
                catch (Exception)
                {
                    // Swallowing the exception turns a login failure into a null connection, which
                    // GetSsoDataFromEnvironment maps to EnvironmentConnectionFailed.
                    return null;
                }
            };
        }
    }
}
