/*
 * Returns a registration token for an environment through a per-environment cache that subclasses
 * supply. GetOrGenerateRegistrationToken gives the cache a factory that opens a logged-in
 * connection. If the cache yields null, it returns the token that
 * OAuth2TokenManagementHelper.GetTokenForExceptionCase builds from an explanatory exception, so
 * callers get a token object instead of null.
 */
using System;
using Epic.Release.Communication.OperationalDatabase.Caching;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2.TokenCacher
{
    /// <summary>
    /// Class to handle cached registration tokens.
    /// </summary>
    public abstract class OAuth2TokenCacher
    {
        private readonly IOAuth2ConnectionGenerator _connectionGenerator;

        public OAuth2TokenCacher(): this(new OAuth2ConnectionGenerator(OdbConnectionWrapper.GetConnection))
        {
        }

        internal OAuth2TokenCacher(IOAuth2ConnectionGenerator connectionGenerator)
        {
            _connectionGenerator = connectionGenerator ??
                                  throw new ArgumentNullException(nameof(connectionGenerator));
        }

        protected abstract OdbValueCache<OAuth2RegistrationToken> GetValueCache(int environmentId);
        protected abstract OAuth2RegistrationToken GetOrGenerateRegistrationTokenFromDb(IOdbConnection odbConnection);

        public OAuth2RegistrationToken GetOrGenerateRegistrationToken(IOAuth2RegistrationActionInput input)
        {
            var cache = GetValueCache(input.EnvironmentId);

            // The factory runs only if the cache invokes it; nothing here disposes the connection
            // it opens.
            return cache.GetValue(() => _connectionGenerator.ConnectToEnvironmentAndLogin(input))
                   ?? OAuth2TokenManagementHelper.GetTokenForExceptionCase(new Exception("The cached OAuth2 registration token is null. This is likely caused by an issue connecting to the environment, and should resolve on its own once the environment is accessible again."));
        }
    }
}
