using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.Services.Properties;

namespace Epic.Clinical.ICU.ICUMonitor.Services.Barcoding
{
    /// <summary>
    /// BarcodeService defines/provides the scan functionality for a department associated barcodesettings
    /// ensures that one instance of the barcodesetting settings assoicated with a department is maintained for the whole 
    /// clinical area to which that department belongs - in this case module scope or "monitorservice" scope
    /// can be imported like other ICUMonitor.Utilities elements like TemplateLibrary
    /// </summary>
    public class BarcodeService : IDisposable
    {
        #region ECF-Command information

        /// <summary>
        /// Names used for the settings load command. LoadBarcodeSettings uses only CommandName.
        /// </summary>
        static class ECFCommands
        {
            public static class Load
            {
                public const string CommandName = "Epic.Common.BarcodeSettings.Load";

                public static class Request
                {
                    public const string TypeName = "Epic.Common.BarcodeSettings.Load.Request";
                    public const string DepartmentId = "DepartmentId";
                }

                public static class Response
                {
                    public const string TypeName = "Epic.Common.BarcodeSettings.Load.Response";
                    public const string BarcodeSettings = "BarcodeSettings";
                }
            }
        }
        #endregion
        /// <summary>
        /// internal fields handling dispose and other barcode related processing
        /// </summary>
        private bool _isDisposed;

        private BarcodeSettings _barcodeSettings;
        private bool _processPreamble;
        private bool _processTerminator;
        private int _preambleIndex;
        private int _terminatorIndex;
        private Status _status;
        private bool _isBarcodeScan;
        private DateTime _lastScanTime;
        private List<Window> _hostWindows;
        private DispatcherTimer _timer;
        StringBuilder _asciiDigitsBuffer;
        bool _handlingKeystrokes;
        bool _handleInPreviewTextInput;

        /// <summary>
        /// The numeric order matters: VerifyPreamble tests "_status &lt;= Status.InPreamble" to
        /// cover both Empty and InPreamble.
        /// </summary>
        private enum Status
        {
            Unknown = -1, // not defined
            Empty = 0, // no barcode start char found - empty buffers
            InPreamble = 1, // proper barcode preamble char found - as best known for now
            InPayLoad = 2, // actual data payload of barcode - a index to keep track during debug
            InTerminator = 3, // proper barcode terminator char found
            Done = 4, // detirmined to have received a barcode scan
        };

        /// <summary>
        /// event handler that allows clients to subscribe to a scan event
        /// </summary>
        public event EventHandler<ScanEventArgs> Scan;

        /// <summary>
        /// event handler that allows clients to subscribe to a scan error event
        /// </summary>
        public event EventHandler<ScanEventArgs> ScanError;

        /// <summary>
        /// property that returns the current barcode settings object being used by the barcode service
        /// </summary>
        public BarcodeSettings CurrentBarcodeSettings
        {
            get
            {
                return _barcodeSettings;
            }
        }


        #region Constructors and Initialization
        /// <summary>
        /// default constructor for barcode service class. The constructor requires an instance of window
        /// on which the barcode service is used and a DepartmentID that identifies teh department for which
        /// the barcode settings are defined - note however that a specific list of those settings can be passed 
        /// in on construction as well
        /// </summary>
        /// <param name="hostWindows">the windows whose keyboard input is watched for scans</param>
        /// <param name="departmentId">the id of the department for which we need the settings</param>
        /// <param name="preloadedSettings">the settings to be used for this service if any</param>
        public BarcodeService(List<Window> hostWindows, string departmentId, BarcodeSettings preloadedSettings = null)
        {
            if (hostWindows == null)
            {
                throw new ArgumentNullException("hostWindow");
            }

            // A department ID is required only when no settings are supplied, because it is used
            // only to load them.
            if (string.IsNullOrEmpty(departmentId) && preloadedSettings == null)
            {
                throw new ArgumentNullException("departmentId");
            }

            _hostWindows = hostWindows;
            _departmentId = departmentId;
            // Preloaded settings win, and the department is not queried then.
            _barcodeSettings = preloadedSettings ?? LoadBarcodeSettings(departmentId);

            // With no settings there are no handlers, no timer and no buffer, so the service never
            // reacts to input.
            if (_barcodeSettings != null)
            {
                if (_barcodeSettings.Preamble.Length > 0)
                {
                    _processPreamble = true;
                }

                if (_barcodeSettings.Terminator.Length > 0)
                {
                    _processTerminator = true;
                }

                _timer = new DispatcherTimer();
                // One timeout period without a new character means the scan stalled. _timer_Tick
                // then reports a ScanError.
                _timer.Interval = new TimeSpan(_barcodeSettings.KeyPressTimeoutTimeSpan.Ticks);
                _timer.Tick += new EventHandler(_timer_Tick);

                foreach (var window in _hostWindows)
                {
                    window.PreviewTextInput += PreviewTextInput;
                    // handledEventsToo is true so keys already handled by focused controls still
                    // reach the scanner logic.
                    window.AddHandler(UIElement.PreviewKeyDownEvent, new KeyEventHandler(PreviewKeyDownEventHandler), true);
                }

                _asciiDigitsBuffer = new StringBuilder();
            }
        }

