using System;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// Represents status of an environment that is pausing soon, has paused, or is currently paused.
    /// </summary>
    [DataContract]
    public sealed class EnvironmentPauseStatus
    {
        /// <summary>
        /// Number of seconds until pause. This will be 0 if the environment is not pausing soon.
        /// </summary>
        [DataMember]
        public int SecondsUntilPause { get; private set; }


        /// <summary>
        /// Number of steps that have been done. This will be -1 if the environment is not paused.
        /// </summary>
        [DataMember]
        public int StepsDone { get; private set; }


        /// <summary>
        /// Total number of steps. This will be -1 if the environment is not paused.
        /// </summary>
        [DataMember]
        public int StepsTotal { get; private set; }


        /// <summary>
        /// Indicates whether the environment is currently paused.
        /// </summary>
        [DataMember]
        public bool IsPaused { get; private set; }


        /// <summary>
        /// Indicates whether the environment is pausing soon.
        /// </summary>
        [DataMember]
        public bool IsPausingSoon { get; private set; }


        /// <summary>
        /// Custom status messages. It is OK for this to be empty if the environment is not paused.
        /// </summary>
        [DataMember]
        public string Message { get; private set; }


        /// <summary>
        /// Custom status message title. It is OK for this to be empty if the environment is not paused.
        /// </summary>
        [DataMember]
        public string MessageTitle { get; private set; }

        /// <summary>
        /// Initializes a new instance of the EnvironmentPauseStatus class.
        /// </summary>
        public EnvironmentPauseStatus()
        {
            this.SecondsUntilPause = 0;
            // -1 in both step counts means the environment is not paused.
            this.StepsDone = -1;
            this.StepsTotal = -1;
            this.Message = "";
            this.MessageTitle = "";
            this.IsPaused = false;
            this.IsPausingSoon = false;
        }

        /// <summary>
        /// Initializes a new instance of the EnvironmentPauseStatus class from a given EnvironmentPausedEventArgs.
        /// </summary>
        public EnvironmentPauseStatus(EnvironmentPausedEventArgs pausedEventArgs)
            : this()
        {
            this.StepsDone = pausedEventArgs.StepsDone;
            this.StepsTotal = pausedEventArgs.StepsTotal;
            // Message parsing runs before IsPaused is set from the event arguments; this instance
            // may report not paused even when steps are filled in.
            ProcessMessageArray(pausedEventArgs.Message);
            this.IsPaused = pausedEventArgs.EnvironmentPaused;
        }


        /// <summary>
        /// Initializes a new instance of the EnvironmentPauseStatus class indicating that the environment will pause soon.
        /// </summary>
        public EnvironmentPauseStatus(int secondsUntilPause)
            : this()
        {
            this.SecondsUntilPause = secondsUntilPause;
            this.IsPausingSoon = true;
        }


        /// <summary>
        /// Initializes a new instance of the EnvironmentPauseStatus class indicating that the environment is paused.
        /// </summary>
        public EnvironmentPauseStatus(int stepsDone, int stepsTotal, string[] message)
            : this()
        {
            this.StepsDone = stepsDone;
            this.StepsTotal = stepsTotal;
            this.ProcessMessageArray(message);
            this.IsPaused = true;
        }


        private void ProcessMessageArray(string[] messageArray)
        {
            if ((messageArray != null) && (messageArray.Length > 0))
            {
                // The first element becomes the title, and the rest are joined with single spaces.
                // For example, ["T","a","b"] gives the title "T" and the message "a b". A null or
                // empty array leaves both as "".
                this.MessageTitle = messageArray[0];
                if (messageArray.Length > 1)
                {
                    this.Message = String.Join(" ", messageArray, 1, messageArray.Length - 1);
                }
            }
        }
    }
}
