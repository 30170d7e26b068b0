/*
 * Holds the camera preset list shown in a view, along with message text, message type and
 * confirmation-button state, raising PropertyChanged for each so bound controls refresh.
 * AddNewPreset and RemovePreset match presets by name, and after each list change they re-notify
 * ShowNewButton, because its value depends on the list count.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.ViewModels
{
    class PresetListViewModel: INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void Notify([CallerMemberName] string propName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
        }

        public const int MAX_NUM_PRESETS = 8;

        /// <summary>
        /// Read when presets are added and whenever ShowNewButton is read; setting it raises no
        /// notification.
        /// </summary>
        public bool PresetEditSecurity { get; set; }

        private bool _showNewButton;
        public bool ShowNewButton
        {
            // The New button appears only when the stored flag and PresetEditSecurity are both
            // true and fewer than 8 presets exist, so at 8 presets it stays hidden even if set to
            // true.
            get { return _showNewButton && PresetEditSecurity && (this.PresetList.Count < MAX_NUM_PRESETS); }
            set
            {
                _showNewButton = value;
                Notify("ShowNewButton");
            }
        }

        private ObservableCollection<Preset> _presetList = new ObservableCollection<Preset>();
        public ObservableCollection<Preset> PresetList
        {
            get { return _presetList;}
            set
            {
                _presetList = value;
                Notify("PresetList");
            }
        }

        private string _messageText;
        public string MessageText { 
            get { return _messageText;}
            set
            {
                _messageText = value;
                Notify("MessageText");
            } 
        }
        private bool _showMessage;
        public bool ShowMessage
        {
            get { return _showMessage; }
            set
            {
                _showMessage = value;
                Notify("ShowMessage");
            }
        }
        private PresetMessageType _messageType;
        public PresetMessageType MessageType
        {
            get { return _messageType; }
            set
            {
                _messageType = value;
                Notify("MessageType");
            }
        }

        private bool _showConfirmationButtons;
        public bool ShowConfirmationButtons
        {
            get { return _showConfirmationButtons; }
            set
            {
                _showConfirmationButtons = value;
                Notify("ShowConfirmationButtons");
            }
        }

        public void AddNewPreset(Preset newPreset)
        {
            // Each added preset's removability follows the security flag as it is at the time of
            // adding.
            newPreset.IsRemovable = this.PresetEditSecurity;
            Preset oldPreset = null;
            foreach(Preset curPreset in this.PresetList)
            {
                if (newPreset.PresetName.Equals(curPreset.PresetName))
                {
                    oldPreset = curPreset;
                    // Removing during the foreach is safe only because both branches break before
                    // the enumerator advances.
                    this.PresetList.Remove(oldPreset);
                    // With no new camera position, the existing entry keeps its old one; its other
                    // properties, including IsRemovable, are kept either way.
                    if (newPreset.CameraPosition == null)
                    {
                        break;
                    }
                    else
                    {
                        oldPreset.CameraPosition = newPreset.CameraPosition;
                        break;
                    }

                }
            }
            if(oldPreset == null)
            {
                oldPreset = newPreset;
            }
            // A matched preset moves to the end: with A, B, C, adding B gives A, C, B; new names
            // are appended.
            this.PresetList.Add(oldPreset);
            Notify("ShowNewButton");
        }

        public void RemovePreset(Preset preset)
        {
            foreach(Preset curPreset in _presetList)
            {
                // Names are compared case-sensitively, and only the first match is removed.
                if (preset.PresetName.Equals(curPreset.PresetName))
                {
                    _presetList.Remove(curPreset);
                    Notify("ShowNewButton");
                    break;
                }
            }
        }

    }
}
