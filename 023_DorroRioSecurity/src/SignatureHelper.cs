using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using DorroRio.Security.Properties;

namespace DorroRio.Security
{
    /// <summary>
    /// This class helps signing a folder (web application or working files for a setup
    /// project). This signature is used to modify a public key token (as the token
    /// can no longer be computed from the signed assembly)
    /// </summary>
    public static class SignatureHelper
    {
        /// <summary>
        /// Key size in bits for keys made by CreateKeyFile; a signature from such a key is 256
        /// bytes.
        /// </summary>
        private const int KeyLength = 2048;
        private const string UnsignedPublicKeyToken = "";

        /// <summary>
        /// Folder listings and the fixed key in GetSessionHash become bytes through this encoding.
        /// Changing it alters the signed bytes, so every existing folder signature and session hash
        /// would stop matching.
        /// </summary>
        private static readonly Encoding StringEncoding = EncodingHelper.GetEncoding(1252);

        /// <summary>
        /// This name ends in ".signature", which the folder walk does not include. Writing the
        /// signature into the folder therefore does not change the content it covers.
        /// </summary>
        private const string WebApplicationSignatureFile = "Application.signature";
        /// <summary>
        /// This is the only ".info" file taken into the folder hash; the name match ignores case.
        /// </summary>
        private const string WebApplicationInfoFile = "Application.info";

        /// <summary>
        /// Creates a Public/Private Key pair and saves it to a file as a CSP blob, which can be
        /// read with RSACryptoServiceProvider's ImportCspBlob method.
        /// The file should be secured, as it includes the private key.
        /// </summary>
        /// <param name="keyFile">Path to the file, to which the key should be stored.</param>
        public static void CreateKeyFile(string keyFile)
        {
            // A fresh random container name keeps the new key out of any existing named container.
            CspParameters parameters = new CspParameters();
            parameters.KeyContainerName = Guid.NewGuid().ToString();
            byte[] keyInfo;
            using (RSACryptoServiceProvider provider = new RSACryptoServiceProvider(KeyLength, parameters))
            {
                // Passing true exports the private parameters too, so the written blob can sign.
                // It must be read before Clear releases the key.
                keyInfo = provider.ExportCspBlob(true);
                // Turning persistence off before Clear removes the temporary container from the
                // key store instead of leaving the key behind.
                provider.PersistKeyInCsp = false;
                provider.Clear();
            }
            // FileMode.Create overwrites an existing key file.
            using (FileStream wstr = new FileStream(keyFile, FileMode.Create, FileAccess.Write))
            {
                wstr.Write(keyInfo, 0, keyInfo.Length);
            }
        }

