/*
 * Builds an encrypted access token for this client. Each call makes a fresh 64-byte random
 * challenge and puts it, with the client GUID, version, host name, source revision, encrypted IV
 * and cached image info, into AccessRequestTokenData. That data is encrypted with the
 * "KuiperPublicKey" value read from the registry module. The challenge of the latest call is kept
 * in LatestChallenge. The parameterless constructor gets its context from ClientContextFactory and
 * its image info accessor from that context's registry module.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Epic.Release.Data;
using Epic.Release.Distributed.RunContext.Settings;

namespace Epic.Release.Distributed.OAuth2
{
    internal class AuthenticationTokenGenerator
    {
        internal AuthenticationTokenGenerator() : this(ClientContextFactory.GetClientContext()) { }

        private AuthenticationTokenGenerator(IClientContext context) : this(context, ImageInfo.GetDataAccessor(context.RegistryModule)) { }

        internal AuthenticationTokenGenerator(
            IClientContext context,
            DataAccessor<ImageInfo> imageInfoAccessor)
        {
            if (imageInfoAccessor == null)
            {
                throw new ArgumentNullException(nameof(imageInfoAccessor));
            }

            _context = context ?? throw new ArgumentNullException(nameof(context));
            // Load runs only on the first GenerateAsync; later calls reuse the loaded ImageInfo.
            _imageInfo = new Lazy<ImageInfo>(imageInfoAccessor.Load);
        }

        internal byte[] LatestChallenge { get; private set; }

        /// <summary>
        /// Gets imageInfo from a memory cache of imageInfo.
        /// </summary>
        private ImageInfo ImageInfo => _imageInfo.Value;

        internal async Task<AccessToken> GenerateAsync()
        {
            var challenge = GenerateRandomBytes64();

            var data = new AccessRequestTokenData
            {
                ClientGuid = _context.ClientGuid,
                ClientVersion = _context.Version,
                ClientHostname = await _context.HostnameAsync,
                SourceRevision = _context.RegistryModule.SourceRevision,
                Challenge = challenge,
                EncryptedIV = _context.SecurityModule.GetEncryptedIV(),
                ImageInfo = ImageInfo,
            };

            // Set only after the host name await succeeds, so a failure there leaves the previous
            // challenge. It is set before encryption, so an Encrypt failure still replaces it.
            LatestChallenge = challenge;
#pragma warning disable 618
            // AccessRequestTokenData uses AccessTokenEncryptionHelper.Encrypt.
            return AccessTokenEncryptionHelper.Encrypt(data, _context.RegistryModule.ReadEncryptedValue<byte[]>("KuiperPublicKey"));
#pragma warning restore 618
        }

        internal static byte[] GenerateRandomBytes64()
        {
            return GenerateRandomBytes(64);
        }

        private static byte[] GenerateRandomBytes(int totalBytes)
        {
            // A new SecureRandom is created on each call; no generator is shared between calls.
            IRandom randomByteGenerator = new SecureRandom();
            return randomByteGenerator.Get(totalBytes);
        }

        private readonly IClientContext _context;
        private readonly Lazy<ImageInfo> _imageInfo;
    }
}
