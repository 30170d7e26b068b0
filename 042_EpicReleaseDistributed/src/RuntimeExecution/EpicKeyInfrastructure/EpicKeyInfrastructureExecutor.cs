/*
 * Applies the environment key changes the server reports for this machine, when the locally saved
 * security setup settings allow it. RunInternalAsync loads the settings and asks the server which
 * environments need changes. For each one it runs a per-operation strategy and a time-zone update,
 * then reports any failures. It then submits new keys for registration and marks activated saved
 * keys as saved, running both requests concurrently. On a parent image the collected key GUIDs are
 * also written to the image info. The settings are rewritten with key changes disabled when the
 * server reports nothing to do or no environment failed, so later runs skip the work.
 */
using DorroRio.Security.KeyInfrastructure;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.RunContext.Settings;
using Epic.Release.Distributed.SecuritySetup;
using Epic.Release.Distributed.Settings;
using Epic.Release.Distributed.WebRequests;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.RuntimeExecution.EpicKeyInfrastructure;

public class EpicKeyInfrastructureExecutor : RepeatableExecuterBase
{
    private readonly ISecuritySetupDataStore _dataStore;
    private readonly IWebRequestRunner _webRequestRunner;
    private readonly IKeyInfrastructureFactory _keyInfrastructureFactory;
    /// <summary>
    /// Lets a parent image make key changes. Without it, only non-parent images do.
    /// </summary>
    private readonly bool _isForce;
    private const string NoEnvironmentFoundMessage = "No environment key changes needed.";
    private readonly DataAccessor<ImageInfo> _imageInfoAccessor;

    public EpicKeyInfrastructureExecutor(ISecuritySetupDataStore dataStore, IWebRequestRunner webRequestRunner, IKeyInfrastructureFactory keyInfrastructureFactory, DataAccessor<ImageInfo> imageInfoAccessor, bool isForce)
    {
        _dataStore = dataStore ?? throw new ArgumentNullException(nameof(dataStore));
        _webRequestRunner = webRequestRunner ?? throw new ArgumentNullException(nameof(webRequestRunner));
        _keyInfrastructureFactory = keyInfrastructureFactory ?? throw new ArgumentNullException(nameof(keyInfrastructureFactory));
        _imageInfoAccessor = imageInfoAccessor ?? throw new ArgumentNullException(nameof(imageInfoAccessor));
        _isForce = isForce;
    }

    public override string ActionDescription => "setting up keys for connection with environments";

    protected internal override async Task RunInternalAsync()
    {
        var settings = GetSettings();

        // The gate runs before any web request, so a disabled or unforced parent image contacts
        // nothing.
        if (!GetShouldMakeEpicKeyChanges(settings))
        {
            OnDebug(NoEnvironmentFoundMessage);
            return;
        }

        var epicKeySetupResponse = await _webRequestRunner.ExecuteWebRequestAsync<EpicKeySetupResponse>(new GetEnvironmentsNeedEkiChanges(settings.IsParentImage));

        // An empty list also rewrites the settings with key changes disabled, so later runs stop
        // asking.
        if (!epicKeySetupResponse.EnvironmentsNeedKeyChanges.Any())
        {
            OnDebug(NoEnvironmentFoundMessage);
            await ClearSettingsFileAsync(settings.IsParentImage);
            return;
        }

        var failedResults = new EpicKeyInfrastructureErrorMessages
        {
            KeysToErrors = new List<EpicKeyInfrastructureErrorData>()
        };
        var keysToSave = new List<MachineEnvironmentEpicKey>();
        var keysToStoreInImageInfo = new List<Guid>();
        var environmentIdsToUpdate = new List<int>();

        foreach (var epicKeySetupInformation in epicKeySetupResponse.EnvironmentsNeedKeyChanges)
        {
            // The helpers are rebuilt for each environment because each key infrastructure is
            // created for that environment's name.
            var keyInfrastructure = _keyInfrastructureFactory.Create(epicKeySetupInformation.EnvironmentName);
            var epicKeyInfrastructureExecutorHelper = new EpicKeyInfrastructureExecutorHelper(_keyInfrastructureFactory, keyInfrastructure);
            var epicKeyInfrastructureExecutorStrategyFactory = new EpicKeyInfrastructureExecutorStrategyFactory(epicKeyInfrastructureExecutorHelper);
            var timeZoneUpdater = new TimeZoneUpdater(epicKeyInfrastructureExecutorHelper);
            // CreateInactiveNewKey skips the registered-GUID and time-zone steps below even when
            // its strategy succeeds. Every other operation starts as true.
            var makeKeyChanges = epicKeySetupInformation.Operation != EpicKeySetupOperation.CreateInactiveNewKey;

            // UpdateTimeZonesOnly runs no strategy, so makeKeyChanges stays true and only the
            // block after this one acts.
            if (epicKeySetupInformation.Operation != EpicKeySetupOperation.UpdateTimeZonesOnly)
            {
                var epicKeyInfrastructureExecutorStrategy = epicKeyInfrastructureExecutorStrategyFactory.Create(epicKeySetupInformation.Operation);
                var result = epicKeyInfrastructureExecutorStrategy.Execute(epicKeySetupInformation);

                if (epicKeySetupInformation.Operation == EpicKeySetupOperation.ActivateSavedKey && result.Succeeded)
                {
                    // activate saved key does not need to be saved for registration because it has already been registered
                    environmentIdsToUpdate.Add(result.ResultSuccess.EnvironmentId);
                }
                else if (result.Succeeded)
                {
                    // A new key goes both to the registration request and, for a parent image,
                    // into the image info list.
                    keysToSave.Add(result.ResultSuccess);
                    keysToStoreInImageInfo.Add(result.ResultSuccess.KeyGuid);
                }
                else
                {
                    // A failed strategy also skips the registered GUID and the time-zone update
                    // for this environment.
                    makeKeyChanges = false;
                    failedResults.KeysToErrors.Add(result.ResultFailed);
                }
            }

            if (makeKeyChanges)
            {
                // An already registered key is kept in the image info list alongside any new keys.
                if (epicKeySetupInformation.RegisteredGuid is not null)
                {
                    keysToStoreInImageInfo.Add(epicKeySetupInformation.RegisteredGuid.Value);
                }

                // A time-zone failure is reported but does not undo the key result recorded above.
                if (!timeZoneUpdater.UpdateTimeZones(epicKeySetupInformation, out var errorData))
                {
                    failedResults.KeysToErrors.Add(errorData);
                }
            }
        }

        // This request sits outside the try below, so an exception here ends the run without
        // saving keys or clearing settings.
        if (failedResults.KeysToErrors.Any())
        {
            await _webRequestRunner.ExecuteWebRequest(new UpdateEpicKeyInfrastructureErrorMessages(failedResults));
        }

        try
        {
            if (settings.IsParentImage)
            {
                // Replaces the stored GUID list with this run's list rather than appending to it.
                UpdateImageInfo(keysToStoreInImageInfo);
            }

            // Both requests start here and run concurrently. Each returns a success response
            // without sending anything when its list is empty.
            var tasks = new List<Task<ModifyKeysResponse>>()
            {
                AddKeysToKuiperForRegistrationAsync(new PublicKeysToSave { MachineEnvironmentKeys = keysToSave }),
                UpdateKeysSavedAsync(environmentIdsToUpdate)
            };

            var results = await Task.WhenAll(tasks);

            // A failed save is only logged at debug level, and the settings are still cleared
            // below if no environment failed.
            var consolidateResultsSuccess = ConsolidateResults(results, out var responseString);
            if (!consolidateResultsSuccess)
            {
                OnDebug($"Modifying keys failed for reason: {responseString}");
            }

            // Any environment failure leaves key changes enabled, so the next run tries again.
            if (!failedResults.KeysToErrors.Any())
            {
                await ClearSettingsFileAsync(settings.IsParentImage);
            }
        }
        catch (Exception ex)
        {
            // Exceptions from the image info save or the two requests are logged verbosely and not
            // rethrown.
            OnVerbose($"Unable to save keys to Kuiper: {ex.Message}");
        }
    }

