/*
 * Writes the configured settings into one subkey of HKEY_LOCAL_MACHINE. For each setting it either
 * writes a value from _settings or deletes the value when the feature is off, so a rerun with
 * changed settings leaves no stale values behind. Execute is the only public entry point. It may
 * stop early after the StoreBrowse check, runs CitrixRegistryHelper unless the method is
 * ThinmanRdshApplication, then opens the subkey and calls the setters in a fixed order. Four
 * setters return their flags to SetCredentialSettings, so they must run before it. Exceptions are
 * caught and reported by Execute, and values written before the throw stay in place.
 */
namespace DorroRio.PoolManager.Distributed.Actions
{
    using System.Globalization;
    using DorroRio.PoolManager.Distributed.Configuration;
    using DorroRio.PoolManager.Shared.Distributed;
    using DorroRio.PoolManager.Shared.Distributed.Actions;
    using DorroRio.PoolManager.Shared.Distributed.Configuration;
    using Epic.Release.Diagnostics;
    using Epic.Release.IO;
    using Epic.Release.Windows;
    using Microsoft.Win32;

    /// <summary>
    /// The action that creates the registry keys for Pool Manager based on their expected configuration.
    /// </summary>
    public class SetRegistryConfiguration : ObservableOperationBase
    {
        /// <summary>
        /// Value written for each flag that is on. A flag that is off has its value deleted, so
        /// readers of the key see either this string or no value.
        /// </summary>
        internal const string TrueString = "TRUE";

        /// <summary>
        /// Relative to HKEY_LOCAL_MACHINE. Execute opens it with CreateSubKey, and every debug
        /// message names it as the location.
        /// </summary>
        internal const string PoolManagerRegistryLocation = @"SOFTWARE\Epic Systems Corporation\PoolManager";

        // publishedDesktop
        internal const string EnumMethodValueName = "EnumMethod";
        internal const string AppNameValueName = "AppName";
        internal const string AppDisplayNameValueName = "AppDisplayName";
        internal const string StartTimeValueName = "StartTime";
        internal const string StopTimeValueName = "StopTime";
        /// <summary>
        /// Kept only when the enumeration method is ThinmanRdshApplication; SetBasicSettings
        /// deletes it for every other accepted method.
        /// </summary>
        internal const string RdshServerValueName = "RDSHServer";
        /// <summary>
        /// Holds either the gateway-plus-store string or the configured StoreBrowseUrl, depending
        /// on the method and the IsWorkspaceAppInstalled result.
        /// </summary>
        internal const string StorebrowseUrlValueName = "StoreBrowseURL";

        // persistence & connection settings
        internal const string EnablePersistenceValueName = "Persistent";
        internal const string AlwaysUseWinLogonValueName = "AlwaysUseGenWinLogon";
        internal const string CalculatePasswordValueName = "CalculatePassword";
        internal const string DisconnectWhenIdleValueName = "CloakedMode";
        /// <summary>
        /// Written together with CloakedMode and deleted together with it, so the delay never stays
        /// behind without the flag.
        /// </summary>
        internal const string DisconnectIntervalValueName = "CloakedModeDelay";
        internal const string DomainValueName = "WinDomain";
        internal const string UsernameValueName = "WinUser";
        /// <summary>
        /// Holds the output of ActionHelper.EncryptPassword, never the configured password itself,
        /// or an empty string when no password is set.
        /// </summary>
        internal const string PasswordValueName = "WinPassword2";
        internal const string MaxDelayValueName = "MaxDelay";
        internal const string MaxFailedAttemptsValueName = "MaxFailedAttempts";

        /// <summary>
        /// These three values are handled by SetPersistenceUIBehavior, whether or not persistence
        /// itself is enabled.
        /// </summary>
        internal const string HideCancelValueName = "HideCancelLaunch";
        internal const string HideReconnectOkValueName = "HideOK";
        internal const string ReconnectOverrideValueName = "ReconnectText";

