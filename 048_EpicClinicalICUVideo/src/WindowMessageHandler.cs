/*
 * Bridges a WPF window and a host process over Win32 WM_COPYDATA messages. AcquireHandler must run
 * first: it allows WM_COPYDATA through the window's message filter, hooks WindowProc into the
 * window, registers the named window messages and announces this window to the host handle read
 * from application properties. Incoming copy-data messages are either stored as the reply to a
 * pending request or passed to HyperspaceMessageParser, which updates the shared VideoDataModel;
 * IDs it leaves unhandled are raised through Receive, AppMessageReceived or SizingChanged.
 * Outgoing requests are packed by SendMessageToHyperspace and, when a reply is wanted, wait in a
 * Blocker dialog until WindowProc stores the reply or a timeout closes it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls;
using HyperspaceMessage = Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.CommunicationMessage;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Epic.Clinical.ICU.Video
{
    /// <summary>
    /// Edges in the same field order as the Win32 RECT, laid out sequentially as struct fields are
    /// by default.
    /// </summary>
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;


        public RECT(int left, int top, int right, int bottom)
        {
            this.top = top;
            this.left = left;
            this.right = right;
            this.bottom = bottom;
        }
    }

    /*
     * WindowMessageHandler: Handles the message loop and processing
     * Delegates to DLLs like Video DLL as its now "Owned" by the window
     * Handles the hWND and Message ID.
     */
    class WindowMessageHandler : ICommunicator
    {
        public delegate void SizingChangeEventHandler(WindowsMessage messageID, IntPtr wParam, IntPtr lParam);
        public delegate void AppMessageEventHandler(HyperspaceMessage messageID);
        public delegate void QuitFunctionEventHandler();
        /// <summary>
        /// Callbacks are plain delegate fields rather than events, so assigning one replaces any
        /// earlier subscriber.
        /// </summary>
        public SizingChangeEventHandler SizingChanged;
        public QuitFunctionEventHandler QuitFunction;
        public AppMessageEventHandler AppMessageReceived;

        //HWND of the host and the register message
        private IntPtr _hWnd = IntPtr.Zero;
        /// <summary>
        /// Host window that receives every outgoing message, taken from the MessagehWnd application
        /// property.
        /// </summary>
        private IntPtr _MessagehWnd = IntPtr.Zero;
        /// <summary>
        /// Registered message ID used for the startup handshake.
        /// </summary>
        private uint _MessageID;
        /// <summary>
        /// Registered message ID that triggers QuitFunction when it arrives outside a copy-data
        /// parse.
        /// </summary>
        private int _QuitFunctionMessageID;
        private Window _wnd;
        private System.Windows.Threading.DispatcherTimer _messageTimeoutTimer;
        private System.Windows.Threading.DispatcherTimer _closeBlockerTimer;
        private HyperspaceMessageParser _hsMsgParser;
        private Blocker _blocker;
        /// <summary>
        /// Holds the pending reply under key 0; the entry is cleared before a request is sent and
        /// after its reply is read.
        /// </summary>
        private Dictionary<int, string> _messages;
        /// <summary>
        /// Set only while a copy-data notification is being parsed, so a quit-function message
        /// arriving during that time is ignored.
        /// </summary>
        private HyperspaceMessage _messageBeingParsed = HyperspaceMessage.NULL;

        [DllImport("user32", EntryPoint = "ChangeWindowMessageFilterEx")]
        static extern bool ChangeWindowMessageFilterEx(IntPtr hWnd, uint msg, uint action, ref CHANGEFILTERSTRUCT changeInfo);

        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, uint Msg,
                                          IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        static extern bool PostMessage(IntPtr hWnd, uint Msg,
                                          IntPtr wParam, IntPtr lParam);

        [DllImport("User32.dll")]
        static extern bool SendNotifyMessage(IntPtr hWnd, uint Msg,
                                        IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        static extern uint RegisterWindowMessage(string lpString);
        public VideoDataModel VideoModel { get; set; }

        //Constructor
        public WindowMessageHandler(Window wnd, VideoDataModel dataContext, ClientTypeEnum clientType)
        {
            _wnd = wnd;
            VideoModel = dataContext;
            _hsMsgParser = new HyperspaceMessageParser(VideoModel);
            _hsMsgParser.ClientType = clientType;
            _messages = new Dictionary<int, string>();
        }

        //Get the handle for the client
        public void AcquireHandler(IntPtr hwnd)
        {
            //This should happen once w/ each instance of the client.
            _hWnd = hwnd;

            //Allow the process's message loop to receive multithreaded COPYDATA messages
            CHANGEFILTERSTRUCT filter = new CHANGEFILTERSTRUCT();
            // The size must be set before the call; action 1 adds WM_COPYDATA to this window's
            // allowed message list.
            filter.size = (uint)(Marshal.SizeOf(filter));
            filter.info = 0;

            ChangeWindowMessageFilterEx(_hWnd, (uint)WindowsMessage.WM_COPYDATA, 1, ref filter);

            //Register the delegate for message loop for WIndows Messages, mainly to handle Maximized/Restore/Minimize events and queue for QEMF closing
            HwndSource _source = HwndSource.FromHwnd(_hWnd);
            // From here on WindowProc sees every message sent to the window; earlier messages are
            // not parsed.
            _source.AddHook(WindowProc);

            //Register window message, this ID should be available so no need to do an FindAtom
            _MessageID = RegisterWindowMessage(System.Windows.Application.Current.Properties["MessageName"].ToString());
            _QuitFunctionMessageID = (int)RegisterWindowMessage(System.Windows.Application.Current.Properties["QuitFuntionMessageName"].ToString());

            int temp;
            // A non-numeric MessagehWnd leaves temp at 0, so messages would go to a zero window
            // handle.
            int.TryParse(System.Windows.Application.Current.Properties["MessagehWnd"].ToString(), out temp);
            _MessagehWnd = (IntPtr)temp;

            //Setting 1 -  indicates that the app was started and successfully found the storage area and both HWNDs
            int message = 1;
            // The handshake passes 1 as wParam and this window's handle as lParam, which tells the
            // host where to send copy data.
            SendMessage(_MessagehWnd, this._MessageID, (IntPtr)message, _hWnd);
        }

        //Sends a message; if waitforResponse is false we just fire and forget.
        private string SendMessageToHyperspace(int messageType, HyperspaceMessage messageID, string message, bool waitForResponse, int Timeout = 0)
        {
            // Type 2 prefixes the text with a wait flag and the SendString command, separated by
            // char 1; for a wanted reply and text X, this gives "1", char 1, "SendString", char 1,
            // X. Type 3 replaces the text with a CheckAlive request, and any other type sends the
            // text unchanged.
            if (messageType == 2)
            {
                string wait = "0";
                if (waitForResponse) 
                { 
                    wait = "1"; 
                    
                }
                message = wait + (char)(1) + "SendString" + (char)(1) + message;
            }
            else if (messageType == 3)
            {
                message = "1" + (char)(1) + "CheckAlive";
            }

            // The byte count uses the default encoding plus one. WindowProc trims received text to
            // cbData minus one, so for "abc" cbData is 4 and three characters are kept.
            int _bytecnt = System.Text.Encoding.Default.GetBytes(message).Length;
            //data structure to send info to client
            COPYDATASTRUCT _cds;
            _cds.dwData = (IntPtr)(int)messageID; //payload
            _cds.lpData = message;   //actual message
            _cds.cbData = _bytecnt + 1; //byte count + 1 for / (+1)  would almost certainly fail without it

            // Convert the data structure to a pointer, for the WM_COPYDATA message
            IntPtr _cdsPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_cds));
            // The structure is copied to unmanaged memory and freed only after SendMessage
            // returns, which it does after the host has processed the message.
            Marshal.StructureToPtr(_cds, _cdsPtr, false);
         
            //Sleep a little to let the communicator set up its message loop
            Thread.Sleep(50);
            if (waitForResponse)
            {
                // Any stale reply is dropped first, so the value read afterwards belongs to this
                // request.
                _messages.Remove(0);
            }
            try
            {
                // wParam carries the message type. The reply comes back as a WM_COPYDATA with
                // wParam 0, possibly while this call is still waiting, which is why the dictionary
                // is checked right after.
                SendMessage(_MessagehWnd, (uint)WindowsMessage.WM_COPYDATA, (IntPtr)messageType, _cdsPtr);
            }
            catch
            {
            }
            Marshal.DestroyStructure(_cdsPtr, typeof(COPYDATASTRUCT));
            Marshal.FreeCoTaskMem(_cdsPtr);
            string result = "";

            if (waitForResponse)
            {
                // If no reply arrived during the send, Blocker is shown with ShowDialog until
                // WindowProc stores the reply and closes it, or until the timeout closes it first;
                // a zero timeout waits without limit.
                if (!_messages.TryGetValue(0, out result))
                {
                    if (Timeout > 0)
                    {
                        _messageTimeoutTimer = new DispatcherTimer();
                        // Timeout is in seconds, so 5 gives a five-second wait.
                        _messageTimeoutTimer.Interval = new TimeSpan(0, 0, 0, Timeout, 0);
                        _messageTimeoutTimer.Tick += new EventHandler(MessageTimeout);
                        _messageTimeoutTimer.Start();
                    }

                    try
                    {
                        _blocker = null;
                        _blocker = new Blocker();
                        _blocker.ShowDialog();
                    }
                    catch
                    {
                        if (_blocker != null)
                        {
                            _blocker.Close();
                        }
                        _blocker = null;
                    }

                    // On a timeout TryGetValue leaves result null, so the caller receives null
                    // rather than an empty string.
                    _messages.TryGetValue(0, out result);
                    //Kill the timer
                    if (Timeout > 0 && _messageTimeoutTimer != null)
                    {
                        _messageTimeoutTimer.Stop();
                        _messageTimeoutTimer.Tick -= new EventHandler(MessageTimeout);
                        _messageTimeoutTimer = null;
                    }
                }
                // The reply is removed so the next request starts with an empty slot.
                _messages.Remove(0);
            }

            return result;

        }

        /// <summary>
        /// Tick handler for a timed-out request: it detaches itself and closes Blocker, which ends
        /// the ShowDialog call in SendMessageToHyperspace.
        /// </summary>
        void MessageTimeout(object sender, EventArgs e)
        {
            _messageTimeoutTimer.Tick -= new EventHandler(MessageTimeout);
            _messageTimeoutTimer = null;
            _blocker.Close();
            _blocker = null;
        }

        public IntPtr WindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref Boolean handled)
        {
            // Sizing, move and size messages go to SizingChanged with their raw parameters and are
            // not marked handled.
            WindowsMessage message = (WindowsMessage)msg;
            if (message == WindowsMessage.WM_SIZING || message == WindowsMessage.WM_MOVE || message == WindowsMessage.WM_SIZE)
            {
                if (SizingChanged != null)
                    SizingChanged(message, wParam, lParam);
            }

            // Parses message from Hyperspace
            if (message == WindowsMessage.WM_COPYDATA)
            {
                COPYDATASTRUCT _cds = new COPYDATASTRUCT();
                _cds = (COPYDATASTRUCT)Marshal.PtrToStructure(lParam, typeof(COPYDATASTRUCT));

                //60 sec failover strings are too long so lets add cds.cbdata - 1 length to it

                if (_cds.lpData == null)
                {
                    _cds.lpData = "";
                }
                // Received text is cut to cbData minus one characters, capped at the string length
                // and floored at zero; with cbData 4 and text "abcd", only "abc" is kept.
                int dataLength = Math.Max(0, Math.Min(_cds.cbData - 1, _cds.lpData.Length));
                _cds.lpData = _cds.lpData.Substring(0, dataLength);

                // wParam 0 marks a reply: it is stored under key 0 and Blocker is closed. A second
                // reply before the first is consumed makes Add throw, which is swallowed, so the
                // first reply is the one kept.
                if ((int)wParam == 0)
                {
                    try
                    {
                        _messages.Add(0, _cds.lpData);
                        CloseBlocker(null, null);
                    }
                    catch (Exception)
                    {

                    }
                }
                else
                {
                    // Any other wParam is a notification whose message ID travels in dwData. The
                    // parser updates the model first, and only messages it leaves unhandled reach
                    // listeners.
                    _messageBeingParsed = (HyperspaceMessage)(int)_cds.dwData;
                    _hsMsgParser.ParseMessage(_messageBeingParsed, _cds.lpData);
                    if (!_hsMsgParser.MessageHandled)
                    {
                        switch (_messageBeingParsed)
                        {
                            // Camera info first raises SizingChanged with USER_SIZE and the
                            // original parameters, then goes out through Receive.
                            case HyperspaceMessage.LocalCameraInfo:
                                if (SizingChanged != null)
                                    SizingChanged(WindowsMessage.USER_SIZE, wParam, lParam);
                                if (Receive != null)
                                {
                                    var cm = new CommunicatorReceivedMessage();
                                    cm.MessageID = (int)_cds.dwData;
                                    Receive(cm);
                                }
                                break;
                            // Focus and quit requests go to AppMessageReceived instead of Receive.
                            case HyperspaceMessage.SetFocus:
                            case HyperspaceMessage.Quit:
                                if (AppMessageReceived != null)
                                    AppMessageReceived(_messageBeingParsed);
                                break;
                            default:
                                if (Receive != null)
                                {
                                    var cm = new CommunicatorReceivedMessage();
                                    cm.MessageID = (int)_cds.dwData;
                                    Receive(cm);
                                }
                                break;
                        }
                    }
                    _messageBeingParsed = HyperspaceMessage.NULL;
                }
                // Every WM_COPYDATA is marked handled, whichever branch took it.
                handled = true;
            }

            //Message is from QEMF
            if (msg == _QuitFunctionMessageID && _messageBeingParsed == HyperspaceMessage.NULL)
            {
                if (QuitFunction != null)
                    QuitFunction();
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Called directly after a reply and shaped as a timer tick handler; it detaches any close
        /// timer and closes Blocker, which ends the wait.
        /// </summary>
        private void CloseBlocker(object Sender, EventArgs e)
        {
            if (_closeBlockerTimer != null)
            {
                _closeBlockerTimer.Tick -= new EventHandler(CloseBlocker);
                _closeBlockerTimer = null;
            }

            if (_blocker != null)
            {
                _blocker.Close();
                _blocker = null;
            }
        }

        /// <summary>
        /// Detaches the timeout handler so that a pending tick no longer closes Blocker.
        /// </summary>
        public void Cleanup()
        {
            if (_messageTimeoutTimer != null)
            {
                _messageTimeoutTimer.Tick -= new EventHandler(MessageTimeout);
            }
        }

        /// <summary>
        /// Arguments are message type int, message ID, text, wait flag and an optional timeout in
        /// seconds. Fewer than four arguments returns an empty string, and an argument of another
        /// type makes its cast throw.
        /// </summary>
        public string Send(params object[] args)
        {
            if (args.Length < 4) return "";
            int messageType = (int)args[0];
            HyperspaceMessage messageID = (HyperspaceMessage)args[1];
            string message = (string)args[2];
            Boolean waitForResponse = (Boolean)args[3];
            if (args.Length == 5)
            {
                int Timeout = (int)args[4];
                return SendMessageToHyperspace(messageType, messageID, message, waitForResponse, Timeout);
            }
            else
            {
                return SendMessageToHyperspace(messageType, messageID, message, waitForResponse);
            }
        }

        /// <summary>
        /// This overload takes no action.
        /// </summary>
        public void Send(CommunicationMessage message) { }

        public event MessageReceivedEventHandler Receive;
    }
}
