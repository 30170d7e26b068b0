/*
 * Finds every installed PDFreactor through the installation finder and brings three settings in
 * line for each one: the conversionTimeout call in jetty\webapps\service.xml, the jetty.http.port
 * line in start.d\main.ini and the allowFileSystemAccess switch in start.d\security.ini. Version 8
 * installations get only the timeout change. The XML file is loaded into PdfReactorServiceConfig,
 * edited and written back, while the two .ini files are edited line by line through
 * UpdateConfigurationFile. When any file changed, ShouldRestartService asks the EPS version finder
 * and the registry key checker whether the matching Windows service is restarted. Problems met
 * while handling an installation are reported through OnError and OnDebug rather than thrown.
 */
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Versioning;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using IAutomationObservable = Epic.Release.Diagnostics.IAutomationObservable;

namespace DorroRio.Printing.Deployment.Configuration.PdfReactor
{
    internal class PdfReactorConfigurationUpdater : AutomationObservableBase
    {
        private const string ProviderPath = @"root\CIMv2";
        private const string CallNameAttr = "setInitParameter";
        private const string TimeoutArgName = "conversionTimeout";
        private const MajorVersion EarliestVersionThatPdfReactorIsDisabled = MajorVersion.EpicAugust2021;
        /// <summary>
        /// This is the value written as the second Arg of the conversionTimeout call. It is
        /// compared and stored as its decimal string, so 300 becomes "300".
        /// </summary>
        private readonly int _timeout;

        private readonly IPdfReactorInstallationFinder _pdfReactorInstallationFinder;
        private readonly IEpsVersionFinder _epsVersionFinder;
        private readonly IPdfReactorRegistryKeyChecker _pdfReactorRegistryKeyChecker;

        /// <summary>
        /// The public constructor wires the real finder, version finder and registry checker. The
        /// internal overload accepts replacements and throws on null ones.
        /// </summary>
        public PdfReactorConfigurationUpdater(int timeout)
            : this(timeout, new PdfReactorInstallationFinder(), new EpsVersionFinder(), new PdfReactorRegistryKeyChecker())
        { }

        internal PdfReactorConfigurationUpdater(int timeout, IPdfReactorInstallationFinder pdfReactorInstallationFinder, IEpsVersionFinder epsVersionFinder, IPdfReactorRegistryKeyChecker pdfReactorRegistryKeyChecker)
        {
            _timeout = timeout;
            _pdfReactorInstallationFinder = pdfReactorInstallationFinder ?? throw new ArgumentNullException(nameof(pdfReactorInstallationFinder));
            _epsVersionFinder = epsVersionFinder ?? throw new ArgumentNullException(nameof(epsVersionFinder));
            _pdfReactorRegistryKeyChecker = pdfReactorRegistryKeyChecker ?? throw new ArgumentNullException(nameof(pdfReactorRegistryKeyChecker));
        }

