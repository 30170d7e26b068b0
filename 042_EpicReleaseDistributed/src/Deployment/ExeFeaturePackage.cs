using System;
using System.Collections.Generic;
using Epic.Release.Administration.Web;
using Epic.Release.Deployment;
using Epic.Release.Distributed.Actions.IO;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Security;
using Epic.Release.Service;
using Epic.Release.Threading.Processes;

namespace Epic.Release.Distributed.Deployment
{
    /// <summary>
    /// Deployment package for fat executables.
    /// </summary>
    public class ExeFeaturePackage : FeaturePackageBase
    {
        /// <summary>
        /// Configuration for this package
        /// </summary>
        private readonly IExeFeaturePackageConfiguration _configuration;

        /// <summary>
        /// The processRunner
        /// </summary>
        private readonly IProcessRunner _processRunner;

        /// <summary>
        /// The ExeHelper.
        /// </summary>
        private readonly IExeHelper _exeHelper;

        /// <summary>
        /// Defines if the Exe deployment can be done without downtime
        /// </summary>
        private readonly Boolean _isDowntimeTolerant;

        /// <summary>
        /// The IIS operations
        /// </summary>
        private readonly IIisOperations _iisOperations;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExeFeaturePackage"/> class.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        public ExeFeaturePackage(IExeFeaturePackageConfiguration configuration)
            : this(configuration, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExeFeaturePackage"/> class.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <param name="isDowntimeTolerant">if the software is downtime tolerant.</param>
        public ExeFeaturePackage(IExeFeaturePackageConfiguration configuration, Boolean isDowntimeTolerant)
            : this(
                configuration,
                new ProcessRunner(),
                new ExeHelper(),
                new IisOperations(() => new ServerManagerAdapter()),
                isDowntimeTolerant)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExeFeaturePackage"/> class.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        internal ExeFeaturePackage(
            IExeFeaturePackageConfiguration configuration,
            IProcessRunner processRunner,
            IExeHelper exeHelper,
            IIisOperations iisOperations,
            Boolean isDowntimeTolerant)
            : base(configuration)
        {
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            _processRunner = processRunner ?? throw new ArgumentNullException(nameof(processRunner));
            _exeHelper = exeHelper ?? throw new ArgumentNullException(nameof(exeHelper));
            _iisOperations = iisOperations ?? throw new ArgumentNullException(nameof(iisOperations));
            _isDowntimeTolerant = isDowntimeTolerant;
        }

        /// <inheritdoc />
        protected override string GetStringRepresentation()
        {
            return $"Installing {_configuration.FileName}";
        }

        /// <summary>
        /// Every failure during install is reported through OnError and logged at debug level,
        /// never rethrown, so callers must check the reported errors rather than rely on an
        /// exception.
        /// </summary>
        protected override void InstallInternal(Boolean whatIf, Boolean isRepair)
        {
            try
            {
                // The file is located even in what-if mode, so its path can still be used to build
                // the command line.
                var downloadedPackage = GetDownloadedFile();

                if (!whatIf)
                {
                    // The hash check happens before the process starts; if it throws, the catch
                    // below reports it and the executable is not run.
                    ValidatePackage(downloadedPackage);
                }

                var allParameters = GetAllParameters();

                // Parameters are joined with single spaces and no added quoting, so ["/quiet",
                // "/norestart"] becomes "/quiet /norestart". A timeout of 600 seconds gives a
                // ten-minute limit.
                var input = new ProcessRunnerInput(downloadedPackage.FullName)
                {
                    CommandArgs = String.Join(" ", allParameters),
                    Timeout = TimeSpan.FromSeconds(_configuration.ProcessTimeoutInSeconds)
                };

                // The subscription stays open until the run finishes, so events raised during the
                // run are forwarded.
                using (SubscribeTo(_processRunner))
                {
                    if (!whatIf)
                    {
                        // Wait blocks until the process task ends, and a task failure surfaces as
                        // an AggregateException that the catch below reports.
                        _processRunner.RunAsync(input).Wait();
                    }
                }

                // The IIS reset is only reached after the process run has returned without
                // throwing.
                if (_configuration.ShouldResetIis)
                {
                    // Packages built with the single-argument constructor are not downtime
                    // tolerant, so they only warn and never reset IIS.
                    if (!_isDowntimeTolerant)
                    {
                        OnWarning(
                            "This action requires IIS to be reset but the action is not downtime tolerant. "
                            + "A manual reset of IIS may need to be performed for changes to take effect.");
                    }
                    else if (!whatIf)
                    {
                        OnVerbose("Resetting IIS");

                        using (SubscribeTo(_iisOperations))
                        {
                            _iisOperations.ResetIis(new ExtendedServiceControllerFactory());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The error is reported first, and the full exception goes to debug output for
                // diagnosis.
                OnError(new ExeFeatureInstallerErrorData(e));
                OnDebug(e);
            }
        }

        /// <inheritdoc />
        /// <remarks>Executables are not rolled back. This method will throw a <see cref="NotSupportedException"/></remarks>
        protected override void UninstallInternal(Boolean whatIf)
        {
            // Executables are never rolled back, so any uninstall request fails here.
            throw new NotSupportedException("Uninstalling this package is not supported");
        }

        /// <summary>
        /// Gets the downloaded file.
        /// </summary>
        protected virtual IFileInfo GetDownloadedFile()
        {
            // The helper's events are forwarded only while this call runs, and the subscription is
            // disposed on return.
            using (SubscribeTo(_exeHelper))
            {
                return _exeHelper.GetDownloadedFile(_configuration.FileName, _configuration.FileHash);
            }
        }

        /// <summary>
        /// Validates the package.
        /// </summary>
        /// <param name="destinationFile">The destination file.</param>
        protected virtual void ValidatePackage(IFileInfo destinationFile)
        {
            using (SubscribeTo(_exeHelper))
            {
                _exeHelper.ValidateHash(destinationFile, new HashAlgorithmValuePair(_configuration.HashAlgorithm,_configuration.FileHash));
            }
        }

        /// <summary>
        /// Gets all parameters including the configured static argument and the deployment id.
        /// </summary>
        /// <returns>All parameters including the configured static argument and the deployment id.</returns>
        private IReadOnlyList<String> GetAllParameters()
        {
            using (SubscribeTo(_exeHelper))
            {
                return _exeHelper.GetAllParameters(_configuration.StaticArguments, _configuration.DynamicArguments);
            }
        }
    }
}
