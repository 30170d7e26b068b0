// The toolbar actions, which VideoHostControl's toolbar handlers hand each button to: every one
// goes to the step its context supplies (MuteOn/Off, MicrophoneOn/Off, CalcNewPauseStatus, Quit,
// Reconnect, UpdateScreenshot) after the state the toolbar shows is set.
using System;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public abstract partial class VideoHostControlViewModel
    {
        /// <summary>The user muted or unmuted the sound of the remote video.</summary>
        internal void HandleMute(bool mute)
        {
            if (_remVideo != null)
            {
                _remVideo.Mute = mute;
            }
            Mute = mute;
            MuteChecked = mute;
            if (mute)
            {
                MuteOn();
            }
            else
            {
                MuteOff();
            }
        }

        /// <summary>The user paused or resumed this side's video.</summary>
        internal void HandlePause(bool pause)
        {
            PauseChecked = pause;
            CalcNewPauseStatus(pause ? PauseAction.Video : PauseAction.Play);
        }

        internal void EnableMic()
        {
            if (_ignoreMicCheckEvent)
            {
                return;
            }
            MicChecked = true;
            MicrophoneOn();
        }

        internal void DisableMic()
        {
            if (_ignoreMicCheckEvent)
            {
                return;
            }
            MicChecked = false;
            MicrophoneOff();
        }

        internal void HandleQuit()
        {
            Quit();
        }

        internal void HandleReconnect()
        {
            Reconnect();
        }

        /// <summary>Rings the doorbell in the patient's room through the remote video.</summary>
        internal void HandleDoorbell()
        {
            if (_remVideo != null)
            {
                _doorbellVD = _remVideo;
                _remVideo.SendDoorbell();
            }
        }

        internal void HandleScreenshot()
        {
            UpdateScreenshot();
        }
    }
}
