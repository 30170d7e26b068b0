using Epic.EnterpriseMonitoring.ApplicationData;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace Epic.EnterpriseMonitoring
{
    /// <summary>
    /// Provides utility methods to determine data filer registration information associated to a machine
    /// as well as registration and deregistration.
    /// </summary>
    public class DataFilerRegistrationHelper : IDataFilerRegistrationHelper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataFilerRegistrationHelper"/> class.
        /// </summary>
        /// <param name="fileWrapper">File wrapper for file system operations.</param>
        public DataFilerRegistrationHelper(IFileWrapper fileWrapper)
        {
            this._fileWrapper = fileWrapper ?? throw new ArgumentNullException(nameof(fileWrapper));
        }

        // Registration keys are stored in the filesystem under ProgramData\Epic\SystemPulse.
        // Each Data Filer gets its own subdirectory, named by the SHA256 hash of its normalized URL.

        /// <summary>
        /// Name of the file containing the registration key, as stored in the registration directory.
        /// </summary>
        private const string RegistrationKeyFileName = "registration.key";

        /// <summary>
        /// Name of the file containing the hash of the registration key, as stored in the registration directory.
        /// </summary>
        private const string KeyHashFileName = "key.hash";

        /// <summary>
        /// Name of the file containing the client ID, as stored in the registration directory.
        /// </summary>
        private const string ClientIdFileName = "clientId.bin";

        /// <summary>
        /// Name of the file containing the HMAC key, as stored in the registration directory. 
        /// </summary>
        private const string HmacKeyFileName = "hmac.key";

        /// <summary>
        /// Global named mutex that serializes writes to Data Filer registration keys across processes.
        /// The Global\ prefix makes the mutex visible across sessions.
        /// </summary>
        private const string RegistrationKeyMutexName = @"Global\Epic.SystemPulse.RegistrationKeyWrite";

        private readonly IFileWrapper _fileWrapper;

        /// <summary>Resolves the registration directory for a given Data Filer URL (SHA-256 hash of the normalized URL).</summary>
        public string GetRegistrationDirectory(string rawUrl)
        {
            var normalizedUrl = NormalizeUrlForHash(rawUrl);
            var hash = ComputeSha256Hex(normalizedUrl);
            // A blank URL normalizes to empty and hashes to empty; callers treat an empty
            // directory as "not resolvable".
            if (string.IsNullOrEmpty(hash)) return string.Empty;

            var programData = _fileWrapper.GetProgramDataPath();
            return _fileWrapper.CombinePaths(programData, "Epic", "SystemPulse", hash);
        }

        private string NormalizeUrlForHash(string url)
        {
            if (string.IsNullOrWhiteSpace(url)) return string.Empty;

            var normalized = url.Trim();
            // Strip scheme
            var schemeIndex = normalized.IndexOf("://", StringComparison.Ordinal);
            // The +3 skips the "://" itself, leaving host and path.
            if (schemeIndex >= 0)
                normalized = normalized.Substring(schemeIndex + 3);
            // Strip query string
            var queryIndex = normalized.IndexOf('?');
            if (queryIndex >= 0)
                normalized = normalized.Substring(0, queryIndex);
            // Invariant lowercasing also folds path case, so URLs differing only in path case
            // share a directory.
            return normalized.ToLowerInvariant();
        }

        private string ComputeSha256Hex(string input)
        {
            // Empty input returns empty rather than the hash of the empty string; callers rely on
            // this as the failure signal.
            if (string.IsNullOrEmpty(input)) return string.Empty;

            using (var sha256 = SHA256.Create())
            {
                var bytes = sha256.ComputeHash(Encoding.UTF8.GetBytes(input));
                // SHA-256 gives 32 bytes, so the directory name is always 64 uppercase hex
                // characters.
                var hexString = new StringBuilder(bytes.Length * 2);
                foreach (var b in bytes)
                    hexString.AppendFormat("{0:X2}", b);
                return hexString.ToString();
            }
        }

        /// <inheritdoc />
        public void WriteManyRegistrationKeys(string urls, string registrationKeys)
        {
            // URLs and keys are paired by position. For urls "a,b" and keys "k1", "b" pairs with
            // an empty key and is skipped. A null argument throws NullReferenceException.
            string[] urlList = urls.Split(',');
            string[] keyList = registrationKeys.Split(',');

            var registrationKeysList = new List<Tuple<string, string>>();

            for (var i = 0; i < Math.Max(urlList.Length, keyList.Length); i++)
            {
                var url = i < urlList.Length ? urlList[i].Trim() : string.Empty;
                var key = i < keyList.Length ? keyList[i].Trim() : string.Empty;

                registrationKeysList.Add(Tuple.Create(url, key));
            }

            foreach (var registrationKey in registrationKeysList)
            {
                if (!string.IsNullOrWhiteSpace(registrationKey.Item1) && !string.IsNullOrWhiteSpace(registrationKey.Item2))
                {
                    // The return value is ignored, so an unresolvable URL is skipped silently.
                    WriteRegistrationKey(registrationKey.Item1, registrationKey.Item2);
                }
            }
        }

        /// <inheritdoc />
        public bool WriteRegistrationKey(string rawUrl, string registrationKey)
        {
            if (!TryGetRegistrationDir(rawUrl, registrationKey, out var dataFilerKeyDir))
                return false;

            var keyFile = _fileWrapper.CombinePaths(dataFilerKeyDir, RegistrationKeyFileName);

            // The read, compare and write all run under the mutex, so two writers cannot
            // interleave between the check and the write.
            WriteUnderMutex(dataFilerKeyDir, () =>
            {
                if (_fileWrapper.FileExists(keyFile))
                {
                    try
                    {
                        var existing = _fileWrapper.ReadFile(keyFile).Trim();
                        // Both sides are trimmed before the ordinal compare, matching the trimmed
                        // value written below.
                        if (string.Equals(existing, registrationKey.Trim(), StringComparison.Ordinal))
                            return; // already up-to-date
                    }
                    catch (FileNotFoundException)
                    {
                        // Transient race; file missing between check and read — treat as not existing and overwrite.
                    }
                }
                _fileWrapper.WriteFile(keyFile, registrationKey.Trim());
            });

            return true;
        }

        /// <inheritdoc />
        public bool WriteRegistrationKeyIfChanged(string rawUrl, string registrationKey)
        {
            if (!TryGetRegistrationDir(rawUrl, registrationKey, out var dataFilerKeyDir))
                return false;

            var hashFile = _fileWrapper.CombinePaths(dataFilerKeyDir, KeyHashFileName);
            // The stored hash is uppercase hex, which is why the comparison below ignores case.
            var keyHash = ComputeSha256Hex(registrationKey.Trim());

            // This check runs outside the mutex. The write is skipped only when registration.key
            // exists and key.hash matches.
            if (_fileWrapper.FileExists(hashFile) && _fileWrapper.FileExists(_fileWrapper.CombinePaths(dataFilerKeyDir, RegistrationKeyFileName)))
            {
                try
                {
                    var existingHash = _fileWrapper.ReadFile(hashFile).Trim();
                    if (string.Equals(existingHash, keyHash, StringComparison.OrdinalIgnoreCase))
                        return true; // hash matches — skip the file write
                }
                catch (FileNotFoundException)
                {
                    // Transient race; treat as not existing and write both files.
                }
            }

            var registrationKeyFile = _fileWrapper.CombinePaths(dataFilerKeyDir, RegistrationKeyFileName);

            // Write both files so that the next call with an unchanged key finds the stored hash
            // and skips the write.
            WriteUnderMutex(dataFilerKeyDir, () =>
            {
                // The key is written before the hash. If the key write throws, no hash is left
                // claiming the new key is stored.
                _fileWrapper.WriteFile(registrationKeyFile, registrationKey.Trim());
                _fileWrapper.WriteFile(hashFile, keyHash);
            });

            return true;
        }

        /// <summary>
        /// Shared prologue for registration key write methods. Returns false when the inputs are invalid
        /// or the registration directory cannot be computed; the caller must return early in that case.
        /// </summary>
        private bool TryGetRegistrationDir(string rawUrl, string registrationKey, out string dir)
        {
            dir = string.Empty;
            // Whitespace-only URL or key counts as missing; dir stays empty on every false return.
            if (string.IsNullOrWhiteSpace(rawUrl) || string.IsNullOrWhiteSpace(registrationKey))
                return false;
            dir = GetRegistrationDirectory(rawUrl);
            return !string.IsNullOrEmpty(dir);
        }

        /// <summary>
        /// Serializes filesystem writes across processes using the <see cref="RegistrationKeyMutexName"/>
        /// mutex, creating the target directory before running the write action.
        /// </summary>
        private void WriteUnderMutex(string dir, Action writeAction)
        {
            // One machine-wide mutex covers every Data Filer directory. The dir argument only
            // picks which directory to create.
            using (var mutex = new Mutex(false, RegistrationKeyMutexName))
            {
                try
                {
                    // WaitOne has no timeout, so a holder that never releases blocks this call
                    // indefinitely.
                    mutex.WaitOne();
                }
                catch (AbandonedMutexException)
                {
                    // Another process held the mutex and exited without releasing (crash/kill). The mutex
                    // is still acquired by this thread, and the subsequent filesystem write will overwrite
                    // any partially-written prior state. Continue.
                }

                try
                {
                    // Idempotent; required for the first-ever write.
                    _fileWrapper.CreateDirectory(dir);
                    writeAction();
                }
                finally
                {
                    // Released even after AbandonedMutexException, because ownership was acquired
                    // in that case too.
                    mutex.ReleaseMutex();
                }
            }
        }

        /// <inheritdoc />
        public bool TryReadRegistrationKey(string rawUrl, out string registrationKey)
        {
            // The out value is empty on every false return.
            registrationKey = string.Empty;

            var dataFilerKeyDir = GetRegistrationDirectory(rawUrl);
            if (string.IsNullOrEmpty(dataFilerKeyDir))
                return false;

            var keyFile = _fileWrapper.CombinePaths(dataFilerKeyDir, RegistrationKeyFileName);
            if (!_fileWrapper.FileExists(keyFile))
                return false;

            try
            {
                registrationKey = _fileWrapper.ReadFile(keyFile).Trim();
                // A key file containing only whitespace is reported as no key.
                return !string.IsNullOrEmpty(registrationKey);
            }
            catch (FileNotFoundException)
            {
                return false;
            }
        }

        /// <inheritdoc />
        /// <remarks>
        /// Deletes registration.key from the Data Filer key directory for the
        /// matching <paramref name="rawUrl"/>. If the file does not exist, this method is a no-op.
        /// </remarks>
        public void DeleteRegistrationData(string rawUrl)
        {
            if (string.IsNullOrWhiteSpace(rawUrl))
                return;

            var dataFilerKeyDir = GetRegistrationDirectory(rawUrl);
            if (string.IsNullOrEmpty(dataFilerKeyDir))
                return;

            var keyFile = _fileWrapper.CombinePaths(dataFilerKeyDir, RegistrationKeyFileName);
            // Only registration.key is removed. key.hash, clientId.bin and hmac.key remain, so
            // RegistrationDataDefined can still return true afterwards.
            if (_fileWrapper.FileExists(keyFile))
                _fileWrapper.DeleteFile(keyFile);
        }

        /// <inheritdoc />
        /// <remarks>
        /// Returns true if the Data Filer registration
        /// directory contains a registration.key file, or if it contains both clientId.bin
        /// and hmac.key files (HMAC-based registration).
        /// Only checks the filesystem — does not call the Data Filer.
        /// </remarks>
        public bool RegistrationDataDefined(string rawUrl)
        {
            // Read-only, so it does not take the mutex; it can race with a concurrent write.
            var dataFilerKeyDir = GetRegistrationDirectory(rawUrl);
            if (string.IsNullOrEmpty(dataFilerKeyDir))
                return false;

            var keyFile = _fileWrapper.CombinePaths(dataFilerKeyDir, RegistrationKeyFileName);
            if (_fileWrapper.FileExists(keyFile))
                return true;

            // HMAC-based format: clientId.bin + hmac.key instead of registration.key
            var clientIdFile = _fileWrapper.CombinePaths(dataFilerKeyDir, ClientIdFileName);
            var hmacKeyFile = _fileWrapper.CombinePaths(dataFilerKeyDir, HmacKeyFileName);
            // Both HMAC files must exist; either one alone does not count as registered.
            return _fileWrapper.FileExists(clientIdFile) && _fileWrapper.FileExists(hmacKeyFile);
        }
    }
}
