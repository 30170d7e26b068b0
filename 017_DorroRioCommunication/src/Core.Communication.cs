/*
 * Defines three types that describe a connection and the state reported back over it.
 * ConnectionOptions collects connection settings: each constructor sets Licensing and a Primary
 * connection type, and either an environment name or a configuration object, leaving the other
 * null. EnvironmentPauseStatus is a data-contract snapshot of a pause, built one of three ways:
 * from pause event arguments, from a countdown in seconds, or from step counts plus a message
 * array. The message-array constructors share a helper that splits the array into a title and a
 * body. The third class is a flat data contract of two-factor sign-in settings with a nested
 * device enum.
 */
using DorroRio.TimeZone;
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Xml.Serialization;
using DorroRio.Security;
using DorroRio.Communication.Configuration;
using System.Linq.Expressions;
using DorroRio.Interfaces;
using DorroRio.Security.KeyExchange;

namespace DorroRio.Communication
{
    public class ConnectionOptions
    {
        /// <summary>
        /// Backing field for ApplicationName; it may hold null or empty, which the getter replaces
        /// with a default.
        /// </summary>
        private string _applicationName;

        #region properties
        /// <summary>
        /// Sets only EnvironmentName, so EnvironmentConfiguration stays null; Type starts as
        /// Primary but has a public setter and can be changed afterwards.
        /// </summary>
        public  ConnectionOptions(string EnvironmentName, CacheLicensingModel licensing)
        {
            this.EnvironmentName = EnvironmentName;
            Licensing = licensing;
            Type = ConnectionTypes.Primary;
        }

        /// <summary>
        /// Mirror of the name-based constructor: EnvironmentConfiguration is set and
        /// EnvironmentName stays null.
        /// </summary>
        public ConnectionOptions(EnvironmentConfig envConfig, CacheLicensingModel licensing)
        {
            EnvironmentConfiguration = envConfig;
            Licensing = licensing;
            Type = ConnectionTypes.Primary;
        }

        public string EnvironmentName { get; private set; }
        public EnvironmentConfig EnvironmentConfiguration { get; private set; }
        public CacheLicensingModel Licensing { get; private set; }
        public ConnectionTypes Type { get; set; }
        public string TimeZone { get; set; }
        /// <summary>
        /// Readers never get null or empty here: an unset, null or "" value yields "ECF", so
        /// assigning null or "" effectively restores that default.
        /// </summary>
        public string ApplicationName 
        {
            get
            {
                if (string.IsNullOrEmpty(_applicationName))
                {
                    return "ECF";
                }
                return _applicationName;
            }
            set
            {
                _applicationName = value;
            }
        }

        public string MachineName { get; set; }
        public string RemoteMachineName { get; set; }
        public string BehaviorConfiguration { get; set; }
        public bool Shareable { get; set; }
        public bool DisableCultureVerify { get; set; }
        public string WorkstationId { get; set; }
        /// <summary>
        /// Stored as a plain delegate property rather than an event, so assigning replaces any
        /// handler previously set instead of adding to it.
        /// </summary>
        public EventHandler<EnvironmentPausedEventArgs> EnvironmentPauseStatusChangedEventHandler { get; set; }
        #endregion
    }

    [DataContract]
    public sealed class EnvironmentPauseStatus
    {
        #region properties

        [DataMember]
        public int SecondsUntilPause { get; private set; }
        [DataMember]
        public int StepsDone { get; private set; }
        [DataMember]
        public int StepsTotal { get; private set; }
        [DataMember]
        public bool IsPaused { get; private set; }
        [DataMember]
        public bool IsPausingSoon { get; private set; }
        [DataMember]
        public string Message { get; private set; }
        [DataMember]
        public string MessageTitle { get; private set; }
        #endregion

        /// <summary>
        /// Baseline that every other constructor chains to: step counts of -1 remain on a status
        /// built from a countdown, and both text fields start as "" rather than null.
        /// </summary>
        public EnvironmentPauseStatus()
        {
            SecondsUntilPause = 0;
            StepsDone = -1;
            StepsTotal = -1;
            Message = "";
            MessageTitle = "";
            IsPaused = false;
            IsPausingSoon = false;
        }

        /// <summary>
        /// Copies steps and the paused flag from the event arguments, which must not be null. A
        /// not-paused argument built by its parameterless constructor has a null Message, so the
        /// title and body stay "". IsPausingSoon stays false.
        /// </summary>
        public EnvironmentPauseStatus(EnvironmentPausedEventArgs pausedEventArgs) : this()
        {
            StepsDone = pausedEventArgs.StepsDone;
            StepsTotal = pausedEventArgs.StepsTotal;
            ProcessMessageArray(pausedEventArgs.Message);
            IsPaused = pausedEventArgs.EnvironmentPaused;
        }

        /// <summary>
        /// Countdown form: IsPaused stays false while IsPausingSoon is true, and the step counts
        /// keep their -1 defaults.
        /// </summary>
        public EnvironmentPauseStatus(int secondsUntilPause) : this()
        {
            SecondsUntilPause = secondsUntilPause;
            IsPausingSoon = true;
        }

        /// <summary>
        /// Always marks the status as paused, whatever the step values are.
        /// </summary>
        public EnvironmentPauseStatus(int stepsDone, int stepsTotal, string[] message) : this()
        {
            StepsDone = stepsDone;
            StepsTotal = stepsTotal;
            ProcessMessageArray(message);
            IsPaused = true;
        }

        /// <summary>
        /// The first entry becomes the title and the rest are joined with spaces: {"Paused", "Step
        /// A", "running"} gives title "Paused" and Message "Step A running". A single entry sets
        /// only the title. A null or empty array leaves both fields as "".
        /// </summary>
        private void ProcessMessageArray(string[] messageArray)
        {
            if (messageArray != null && messageArray.Length > 0)
            {
                MessageTitle = messageArray[0];
                if (messageArray.Length > 1)
                {
                    Message = string.Join(" ", messageArray, 1, messageArray.Length - 1);
                }
            }
        }
    }

    [DataContract]
    public class EpicNative2FASettings
    {
        #region Properties
        [DataMember]
        public bool EpicNative2FAShow { get; set; }

        [DataMember]
        public bool IsConfiguredForEpicNative2FA { get; set; }

        [DataMember]
        public ConfiguredForPushNotifications IsConfiguredForPushNotifications { get; set; }

        [DataMember]
        public bool ShowRememberMe { get; set; }

        [DataMember]
        public DeviceTypes DeviceType { get; set; }

        [DataMember]
        public string PasscodeToken { get; set; }

        [DataMember]
        public bool HasResetCode { get; set; }

        [DataMember]
        public string MaskedEmailOrSMS { get; set; }

        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public string SubKey { get; set; }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public string SignalRServerUrl { get; set; }

        [DataMember]
        public string DynamicClientID { get; set; }
        #endregion

        #region Enums
        /// <summary>
        /// App is 0, and SMS and Email take the implicit values 1 and 2, so reordering or inserting
        /// members changes those numbers.
        /// </summary>
        public enum DeviceTypes
        {
            App = 0,
            SMS,
            Email
        }
        #endregion
    }
}