        /// <summary>
        /// creates a new instance of barcode settings from DB store, as identified by the requesting department ID.
        /// </summary>
        /// <param name="departmentId">the department that owns the barcode settings</param>
        /// <returns>returns null if no settings are found</returns>
        private BarcodeSettings LoadBarcodeSettings(string departmentId)
        {
            if (string.IsNullOrEmpty(departmentId))
            {
                throw new ArgumentNullException("departmentId");
            }

            string assemblyName = Assembly.GetAssembly(typeof(ECFObject)).FullName;

            // The response type is resolved by name from the assembly that holds ECFObject.
            var response = Type.GetType("Epic.Clinical.ICU.GetBarcodeSettingsResponse, " + assemblyName);

            var cmd = new DorroRio.Communication.Command(ECFCommands.Load.CommandName, ECFConnection.GetConnection(""), response);
            cmd.Request = new GetBarcodeSettingsRequest
            {
                DepartmentId = departmentId
            };

            cmd.Execute();
            return (cmd.Response as GetBarcodeSettingsResponse).BarcodeSettings;
        }
        #endregion Constructors and Initialization

        #region Barcode Processing Functions
        /// <summary>
        /// overriden to add raw keyboard processing - needed for non hyperspace shells to properly process
        /// the scans. This function enables the processing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Text is taken here only when the last key-down deferred to it (system keys, IME
            // input or Ctrl combinations). Otherwise the same character would be counted twice.
            if (!String.IsNullOrEmpty(e.Text) && _handleInPreviewTextInput)
            {
                ProcessText(e.Text);
                // Handled follows _handlingKeystrokes, so characters that belong to a scan are
                // kept from the focused control.
                e.Handled = _handlingKeystrokes;
            }
            else if (!String.IsNullOrEmpty(e.ControlText) && _handleInPreviewTextInput)
            {
                ProcessText(e.ControlText);
                e.Handled = _handlingKeystrokes;
            }
        }

        /// <summary>
        /// PreviewKeyDownEventHandler 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PreviewKeyDownEventHandler(object sender, KeyEventArgs e)
        {
            string keyValue;

            bool shiftIsDown = ((e.KeyboardDevice.Modifiers & ModifierKeys.Shift) > 0);
            bool capsLockOn = e.KeyboardDevice.IsKeyToggled(Key.Capital);
            bool ctrlIsDown = ((e.KeyboardDevice.Modifiers & ModifierKeys.Control) > 0);

            // For these keys the key code does not give the typed character, so the text
            // composition in PreviewTextInput is used instead.
            if ((e.Key == Key.System || e.Key == Key.ImeProcessed) | ctrlIsDown)
            {
                _handleInPreviewTextInput = true;
                return;
            }

            _handleInPreviewTextInput = false;

            // Null for modifier keys, so pressing Shift alone does not advance the scan state.
            keyValue = TranslateKeyToString(e.Key, shiftIsDown, capsLockOn);
            if (keyValue != null)
            {
                ProcessText(keyValue);
                e.Handled = _handlingKeystrokes;
            }
        }

