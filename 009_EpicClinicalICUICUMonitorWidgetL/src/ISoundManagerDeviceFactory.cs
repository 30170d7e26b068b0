using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels;
using System;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// The factory pattern for retrieving the sound device managers(repeated transmit and alarm audio)
    /// </summary>
    internal interface ISoundManagerDeviceFactory
    {
        /// <summary>
        /// repeatFrequency sets the interval between plays of soundToPlay, and playSoundCallback
        /// receives each play.
        /// </summary>
        void StartRepeatedTransmit(TimeSpan repeatFrequency, VideoManagerSoundPlayer soundPlayer, string soundToPlay, PlaySoundCallback playSoundCallback);
        /// <summary>
        /// Pairs with StartRepeatedTransmit to end the repetition it began.
        /// </summary>
        void StopRepeatedTransmit();
    }
}