        public void UpdateConfiguration()
        {
            using (SubscribeTo(_pdfReactorInstallationFinder))
            {
                var pdfReactorInstallInfos = _pdfReactorInstallationFinder.GetInstalledPdfReactors();
                foreach (var pdfReactorInstallationInfo in pdfReactorInstallInfos)
                {
                    // Each installation has its own try block, so a failure on one is reported and
                    // the loop goes on to the next.
                    try
                    {
                        OnDebug($"Checking configuration for PDFreactor {pdfReactorInstallationInfo.DisplayVersion}");
                        var updateMade = UpdateTimeoutConfiguration(pdfReactorInstallationInfo);
                        // The update call comes before || so it always runs, even when an earlier
                        // step already returned true. Swapping the operands would skip the later
                        // files once one change had been made.
                        updateMade = UpdateWebServicePort(pdfReactorInstallationInfo) || updateMade;
                        updateMade = UpdateSecuritySettings(pdfReactorInstallationInfo) || updateMade;

                        // Nothing is restarted when all three steps report no change, so running
                        // this again on a machine that is already configured leaves its services
                        // alone.
                        if (updateMade)
                        {
                            OnVerbose($"Configuration of PDFreactor {pdfReactorInstallationInfo.DisplayVersion} was updated");
                            if (ShouldRestartService(pdfReactorInstallationInfo))
                            {
                                RestartService(pdfReactorInstallationInfo);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        OnDebug(ex.ToString());
                        OnError(Knowledgebase.GetUnexpectedPdfReactorConfigureServiceError(ex, this));
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when service.xml was rewritten. A missing file (already reported by
        /// GetConfigFilePath) or a timeout that already matches gives false.
        /// </summary>
        private bool UpdateTimeoutConfiguration(IPdfReactorInstallationInfo installationInfo)
        {
            var filepath = GetConfigFilePath(installationInfo);
            if (string.IsNullOrEmpty(filepath))
            {
                return false;
            }

            var config = DeserializeFromXmlConfig(filepath);
            if (UpdateTimeout(config))
            {
                SaveToXmlConfig(filepath, config);
                return true;
            }

            return false;

        }

        private string GetConfigFilePath(IPdfReactorInstallationInfo installationInfo)
        {
            OnDebug($"Locating PDFreactor {installationInfo.DisplayVersion} configuration file.");

            var filepath = FileSystemOperations.CombinePath(installationInfo.InstallLocation, "jetty", "webapps", "service.xml");

            var fileInfo = new FileInfo(filepath);
            // A missing file is reported as an error and signalled by returning null instead of
            // throwing; the caller turns that null into false.
            if(!fileInfo.Exists)
            {
                OnError(Knowledgebase.GetFailedToLocateLocalPdfReactorServiceFileError(new FileNotFoundException("PDFreactor configuration file could not be found", filepath), this));
                return null;
            }

            return filepath;
        }

        /// <summary>
        /// Only the first Call whose Args include conversionTimeout is considered: it is rewritten
        /// if its value differs and left alone if it matches. With no such Call a new one is
        /// appended, so the method returns false only when a matching value already exists.
        /// </summary>
        private bool UpdateTimeout(PdfReactorServiceConfig config)
        {
            OnVerbose("Updating configuration file.");
            foreach (var call in config.CallElements)
            {
                if (LookForExistTimeoutConfig(call))
                {
                    if (CheckIfNeedsUpdate(call))
                    {
                        UpdateExistingTimeoutConfig(call);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            AppendTimeoutConfig(config);

            return true;
        }

        private void UpdateExistingTimeoutConfig(CallElement call)
        {
            OnDebug("Existing timeout found and does not matches the new value, updating timeout configuration.");
            // All Args are replaced, leaving exactly the pair conversionTimeout and the new value.
            // The Call's name attribute is kept as it was read.
            call.ArgElements.Clear();
            call.ArgElements.Add(TimeoutArgName);
            call.ArgElements.Add(_timeout.ToString());
        }

        private bool LookForExistTimeoutConfig(CallElement call)
        {
            foreach (var arg in call.ArgElements)
            {
                if (EqualityHelper.AreStringsEqual(StringComparer.Ordinal, arg, TimeoutArgName, true))
                {
                    OnDebug("Found existing \"conversionTimeout\" element.");
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns false when any Arg of the call equals the timeout string, in whatever position.
        /// With _timeout 300, Args conversionTimeout and 300 need no update, while
        /// conversionTimeout and 120 do.
        /// </summary>
        private bool CheckIfNeedsUpdate(CallElement call)
        {
            foreach (var arg in call.ArgElements)
            {
                if (EqualityHelper.AreStringsEqual(StringComparer.Ordinal, arg, _timeout.ToString(), true))
                {
                    OnDebug("Existing timeout found and matches the new value, no update needed.");
                    return false;
                }
            }

            return true;
        }

        private void AppendTimeoutConfig(PdfReactorServiceConfig config)
        {
            OnDebug("Cannot find existing \"conversionTimeout\" element.");
            // The appended element is a Call with name setInitParameter and Args conversionTimeout
            // and the timeout value. It goes after any existing Call elements.
            config.CallElements.Add(new CallElement { NameElement = CallNameAttr, ArgElements = new List<string> { TimeoutArgName, _timeout.ToString() } });
            OnDebug("Appended new \"conversionTimeout\" element.");
        }

        /// <summary>
        /// Returns null when loading fails. A NullReferenceException is reported as a file-location
        /// error and any other exception as a deserialization error; neither is rethrown.
        /// </summary>
        private PdfReactorServiceConfig DeserializeFromXmlConfig(string filepath)
        {
            PdfReactorServiceConfig deserializedObject = null;

            try
            {
                OnVerbose("Loading configuration file from " + filepath + ".");
                deserializedObject = PrintConfigurationHelper.LoadFromConfigFile<PdfReactorServiceConfig>(filepath, null);
            }
            catch (NullReferenceException ex)
            {
                OnDebug(ex);
                OnError(Knowledgebase.GetFailedToLocateLocalPdfReactorServiceFileError(ex, this));
            }
            catch (Exception ex)
            {
                OnDebug(ex);
                OnError(Knowledgebase.GetFailedToDeserializeLocalPdfReactorServiceFileError(ex, this));
            }

            return deserializedObject;
        }

        private void SaveToXmlConfig(string filepath, PdfReactorServiceConfig config)
        {
            OnVerbose("Saving config file back to " + filepath + ".");
            var settings = new XmlWriterSettings
            {
                Indent = true
            };

            // XmlWriter.Create overwrites the existing file, so the indented output replaces the
            // file's original formatting.
            using (var writer = XmlWriter.Create(filepath, settings))
            {
                var namespaces = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding
                // xmlns:xsi and xmlns:xsd attributes to the Configure root.
                namespaces.Add("", "");
                // The Jetty DOCTYPE has to be written before the serializer emits the root
                // element, because a document type declaration must come before it.
                writer.WriteDocType("Configure", "-//Jetty//Configure//EN", "http://www.eclipse.org/jetty/configure.dtd", null);

                var serializer = new XmlSerializer(typeof(PdfReactorServiceConfig));
                serializer.Serialize(writer, config, namespaces);
            }
        }

        /// <summary>
        /// Version 8 installations are skipped. Returns true only when main.ini was rewritten.
        /// </summary>
        private bool UpdateWebServicePort(IPdfReactorInstallationInfo installationInfo)
        {
            if (installationInfo.DisplayVersion.Major == 8) return false;

            // For versions with no expected port, such as 9, the empty string stops the update
            // here and the file is never read.
            var expectedPort = GetExpectedPort(installationInfo.DisplayVersion.Major);
            if (string.IsNullOrWhiteSpace(expectedPort))
            {
                return false;
            }
            var configurationFilePath = FileSystemOperations.CombinePath(
                installationInfo.InstallLocation,
                @"jetty",
                "start.d",
                "main.ini");

            // The pattern matches jetty.http.port followed by optional whitespace and =. It can
            // match anywhere in a line that does not start with #.
            var updated = UpdateConfigurationFile(
                configurationFilePath,
                expectedPort,
                @"jetty\.http\.port\s*=",
                $"jetty.http.port={expectedPort}");

            if (updated)
            {
                OnVerbose("PDFreactor web service port configuration updated");
            }
            else
            {
                OnVerbose("PDFreactor web service port was already set. No update made.");
            }
            return updated;
        }

        /// <summary>
        /// Maps a major version to a port string. Version 8 gives 9423, and 10 or above gives 9423
        /// plus (major - 9), so 10 gives 9424 and 12 gives 9426. Any other version, including 9,
        /// gives an empty string.
        /// </summary>
        private string GetExpectedPort(int pdfReactorMajorVersion)
        {
            if (pdfReactorMajorVersion == 8)
            {
                return "9423";
            }
            else if (pdfReactorMajorVersion >= 10)
            {
                // start with the port of version 8
                var expectedPort = 9423;

                // as the PDFReactor major version increases, add to the expected port
                var portOffset = pdfReactorMajorVersion - 9;

                return (expectedPort + portOffset).ToString();
            }

            return "";
        }

        /// <summary>
        /// Sets the allowFileSystemAccess default to true in security.ini for every version except
        /// 8. Returns true only when the file was rewritten.
        /// </summary>
        private bool UpdateSecuritySettings(IPdfReactorInstallationInfo installationInfo)
        {
            if (installationInfo.DisplayVersion.Major == 8) return false;

            var configurationFilePath = FileSystemOperations.CombinePath(
                installationInfo.InstallLocation,
                @"jetty",
                "start.d",
                "security.ini");

            var updated = UpdateConfigurationFile(
                configurationFilePath,
                "true",
                @"-Dcom\.realobjects\.pdfreactor\.webservice\.securitySettings\.defaults\.allowFileSystemAccess\s*=",
                "-Dcom.realobjects.pdfreactor.webservice.securitySettings.defaults.allowFileSystemAccess=true");
            if (updated)
            {
                OnVerbose("PDFreactor allowFileSystemAccess configuration updated");
            }
            else
            {
                OnVerbose("PDFreactor allowFileSystemAccess was already set. No update made.");
            }
            return updated;

        }

        /// <summary>
        /// Rewrites a text file of key=value lines so that the first uncommented line matching
        /// regexPattern becomes replacementLine; if no line matches, replacementLine is appended.
        /// Returns false without writing when the value after the first = already equals
        /// expectedValue. Returns false after reporting an error when reading or writing throws,
        /// for example when the file does not exist.
        /// </summary>
        private bool UpdateConfigurationFile(string configurationFilePath, string expectedValue, string regexPattern, string replacementLine)
        {
            try
            {
                var fileLines = File.ReadAllLines(configurationFilePath);
                // Lines starting with # are skipped as comments. The match is not anchored, so
                // text before the key still matches.
                var existingLine = fileLines.FirstOrDefault(line => !line.StartsWith("#") && System.Text.RegularExpressions.Regex.IsMatch(line, regexPattern));
                var lineExists = !string.IsNullOrEmpty(existingLine);
                if (lineExists)
                {
                    var valueSplit = existingLine.Split('=');
                    // Only the text between the first and second = is compared, after trimming.
                    // For example, jetty.http.port = 9424 yields 9424, which matches an expected
                    // value of 9424.
                    if (valueSplit.Length >= 2 && string.Equals(expectedValue, valueSplit[1].Trim()))
                    {
                        OnDebug($"Configuration in file {configurationFilePath} matches what is expected. No changes neccessary.");
                        return false;
                    }
                }

                // The file is rebuilt from the lines read earlier. Every line identical to the
                // matched one is replaced, and all other lines are copied unchanged.
                using (var sw = new StreamWriter(configurationFilePath))
                {
                    foreach (var line in fileLines)
                    {
                        if (lineExists && string.Equals(existingLine, line))
                        {
                            sw.WriteLine(replacementLine);
                        }
                        else
                        {
                            sw.WriteLine(line);
                        }
                    }
                    // A setting that was not found is added as the last line of the file.
                    if (!lineExists)
                    {
                        sw.WriteLine(replacementLine);
                    }
                }
                OnDebug($"Updated configuration in file {configurationFilePath}");
                return true;
            }
            catch (Exception ex)
            {
                OnDebug(ex);
                OnError(Knowledgebase.GetFailedToConfigurePdfReactorFileError(ex, configurationFilePath, this));
                return false;
            }
        }

        /// <summary>
        /// Sets the service to automatic start, stops it if it is running and then starts it,
        /// waiting for each status. A missing service is reported and left alone.
        /// </summary>
        private void RestartService(IPdfReactorInstallationInfo installationInfo)
        {
            // The service name comes from the installation's major version; for example, 11 gives
            // PDFreactor Web Service 11.
            var serviceName = PdfReactorHelper.GetServiceNameForMajorVersion(installationInfo.DisplayVersion.Major);

            var factory = new Epic.Release.Service.ExtendedServiceControllerFactory();
            using (var controller = factory.GetServiceController(serviceName))
            {
                OnVerbose($"Restarting service: {serviceName}");
                try
                {
                    if (!controller.Exists)
                    {
                        OnError(Knowledgebase.GetServiceMissing(serviceName, this));
                        return;
                    }

                    if (controller.StartType != System.ServiceProcess.ServiceStartMode.Automatic)
                    {
                        OnDebug($"Changing service start type from {controller.StartType} to {System.ServiceProcess.ServiceStartMode.Automatic}.");
                        controller.UpdateStartType(System.ServiceProcess.ServiceStartMode.Automatic);
                    }

                    // Only a service in the running state is stopped first. From any other status,
                    // Start is called directly.
                    if (controller.Status == System.ServiceProcess.ServiceControllerStatus.Running)
                    {
                        OnDebug("Stopping service.");
                        controller.Stop();
                        OnDebug("Waiting for service to stop.");
                        controller.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped);
                        OnDebug("Service stopped.");
                    }

                    OnDebug("Starting service.");
                    controller.Start();
                    OnDebug("Waiting for service to start.");
                    controller.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Running);
                    OnDebug("Service started.");
                }
                catch (Exception ex)
                {
                    OnDebug(ex);
                    OnError(Knowledgebase.GetFailedToRestartPdfReactorServiceError(ex, controller));
                }
            }
        }

        /// <summary>
        /// Decides whether a changed installation's service is restarted; nothing restarts without
        /// EPS version information. Version 8 restarts only when EPS uses version 8, and versions
        /// other than 8 and 10 always restart. Version 10 restarts only when EPS uses it with a
        /// known lowest version and either an EPS major version falls in the range checked by
        /// ShouldHaveNewerPdfReactorVersionRunning or the registry flag is set.
        /// </summary>
        internal bool ShouldRestartService(IPdfReactorInstallationInfo installationInfo)
        {
            EpsVersionInformation epsVersionInformation = null;
            using (SubscribeTo(_epsVersionFinder))
            {
                epsVersionInformation = _epsVersionFinder.FindEpsVersions();
            }

            if (epsVersionInformation == null)
            {
                return false;
            }

            if (installationInfo.DisplayVersion.Major == 8)
            {
                return epsVersionInformation.UsesPdfReactorVersion8;
            }

            // Anything other than version 8 or version 10 should always restart.
            if (installationInfo.DisplayVersion.Major != 10)
            {
                return true;
            }

            if (!epsVersionInformation.UsesPdfReactorVersion10 ||
                epsVersionInformation.LowestMajorVersionForPdfReactor == MajorVersion.None)
            {
                return false;
            }

            if (ShouldHaveNewerPdfReactorVersionRunning(epsVersionInformation))
            {
                return true;
            }

            // This point is reached only for version 10 when no EPS major version falls in the
            // range, so the registry flag alone decides.
            var registryKeyHasBeenSetProperly = false;
            using (SubscribeTo(_pdfReactorRegistryKeyChecker))
            {
                registryKeyHasBeenSetProperly = _pdfReactorRegistryKeyChecker.HasRegistryKeyBeenSetProperly();
            }

            return registryKeyHasBeenSetProperly;
        }

        /// <summary>
        /// Returns true as soon as any EPS major version lies in the fixed MajorVersionRange built
        /// below. An empty list of versions gives false.
        /// </summary>
        private bool ShouldHaveNewerPdfReactorVersionRunning(EpsVersionInformation epsVersionInformation)
        {

            var epsMajorVersions = epsVersionInformation.EpsMajorVersions;
            var versionRange = new MajorVersionRange(MajorVersion.EpicNovember2019, MajorVersion.EpicMay2021);
            foreach (var majorVersion in epsMajorVersions)
            {
                if (versionRange.Contains(majorVersion))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