        /// <summary>
        /// TranslateKeyToString gets the appropriate value to know what key was pressed
        /// </summary>
        /// <param name="key"></param>
        /// <param name="isShiftDown"></param>
        /// <param name="isCapsLockToggled"></param>
        /// <returns></returns>
        private string TranslateKeyToString(Key key, bool isShiftDown, bool isCapsLockToggled)
        {
            string returnValue;

            switch (key)
            {
                case Key.Capital:
                case Key.LeftShift:
                case Key.RightShift:
                case Key.NumLock:
                case Key.LeftCtrl:
                case Key.RightCtrl:
                    returnValue = null;
                    break;
                case Key.Space:
                    returnValue = " ";
                    break;
                case Key.Add:
                    returnValue = "+";
                    break;
                case Key.Subtract:
                    returnValue = "-";
                    break;
                case Key.Multiply:
                    returnValue = "*";
                    break;
                case Key.Divide:
                    returnValue = "/";
                    break;
                case Key.NumPad0:
                    returnValue = "0";
                    break;
                case Key.NumPad1:
                    returnValue = "1";
                    break;
                case Key.NumPad2:
                    returnValue = "2";
                    break;
                case Key.NumPad3:
                    returnValue = "3";
                    break;
                case Key.NumPad4:
                    returnValue = "4";
                    break;
                case Key.NumPad5:
                    returnValue = "5";
                    break;
                case Key.NumPad6:
                    returnValue = "6";
                    break;
                case Key.NumPad7:
                    returnValue = "7";
                    break;
                case Key.NumPad8:
                    returnValue = "8";
                    break;
                case Key.NumPad9:
                    returnValue = "9";
                    break;

                case Key.D0:
                    returnValue = isShiftDown ? ")" : "0";
                    break;
                case Key.D1:
                    returnValue = isShiftDown ? "!" : "1";
                    break;
                case Key.D2:
                    returnValue = isShiftDown ? "@" : "2";
                    break;
                case Key.D3:
                    returnValue = isShiftDown ? "#" : "3";
                    break;
                case Key.D4:
                    returnValue = isShiftDown ? "$" : "4";
                    break;
                case Key.D5:
                    returnValue = isShiftDown ? "%" : "5";
                    break;
                case Key.D6:
                    returnValue = isShiftDown ? "^" : "6";
                    break;
                case Key.D7:
                    returnValue = isShiftDown ? "&" : "7";
                    break;
                case Key.D8:
                    returnValue = isShiftDown ? "*" : "8";
                    break;
                case Key.D9:
                    returnValue = isShiftDown ? "(" : "9";
                    break;
                case Key.Oem3:
                    returnValue = isShiftDown ? "~" : "`";
                    break;
                case Key.Oem4:
                    returnValue = isShiftDown ? "{" : "[";
                    break;
                case Key.Oem6:
                    returnValue = isShiftDown ? "}" : "]";
                    break;
                case Key.Oem5:
                    returnValue = isShiftDown ? "|" : "\\";
                    break;
                case Key.Oem1:
                    returnValue = isShiftDown ? ":" : ";";
                    break;
                case Key.Oem102:
                    returnValue = isShiftDown ? "\"" : "'";
                    break;
                case Key.Oem7:
                    returnValue = isShiftDown ? "\"" : "'";
                    break;
                case Key.OemComma:
                    returnValue = isShiftDown ? "<" : ",";
                    break;
                case Key.OemPeriod:
                    returnValue = isShiftDown ? ">" : ".";
                    break;
                case Key.Oem2:
                    returnValue = isShiftDown ? "?" : "/";
                    break;
                case Key.OemMinus:
                    returnValue = isShiftDown ? "_" : "-";
                    break;
                case Key.OemPlus:
                    returnValue = isShiftDown ? "+" : "=";
                    break;
                case Key.A:
                case Key.B:
                case Key.C:
                case Key.D:
                case Key.E:
                case Key.F:
                case Key.G:
                case Key.H:
                case Key.I:
                case Key.J:
                case Key.K:
                case Key.L:
                case Key.M:
                case Key.N:
                case Key.O:
                case Key.P:
                case Key.Q:
                case Key.R:
                case Key.S:
                case Key.T:
                case Key.U:
                case Key.V:
                case Key.W:
                case Key.X:
                case Key.Y:
                case Key.Z:
                    // The converter gives the upper-case letter. It is lowered unless Shift or
                    // Caps Lock applies, and Shift together with Caps Lock still yields upper
                    // case.
                    KeyConverter conv = new KeyConverter();
                    returnValue = conv.ConvertToString(key);

                    if (!(isShiftDown || isCapsLockToggled))
                    {
                        returnValue = returnValue.ToLower();
                    }

                    break;
                default:
                    // Returns the key's name rather than a character. A name longer than one
                    // character never equals a single preamble or terminator character.
                    KeyConverter conv2 = new KeyConverter();
                    returnValue = conv2.ConvertToString(key);
                    return returnValue;
            }

            return returnValue;
        }
        #endregion Barcode Processing Functions
        #region Event Handlers
        private void _timer_Tick(object sender, EventArgs e)
        {
            // Reports only a scan that a preamble started and that has not finished. Keystroke
            // capture is released only when someone handles ScanError.
            if (_status != Status.Done && _isBarcodeScan)
            {
                if (ScanError != null)
                {
                    _handlingKeystrokes = false;
                    ScanEventArgs args = new ScanEventArgs(_currentInput.ToString(), Resources.BarcodeServiceTimeoutMessage);
                    _timer.Stop();
                    ScanError(this, args);
                }
            }
        }
        #endregion Event Handlers