        // double hop
        internal const string DoubleHopValueName = "DoubleHop";
        /// <summary>
        /// Paired with DoubleHop: both are written or both are deleted.
        /// </summary>
        internal const string ClientRegPathValueName = "DoubleHopClientNameRegPath";
        internal const string CacheCredentialsValueName = "CacheWindowsCredentials";
        internal const string HoursToCacheValueName = "HoursToExpireCreds";
        /// <summary>
        /// A semicolon-joined list, written only in SmartCardInteractive mode.
        /// </summary>
        internal const string AlternateDomainsValueName = "Domains";
        internal const string RdshPassthroughValueName = "RDSHPassthrough";

        /// <summary>
        /// Used here only for EncryptPassword.
        /// </summary>
        private readonly ActionHelper _helper;
        /// <summary>
        /// Opens the LocalMachine base key in Execute and in the pre-check, and is handed to
        /// CitrixRegistryHelper.
        /// </summary>
        private readonly RegistryKeyFactory _registryKeyFactory;
        private readonly SetRegistryConfigurationModel _settings;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetRegistryConfiguration"/> class.
        /// </summary>
        /// <param name="warpDriveSettingConfiguration">The configuration to use when writing to the registry.</param>
        public SetRegistryConfiguration(SetRegistryConfigurationModel warpDriveSettingConfiguration)
            : this(new ActionHelper(new RegistryKeyFactory()), new RegistryKeyFactory(), warpDriveSettingConfiguration)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetRegistryConfiguration"/> class.
        /// </summary>
        /// <param name="helper">An <see cref="ActionHelper"/> to abstract away global functionality.</param>
        /// <param name="registryKeyFactory">A <see cref="RegistryKeyFactory"/> to construct <see cref="IReadOnlyRegistryKey"/> instances.</param>
        /// <param name="warpDriveSettingConfiguration">The configuration to use when writing to the registry.</param>
        internal SetRegistryConfiguration(ActionHelper helper, RegistryKeyFactory registryKeyFactory, SetRegistryConfigurationModel warpDriveSettingConfiguration)
        {
            // The public constructor creates two separate RegistryKeyFactory instances, one inside
            // the ActionHelper and one stored here.
            _helper = helper ?? throw new System.ArgumentNullException(nameof(helper));
            _registryKeyFactory = registryKeyFactory ?? throw new System.ArgumentNullException(nameof(registryKeyFactory));
            _settings = warpDriveSettingConfiguration ?? throw new System.ArgumentNullException(nameof(warpDriveSettingConfiguration));
        }

        /// <summary>
        /// Executes the reversible or permanent actions for this action.
        /// </summary>
        public override void Execute()
        {
            // The pre-check, the helper call and every write run inside this try block. A failure
            // partway through leaves earlier writes in place and is reported rather than thrown to
            // the caller.
            try
            {
                // Both base keys opened directly by this class use the 32-bit view, so on 64-bit
                // Windows HKLM\SOFTWARE is redirected under WOW6432Node.
                const RegistryView defaultView = RegistryView.Registry32;

                ApplicationEnumerationMethod configEnumMethod = _settings.Configuration.PublishedAppSettings.ApplicationEnumerationMethod;
                if ((configEnumMethod == ApplicationEnumerationMethod.CitrixReceiverSingleApp) &&
                    IsCitrixReceiverFoundWithoutStoreBrowse(defaultView))
                {
                    // Skips every write, including CitrixRegistryHelper;
                    // IsCitrixReceiverFoundWithoutStoreBrowse has already reported the reason
                    // through OnError.
                    return;
                }

                // Any method other than ThinmanRdshApplication runs the helper first, including a
                // value that SetBasicSettings later rejects.
                if (configEnumMethod != ApplicationEnumerationMethod.ThinmanRdshApplication)
                {
                    SetCitrixSettings();
                }

                using IRegistryKey localKey = _registryKeyFactory.OpenBaseKey(
                    RegistryHive.LocalMachine,
                    defaultView);

                using IRegistryKey poolManagerSubKey = localKey.CreateSubKey(PoolManagerRegistryLocation);

                // Removes names from older layouts before the setters write the current ones.
                DeleteObsoleteValues(poolManagerSubKey);

                // Throws ArgumentException for an unsupported method. By then the obsolete values
                // are already deleted and EnumMethod, AppName and the times are written, and the
                // catch reports it.
                SetBasicSettings(localKey, poolManagerSubKey, configEnumMethod);

                bool persistence = SetPersistenceSetting(poolManagerSubKey);

                bool useMode = SetUseProvidedAccountSetting(poolManagerSubKey);

                bool calculatePassword = SetCalculatePasswordSetting(poolManagerSubKey);

                // The flags from these four calls decide whether SetCredentialSettings writes or
                // deletes the account values.
                bool disconnectIdle = SetDisconnectSettings(poolManagerSubKey);

                SetCredentialSettings(poolManagerSubKey, persistence, useMode, calculatePassword, disconnectIdle);

                SetPersistenceUIBehavior(poolManagerSubKey);

                SetDoubleHopSettings(poolManagerSubKey);

                // The last three setters read the credential mode themselves and write disjoint
                // values, so their order among themselves does not affect the result.
                SetCacheCredentialSettings(poolManagerSubKey);

                SetAlternateDomainsSettings(poolManagerSubKey);

                SetRdshPassthroughSettings(poolManagerSubKey);
            }
            catch (System.Exception exception)
            {
                // OnError receives a knowledgebase entry built from the exception, and the raw
                // exception goes only to debug output.
                OnError(DorroRio.PoolManager.Shared.Distributed.Knowledgebase.GetConfigRegistryError(exception, this));
                OnDebug(exception);
            }
        }

