/*
 * Writes the stored registration key for a URL. The key is read through ConfigAlc and the write is
 * left to an IDataFilerRegistrationHelper, which only writes when the key has changed.
 */
using System;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public class GuaranteeServerRegistration
    {
        private readonly ConfigAlc<RegistrationKeySettings> _configAlc;
        private readonly IDataFilerRegistrationHelper _dataFilerRegistrationHelper;

        public GuaranteeServerRegistration(
            ConfigAlc<RegistrationKeySettings> configAlc,
            IDataFilerRegistrationHelper dataFilerRegistrationHelper)
        {
            _configAlc = configAlc ?? throw new ArgumentNullException("configAlc");
            _dataFilerRegistrationHelper = dataFilerRegistrationHelper ?? throw new ArgumentNullException("dataFilerRegistrationHelper");
        }

        public bool TryWriteRegistrationFile(string url)
        {
            var settings = _configAlc.LoadSettings();
            // Returns false without calling the helper when no settings are stored or the key is
            // empty; otherwise it returns the helper's result.
            if (settings == null || string.IsNullOrEmpty(settings.Key))
            {
                return false;
            }

            return _dataFilerRegistrationHelper.WriteRegistrationKeyIfChanged(url, settings.Key);
        }
    }
}