        #region Payload Processing Functions
        private StringBuilder _barcodedData = new StringBuilder();
        private StringBuilder _currentInput = new StringBuilder();

        /// <summary>
        /// in the case where we get not preamble event, process the intput for the payload, and define if we are done.
        /// </summary>
        /// <param name="inputText">the input from the hardware running the barcode</param>
        private void ProcessText(string inputText)
        {
            DateTime now = TimeUtilities.InitialServerNow;
            // The first keystroke has no previous time, so the gap is treated as zero.
            if (_lastScanTime == DateTime.MinValue)
            {
                // This can happen if we are initially processing text at the main window, without a hyperspace initialization
                // (and thus no DateTime __now yet, let alone a valid time).
                _lastScanTime = now;
            }

            // A gap longer than the timeout, or a finished scan, starts fresh. For example, with a
            // 100 ms timeout, a key 150 ms after the previous one resets the buffers and the
            // state.
            if ((now - _lastScanTime) >  _barcodeSettings.KeyPressTimeoutTimeSpan || _status == Status.Done)
            {
                _barcodedData.Remove(0, _barcodedData.Length);
                _currentInput.Remove(0, _currentInput.Length);
                _preambleIndex = 0;
                _terminatorIndex = 0;
                _status = Status.Empty;
                _handlingKeystrokes = false;
            }

            // Keeps everything typed since the last reset, so a timeout message can show the
            // partial input.
            _currentInput.Append(inputText);

            if (_status == Status.Empty || _status == Status.InPreamble)
            {
                VerifyPreamble(inputText);
            }
            else if (_status == Status.InPayLoad)
            {
                VerifyPayLoad(inputText);
            }
            else if (_status == Status.InTerminator)
            {
                VerifyTerminator(inputText);
            }

            // State is reset before Scan is raised, so the next keystroke starts a new scan even
            // if a handler runs long.
            if (_status == Status.Done)
            {
                _status = Status.Empty;
                _lastScanTime = TimeUtilities.InitialServerNow;
                _preambleIndex = 0;
                _terminatorIndex = 0;
                _handlingKeystrokes = true;

                if (Scan != null)
                {
                    // _barcodedData stays filled until the next preamble start or timeout gap
                    // clears it.
                    ScanEventArgs eventArgs = ProcessBarcode(_barcodedData.ToString());
                    Scan(this, eventArgs);
                }
            }
            else
            {
                _lastScanTime = TimeUtilities.InitialServerNow;
            }
        }

