/*
 * Plays notification alert sounds by color, with at most one color's repeating sound active at a
 * time, tracked in _highestPriorityRepeatColor. The list constructor builds one player each for
 * Gray, Yellow, Orange and Red. Each player's repeat setting is the first positive AudioRepeat
 * given for that color. NewNotification makes the new color the repeating one when nothing repeats
 * or when its enum value is less than or equal to the current one; otherwise it plays that color's
 * sound once. CheckIfRepeatColorChanged resyncs the repeating sound with the notification center's
 * first notification and stops it when none remain. A controller built with the parameterless
 * constructor does nothing on any public call.
 */
using System;
using System.Windows.Media;
using System.IO;
using System.Windows;
using System.Windows.Threading;
using System.Collections.Generic;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    public class NotificationSoundController
    {
        /// <summary>
        /// Set to true only at the end of the list constructor; every public method checks it
        /// first.
        /// </summary>
        bool _isInitialized;
        NotificationSoundPlayer[] _allSoundPlayers;
        /// <summary>
        /// None means no sound is currently repeating.
        /// </summary>
        NotificationColor _highestPriorityRepeatColor;

        public NotificationSoundController()
        {
            _isInitialized = false;
        }

        public NotificationSoundController(List<ColorIconECF> repeatTimes)
        {
            // Arrays are indexed by (int)color, which relies on the enum's values lying between 0
            // and the value count minus 1.
            int numNotificationColors = Enum.GetValues(typeof(NotificationColor)).Length;
            int[] repeatTimesInOrder = new int[numNotificationColors];
            _allSoundPlayers = new NotificationSoundPlayer[numNotificationColors];
            _highestPriorityRepeatColor = NotificationColor.None;

            foreach (ColorIconECF color in repeatTimes)
            {
                int ncIndex = (int)NotificationCenterViewModel.GetNotificationColor(color.Color);

                // For each color, the first positive AudioRepeat wins and later entries are
                // ignored. Example: Orange entries with 0, 30 and 10 give 30. A color with no
                // positive value stays 0, and its player is then disabled.
                if (repeatTimesInOrder[ncIndex] <= 0 && color.AudioRepeat > 0)
                {
                    repeatTimesInOrder[ncIndex] = color.AudioRepeat;
                }
            }

            // Only these four slots get players; any other slot, such as None's, stays null.
            _allSoundPlayers[(int)NotificationColor.Gray] = new NotificationSoundPlayer(repeatTimesInOrder[(int)NotificationColor.Gray], "LowPriority");
            _allSoundPlayers[(int)NotificationColor.Yellow] = new NotificationSoundPlayer(repeatTimesInOrder[(int)NotificationColor.Yellow], "Important");
            _allSoundPlayers[(int)NotificationColor.Orange] = new NotificationSoundPlayer(repeatTimesInOrder[(int)NotificationColor.Orange], "Very Important");
            _allSoundPlayers[(int)NotificationColor.Red] = new NotificationSoundPlayer(repeatTimesInOrder[(int)NotificationColor.Red], "Critical");

            _isInitialized = true;
        }

        public void NewNotification(BaseNotificationViewModel notification)
        {
            if (!_isInitialized)
            {
                return;
            }

            NotificationColor newNotificationColor = NotificationCenterViewModel.GetNotificationColor(notification.Color);

            if (newNotificationColor != NotificationColor.None)
            {
                // The override is set before branching, so both the repeating and the one-shot
                // path play it.
                _allSoundPlayers[(int)newNotificationColor].OverrideSound = notification.OverrideSound;

                // The new color takes over the repeat when nothing repeats yet or when its enum
                // value is not greater than the current repeat color's.
                if (newNotificationColor <= _highestPriorityRepeatColor || _highestPriorityRepeatColor == NotificationColor.None)
                {
                    StopCurrentAndPlayNew(newNotificationColor);
                }
                else
                {
                    // If the sound is not repeated, we need to play it anyways,
                    // but if we play a second sound without calling 'play repeat', it will restart the timer
                    // so we need to manually set the override sound before and reset it afterward
                    // We're never going back to that notification color anyways so there should not be any issues there
                    _allSoundPlayers[(int)newNotificationColor].PlayOnce();
                    // Clears the override after the one-shot, so that color's later sounds use its
                    // default unless an override is set again.
                    _allSoundPlayers[(int)newNotificationColor].RemoveOverrideSound();
                }
            }
        }

        public void CheckIfRepeatColorChanged()
        {
            if (!_isInitialized)
            {
                return;
            }

            // Reads shared app state; when there is no first notification, the null-conditional
            // gives a null color, which is expected to map to None.
            BaseNotificationViewModel firstNotification = AppShell.App.NotificationCenter.FirstNotification;
            NotificationColor actualFirstNotificationColor = NotificationCenterViewModel.GetNotificationColor(firstNotification?.Color);

            if (actualFirstNotificationColor == NotificationColor.None && _highestPriorityRepeatColor != NotificationColor.None)
            {
                // If there are no notifications left, we should get rid of the current repeat sound
                _allSoundPlayers[(int)_highestPriorityRepeatColor].StopRepeating();
                // Records None, so the next notification of any color takes over the repeat.
                _highestPriorityRepeatColor = actualFirstNotificationColor;
            }
            else if (actualFirstNotificationColor != NotificationColor.None) // We have a valid notification color, and we should make sure it's the right one and that its the right sound
            {
                // The repeat restarts only when the color or the effective override sound changed,
                // so an unchanged state does not reset the running timer.
                if (AreOverrideSoundsDifferent(_allSoundPlayers[(int)actualFirstNotificationColor], firstNotification) ||
                    _highestPriorityRepeatColor != actualFirstNotificationColor)
                {
                    // The setter validates the sound; an invalid file name is stored as empty, so
                    // the default sound plays.
                    _allSoundPlayers[(int)actualFirstNotificationColor].OverrideSound = firstNotification.OverrideSound;
                    StopCurrentAndPlayNew(actualFirstNotificationColor);
                }

            }
        }

        /// <summary>
        /// Returns false when there is no player or no notification, so the caller does not switch
        /// sounds.
        /// </summary>
        private bool AreOverrideSoundsDifferent(NotificationSoundPlayer player, BaseNotificationViewModel firstNotification)
        {
            if (player == null)
            {
                return false;
            }
            else if (firstNotification == null)
            {
                return false;
            }

            string firstNotificationSound = firstNotification.OverrideSound;

            // Validate sound before checking it. We can still just revert to the default sound if it's not valid
            if (!String.IsNullOrEmpty(firstNotificationSound) && !NotificationSoundPlayer.IsValidOverrideSound(firstNotificationSound))
            {
                // An invalid sound is compared as empty, the same value the setter would store, so
                // it is not seen as a change on every check.
                firstNotificationSound = String.Empty;
            }

            // Discover if the override sounds are different
            if (String.IsNullOrEmpty(player.OverrideSound))
            {
                // An empty player override matches only an empty or invalid notification sound.
                return !String.IsNullOrEmpty(firstNotificationSound);
            }
            else
            {
                return player.OverrideSound != firstNotificationSound;
            }
        }
        /// <summary>
        /// Stops the old repeating sound before starting the new one, then records the new color,
        /// so two colors never repeat at once through this path.
        /// </summary>
        private void StopCurrentAndPlayNew(NotificationColor newColor)
        {
            if (_highestPriorityRepeatColor != NotificationColor.None)
            {
                _allSoundPlayers[(int)_highestPriorityRepeatColor].StopRepeating();
            }

            _allSoundPlayers[(int)newColor].NewNotification();
            _highestPriorityRepeatColor = newColor;
        }

        public void MuteAllSounds()
        {
            if (!_isInitialized)
            {
                return;
            }

            // Muting only makes later PlaySound calls silent; a sound already playing continues,
            // and repeat timers keep running.
            _allSoundPlayers[(int)NotificationColor.Gray].Mute();
            _allSoundPlayers[(int)NotificationColor.Yellow].Mute();
            _allSoundPlayers[(int)NotificationColor.Orange].Mute();
            _allSoundPlayers[(int)NotificationColor.Red].Mute();
        }

        public void UnmuteAllSounds()
        {
            if (!_isInitialized)
            {
                return;
            }

            _allSoundPlayers[(int)NotificationColor.Gray].Unmute();
            _allSoundPlayers[(int)NotificationColor.Yellow].Unmute();
            _allSoundPlayers[(int)NotificationColor.Orange].Unmute();
            _allSoundPlayers[(int)NotificationColor.Red].Unmute();
        }

        /// <summary>
        /// Wraps one MediaPlayer and an optional DispatcherTimer for a single color. It tracks
        /// whether a sound is playing and whether another play is queued until the current one
        /// ends.
        /// </summary>
        private class NotificationSoundPlayer
        {
            /// <summary>
            /// Sound files are addressed by relative path; File.Exists in IsValidOverrideSound
            /// resolves it against the process's current directory.
            /// </summary>
            const string SoundFilesPath = "Resources\\Sounds\\";
            const string SoundFilesExtension = ".wav";

            string soundToPlay
            {
                get
                {
                    // With no override, "Critical" resolves to "Resources\Sounds\Critical.wav";
                    // with an override, the override name replaces the default name in the same
                    // pattern.
                    return String.IsNullOrEmpty(_overrideSoundFileName) ? SoundSourcePath(_defaultSoundFileName) : SoundSourcePath(_overrideSoundFileName);
                }
            }

            private MediaPlayer _sound;
            private DispatcherTimer _repeatTimer;
            
            private int _repeatTimeInSeconds;
            /// <summary>
            /// Set when a short sound is already playing, so the new play waits for MediaEnded
            /// instead of cutting the current sound off.
            /// </summary>
            private bool _shouldPlayAfterCurrentlyPlayingSound;
            
            /// <summary>
            /// True from PlaySound until SoundMediaEnded runs, whether the sound ended naturally or
            /// the handler was called directly.
            /// </summary>
            private bool _isPlaying;

            private string _defaultSoundFileName;
            public string OverrideSound
            {
                get { return _overrideSoundFileName; }
                set
                {
                    // An override whose file does not exist is stored as empty, so playback falls
                    // back to the default sound.
                    if (!IsValidOverrideSound(value))
                    {
                        _overrideSoundFileName = "";
                        return;
                    }

                    _overrideSoundFileName = value;
                }
            }
            private string _overrideSoundFileName;

            /// <summary>
            /// Set only when the repeat setting is 0; a disabled player never creates _sound or
            /// _repeatTimer, so those fields stay null.
            /// </summary>
            private readonly bool _isDisabled;
            private bool _isMuted;

            private static string SoundSourcePath(string fileName)
            {
                return SoundFilesPath + fileName + SoundFilesExtension;
            }

            //Repeat times == 0 (sounds disabled) => doNothing
            //Repeat times == 1 (play once when notifications come in) => no timer, play once when "PlaySound()" is called
            //Repeat times !== 0, 1 => have repeat timer => on "PlaySound()", play sound and reset repeat timer. On each "RepeatIntervalTick", play sound and reset timer. On Stop Repeat, don't call "PlaySound()"
            public NotificationSoundPlayer(int repeatTimeInSeconds, string defaultSoundName)
            {
                // Example: 30 gives a timer that replays every 30 seconds, 1 gives a player with
                // no timer, and 0 returns here with no MediaPlayer at all.
                _repeatTimeInSeconds = repeatTimeInSeconds;

                if (_repeatTimeInSeconds == 0)
                {
                    _isDisabled = true;
                    return;
                }

                _sound = new MediaPlayer();
                _sound.MediaOpened += SoundMediaOpened;
                _sound.MediaEnded += SoundMediaEnded;
                _defaultSoundFileName = defaultSoundName;

                //No repeating timer if sound only needs to play once
                if (repeatTimeInSeconds == 1)
                {
                    return;
                }

                _repeatTimer = new DispatcherTimer();
                // SoundMediaOpened may raise this interval to the sound's length once the file is
                // opened.
                _repeatTimer.Interval = TimeSpan.FromSeconds(_repeatTimeInSeconds);
                _repeatTimer.Tick += RepeatIntervalTick;
            }

            public void PlayOnce()
            {
                if (_isDisabled)
                {
                    return;
                }

                // Passing false keeps the repeat timer untouched, so a one-shot does not change
                // when the next repeat plays.
                PlaySound(false);
            }

            public void NewNotification()
            {
                if (_isDisabled)
                {
                    return;
                }

                if (_isPlaying)
                {
                    // A sound shorter than 3 seconds finishes and then plays again; a longer one
                    // is stopped and restarted immediately with the timer reset.
                    if (IsShortSound())
                    {
                        _shouldPlayAfterCurrentlyPlayingSound = true;
                    }
                    else
                    {
                        _sound.Stop();
                        // Calls the ended handler directly to clear _isPlaying before restarting.
                        SoundMediaEnded(this, null);
                        PlaySound(true);
                    }
                }
                else
                {
                    PlaySound(true);
                }
            }

            private bool IsShortSound()
            {
                return _sound.NaturalDuration < new Duration(TimeSpan.FromSeconds(3));
            }

            public void StopRepeating()
            {
                // Clearing the queued flag first keeps a pending short sound from playing after
                // the stop.
                _shouldPlayAfterCurrentlyPlayingSound = false;

                if (!_isDisabled)
                {
                    // Players set to play once have no timer, hence the null-conditional.
                    _repeatTimer?.Stop();
                }

                if ((_isPlaying) && (_sound != null))
                {
                    // Short sounds are left to finish; only sounds of 3 seconds or more are cut
                    // off.
                    if (!IsShortSound())
                    {
                        _sound.Stop();
                        SoundMediaEnded(this, null);
                    }
                }
            }

            public void RemoveOverrideSound()
            {
                // Writes the field directly, skipping the setter's file check.
                _overrideSoundFileName = "";
            }
            #region Mute/Unmute

            internal void Mute()
            {
                _isMuted = true;
            }

            internal void Unmute()
            {
                _isMuted = false;
            }

            #endregion // Mute/Unmute
            #region Events
            #region Private members

            private void PlaySound(bool shouldResetRepeatTimer)
            {
                // The timer is started before the mute check, so a muted player keeps its schedule
                // and makes sound again on a later tick after Unmute.
                if (shouldResetRepeatTimer && _repeatTimer != null)
                {
                    _repeatTimer.Start();
                }

                if (_isMuted)
                {
                    return;
                }

                // The file is reopened only when the path changed; opening raises MediaOpened,
                // which recalculates the repeat interval for the new sound.
                if (_sound.Source == null || _sound.Source.OriginalString != soundToPlay)
                {
                    _sound.Open(new Uri(soundToPlay, UriKind.Relative));
                }

                // Rewinds so a replay starts from the beginning instead of resuming where the last
                // play stopped.
                _sound.Position = TimeSpan.Zero;
                _sound.Play();

                _isPlaying = true;
                _shouldPlayAfterCurrentlyPlayingSound = false;
            }

            void RepeatIntervalTick(object sender, EventArgs e)
            {
                // Each tick plays the sound and starts the timer again, which keeps the repeat
                // going until StopRepeating.
                PlaySound(true);
            }

            void SoundMediaEnded(object sender, EventArgs e)
            {
                _isPlaying = false;
                _sound.Stop();

                // Plays the play queued by NewNotification now that the previous sound has ended.
                if (_shouldPlayAfterCurrentlyPlayingSound)
                {
                    PlaySound(true);
                }
            }

            void SoundMediaOpened(object sender, EventArgs e)
            {
                // Players set to play once have no timer to adjust.
                if (!HasRepeatingSound()) // Short-circuit this if the sound file should never repeat
                {
                    return;
                }
                // Keeps the interval at least as long as the sound so repeats do not overlap.
                // Example: a 10-second sound with a 5-second setting gets 10 seconds, and a
                // 2-second sound keeps 5 seconds.
                if (_sound.NaturalDuration > _repeatTimer.Interval)
                {
                    _repeatTimer.Interval = _sound.NaturalDuration.TimeSpan;
                }
                else
                {
                    _repeatTimer.Interval = TimeSpan.FromSeconds(_repeatTimeInSeconds);
                }
            }

            private bool HasRepeatingSound()
            {
                return _repeatTimeInSeconds > 1 && _repeatTimer != null;
            }

            #endregion // Private members
            #endregion // Events

            internal static bool IsValidOverrideSound(string sound)
            {
                // Only checks that the file exists under the sounds folder; it does not check that
                // the file is playable.
                return File.Exists(SoundSourcePath(sound));
            }
        }
    }
}