    /// <summary>
    /// Example: two results where one fails with "x" give false and "x". Multiple messages are
    /// joined by newlines.
    /// </summary>
    private bool ConsolidateResults(IEnumerable<ModifyKeysResponse> results, out string responseString)
    {
        var consolidateSuccess = true;
        var errorList = new List<string>();

        foreach (var result in results)
        {
            if (!result.Success)
            {
                errorList.Add(result.ErrorMessage);
                consolidateSuccess = false;
            }
        }

        responseString = string.Join("\n", errorList);
        return consolidateSuccess;
    }

    private void UpdateImageInfo(List<Guid> keysToStoreInImageInfo)
    {
        var imageInfo = _imageInfoAccessor.Load();
        imageInfo.EpicKeyInfrastructureKeyGuids = keysToStoreInImageInfo;
        _imageInfoAccessor.Save(imageInfo);
    }

    private async Task<ModifyKeysResponse> AddKeysToKuiperForRegistrationAsync(PublicKeysToSave keysToSave)
    {
        if (keysToSave.MachineEnvironmentKeys.Any())
        {
            return await _webRequestRunner.ExecuteWebRequestAsync<ModifyKeysResponse>(new SaveEpicKeysToBeRegistered(keysToSave));
        }

        // return success with no response
        return new ModifyKeysResponse
        {
            Success = true,
            ErrorMessage = ""
        };
    }

    private async Task<ModifyKeysResponse> UpdateKeysSavedAsync(List<int> keysToUpdate)
    {
        if (keysToUpdate.Any())
        {
            return await _webRequestRunner.ExecuteWebRequestAsync<ModifyKeysResponse>(new UpdateEpicKeysAreSaved(keysToUpdate));
        }

        // return success with no response
        return new ModifyKeysResponse
        {
            Success = true,
            ErrorMessage = ""
        };
    }
    
    private bool GetShouldMakeEpicKeyChanges(SecuritySetupSettings settings)
    {
        // Example: enabled on a parent image without force gives false. Enabled on a non-parent
        // image gives true whatever the force flag is.
        return settings.EpicKeyChangesEnabled && (!settings.IsParentImage || _isForce);
    }

    private async Task ClearSettingsFileAsync(bool isParentImage)
    {
        using (SubscribeTo(_dataStore))
        {
            // Saves a new settings object holding only these two values, carrying over the
            // parent-image flag from the loaded settings.
            var settings = new SecuritySetupSettings
            {
                EpicKeyChangesEnabled = false,
                IsParentImage = isParentImage
            };
            await _dataStore.SaveAsync(settings);
        }
    }

    private SecuritySetupSettings GetSettings()
    {
        using (SubscribeTo(_dataStore))
        {
            return _dataStore.Load();
        }
    }
}
