using Epic.Release.Diagnostics;
using Epic.Release.Distributed.OAuth2;
using Epic.Release.Distributed.Registry;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Epic.Release.Distributed.OpenTelemetry
{
    /// <summary>
    /// A writer that calls DPAPI to encrypt the token to be put on disk.
    /// </summary>
    public class CloudServiceAccessTokenFileWriter : AutomationObservableBase, IAccessTokenFileWriter
    {
        /// <summary>
        /// Written unencrypted when no token is available, so that a file always exists at the
        /// expected path.
        /// </summary>
        private const string TokenPlaceholder = "<token>";
        private static readonly Encoding TextEncoding = Encoding.UTF8;
        private readonly IRegistryModule _registryModule;

        internal CloudServiceAccessTokenFileWriter(IRegistryModule registryModule)
        {
            _registryModule = registryModule ?? throw new ArgumentNullException(nameof(registryModule));
        }

        /// <summary>
        /// Initializes a new instance of this <see cref="CloudServiceAccessTokenFileWriter" /> class
        /// </summary>
        public CloudServiceAccessTokenFileWriter() : this(ClientContextFactory.GetClientContext().RegistryModule)
        {
        }

        /// <inheritdoc />
        public void WriteTokenToFile(AccessToken accessToken, string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(filePath));
            }

            // Expanded once up front, so that every later check and write uses the resolved path,
            // e.g. with %ProgramData% replaced.
            filePath = Environment.ExpandEnvironmentVariables(filePath);

            // With no usable token, an existing file is never replaced. Only a missing file gets
            // the placeholder, and either way the file is made hidden.
            if (accessToken == null || (accessToken.Data == null && accessToken.Key == null))
            {
                if (!File.Exists(filePath))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                    WriteBytesToFile(filePath, TextEncoding.GetBytes(TokenPlaceholder));
                    OnVerbose("Placeholder token file created");          
                }
                
                SetFileAttributes(filePath);
                return;
            }
    
            // The token arrives encrypted with a key read from the registry. It is decrypted here
            // only so it can be re-encrypted with machine-scope DPAPI.
            var unencryptedToken =
                AccessTokenEncryptionHelper.Decrypt<string>(accessToken,
                    _registryModule.ReadEncryptedValue<byte[]>("PrivateKey"));
            var unencryptedTokenBytes = TextEncoding.GetBytes(unencryptedToken);

            if (File.Exists(filePath))
            {
                // Token already exists
                // determine if we should update

                byte[] existingTokenBytes;

                // FileShare.None blocks other readers and writers for as long as the stream is
                // open.
                using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    existingTokenBytes = new byte[fileStream.Length];
                    fileStream.Read(existingTokenBytes, 0, existingTokenBytes.Length);
                }

                // A placeholder, or a file protected on another machine, fails to unprotect. It is
                // then overwritten below.
                try
                {
                    // use DPAPI to decrypt existing token.
                    var existingUnencryptedTokenBytes = ProtectedData.Unprotect(existingTokenBytes, null,
                        DataProtectionScope.LocalMachine);

                    // if tokens are the same, we don't need to update the token
                    if (existingUnencryptedTokenBytes.SequenceEqual(unencryptedTokenBytes))
                    {
                        OnDebug("The access token file already contains the current token");
                        return;
                    }
                }
                catch (CryptographicException)
                {
                    // don't worry about this exception, if the file was encrypted with a different key then an
                    // exception is expected and we move on
                    // if it failed to decrypt with the key being used it needs to be overwritten
                }

                // The file is deleted before the rewrite, so the new file is created fresh.
                var fileInfo = new FileInfo(filePath);
                fileInfo.Delete();
            }
            else

            {
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            }


            // encrypt the unencrypted token
            var encryptedTokenBytes = ProtectedData.Protect(unencryptedTokenBytes, null, DataProtectionScope.LocalMachine);

            // Only data protected with LocalMachine scope on this machine can be unprotected here.
            // A copy of the file taken to another machine cannot be read.
            WriteBytesToFile(filePath, encryptedTokenBytes);
            
            SetFileAttributes(filePath);
        }

        private static void WriteBytesToFile(string filePath, byte[] token)
        {
            // FileMode.Create truncates an existing file, so no stale bytes remain after a shorter
            // write.
            using (var fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                fileStream.Write(token, 0, token.Length);
            }
        }

        private static void SetFileAttributes(string filePath)
        {
            // Adds Hidden and keeps every attribute the file already has.
            File.SetAttributes(filePath, File.GetAttributes(filePath) | FileAttributes.Hidden);
        }
    }
}
