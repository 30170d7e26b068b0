/*
 * Checks whether .NET Framework 4.x is installed under HKLM and whether its release number meets
 * the model's requirement, reporting the result through the base class's OnVerbose and OnError.
 * Execute reads the Install, Release and Version values from the registry key opened through the
 * factory. When the release falls short, it works out a version to report by walking a table of
 * known models from newest to oldest. Exceptions raised during the check are reported as errors
 * instead of propagating.
 */
using System;
using System.Collections.Generic;
using Epic.Release.Diagnostics;
using Epic.Release.Windows;
using Microsoft.Win32;

namespace Epic.Release.Distributed.Actions.DotNet
{
    /// <summary>
    /// Defines the operation for verifying that the .NET is deployed on this machine and meets a given requirement.
    /// </summary>
    public class TestDotNet
        : ObservableOperationBase
    {
        private readonly ITestDotNetModel _model;
        /// <summary>
        /// The public constructor supplies a new RegistryKeyFactory, and the internal one lets
        /// another factory be passed in.
        /// </summary>
        private readonly RegistryKeyFactory _registryKeyFactory;

        /// <summary>
        /// Initialize a new instance of <see cref="TestDotNet"/>
        /// </summary>
        /// <param name="model">The configuration for the current operation</param>
        public TestDotNet(ITestDotNetModel model)
            : this(model, new RegistryKeyFactory())
        {
        }

        /// <summary>
        /// Initialize a new instance of <see cref="TestDotNet"/>
        /// </summary>
        /// <param name="model">The configuration for the current operation</param>
        /// <param name="registryKeyFactory">The object responsible for create key registry objects</param>
        internal TestDotNet(ITestDotNetModel model, RegistryKeyFactory registryKeyFactory)
        {
            this._model = model ?? throw new ArgumentNullException(nameof(model));
            this._registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
        }

        /// <summary>
        /// Executes this operation
        /// </summary>
        public override void Execute()
        {
            try
            {
                using (var hklm = this._registryKeyFactory.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                using (var ndpKey = hklm?.OpenSubKeyReadOnly(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full"))
                {
                    // Install must be an int equal to 1; a missing base key, subkey or value, or a
                    // value of another type, all count as not installed.
                    if (!(ndpKey?.GetValue("Install") is int isInstalled && isInstalled == 1))
                    {
                        base.OnError(Knowledgebase.GetDotNetNotInstalledError(this._model.MinimumVersion, this));
                        return;
                    }

                    int? releaseValue = ndpKey.GetValue("Release") as int?;
                    // This is a lifted comparison, so a missing or non-int Release gives null,
                    // null >= n is false, and execution falls through to the error path.
                    if (releaseValue >= this._model.ReleaseNumber)
                    {
                        base.OnVerbose($".NET Framework with minimum version {this._model.MinimumVersion} is installed.");
                        return;
                    }

                    // Try to read the Version value:
                    Version installedVersion;
                    // A missing, non-string or malformed Version throws inside this block and
                    // leaves installedVersion null.
                    try
                    {
                        string installVersionString = (string)ndpKey.GetValue("Version");
                        installedVersion = new Version(installVersionString);
                    }
                    catch
                    {
                        installedVersion = null;
                    }

                    Version recommendedVersion = null;
                    // The table's version wins when a known release matches. A Release below every
                    // table entry falls back to the Version string, and a null Release leaves the
                    // reported version null.
                    if (releaseValue.HasValue && !TryDetermineVersion(releaseValue.Value, out recommendedVersion))
                    {
                        recommendedVersion = installedVersion;
                    }

                    base.OnError(Knowledgebase.GetDotNetNotOnExpectedVersionError(this._model.MinimumVersion, recommendedVersion, this));
                }
            }
            catch (Exception e)
            {
                // Registry access failures and other unexpected exceptions from the check end up
                // here.
                base.OnError(Knowledgebase.GetUnexpectedExceptionError(e, this));
            }
        }

        private static bool TryDetermineVersion(int releaseNumber, out Version version)
        {
            // The order matters: models are yielded newest first, so the first one at or below the
            // input is the highest version reached. For example, a release between the 4.6.1 and
            // 4.6.2 thresholds yields 4.6.1's MinimumVersion.
            foreach (var model in GetKnownVersions())
            {
                if (releaseNumber >= model.ReleaseNumber)
                {
                    version = model.MinimumVersion;
                    return true;
                }
            }

            version = null;
            return false;
        }

        private static IEnumerable<ITestDotNetModel> GetKnownVersions()
        {
            // See http://msdn.microsoft.com/en-us/library/hh925568(v=vs.110).aspx for a comprehensive list
            yield return new TestDotNet472Model();
            yield return new TestDotNet462Model();
            yield return new TestDotNet461Model();
            yield return new TestDotNet46Model();
            yield return new TestDotNet452Model();
            yield return new TestDotNet451Model();
            yield return new TestDotNet45Model();
        }
    }
}