        /// <summary>
        /// check if there is a preamble specified, and if so if we have a defined the pramble
        /// to be supplied by the hardware
        /// Transition from AtPreamble to InPreamble, In Pre-amble to In Payload, But when match
        /// moved to In Payload.
        /// </summary>
        /// <param name="keyValue">the input key from hardware</param>
        private void VerifyPreamble(string keyValue)
        {
            // With no preamble configured, the state moves straight to payload on the first key.
            if (_processPreamble && _status <= Status.InPreamble)
            {
                if (_status == Status.Empty)
                {
                    // if we got first char
                    if (keyValue == _barcodeSettings.Preamble[0].ToString() && _preambleIndex == 0)
                    {
                        _preambleIndex++;
                        _status = Status.InPreamble;
                        _barcodedData.Remove(0, _barcodedData.Length);
                        _currentInput.Remove(0, _currentInput.Length);
                        _handlingKeystrokes = true;
                        _isBarcodeScan = true;
                        _timer.Start();
                    }
                }
                else if (_status == Status.InPreamble)
                {
                    if (_barcodeSettings.Preamble.Length > 1)
                    {
                        // All preamble characters are matched, so this key is the first payload
                        // character. For preamble "AB": A sets index 1, B sets index 2, and the
                        // next key is appended.
                        if (_preambleIndex == _barcodeSettings.Preamble.Length)
                        {
                            _barcodedData.Append(keyValue);
                            _status = Status.InPayLoad;
                            _handlingKeystrokes = true;

                            _timer.Stop();
                            // Stopping and starting again restarts the timeout period from this
                            // keystroke.
                            _timer.Start();
                        }
                        else if (keyValue == _barcodeSettings.Preamble[_preambleIndex].ToString())
                        {
                            _preambleIndex++;
                            _status = Status.InPreamble;
                            _handlingKeystrokes = true;

                            _timer.Stop();
                            _timer.Start();
                        }
                    }
                    else
                    {
                        // A single-character preamble is complete after its first character, so
                        // the next key begins the payload.
                        _barcodedData.Append(keyValue);
                        _status = Status.InPayLoad;
                        _handlingKeystrokes = true;
                        _timer.Stop();
                        _timer.Start();
                    }
                }
            }
            else
            {
                _status = Status.InPayLoad;
                VerifyPayLoad(keyValue);
            }
        }

        /// <summary>
        /// If a terminator is specified, process that terminator, and its match
        /// Actions as needed - complimentor to VerifyPreamble()
        /// </summary>
        /// <param name="value">value of key pressed by the hardware during scanning</param>
        private void VerifyPayLoad(string value)
        {
            // With no terminator the payload never reaches Done here, and keys are passed on to
            // the controls.
            if (!_processTerminator)
            {
                // Just append and return
                _barcodedData.Append(value);
                _status = Status.InPayLoad;
                _handlingKeystrokes = false;
            }
            else if (value == _barcodeSettings.Terminator[0].ToString() && _terminatorIndex == 0)
            {
                if (_barcodeSettings.Terminator.Length > 1)
                {
                    _status = Status.InTerminator;
                    _terminatorIndex++;
                    _handlingKeystrokes = true;

                    _timer.Stop();
                    _timer.Start();
                }
                else
                {
                    // A single-character terminator ends the scan. The timer is stopped so no
                    // timeout error follows.
                    _handlingKeystrokes = true;
                    _status = Status.Done;
                    _timer.Stop();
                }
            }
            else
            {
                _barcodedData.Append(value);
                _status = Status.InPayLoad;
                _handlingKeystrokes = true;
                _timer.Stop();
                _timer.Start();
            }
        }

        /// <summary>
        /// Review the terminator data as defined in settings, and once defined actions and end the scan
        /// complimentor to verifypreamble() and verifypayload()
        /// </summary>
        /// <param name="value">value of key pressed by the hardware during scanning</param>
        private void VerifyTerminator(string value)
        {
            // A character that does not match leaves the terminator index unchanged and is not
            // added to the payload.
            if (value == _barcodeSettings.Terminator[_terminatorIndex].ToString())
            {
                _terminatorIndex++;

                // For terminator "XY": X (in VerifyPayLoad) sets index 1, Y sets index 2, which
                // equals the length, so the scan is Done.
                if (_terminatorIndex < _barcodeSettings.Terminator.Length)
                {
                    _status = Status.InTerminator;
                }
                else
                {
                    _status = Status.Done;
                }

                _handlingKeystrokes = true;
            }
        }

