using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Management.Automation;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using Epic.Release.Automation;
using Epic.Release.IO;
using Microsoft.Win32;

namespace DorroRio.Printing.Deployment.Commands
{
    /// <summary>
    /// Cmdlet to export a job from the Epic environment to a downloadable/transferrable epicmeta file
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "EpicMetaFile", RemotingCapability = RemotingCapability.OwnedByCommand)]
    [OutputType(typeof(EpsServiceStatus))]
    public class GetEpicMetaFile : Cmdlet, IModuleAssemblyInitializer
    {
        /// <summary>
        /// OnImport registers this alias when the module loads.
        /// </summary>
        private const string CmdletAlias = "gepicmeta";
        private const string CmdletNoun = "EpicMetaFile";
        /// <summary>
        /// This is the start of the entry name inside the zip. The full name is this prefix, the
        /// first ten JobId characters, an underscore, a UTC timestamp and ".epicmeta".
        /// </summary>
        private const string PackagePrefix = "JobSearchPackage_";
        /// <summary>
        /// GetEpsInstallDirectory reads this key through the 32-bit registry view. It holds one
        /// value per installed version, named "EPS" plus the version.
        /// </summary>
        private const string InstallSubkey = "SOFTWARE\\Wow6432Node\\Epic Systems Corporation\\Install";

        /// <summary>
        /// Cmdlet name
        /// </summary>
        public const string Cmdlet = VerbsCommon.Get + "-" + CmdletNoun;

		/// <summary>
		/// The job id to export
		/// </summary>
		[Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string JobId { get; set; }

        /// <summary>
        /// The environment from which to export the job
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string Environment { get; set; }

        /// <summary>
        /// The version of Epic Print Service being used
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string EpsVersion { get; set; }

		/// <summary>
		/// Epic credentials for the environment being accessed
		/// </summary>
		[Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public PSCredential EpicCredentials { get; set; }

        /// <summary>
        /// Whether to exclude referenced files
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public bool ExcludeReferencedFiles { get; set; }

        /// <summary>
        /// The timeout for the operation
        /// </summary>
		[Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        public TimeSpan Timeout { get; set; }


        /// <summary>
        /// Exports one job per pipeline record. The packer writes a random file in a staging
        /// directory, which is zipped in memory. The output is an EpicMetaFileResult holding the
        /// base64 zip and the package password. Packer failures and timeouts become a failure
        /// result rather than an error record, while exceptions such as a missing install
        /// propagate.
        /// </summary>
        protected override void ProcessRecord()
        {
            var epicMetaFileResult = EpicMetaFileResult.GenericFailure;
            using (var tempDirectory = new StagingDirectory(true))
            {
                // The packer writes both its output file and its TMP files under this directory,
                // so it must exist before the process starts.
                if (!tempDirectory.TempDirectory.Exists)
                {
                    tempDirectory.TempDirectory.Create();
                }
                // A random file name keeps concurrent exports in the same directory from
                // overwriting each other.
                var localFilePath = Path.Combine(tempDirectory.TempDirectory.FullName, new SystemFileSystemOperations().Path.GetRandomFileName());
                // The packer uses this password to encrypt the package, and the caller gets the
                // same password back, because it is needed to open the package.
                var packagePassword = GeneratePassword();
                try
                {
                    int returnCode;
                    string errorMessage;
                    returnCode = RunPrintJobDataPackerProcess(localFilePath, packagePassword, tempDirectory.TempDirectory.FullName, out errorMessage);

                    // If the export was successful, zip the file and return the contents
                    var exitCode = (PackerReturnStatus)returnCode;
                    // Only exit code 0 produces a package. Any other code, including the timeout
                    // code this class sets itself, is passed on with its error text.
                    if (exitCode == PackerReturnStatus.OK)
                    {
                        using (var outFile = new MemoryStream())
                        {
                            // leaveOpen is true because disposing the archive writes the zip's
                            // central directory and must leave outFile readable for ToArray.
                            using (var archive = new ZipArchive(outFile, ZipArchiveMode.Create, true))
                            {
                                // A JobId shorter than ten characters is used whole.
                                // The "fff" part gives the name millisecond resolution.
                                archive.CreateEntryFromFile(localFilePath, PackagePrefix + JobId.Substring(0, Math.Min(10, JobId.Length)) + "_" + DateTime.UtcNow.ToString("yMMddHHmmssfff") + ".epicmeta");
                            }

                            outFile.Flush();
                            outFile.Seek(0, SeekOrigin.Begin);

                            // ToArray copies the whole buffer whatever the stream position is.
                            epicMetaFileResult = EpicMetaFileResult.CreateSuccess(Convert.ToBase64String(outFile.ToArray()), packagePassword);
                        }
                    }
                    else
                    {
                        // errorMessage is the packer's standard error text. GetReadableError can
                        // turn returnCode into a fixed description.
                        epicMetaFileResult = EpicMetaFileResult.CreateFailure(returnCode, errorMessage);
                    }

                }
                finally
                {
                    // Remove any dependency on the FILE.
                    // This is not critical, we will implicitly delete the file when the object goes out of scope
                    try
                    {
                        // Deletion failures are swallowed so they never replace the result or an
                        // exception already in flight.
                        if (File.Exists(localFilePath))
                        {
                            File.Delete(localFilePath);
                        }
                    }
                    catch
                    {

                    }
                }
            }
            // This line is reached only when no exception escaped. Both branches above assign a
            // result, so GenericFailure is never what gets written.
            WriteObject(epicMetaFileResult);
        }

        /// <summary>
        /// Instantiates and configures a process to run the Print Job Data Packer, executes it, and waits until completion.
        /// </summary>
        /// <param name="localFilePath">The path to the file to which the results should be stored locally</param>
        /// <param name="packagePassword">The password that should be used to encrypt the results</param>
        /// <param name="tempDiectory">The temporary directory to use during the process</param>
        /// <param name="errorMessage">A human readable error if the results are something other than 0</param>
        /// <returns>0 on success, an error code on failure</returns>
        private int RunPrintJobDataPackerProcess(string localFilePath, string packagePassword, string tempDiectory, out string errorMessage)
        {
            // Disposing the Process only releases its handle and does not stop a packer that is
            // still running.
            using (var process = GetPackerProcess(tempDiectory))
            {
                // Credentials and the package password reach the packer as JSON on standard input,
                // so they are not part of its command line.
                var input = new DataPackerArguments
                {
                    JobId = JobId,
                    Environment = Environment,
                    EpicUser = EpicCredentials.UserName,
                    EpicPassword = EpicCredentials.GetNetworkCredential().Password,
                    OutputLocation = localFilePath,
                    PackagePassword = packagePassword,
                    NoReferencedFiles = ExcludeReferencedFiles
                };
                process.Start();
                var errorOutput = process.StandardError.ReadToEndAsync();
                var serializer = new DataContractJsonSerializer(typeof(DataPackerArguments));
                // The JSON keys are the DataMember property names of DataPackerArguments, so
                // renaming a property changes what the packer receives.
                serializer.WriteObject(process.StandardInput.BaseStream, input);
                // The newline ends the request, so a packer that reads one line of input sees the
                // complete JSON.
                process.StandardInput.WriteLine();

                // Timeout bounds the whole export. When it expires, the process is killed, its
                // files are removed, and ErrorTimeout is returned.
                if (process.WaitForExit((int)Timeout.TotalMilliseconds))
                {
                    errorMessage = errorOutput.Result;
                    return process.ExitCode;
                }
                else
                {
                    // Kill does not wait for the process to exit, so the deletes below can still
                    // hit files the packer holds. Each such failure is ignored.
                    process.Kill();

                    // Remove the file before returning
                    try
                    {
                        File.Delete(localFilePath);
                    }
                    catch
                    {

                    }

                    // Remove the contents in the temporary directory
                    // This is not critical, we will implicitly delete the file when the object goes out of scope
                    var directoryToDelete = new DirectoryInfo(Path.Combine(tempDiectory, "EPS Troubleshooting", "Data Packer"));

                    // Only files are removed here. The directory tree is left for the staging
                    // directory to clean up.
                    foreach (var filepath in directoryToDelete.Exists ? directoryToDelete.EnumerateFiles("*", SearchOption.AllDirectories) : Enumerable.Empty<FileInfo>())
                    {
                        try
                        {
                            filepath.Delete();
                        }
                        catch
                        {
                        }
                    }

                    // A timeout is reported as a size problem, matching the ErrorTimeout text in
                    // GetReadableError.
                    errorMessage = "Epicmeta package is too large. Try exporting without referenced files.";
                    return (int)PackerReturnStatus.ErrorTimeout;
                }
            }
            
        }

        /// <summary>
        /// Creates a ProcessStartInfo with the specified settings to run the Print Job Data Packer EXE.
        /// </summary>
        /// <param name="tempDirectory">The temporary directory that all temporary items should be written to during this process.</param>
        /// <returns>
        /// A process configured to run the Print Job Data Packer EXE.
        /// </returns>
        private Process GetPackerProcess(string tempDirectory)
        {
            // TMP sends the packer's temporary files into the staging directory. Redirecting
            // standard input and error requires UseShellExecute to be false.
            var process = new Process
            {
                StartInfo =
                {
                    FileName = Path.Combine(GetEpsInstallDirectory(), "PrintJobDataPackerConsole.exe"),
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardError = true,
                    EnvironmentVariables =
                    {
                        ["TMP"] = tempDirectory
                    }
                }
            };
            // The process is returned unstarted. The caller starts it after building the arguments
            // and is responsible for disposing it.
            return process;
        }

        /// <summary>
        /// Gets the EPS installation directory based on the EPS Version provided by the app.
        /// </summary>
        /// <returns>The EPS install directory path</returns>
        /// <exception cref="Exception">Throws exception if the EPS version was not found on server</exception>
        private string GetEpsInstallDirectory()
        {
            string epsInstallDirectory = string.Empty;
            // For example, EpsVersion "N" looks up the registry value named "EPSN".
            var epsVersion = "EPS" + EpsVersion;

            // The 32-bit view is opened explicitly so the lookup behaves the same in a 32-bit or a
            // 64-bit process.
            using (var registryHive = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            {
                using (var epsRegistry = registryHive.OpenSubKey(InstallSubkey))
                {
                    // A missing key or value leaves the directory empty, and that empty result
                    // leads to the exception below.
                    if (epsRegistry != null && epsRegistry.GetValueNames().Contains(epsVersion))
                    {
                        epsInstallDirectory = (string)epsRegistry.GetValue(epsVersion);
                    }
                }
            }
            if (string.IsNullOrEmpty(epsInstallDirectory))
            {
                // This is also thrown when the value exists but holds an empty string.
                throw new Exception("Unable to find installation of Epic Print Service version " + EpsVersion + " on server " + System.Net.Dns.GetHostName() + ".");
            }
            return epsInstallDirectory;
        }

        /// <summary>
        /// Creates an alias just for this cmdlet.
        /// </summary>
        public void OnImport()
        {
            PowerShellHelper.CreateAlias(CmdletAlias, Cmdlet);
        }

        /// <summary>
        /// Gets a brief, human readable description for a given status code.
        /// </summary>
        /// <param name="returnCode">
        /// The status code to process.
        /// </param>
        /// <returns>
        /// A brief, human readable description of the status code.
        /// </returns>
        public static string GetReadableError(int returnCode)
        {
            // Any code outside the enum maps to "Unknown error", including packer codes this class
            // does not define.
            switch ((PackerReturnStatus)returnCode)
            {
                case PackerReturnStatus.OK:
                    // Success has no error text.
                    return string.Empty;
                case PackerReturnStatus.ErrorInvalidArguments:
                    return "One or more arguments are invalid.";
                case PackerReturnStatus.ErrorNoArgumentsProvided:
                    return "No arguments were provided.";
                case PackerReturnStatus.ErrorInvalidJSON:
                    return "JSON request is invalid.";
                case PackerReturnStatus.ErrorUndefinedEnvironment:
                    return "The environment was not defined in the environment configuration.";
                case PackerReturnStatus.ErrorLoadingEnvironments:
                    return "Failed to connect to the environment.";
                case PackerReturnStatus.ErrorLoginFailure:
                    return "Epic credentials are invalid.";
                case PackerReturnStatus.ErrorConnectionFailure:
                    return "Unable to establish connection to the environment.";
                case PackerReturnStatus.ErrorInvalidPassword:
                    return "Password does not meet security requirements.";
                case PackerReturnStatus.ErrorRetrievingData:
                    return "Unable to retrieve epicmeta data from the environment. The data may be corrupt. Try exporting without referenced files.";
                case PackerReturnStatus.ErrorSavingFile:
                    return "Failed to save file on remote server.";
                case PackerReturnStatus.ErrorTimeout:
                    return "Epicmeta is too large. Try exporting without referenced files.";
                default:
                    return "Unknown error";
            }
        }

        /// <summary>
        /// Creates a random and secure, Base64 encoded password with length of 24.
        /// </summary>
        /// <returns>A random password.</returns>
        private static string GeneratePassword()
        {
            // 16 random bytes encode to 24 base64 characters. That is 5 full 3-byte groups plus 1
            // leftover byte, giving 6 groups of 4 characters, with the last group ending in "==".
            var data = new byte[16];
            using (var crypto = new RNGCryptoServiceProvider())
            {
                crypto.GetBytes(data);
            }
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// The codes returned from the Print Job Data Packer EXE.
        /// </summary>
        public enum PackerReturnStatus
        {
            /// <summary>
            /// Exit status code with no errors.
            /// </summary>
            OK = 0,

            /// <summary>
            /// Exit status code indicating one or more arguments required to run the EXE are invalid.
            /// </summary>
            ErrorInvalidArguments = 100,

            /// <summary>
            /// Exit status code indicating no arguments were passed into the EXE.
            /// </summary>
            ErrorNoArgumentsProvided = 110,

            /// <summary>
            /// Exit status code indicating an error with the Input JSON object.
            /// </summary>
            ErrorInvalidJSON = 120,

            /// <summary>
            /// Exit status code indicating the given environment name is not provided in the environments file.
            /// </summary>
            ErrorUndefinedEnvironment = 130,

            /// <summary>
            /// Exit status code indicating there was an issue anonymously loading the environments page.
            /// </summary>
            ErrorLoadingEnvironments = 200,

            /// <summary>
            /// Exit status code indicating there was a problem logging into the environment database.
            /// </summary>
            ErrorLoginFailure = 300,

            /// <summary>
            /// Exit status code indicating there was an issue when attempting to connect to Interconnect.
            /// </summary>
            ErrorConnectionFailure = 350,

            /// <summary>
            /// Exit status code indicating the password provided does not conform to standard security requirments.
            /// </summary>
            ErrorInvalidPassword = 400,

            /// <summary>
            /// Exit status code indicating an error when trying to get the serialized data from interconnect.
            /// </summary>
            ErrorRetrievingData = 500,

            /// <summary>
            /// Exit status code indicating an error with saving the epicmeta file to the output location.
            /// </summary>
            ErrorSavingFile = 600,

            /// <summary>
            /// Exit status code indicating an error with the requested operation taking longer than expected and exceeding the allotted time limit.
            /// </summary>
            ErrorTimeout = 10000

        }

        /// <summary>
        /// A class containing the required parameters for running the Epic Print Job Data Packer.
        /// </summary>
        [DataContract]
        private class DataPackerArguments
        {
            /// <summary>
            /// The Epic User from which the data should be accessed from.
            /// </summary>
            [DataMember]
            public string EpicUser { get; internal set; }

            /// <summary>
            /// The password for the Epic User.
            /// </summary>
            [DataMember]
            public string EpicPassword { get; internal set; }

            /// <summary>
            /// The environment name from which to send the HTTP request to.
            /// </summary>
            [DataMember]
            public string Environment { get; internal set; }

			/// <summary>
			/// The id of the job from which to get the epicmeta file.
			/// </summary>
			[DataMember]
            public string JobId { get; internal set; }

            /// <summary>
            /// The file path for the output.
            /// </summary>
            [DataMember]
            public string OutputLocation { get; internal set; }

            /// <summary>
            /// The password to use to encrypt the epicmeta file.
            /// </summary>
            [DataMember]
            public string PackagePassword { get; internal set; }

            /// <summary>
            /// Whether to exclude referenced files.
            /// </summary>
            [DataMember]
            public bool NoReferencedFiles { get; internal set; }
        }
    }
}