        /// <summary>
        /// Check if the Receiver executable is found in any location, not just in the registry, to properly test for the correct
        /// condition.
        /// </summary>
        /// <param name="registryView">The parent view to search within.</param>
        /// <returns>True if Citrix Receiver is used and the StoreBrowse executable was not found.</returns>
        private bool IsCitrixReceiverFoundWithoutStoreBrowse(RegistryView registryView)
        {
            // This read-only key is disposed before the file check, so no handle is held while
            // checking the disk.
            using (IReadOnlyRegistryKey localKey = _registryKeyFactory.OpenBaseKey(
                RegistryHive.LocalMachine,
                registryView))
            {
                // When IsWorkspaceAppInstalled is true, the storebrowse.exe check is skipped and
                // the action continues.
                if (IsWorkspaceAppInstalled(localKey))
                {
                    // Workspace App doesn't need the executable to run properly - it gives a more specific error down the line.
                    return false;
                }
            }

            string browsePath = GetStoreBrowsePath();
            // A missing file is reported with the path that was checked, and true tells Execute to
            // abort all writes.
            if (!System.IO.File.Exists(browsePath))
            {
                OnError(DorroRio.PoolManager.Distributed.Knowledgebase.GetStoreBrowseNotFoundForReceiver(browsePath, this));
                return true;
            }

            // Also reached when the file exists, so the method is true only for a failed file
            // check.
            return false;
        }

        private static string GetStoreBrowsePath()
        {
            string programFilesX86 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86);
            const string windows64BitLocationForReceiver = @"Citrix\ICA Client\StoreBrowse\storebrowse.exe";
            // Appends the fixed relative path to the ProgramFilesX86 special folder.
            return FileSystemOperations.CombinePath(programFilesX86, windows64BitLocationForReceiver);
        }

        private void SetCitrixSettings()
        {
            var helper = new CitrixRegistryHelper(_registryKeyFactory);
            // The subscription returned by SubscribeTo is disposed as soon as SetCitrixSettings
            // returns.
            using (SubscribeTo(helper))
            {
                helper.SetCitrixSettings();
            }
        }

        /// <summary>
        /// Removes registry values that won't be used with the current Pool Manager version.
        /// </summary>
        /// <param name="poolManagerSubKey">The subkey containing the registry values.</param>
        private static void DeleteObsoleteValues(IRegistryKey poolManagerSubKey)
        {
            // DeleteValueIfExists is called for each name, so it is meant to be a no-op when the
            // value is already absent.
            poolManagerSubKey.DeleteValueIfExists("PassThrough");
            poolManagerSubKey.DeleteValueIfExists("UseAutoLogonCreds");
            poolManagerSubKey.DeleteValueIfExists("AnonymousApp");
        }