        string _departmentId = string.Empty;
        string result = string.Empty;
        string input = string.Empty;

        /// <summary>
        /// The idea is to parse the raw data string into specific raw barcode datatype as they may represent
        /// some actions within ICUMonitor as needed.
        /// </summary>
        /// <param name="rawBarcodeData">raw barcode sent from hardware</param>
        /// <returns></returns>
        private ScanEventArgs ProcessBarcode(string rawBarcodeData)
        {
            CategoryValue dataType;
            string barcodeData = String.Empty;
            string rawValue = string.Empty;

            if (_barcodeSettings.BarcodeProcessor.FixedDelimiter != String.Empty)
            {
                // Position 0 is excluded, so a leading delimiter gives no key. The +1 below
                // assumes a one-character delimiter. For example, "EMP:123" with ":" gives key
                // "EMP" and value "123".
                if (rawBarcodeData.IndexOf(_barcodeSettings.BarcodeProcessor.FixedDelimiter) > 0)
                {
                    barcodeData = rawBarcodeData.Substring(0, rawBarcodeData.IndexOf(_barcodeSettings.BarcodeProcessor.FixedDelimiter));
                    rawValue = rawBarcodeData.Remove(0, barcodeData.Length + 1);
                }
            }
            else if (_barcodeSettings.BarcodeProcessor.FixedDelimiter == string.Empty)
            {
                // Splits at a fixed length. For example, with length 3, "HDF123" gives key "HDF"
                // and value "123". Shorter data keeps an empty key.
                if (_barcodeSettings.BarcodeProcessor.FixedKeyLength.HasValue && _barcodeSettings.BarcodeProcessor.FixedKeyLength.Value <= rawBarcodeData.Length)
                {
                    barcodeData = rawBarcodeData.Substring(0, _barcodeSettings.BarcodeProcessor.FixedKeyLength.Value);
                    rawValue = rawBarcodeData.Remove(0, barcodeData.Length);
                }
            }


            if (!String.IsNullOrEmpty(barcodeData))
            {
                // The key is upper-cased before lookup, so scanned keys match regardless of case.
                barcodeData = barcodeData.ToUpper();
            }

            // supported data types are are dictionary based categories and not supported by default will have a unknown type if say a value
            // of the appropriate type is not in our parsing logic or the dictionary comparison.
            if (_barcodeSettings.BarcodeProcessor.SupportedDataTypes != null && _barcodeSettings.BarcodeProcessor.SupportedDataTypes.Keys.Contains(barcodeData))
            {
                dataType = _barcodeSettings.BarcodeProcessor.SupportedDataTypes[barcodeData];
            }
            else
            {
                // An unrecognised or missing key returns the whole raw data as the value, with an
                // empty type value and the Unknown category.
                rawValue = rawBarcodeData;
                barcodeData = "";
                dataType = BarcodeScanDataType.Unknown;
            }

            return new ScanEventArgs(rawBarcodeData, rawValue, ScanType.Data, dataType, barcodeData);
        }

        #endregion Payload Processing Functions

        #region IDisposable Members

        /// <summary>
        /// Public interface for the IDisposable.Dispose() method.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// protected dispose service
        /// </summary>
        /// <param name="isDisposing">bool that defines wether we are disposing</param>
        protected virtual void Dispose(bool isDisposing)
        {
            // Repeated calls do nothing.
            if (_isDisposed)
            {
                return;
            }

            if (isDisposing)
            {
                if (_hostWindows != null)
                {
                    foreach(var window in _hostWindows)
                    {
                        window.PreviewKeyDown -= PreviewKeyDownEventHandler;
                        window.PreviewTextInput -= PreviewTextInput;
                    }
                }

                // Only the tick handler is detached here. The timer itself is not stopped.
                if (_timer != null)
                {
                    _timer.Tick -= _timer_Tick;
                }
            }

            _isDisposed = true;
        }
        #endregion
    }
}
