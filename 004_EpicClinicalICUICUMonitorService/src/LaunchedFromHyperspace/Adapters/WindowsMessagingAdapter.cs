using Epic.Clinical.ICU.ICUMonitor.Logging;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using static Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.HyperspaceMessagingManager;

namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.Adapters
{
    /// <summary>
    /// An adapter for Windows messaging communication layer between Epic Monitor and Hyperspace.
    /// This adapter should only be used for routing messages. If it has a "IF" statement in it
    /// it is not an adapter, its a part of the processes object.
    /// </summary>
    internal class WindowsMessagingAdapter : IWindowsMessagingAdapter
    {
        /// <summary>
        /// Contains information about Hyperspace.
        /// </summary>
        private int _clientComponentHandle;

        /// <summary>
        /// Process messages received by from Hyperspace.
        /// </summary>
        private readonly Action<MessageIDs, string> _processMessageWithID;

        /// <summary>
        /// Provides a way to encrypt and decrypt messages.
        /// </summary>
        private readonly IMessageEncryption _messageEncryption;

        /// <summary>
        /// A structure for communicating between two processes via Windows messages.
        /// </summary>
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;     // Specifies data to be passed
            public int cbData;       // Specifies the data size in bytes
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;    // Pointer to data to be passed
        }

        /// <summary>
        /// WM_COPYDATA: Sent to pass data to another application.
        /// Used to send messages between windows in separate processes like Hyperspace and Epic Monitor.
        /// <see href="https://learn.microsoft.com/en-us/windows/win32/dataxchg/wm-copydata"/>
        /// </summary>
        private const uint WM_COPYDATA = 0x4A;

        /// <summary>
        /// Send a Windows message of a given type with a message to another process.
        /// Used when Epic Monitor sends messages to Hyperspace Context.
        /// </summary>
        /// <param name="hWnd">Window handle in process in which to send the message.</param>
        /// <param name="Msg">Message type to send.</param>
        /// <param name="wParam">Message ID.</param>
        /// <param name="lParam">Message string.</param>
        /// <returns></returns>
        [DllImport("user32.dll", SetLastError = false)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Retrieves the thread and process IDs of the thread that created window.
        /// </summary>
        /// <param name="hWnd">Window handle in process in which to send the message.</param>
        /// <param name="lpdwProcessId">Pointer to a variable that receives the process identifier. This parameter can be NULL if the process identifier is not required.</param>
        /// <returns></returns>
        [DllImport("user32.dll", SetLastError = true)]
        static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        /// <summary>
        /// Monitor Integration will block all messages to send to Hyperspace until Monitor receives
        /// an initialization messaging from Hyperspace. All messaging from the Monitor Launcher will be blocked
        /// until Monitor loads.
        /// </summary>
        public bool IsInitializedForSending { get; private set; }

        /// <summary>
        /// Locks object for sending initialization - set in the constructor
        /// </summary>
        private readonly object _sendingInitializationLock = new object();

        /// <summary>
        /// Sets the hooks to receive and send Windows messages to/from processes and provides a delegate that is used
        /// to process the messages.
        /// </summary>
        /// <exception cref="ArgumentNullException">processMessage is null</exception>
        /// <exception cref="ArgumentNullException">messageEncryption is null</exception>
        /// <param name="processMessage">Delegate that is used to receive messages.</param>
        /// <param name="messageEncryption">Provides a method for encrypting and decryption messages.</param>
        public WindowsMessagingAdapter(Action<MessageIDs, string> processMessage, IMessageEncryption messageEncryption)
        {
            if (processMessage == null)
            {
                throw new ArgumentNullException(nameof(processMessage));
            }
            if (messageEncryption == null)
            {
                throw new ArgumentNullException(nameof(messageEncryption));
            }
            _processMessageWithID = processMessage;
            _messageEncryption = messageEncryption;

            // A window has to be shown once before the main window has a handle to hook into.
            MakeAndDestroyDummyWindow();

            AddHwndHook();

            Log(TraceEventType.Verbose, LogEntryType.Performance, "Epic Monitor is now prepared to receive window messages from Hyperspace");
        }

        /// <summary>
        /// The WidnowsAdapter is initialized in App.Initialize(). Unfortunately, we don't have a
        /// window created yet. We need one to perform the hooking code. This dummy window won't show
        /// up in the taskbar or ever be visible on screen. It has no content. It's just a dummy window
        /// for making the hook.
        /// </summary>
        private void MakeAndDestroyDummyWindow()
        {
            // The window is placed far off screen and left out of the taskbar so the brief Show
            // and Close is never visible.
            Window dummyWindow = new Window { ShowInTaskbar = false, Top = -50000d, Left = -50000d };
            dummyWindow.Show();
            dummyWindow.Close();
        }

        /// <summary>
        /// Add a message handler to the Monitor/Hyperspace window in order to receive Windows
        /// messages from Hyperspace. This will add a WindowProc method that will parse the message
        /// we receive.
        /// </summary>
        private void AddHwndHook()
        {
            // The hook is attached to Application.Current.MainWindow, so it must already be set
            // when this adapter is constructed.
            var hWndSource = HwndSource.FromHwnd(new WindowInteropHelper(Application.Current.MainWindow).Handle);
            hWndSource.AddHook(WindowProc);
        }

        /// <summary>
        /// Initializes Epic Monitor for sending messages to Hyperspace by sending two initialization messages and
        /// setting the Window handle for Hyperspace that will be the target of future messages.
        /// </summary>
        public void InitializeForSending(int clientComponentHandle)
        {
            lock (_sendingInitializationLock)
            {
                // Whichever of InitializeForSending or SendLaunchFailure runs first under this
                // lock decides the handle; later calls return without sending again once sending
                // is initialized.
                if (IsInitializedForSending)
                {
                    return;
                }
                _clientComponentHandle = clientComponentHandle;
                // The client is told of success before Hyperspace is told the launch is complete,
                // and the flag is only set after both sends.
                this.SendMessageWithIDToClient(MessageIDs.IPICU_MONITOR_CONNECTION_SUCCESS, string.Empty);
                this.SendMessageWithIDToHyperspace(MessageIDs.IPICU_MONITOR_LAUNCH_COMPLETE, string.Empty);
                IsInitializedForSending = true;
                Log(TraceEventType.Verbose, LogEntryType.Performance,
                    "Initialized Monitor for communicating with Hyperspace");
            }
        }

        /// <summary>
        /// Send a message back to the Client Components that Epic Monitor is unable to communicate to Hyperspace.
        /// </summary>
        public void SendLaunchFailure(int clientComponentHandle)
        {
            lock (_sendingInitializationLock)
            {
                if (IsInitializedForSending)
                {
                    return;
                }
                _clientComponentHandle = clientComponentHandle;
                this.SendMessageWithIDToClient(MessageIDs.IPICU_MONITOR_CONNECTION_FAIL, string.Empty);
                // Leaving the flag false means a later InitializeForSending call can still replace
                // the handle and complete the connection.
                IsInitializedForSending = false;
                Log(TraceEventType.Verbose, LogEntryType.Performance, 
                    "Failed to initialize Monitor for communicating with Hyperspace");
            }
        }

        /// <summary>
        /// Sends a message with the given message ID to the Client Components.
        /// </summary>
        /// <param name="messageID">Message ID to send</param>
        /// <param name="message">String to send</param>
        public void SendMessageWithIDToClient(MessageIDs messageID, string message)
        {
            LogSendingMessageToClient(messageID, message);
            this.SendMessageWithIDToAnotherProcess(messageID, message, _clientComponentHandle);
        }

        /// <summary>
        /// Encrypt the message and send it with the given message ID, so that the receiving process can subscribe to the message.
        /// Used when Epic Monitor sends messages to Hyperspace Context.
        /// </summary>
        /// <param name="messageID">Message ID to send</param>
        /// <param name="message">String to send</param>
        public void SendMessageWithIDToHyperspace(MessageIDs messageID, string message)
        {
            LogSendingMessageToHyperspace(messageID, message);
            // Only messages to Hyperspace are encrypted; client messages are sent as plain text to
            // the same handle.
            var messageToSend = _messageEncryption.EncryptMessage(message);
            this.SendMessageWithIDToAnotherProcess(messageID, messageToSend, _clientComponentHandle);
        }

        /// <summary>
        /// Convert the message String into an encoded array, define it into a COPYDATASTRUCT for sending
        /// it via SendMessage, so that the receiving process can subscribe to the message
        /// Used when Epic Monitor sends messages to Hyperspace Context.
        /// </summary>
        /// <param name="messageID">Message ID to send</param>
        /// <param name="message">String to send</param>
        /// <param name="destinationHandle">Handle of the window to send the message to</param>
        private void SendMessageWithIDToAnotherProcess(MessageIDs messageID, string message, int destinationHandle)
        {
            // The byte count comes from the ANSI code page encoding so that it matches the LPStr
            // marshalling of lpData.
            byte[] data = Encoding.Default.GetBytes(message);

            COPYDATASTRUCT copyData;
            copyData.dwData = IntPtr.Zero;
            copyData.cbData = data.Length;
            copyData.lpData = message;
            // This unmanaged block and the string marshalled into it are freed on every path out
            // of this method.
            IntPtr copyDataPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(copyData));
            Marshal.StructureToPtr(copyData, copyDataPtr, false);

            // An unknown or closed destination window makes the whole app close rather than just
            // dropping the message.
            if (!IsHandleValidTarget((IntPtr)destinationHandle))
            {
                Log(TraceEventType.Critical, LogEntryType.Error,
                    "Target client doesn't exist. Forcing Epic Monitor to shut down.");
                NotificationManager.FireEvent(new MonitorEvent(MonitorEventTypes.AppClosing,
                    new PatientIdentification("", "", ""), "true"));
                Marshal.DestroyStructure(copyDataPtr, typeof(COPYDATASTRUCT));
                Marshal.FreeCoTaskMem(copyDataPtr);
                return;
            }

            // The message ID travels in wParam, which lets the receiver filter on it before
            // reading the payload.
            SendMessage((IntPtr)destinationHandle, WM_COPYDATA, (IntPtr)(int)messageID, copyDataPtr);
            Marshal.DestroyStructure(copyDataPtr, typeof(COPYDATASTRUCT));
            Marshal.FreeCoTaskMem(copyDataPtr);
        }

        /// <summary>
        /// Listen for a Windows message. This will convert it into a recognizable message,
        /// then pass the whole thing back to Epic Monitor's main message processor with more information
        /// about the message such as type of message and the information the message contains.
        /// </summary>
        /// <param name="hwnd">Handle window.</param>
        /// <param name="msg">The message.</param>
        /// <param name="wParam">A 32 bit unsigned integer containing inforamtion about the message.</param>
        /// <param name="lParam">A 32 bit unsigned integer containing inforamtion about the message.</param>
        /// <param name="handled">A bool. If we've handled it, we pass back true.</param>
        /// <returns>Returns zero if the application processes this message.</returns>
        private IntPtr WindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Only WM_COPYDATA messages whose wParam is a defined MessageIDs value are handled;
            // everything else is left for other hooks.
            if (msg == WM_COPYDATA && Enum.IsDefined(typeof(MessageIDs), wParam.ToInt32()))
            {
                string messageString = "";
                var messageObject = new COPYDATASTRUCT();
                messageObject = (COPYDATASTRUCT)Marshal.PtrToStructure(lParam, typeof(COPYDATASTRUCT));
                // With cbData of 0 the message stays an empty string. Otherwise cbData is taken to
                // include a trailing terminator, so 6 bytes for "hello\0" gives the 5 characters
                // "hello".
                if (messageObject.cbData > 0)
                {
                    // There's a bug in LPStr(ANSI) that causes it not to trim the lenghth. So we are subtracting one and getting rid of the remainder.
                    messageObject.lpData = messageObject.lpData.Substring(0, messageObject.cbData - 1);
                    messageString = messageObject.lpData;
                }

                MessageIDs messageID = (MessageIDs)wParam.ToInt32();
                _processMessageWithID?.Invoke(messageID, messageString);

                // handled is only set for the messages processed here, and zero is returned in
                // every case.
                handled = true;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Verify an existing handle to a Window.
        /// </summary>
        /// <param name="hWnd">Handle to verify</param>
        /// <returns>True if it's valid</returns>
        private bool IsHandleValidTarget(IntPtr hWnd)
        {
            uint processHandle = 0;
            GetWindowThreadProcessId(hWnd, out processHandle);
            // A process ID of zero means the handle does not belong to any live window.
            return processHandle != 0;
        }
    }
}
