using System;
using System.IO;
using System.Text;
using Epic.Release.Diagnostics;
using Epic.Release.Deployment.Package.Cryptography;
using Epic.Release.IO;

namespace Epic.Release.Deployment.Package
{
    /// <summary>
    /// Provides functionality to extract Epic Deployment Packages. 
    /// </summary>
    class InlineXmlHeaderPackageExtractor : AutomationObservableBase, IPackageExtractor
    {
        /// <summary>
        /// This marker line must open the file and also closes the header. The comparison is exact
        /// and case-sensitive over the whole line.
        /// </summary>
        const string BREAK = "*E*P*I*C*****P*C*K*G*";
        
        /// <summary>
        /// Attempts to decrypt an Epic Deployment Package.
        /// </summary>
        /// <param name="source">The full path to the source Epic Deployment Package file that is to be decrypted.</param>
        /// <param name="destination">The full path to which to save the decrypted Epic Deployment Package.</param>
        /// <returns>A value indicating whether the source Epic Deployment Package was decrypted to the destination.</returns>
        public bool TryDecryptEpicPackage(string source, string destination)
        {
            try
            {
                // Any earlier output is removed first. If it cannot be deleted, decryption is not
                // attempted.
                if (!FileSystemOperations.RobustDeleteFile(destination))
                {
                    return false;
                }

                // Creates the destination folder if needed. An existing folder is left as it is.
                Directory.CreateDirectory(Path.GetDirectoryName(destination));

                return NotReallyCryptoCryptoProvider.Decrypt(source, destination);
            }
            catch (Exception ex)
            {
                // Every failure, including a destination with no parent folder, is reduced to
                // false. The exception only reaches OnDebug.
                OnDebug(ex);
                return false;
            }
        }

        /// <summary>
        /// Parses the header of the Epic Deployment Package.
        /// </summary>
        /// <param name="source">The full path to the Epic Deployment Package from which to parse the header.</param>
        /// <returns>A <see cref="String" /> value containing the raw XML for the header.</returns>
        public string GetHeader(string source)
        {
            try
            {
                using (StreamReader sr = new StreamReader(source))
                {
                    StringBuilder headerBuilder = new StringBuilder();

                    string line = sr.ReadLine();

                    // An empty file gives a null first line, and this call then throws. The catch
                    // below still turns that into an empty header.
                    if (!line.Equals(BREAK))
                    {
                        return string.Empty;
                    }

                    // If no closing marker is found, the rest of the file is taken as header.
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.Equals(BREAK))
                        {
                            break;
                        }

                        // AppendLine uses Environment.NewLine whatever the file used, and also
                        // ends the last header line with it.
                        headerBuilder.AppendLine(line);
                    }

                    return headerBuilder.ToString();
                }
            }
            catch (Exception ex)
            {
                OnDebug(ex);
                return string.Empty;
            }
        }
    }
}