        /// <summary>
        /// Configures base settings like the application name, enumeration method, and session persistence configuration.
        /// </summary>
        /// <param name="localKey">The Local Machine base registry key to pull from.</param>
        /// <param name="poolManagerSubKey">The registry subkey to write to.</param>
        /// <param name="configEnumMethod">The configured enumeration method.</param>
        private void SetBasicSettings(IReadOnlyRegistryKey localKey, IRegistryKey poolManagerSubKey, ApplicationEnumerationMethod configEnumMethod)
        {
            // Reads the method from _settings again rather than using configEnumMethod; both come
            // from the same property. It is stored as the enum's integer in decimal text.
            int enumMethod = (int)_settings.Configuration.PublishedAppSettings.ApplicationEnumerationMethod;
            SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, EnumMethodValueName, enumMethod.ToString(CultureInfo.CurrentCulture));
            // A null ApplicationName is written as an empty string by SetValue instead of being
            // deleted.
            SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, AppNameValueName, _settings.Configuration.PublishedAppSettings.ApplicationName);

            string appDisplayNameValue = _settings.Configuration.PublishedAppSettings.ApplicationDisplayName;
            // A null or empty display name deletes the value instead of storing an empty string.
            if (!string.IsNullOrEmpty(appDisplayNameValue))
            {
                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, AppDisplayNameValueName, appDisplayNameValue);
            }
            else
            {
                poolManagerSubKey.DeleteValueIfExists(AppDisplayNameValueName);
            }

            // Start and stop times are written even when persistence is disabled.
            SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, StartTimeValueName, _settings.Configuration.Persistence.AutoStartTime);
            SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, StopTimeValueName, _settings.Configuration.Persistence.AutoStopTime);

            // Only this branch returns early. The other accepted branches fall through to the
            // RDSHServer delete below, and any other method throws before reaching it.
            if (configEnumMethod == ApplicationEnumerationMethod.ThinmanRdshApplication)
            {
                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, RdshServerValueName, _settings.Configuration.PublishedAppSettings.RdshServer);
                // The RDSH method removes StoreBrowseURL, and the return skips the RDSHServer
                // delete.
                poolManagerSubKey.DeleteValueIfExists(StorebrowseUrlValueName);
                return;
            }
            else if (configEnumMethod == ApplicationEnumerationMethod.CitrixNetscalerGatewaySingleApp)
            {
                string storeName = _settings.Configuration.PublishedAppSettings.StoreName;
                string netscalerGateway = _settings.Configuration.PublishedAppSettings.NetscalerGateway;

                if (!string.IsNullOrWhiteSpace(storeName))
                {
                    // Example: gateway "G" and store "S" give "G?S". A blank store leaves "G"
                    // unchanged, and a null gateway with store "S" gives "?S".
                    netscalerGateway += $"?{storeName}";
                }

                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, StorebrowseUrlValueName, netscalerGateway);
            }
            else if (configEnumMethod == ApplicationEnumerationMethod.CitrixReceiverSingleApp)
            {
                SetStoreBrowseLocalRegistryValues(localKey, poolManagerSubKey);
            }
            else
            {
                // Reached for any enum value not handled above, after EnumMethod, AppName, display
                // name and times are already written.
                throw new System.ArgumentException("Invalid application enumeration method");
            }

            poolManagerSubKey.DeleteValueIfExists(RdshServerValueName);
        }

        private void SetStoreBrowseLocalRegistryValues(IReadOnlyRegistryKey localKey, IRegistryKey poolManagerSubKey)
        {
            // Selects which values this method writes. With a qualifying install only
            // StoreBrowseURL is written; otherwise the PNAFarm marker and PNAURL are written and
            // StoreBrowseURL is removed.
            if (IsWorkspaceAppInstalled(localKey))
            {
                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, StorebrowseUrlValueName, _settings.Configuration.PublishedAppSettings.StoreBrowseUrl);

                return;
            }

            SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, "PNAFarm", "USE_STORE_BROWSE");
            SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, "PNAURL", _settings.Configuration.PublishedAppSettings.StoreBrowseUrl);
            poolManagerSubKey.DeleteValueIfExists(StorebrowseUrlValueName);
        }

        private bool IsWorkspaceAppInstalled(IReadOnlyRegistryKey localKey)
        {
            string workspaceAppInstalledVersion = PrerequisiteHelper.GetWorkspaceAppInstalledVersion(localKey);

            // Both conditions must hold. A blank version short-circuits, so the minimum-version
            // comparison never receives an empty string.
            return !string.IsNullOrWhiteSpace(workspaceAppInstalledVersion) &&
                PrerequisiteHelper.IsWorkspaceVersionAboveMinimumVersion(workspaceAppInstalledVersion);
        }

        /// <summary>
        /// Configures the persistence setting.
        /// </summary>
        /// <param name="poolManagerSubKey">The registry subkey to write to.</param>
        /// <returns>True if persistence is enabled.</returns>
        private bool SetPersistenceSetting(IRegistryKey poolManagerSubKey)
        {
            bool persistence = _settings.Configuration.Persistence.Enable;

            if (persistence)
            {
                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, EnablePersistenceValueName, TrueString);
            }
            else
            {
                poolManagerSubKey.DeleteValueIfExists(EnablePersistenceValueName);
            }

            return persistence;
        }

        /// <summary>
        /// Configures the setting corresponding to the "Always use this account" mode.
        /// </summary>
        /// <param name="poolManagerSubKey">The registry subkey to write to.</param>
        /// <returns>True if the "Always use this account" mode is enabled.</returns>
        private bool SetUseProvidedAccountSetting(IRegistryKey poolManagerSubKey)
        {
            // Only UsePresetCredentials counts; every other mode deletes AlwaysUseGenWinLogon.
            bool isUseProvidedAccountMode = _settings.Configuration.Credentials.Mode == CredentialMode.UsePresetCredentials;

            if (isUseProvidedAccountMode)
            {
                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, AlwaysUseWinLogonValueName, TrueString);
            }
            else
            {
                poolManagerSubKey.DeleteValueIfExists(AlwaysUseWinLogonValueName);
            }

            return isUseProvidedAccountMode;
        }

        /// <summary>
        /// Configures the setting to calculate the password.
        /// </summary>
        /// <param name="poolManagerSubKey">The registry subkey to write to.</param>
        /// <returns>True if the password should be calculated.</returns>
        private bool SetCalculatePasswordSetting(IRegistryKey poolManagerSubKey)
        {
            bool calculatePassword = _settings.Configuration.Credentials.CalculatePassword;

            if (calculatePassword)
            {
                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, CalculatePasswordValueName, TrueString);
            }
            else
            {
                poolManagerSubKey.DeleteValueIfExists(CalculatePasswordValueName);
            }

            return calculatePassword;
        }

        /// <summary>
        /// Configures the disconnect settings for the AutoHide cover button.
        /// </summary>
        /// <param name="poolManagerSubKey">The registry subkey to write to.</param>
        /// <returns>True if the disconnect setting should be used.</returns>
        private bool SetDisconnectSettings(IRegistryKey poolManagerSubKey)
        {
            bool disconnectIdle = _settings.Configuration.Persistence.DisconnectWhenIdle;
            if (disconnectIdle)
            {
                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, DisconnectWhenIdleValueName, TrueString);

                // A null DisconnectInterval becomes null here, SetValue stores an empty string,
                // and the debug message reports an empty value.
                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, DisconnectIntervalValueName, _settings.Configuration.Persistence.DisconnectInterval?.ToString(CultureInfo.CurrentCulture));
            }
            else
            {
                poolManagerSubKey.DeleteValueIfExists(DisconnectWhenIdleValueName);
                poolManagerSubKey.DeleteValueIfExists(DisconnectIntervalValueName);
            }

            return disconnectIdle;
        }

        /// <summary>
        /// Configures the credential settings as setup.
        /// </summary>
        /// <param name="poolManagerSubKey">The registry subkey to write to.</param>
        /// <param name="persistenceEnabled">True if persistence is enabled.</param>
        /// <param name="isUseProvidedAccountMode">True if use provided account is used.</param>
        /// <param name="calculatePassword">True if password is to be calculated.</param>
        /// <param name="disconnectWhenIdle">True if disconnect when idle is enabled.</param>
        private void SetCredentialSettings(IRegistryKey poolManagerSubKey, bool persistenceEnabled, bool isUseProvidedAccountMode, bool calculatePassword, bool disconnectWhenIdle)
        {
            // Any one of the four flags keeps the whole account block. When all four are false,
            // all five values are deleted, including MaxDelay and MaxFailedAttempts, which come
            // from the Persistence settings.
            if (persistenceEnabled || isUseProvidedAccountMode || disconnectWhenIdle || calculatePassword)
            {
                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, DomainValueName, _settings.Configuration.Credentials.Domain);
                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, UsernameValueName, _settings.Configuration.Credentials.Username);

                // Null nullable values are written as empty strings rather than deleted.
                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, MaxDelayValueName, _settings.Configuration.Persistence.MaximumDelay?.ToString(CultureInfo.CurrentCulture));
                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, MaxFailedAttemptsValueName, _settings.Configuration.Persistence.MaxFailedAttempts?.ToString(CultureInfo.CurrentCulture));

                string password = _settings.Configuration.Credentials.Password;

                if (!string.IsNullOrEmpty(password))
                {
                    string encryptString = _helper.EncryptPassword(_settings.MajorVersionString, password);

                    // A null or empty result reports an error and returns without touching
                    // WinPassword2, so an earlier value stays. Execute still runs the later
                    // setters because nothing is thrown.
                    if (string.IsNullOrEmpty(encryptString))
                    {
                        OnError(DorroRio.PoolManager.Distributed.Knowledgebase.GetEncryptPasswordError(this));
                        return;
                    }

                    // Uses SetValue rather than SetValueWithDebug, so the password value never
                    // appears in debug output.
                    SetValue(poolManagerSubKey, PasswordValueName, encryptString);
                }
                else
                {
                    // With no password configured, the value is cleared to an empty string but not
                    // removed.
                    SetValue(poolManagerSubKey, PasswordValueName, string.Empty);
                }
            }
            else
            {
                poolManagerSubKey.DeleteValueIfExists(DomainValueName);
                poolManagerSubKey.DeleteValueIfExists(UsernameValueName);
                poolManagerSubKey.DeleteValueIfExists(PasswordValueName);
                poolManagerSubKey.DeleteValueIfExists(MaxDelayValueName);
                poolManagerSubKey.DeleteValueIfExists(MaxFailedAttemptsValueName);
            }
        }

        /// <summary>
        /// Configures additional settings pertaining to the behavior of the cover window during various states.
        /// </summary>
        /// <param name="poolManagerSubKey">The registry subkey to write to.</param>
        private void SetPersistenceUIBehavior(IRegistryKey poolManagerSubKey)
        {
            bool hideCancel = _settings.Configuration.Persistence.HideCancelLaunchButton;
            if (hideCancel)
            {
                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, HideCancelValueName, TrueString);
            }
            else
            {
                poolManagerSubKey.DeleteValueIfExists(HideCancelValueName);
            }

            // Controlled independently of HideCancelLaunch; either flag can be on alone.
            bool hideReconnectOk = _settings.Configuration.Persistence.HideReconnectLaunchOkButton;
            if (hideReconnectOk)
            {
                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, HideReconnectOkValueName, TrueString);
            }
            else
            {
                poolManagerSubKey.DeleteValueIfExists(HideReconnectOkValueName);
            }

            string reconnectOverride = _settings.Configuration.Persistence.ReconnectDialogOverride;
            // An empty override deletes ReconnectText rather than storing an empty string.
            if (!string.IsNullOrEmpty(reconnectOverride))
            {
                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, ReconnectOverrideValueName, reconnectOverride);
            }
            else
            {
                poolManagerSubKey.DeleteValueIfExists(ReconnectOverrideValueName);
            }
        }

        /// <summary>
        /// Configures the double hop settings, if needed.
        /// </summary>
        /// <param name="poolManagerSubKey">The registry subkey to write to.</param>
        private void SetDoubleHopSettings(IRegistryKey poolManagerSubKey)
        {
            // Any option other than None, including Custom and SecureHyperspaceOnLock, writes the
            // same DoubleHop flag. Only RegistrySetting records what differs between options.
            bool needSetDoubleHopSettings = _settings.Configuration.DoubleHopManagement.Options != DoubleHopOptions.None;
            if (needSetDoubleHopSettings)
            {
                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, DoubleHopValueName, TrueString);
                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, ClientRegPathValueName, _settings.Configuration.DoubleHopManagement.RegistrySetting);
            }
            else
            {
                poolManagerSubKey.DeleteValueIfExists(DoubleHopValueName);
                poolManagerSubKey.DeleteValueIfExists(ClientRegPathValueName);
            }
        }

        private void SetCacheCredentialSettings(IRegistryKey poolManagerSubKey)
        {
            // Requires both SmartCardInteractive mode and CacheCredentials. A null HoursToCache is
            // written as an empty string.
            if (_settings.Configuration.Credentials.Mode == CredentialMode.SmartCardInteractive &&
                _settings.Configuration.Credentials.CacheCredentials)
            {
                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, CacheCredentialsValueName, TrueString);

                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, HoursToCacheValueName, _settings.Configuration.Credentials.HoursToCache?.ToString(CultureInfo.CurrentCulture));
            }
            else
            {
                poolManagerSubKey.DeleteValueIfExists(CacheCredentialsValueName);
                poolManagerSubKey.DeleteValueIfExists(HoursToCacheValueName);
            }
        }

        private void SetAlternateDomainsSettings(IRegistryKey poolManagerSubKey)
        {
            if (_settings.Configuration.Credentials.Mode == CredentialMode.SmartCardInteractive &&
                _settings.Configuration.Credentials.AlternateDomains?.Count > 0)
            {
                string alternateDomains = string.Join(";", _settings.Configuration.Credentials.AlternateDomains);

                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, AlternateDomainsValueName, alternateDomains);
            }
            else
            {
                poolManagerSubKey.DeleteValueIfExists(AlternateDomainsValueName);
            }
        }

        private void SetRdshPassthroughSettings(IRegistryKey poolManagerSubKey)
        {
            // Requires both TokenSso mode and the ThinmanRdshApplication method; any other
            // combination deletes RDSHPassthrough.
            if (_settings.Configuration.Credentials.Mode == CredentialMode.TokenSso &&
                _settings.Configuration.PublishedAppSettings.ApplicationEnumerationMethod == ApplicationEnumerationMethod.ThinmanRdshApplication)
            {
                SetValueWithDebug(PoolManagerRegistryLocation, poolManagerSubKey, RdshPassthroughValueName, TrueString);
            }
            else
            {
                poolManagerSubKey.DeleteValueIfExists(RdshPassthroughValueName);
            }
        }

        /// <summary>
        /// Writes first and logs second, so no debug line is produced when the write throws.
        /// </summary>
        private void SetValueWithDebug(string location, IRegistryKey subkey, string valueName, object value)
        {
            SetValue(subkey, valueName, value);

            OnDebug(RegistrySetDebugMessage(location, valueName, value));
        }

        private void SetValue(IRegistryKey subkey, string valueName, object? value)
        {
            // Null is replaced with an empty string, so callers can pass nullable ToString results
            // without a separate check.
            if (value == null)
            {
                subkey.SetValue(valueName, string.Empty);
            }
            else
            {
                subkey.SetValue(valueName, value);
            }
        }

        private string RegistrySetDebugMessage(string location, string valueName, object? value)
        {
            // Null and empty both produce the "empty value" wording, for example "Set
            // <location>\WinUser to an empty value."
            if (string.IsNullOrEmpty(value?.ToString()))
            {
                return $@"Set {location}\{valueName} to an empty value.";
            }

            return $@"Set {location}\{valueName} to {value}.";
        }
    }
}