        /// <summary>
        /// Signs a file or a folder (example: a web application or working files for a setup project).
        /// </summary>
        /// <param name="fileorFolderToSign">Folder to sign</param>
        /// <param name="keyFile">Key file</param>
        public static void Sign(string fileorFolderToSign, string keyFile)
        {
            byte[] content;
            string signatureFile;
            if (Directory.Exists(fileorFolderToSign))
            {
                // For a folder the signed bytes are the listing of relative paths and file hashes,
                // not the file contents themselves.
                content = GetHashedFolderContent(fileorFolderToSign, "while signing");
                signatureFile = Path.Combine(fileorFolderToSign, WebApplicationSignatureFile);
            }
            else if (File.Exists(fileorFolderToSign))
            {
                content = GetFileContent(fileorFolderToSign);
                // A single file keeps its signature beside it as "<name>.signature".
                signatureFile = fileorFolderToSign + ".signature";
            }
            else
            {
                throw new SignatureValidationException(
                    String.Format(Resources.SignatureHelper_FileOrFolderNotFound, Environment.CurrentDirectory, fileorFolderToSign));
            }

            // Create signature
            byte[] key = GetFileContent(keyFile);
            // The public key blob is stored with the signature, so validation needs no key file.
            byte[] publicKey = GetPublicKey(key);
            byte[] signature = SignData(key, content);

            // Save signature
            ApplicationSignature signatureInfo = new ApplicationSignature();
            signatureInfo.PublicKey = publicKey;
            signatureInfo.Signature = signature;
            XmlDocument doc = new XmlDocument();
            using (MemoryStream memstr = new MemoryStream())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ApplicationSignature));
                // The XML is written with the same serializer type that ValidateSignature reads
                // with, so the ApplicationSignature shape must stay readable on both sides.
                serializer.Serialize(memstr, signatureInfo);
                memstr.Position = 0;
                doc.Load(memstr);
            }
            doc.Save(signatureFile);
        }

        /// <summary>
        /// Validates the signature of a folder (e.g. a web application or working files for a
        /// setup project) or throws an exception if the validation fails.
        /// </summary>
        /// <param name="fileorFolderToVerify">Application folder to verify</param>
        /// <returns>The public key token</returns>
        /// <exception cref="SignatureValidationException">Signature did not match (hashcode)</exception>
        public static string ValidateSignature(string fileorFolderToVerify)
        {
            bool folder;
            string signatureFile;
            if (Directory.Exists(fileorFolderToVerify))
            {
                folder = true;
                signatureFile = Path.Combine(fileorFolderToVerify, WebApplicationSignatureFile);
            }
            else if (File.Exists(fileorFolderToVerify))
            {
                folder = false;
                signatureFile = fileorFolderToVerify + ".signature";
            }
            else
            {
                throw new SignatureValidationException(
                    String.Format(Resources.SignatureHelper_FileOrFolderNotFound, Environment.CurrentDirectory, fileorFolderToVerify));
            }

            XmlSerializer serializer = new XmlSerializer(typeof(ApplicationSignature));

            // Read signature
            ApplicationSignature signatureInfo;
            // Only an IOException, such as a missing signature file, counts as unsigned. A file
            // that exists but cannot be parsed fails with SignatureValidationException. The
            // signature is read before the content, so an unsigned folder is never hashed.
            try
            {
                using (XmlReader reader = XmlReader.Create(signatureFile))
                {
                    signatureInfo = (ApplicationSignature)serializer.Deserialize(reader);
                }
            }
            catch (IOException)
            {
                // in this case we do not have a signature file. This is fine as we allow
                // unsigned folders/files.
                return UnsignedPublicKeyToken;
            }
            catch (Exception ex)
            {
                throw new SignatureValidationException(
                    String.Format(Resources.SignatureHelper_FailedToReadSignatureFile, signatureFile), ex);
            }

            // Read content
            byte[] content;
            // Content is rebuilt with the same helpers Sign used, so the bytes match only if the
            // included files are unchanged.
            if (folder)
            {
                content = GetHashedFolderContent(fileorFolderToVerify, "while validating");
            }
            else
            {
                content = GetFileContent(fileorFolderToVerify);
            }

            // Verify signature
            bool valid = false;
            try
            {
                valid = VerifySignatuare(content, signatureInfo.PublicKey, signatureInfo.Signature);
            }
            catch (Exception ex)
            {
                throw new SignatureValidationException(
                    Resources.SignatureHelper_FailedToValidateSignature, ex);
            }
            // A well-formed signature that does not match means the content changed after signing.
            if (!valid)
            {
                throw new SignatureValidationException(
                    String.Format(Resources.SignatureHelper_FileModified, fileorFolderToVerify));
            }

            // The token comes from the deserialized signature record rather than from the key
            // checked above.
            return signatureInfo.PublicKeyToken;
        }

        /// <summary>
        /// Gets the token (last 8 bytes of the SHA1 hash of the public key, as hexstring)
        /// </summary>
        /// <param name="publicKey">Public key in CAPI 1 format</param>
        /// <returns>Token</returns>
        public static string GetToken(byte[] publicKey)
        {
            // Calculate sha1 hash of the public key used to identify the publisher
            // (not the public key itself)
            byte[] sha1Hash;
            // SHA1 output is 20 bytes, so the token is bytes 12 to 19, giving 16 lowercase hex
            // characters.
            using (SHA1Managed sha1 = new SHA1Managed())
                sha1Hash = sha1.ComputeHash(publicKey);

            // Take last eight bytes as token
            byte[] token = new byte[8];
            for (int i = 0; i < 8; i++)
                token[i] = sha1Hash[i + (sha1Hash.Length - 8)];

            // Convert to hex string
            return BytesToHex(token, 0, token.Length);
        }

        /// <summary>
        /// Generates a session hash from the given keys, which has to be
        /// sent back to the authentication service.
        /// </summary>
        /// <param name="applicationName">The application name, which prefixes the result.</param>
        /// <param name="fixedKey">The fixed key.</param>
        /// <param name="generatedKey">The generated key from the authentication service (hexadecimal).</param>
        /// <param name="sessionKey">The session key (hexadecimal).</param>
        /// <returns>The application name followed by the comma separated hash values.</returns>
        public static string GetSessionHash(string applicationName, string fixedKey, string generatedKey, string sessionKey)
        {
            byte[] hash;
            using (MemoryStream ms = new MemoryStream())
            {
                // The write order (generated key, fixed key, session key) is part of the hash
                // input; reordering changes every result.
                byte[] keyBytes = FromHexString(generatedKey);
                ms.Write(keyBytes, 0, keyBytes.Length);

                byte[] fixedBytes = StringEncoding.GetBytes(fixedKey);
                ms.Write(fixedBytes, 0, fixedBytes.Length);

                byte[] keyBytes2 = FromHexString(sessionKey);
                ms.Write(keyBytes2, 0, keyBytes2.Length);

                // Rewind so ComputeHash reads the stream from the start instead of from its end.
                ms.Position = 0;
                using (SHA1Managed sha1 = new SHA1Managed())
                    hash = sha1.ComputeHash(ms);
            }

            // result = application name + x * [ unsigned 32bit number ] where x = 5 -> 160 bit = sha1-hash
            string result = applicationName;
            // The 20 hash bytes give five big-endian values. When the first four bytes are 12 34
            // 56 78 (hex), the result starts "App,305419896," for an application named "App".
            for (int i = 0; i < hash.Length; i += 4)
                result += "," + ToUnsignedInt(hash, i).ToString();
            return result;
        }

        /// <summary>
        /// Retrieves the content of a file
        /// </summary>
        /// <param name="filename">File to retrieve content from</param>
        /// <returns>Content</returns>
        private static byte[] GetFileContent(string filename)
        {
            // Open file with read-only permissions
            FileStream fstr;
            try
            {
                // FileShare.Read lets other readers open the file but keeps writers out while it
                // is read.
                fstr = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            catch (Exception ex)
            {
                throw new SignatureValidationException(
                    String.Format(Resources.SignatureHelper_FailedToReadFile, filename), ex);
            }

            // Read file
            using (fstr)
            {
                int length = (int)fstr.Length;
                byte[] bytes = new byte[length];
                int bytesRead = 0;
                int offset = 0;
                // Read may return fewer bytes than asked, so the loop runs until the whole length
                // is in. A zero return before that means the file ended early, and it is reported
                // as a read failure.
                while (offset < length)
                {
                    bytesRead = fstr.Read(bytes, offset, length - offset);
                    if (bytesRead == 0)
                    {
                        throw new SignatureValidationException(
                            String.Format(Resources.SignatureHelper_FailedToReadFile, filename));
                    }
                    offset += bytesRead;
                }

                return bytes;
            }
        }

        /// <summary>
        /// Converts a hexadecimal string to an byte array
        /// </summary>
        /// <param name="hex">Hexadecimal string, optionally seperated by dashes</param>
        /// <returns>Converted value</returns>
        private static byte[] FromHexString(string hex)
        {
            if (hex.IndexOf('-') > 0)
            {
                // Remove dashes
                hex = hex.Replace("-", "");
            }

            // An odd length gets a leading zero: "abc" becomes "0abc", giving bytes 0x0A and 0xBC.
            if (((hex.Length % 2) != 0))
            {
                // Add a leading zero
                hex = "0" + hex;
            }

            // Equals hex.Length / 2.
            byte[] res = new byte[(((hex.Length / 2) - 1) + 1)];
            for (int i = 0; (i < hex.Length); i += 2)
            {
                res[(i / 2)] = byte.Parse(hex.Substring(i, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            return res;
        }

        /// <summary>
        /// Converts a byte array to an unsigned 32-Bit integer
        /// </summary>
        /// <param name="bytes">Byte array to convert</param>
        /// <param name="offset">Offset to read from</param>
        /// <returns>32-Bit integer</returns>
        private static uint ToUnsignedInt(byte[] bytes, int offset)
        {
            uint result = 0;
            for (int i = 3; i >= 0; i--)
            {
                // Big-endian: the byte at offset is the most significant, so 12 34 56 78 (hex)
                // gives 0x12345678 = 305419896.
                result += unchecked((uint)bytes[offset + i] << 8 * (3 - i));
            }
            return result;
        }

        /// <summary>
        /// Converts Bytes to Hex
        /// </summary>
        /// <param name="bytes">Bytes</param>
        /// <param name="offset">Offset to read from</param>
        /// <param name="length">Number of bytes to convert</param>
        /// <returns>Hex result as string (lower case)</returns>
        private static string BytesToHex(byte[] bytes, int offset, int length)
        {
            string res = "";
            for (int i = offset; i < offset + length; i++)
                res += bytes[i].ToString("X2");
            // The lowercase output is part of the signed folder listing; changing the case would
            // invalidate existing folder signatures.
            return res.ToLower();
        }

        /// <summary>
        /// Retrieves the public key from a CAPI 1 private key
        /// </summary>
        /// <param name="key">CAPI1 private key</param>
        /// <returns>Public Key</returns>
        private static byte[] GetPublicKey(byte[] key)
        {
            CspParameters parameters = new CspParameters();
            parameters.Flags = CspProviderFlags.UseMachineKeyStore;
            byte[] publicKey;
            using (RSACryptoServiceProvider provider = new RSACryptoServiceProvider(parameters))
            {
                // Persistence is off, so the imported key lives only for this call and no
                // container stays in the machine store.
                provider.PersistKeyInCsp = false;
                provider.ImportCspBlob(key);
                // Passing false exports only the public part, which is what gets stored with the
                // signature.
                publicKey = provider.ExportCspBlob(false);
                provider.PersistKeyInCsp = false;
                provider.Clear();
            }
            return publicKey;
        }

        /// <summary>
        /// Signs data using a CAPI 1 private key, SHA1 will be used as hash algorithm
        /// </summary>
        /// <param name="key">CAPI 1 Key</param>
        /// <param name="data">Data to sign</param>
        /// <returns>Signed Data</returns>
        private static byte[] SignData(byte[] key, byte[] data)
        {
            CspParameters parameters = new CspParameters();
            parameters.Flags = CspProviderFlags.UseMachineKeyStore;
            // SHA1 here must match the hash VerifySignatuare uses, or every check fails.
            using (RSACryptoServiceProvider provider = new RSACryptoServiceProvider(parameters))
            {
                provider.PersistKeyInCsp = false;
                provider.ImportCspBlob(key);

                // Sign the data
                using (SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider())
                    return provider.SignData(data, sha1);
            }
        }

        /// <summary>
        /// Verifies a signature value for a piece of data signed using the SHA1 hash algorithm.
        /// </summary>
        /// <param name="data">Data to use to verify signature</param>
        /// <param name="publicKey">CAPI 1 Public Key used to verify signature</param>
        /// <param name="signature">Signature used to verify signature</param>
        /// <returns>true if the signature is valid; or false if the signature is not valid.</returns>
        private static bool VerifySignatuare(byte[] data, byte[] publicKey, byte[] signature)
        {
            CspParameters parameters = new CspParameters();
            parameters.Flags = CspProviderFlags.UseMachineKeyStore;
            using (RSACryptoServiceProvider provider = new RSACryptoServiceProvider(parameters))
            {
                provider.PersistKeyInCsp = false;
                // Only the public blob from the signature record is imported, and that is enough
                // to verify.
                provider.ImportCspBlob(publicKey);

                using (SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider())
                    return provider.VerifyData(data, sha1, signature);
            }
        }

        private static byte[] GetHashedFolderContent(string baseDirectory, string debugComment)
        {
            // The skip length includes the separator after the base path. For "C:\app" (6
            // characters) it is 7, so "C:\app\bin\a.dll" is listed as "bin\a.dll". This keeps the
            // listing independent of where the folder sits.
            int skipForRelativePath = baseDirectory.Length;
            if (baseDirectory[baseDirectory.Length - 1] != Path.DirectorySeparatorChar &&
                baseDirectory[baseDirectory.Length - 1] != Path.AltDirectorySeparatorChar)
            {
                skipForRelativePath++;
            }

            StringBuilder fileList = new StringBuilder();
            GetHashedFolderContentRecursive(baseDirectory, skipForRelativePath, fileList);

            string result = fileList.ToString();

            return StringEncoding.GetBytes(result);
        }

        private static void GetHashedFolderContentRecursive(string directory, int skipForRelativePath, StringBuilder fileList)
        {
            if (!directory.EndsWith("\\"))
            {
                directory += "\\";
            }
            string[] files = Directory.GetFiles(directory);
            // Sorting files, then subfolders, makes the listing order repeat between signing and
            // validating.
            Array.Sort(files);
            foreach (string file in files)
            {
                // ignore files which do not need verification or are modified at runtime
                string filenameOnly = Path.GetFileName(file);
                string extension = Path.GetExtension(filenameOnly).ToLower();
                bool include;
                // Only the extensions below are hashed; files of any other type can change without
                // breaking the signature.
                switch (extension)
                {
                    case ".ascx":
                    case ".ashx":
                    case ".asmx":
                    case ".asp":
                    case ".aspx":
                    case ".axd":
                    case ".compiled":
                    case ".cs":
                    case ".dll":
                    case ".exe":
                    case ".htm":
                    case ".html":
                    case ".inc":
                    case ".js":
                    case ".rem":
                    case ".rules":
                    case ".shtm":
                    case ".shtml":
                    case ".soap":
                    case ".svc":
                    case ".vb":
                        include = true;
                        break;
                    case ".info":
                        include = string.Compare(filenameOnly, WebApplicationInfoFile, true) == 0;
                        break;
                    default:
                        include = false;
                        break;
                }

                if (include)
                {
                    // Each entry is "<lowercased relative path>#<hex SHA1>" plus
                    // Environment.NewLine. A rename, a content change, or an added or removed
                    // included file all change the signed bytes.
                    fileList.Append(file.Substring(skipForRelativePath).ToLower());
                    fileList.Append('#');
                    fileList.Append(GetFileHash(file));
                    fileList.Append(Environment.NewLine);
                }
            }

            string[] directories = Directory.GetDirectories(directory);
            Array.Sort(directories);
            foreach (string subDirectory in directories)
            {
                DirectoryInfo di = new DirectoryInfo(subDirectory);
                // Hidden folders and App_Data are skipped entirely, together with their
                // subfolders.
                if ((di.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden ||
                    subDirectory.ToLower().EndsWith("\\app_data"))
                {
                    continue;
                }
                GetHashedFolderContentRecursive(subDirectory, skipForRelativePath, fileList);
            }
        }

        /// <summary>
        /// Gets the hash of a file
        /// </summary>
        /// <param name="filename">File to get the file hash from</param>
        /// <returns>Hexadecimal result</returns>
        private static string GetFileHash(string filename)
        {
            byte[] content = GetFileContent(filename);
            byte[] hash;
            using (SHA1Managed sha1 = new SHA1Managed())
                hash = sha1.ComputeHash(content, 0, content.Length);
            return BytesToHex(hash, 0, hash.Length);
        }
    }
}
