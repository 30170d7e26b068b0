/*
 * Wraps a ClientWebSocket connection to the client application and relays its text messages.
 * ConnectToEndpoint is the only way to create an instance: it attaches the handlers, connects
 * synchronously, and returns null unless Status reached Connected. A long-running background task
 * then reads whole messages, passes text to MessageFromHyperdrive, and answers any message that
 * carries an id with an acknowledgement. One cancellation token is shared by connect, receive and
 * close. Close cancels it, sends a normal close and disposes everything, so an instance cannot be
 * reconnected once closed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent
{
    internal class HyperdriveSocket
    {
        public SocketStatus Status { get; private set; }

        public string Endpoint { get; private set; }

        /// <summary>
        /// Raised on the background listener thread, not on the thread that called
        /// ConnectToEndpoint.
        /// </summary>
        public event Action<string> MessageFromHyperdrive;

        /// <summary>
        /// Raised by Disconnect and by a read failure while connected. It is not raised when the
        /// initial connect fails; that case shows up only as a null return from ConnectToEndpoint.
        /// </summary>
        public event Action<SocketStatus> SocketClosed;

        private ClientWebSocket _socket;
        /// <summary>
        /// Cancelling this token aborts a pending ReceiveAsync, and the listen loop also checks it
        /// before each read.
        /// </summary>
        private CancellationTokenSource _socketKeepAlive;

        private const string HTTP_OK_STATUS = "200";

        private HyperdriveSocket(string endpoint)
        {
            Endpoint = endpoint;
            _socket = new ClientWebSocket();
            _socketKeepAlive = new CancellationTokenSource();
            Status = SocketStatus.Initialized;
        }

        /// <summary>
        /// The handlers are attached before Connect because listening starts inside Connect, and a
        /// message could arrive before a caller had a chance to subscribe. Throws ArgumentException
        /// for an empty endpoint or a null message handler. A malformed URI is caught inside
        /// Connect and results in null.
        /// </summary>
        internal static HyperdriveSocket ConnectToEndpoint(string endpoint, Action<string> messageReceivedHandler, Action<SocketStatus> socketClosedHandler = null)
        {
            if (string.IsNullOrEmpty(endpoint))
            {
                throw new ArgumentException("Endpoint for socket must not be empty");
            }

            if (messageReceivedHandler == null)
            {
                throw new ArgumentException("Must include message received handler at time of connection, otherwise some messages may get skipped");
            }

            HyperdriveSocket newSocket = new HyperdriveSocket(endpoint);
            newSocket.MessageFromHyperdrive += messageReceivedHandler;
            if (socketClosedHandler != null)
            {
                newSocket.SocketClosed += socketClosedHandler;
            }
            newSocket.Connect();

            if (newSocket.Status != SocketStatus.Connected)
            {
                newSocket = null;
            }

            return newSocket;
        }

        private void Connect()
        {
            try
            {
                // Blocks the caller until the handshake finishes. Failures arrive wrapped in an
                // AggregateException, and the catch below logs that exception's Message.
                _socket.ConnectAsync(new Uri(Endpoint), _socketKeepAlive.Token).Wait();
                if (_socket.State == WebSocketState.Open)
                {
                    Status = SocketStatus.Connected;
                }
                else
                {
                    HyperdriveConstants.LogMessage($"Socket state not open: {_socket.State}", TraceEventType.Error);
                    Close();
                    Status = SocketStatus.Failure;
                    return;
                }

                BeginListen();
            }
            catch (Exception e)
            {
                HyperdriveConstants.LogMessage("Failure connecting to socket: " + e.Message, TraceEventType.Error);
                Close();
                Status = SocketStatus.Failure;
            }
        }

        private void BeginListen()
        {
            // LongRunning hints that the scheduler should use a dedicated thread. Listen is async
            // void, so the Task returned here is not kept, and no caller waits on the loop.
            Task.Factory.StartNew(Listen, CancellationToken.None, TaskCreationOptions.DenyChildAttach | TaskCreationOptions.LongRunning, TaskScheduler.Default);
        }

        /// <summary>
        /// Runs until the socket is closed, Status leaves Connected, or the token is cancelled. The
        /// null-conditional checks also end the loop once Dispose has set the fields to null.
        /// </summary>
        private async void Listen()
        {
            // Socket remains unclosed WIHLE conncted AND cancellation not requested
            while (_socket?.State != WebSocketState.Closed && Status == SocketStatus.Connected && _socketKeepAlive?.IsCancellationRequested ==false)
            {
                try
                {
                    // Fragments are read until the end of the message, and only the received
                    // bytes are kept.
                    byte[] inboundMessageBuffer = new byte[4096];
                    MemoryStream messageStream = new MemoryStream();
                    WebSocketReceiveResult result;
                    do
                    {
                        result = await _socket.ReceiveAsync(new ArraySegment<byte>(inboundMessageBuffer), _socketKeepAlive.Token);
                        messageStream.Write(inboundMessageBuffer, 0, result.Count);
                    } while (!result.EndOfMessage);
                    byte[] messageBytes = messageStream.ToArray();
                    // Only accept text messages
                    if (result.MessageType == WebSocketMessageType.Text)
                    {
                        MessageFromHyperdrive?.Invoke(Encoding.UTF8.GetString(messageBytes));
                    }
                    else if (result.MessageType == WebSocketMessageType.Close)
                    {
                        // After Disconnect the loop ends because Status is no longer Connected.
                        Disconnect();
                    }

                    //Acknowledge receipt of request for guaranteed delivery
                    string notificationID = ExtractNotificationID(messageBytes);
                    string outboundData = "{\"id\":\"" + notificationID + "\",\"status\":\"" + HTTP_OK_STATUS + "\"}";

                    if (!string.IsNullOrEmpty(notificationID))
                    {
                        await _socket.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(outboundData)), WebSocketMessageType.Text, true, CancellationToken.None);
                        HyperdriveConstants.LogMessage("Receipt of HD message sent: " + outboundData, TraceEventType.Information);
                    }
                }
                catch (Exception e)
                {
                    // When Status is no longer Connected, the exception comes from a deliberate
                    // close, such as a cancelled token or a disposed socket, so the loop exits
                    // without logging or raising SocketClosed.
                    if (Status != SocketStatus.Connected)
                    {
                        return;
                    }
                    HyperdriveConstants.LogMessage("Failure reading message from socket: " + e.Message, TraceEventType.Error);
                    // Close leaves Status as Disposed. Setting Failure afterwards lets the
                    // SocketClosed handler tell a read failure apart from a requested disconnect.
                    Close();
                    Status = SocketStatus.Failure;
                    SocketClosed?.Invoke(Status);
                }
            }
        }

        /// <summary>
        /// Public close path. Close ends in Dispose, so handlers receive SocketStatus.Disposed
        /// here.
        /// </summary>
        internal void Disconnect()
        {
            Close();
            SocketClosed?.Invoke(Status);
        }

        /// <summary>
        /// Status is set to Disconnected first so that Listen's catch treats the exceptions caused
        /// by cancellation as deliberate. Only the output side is closed, and the code does not
        /// wait for the peer's close frame. The finally block runs Dispose whether or not closing
        /// succeeded.
        /// </summary>
        private void Close()
        {
            try
            {
                Status = SocketStatus.Disconnected;

                _socketKeepAlive?.Cancel();

                if (_socket?.State == WebSocketState.Open)
                {
                    HyperdriveConstants.LogMessage("Now closing socket", TraceEventType.Information);
                    _socket?.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None).Wait();
                }
                else
                {
                    HyperdriveConstants.LogMessage($"Socket not available to perform close operation (due to prior closure or a failure).  Current status: {_socket?.State}", TraceEventType.Information);
                }
            }
            catch (Exception e)
            {
                HyperdriveConstants.LogMessage($"Failure attempting to close socket.  Current status: {_socket?.State}  Exception: {e.Message}", TraceEventType.Information);
            }
            finally
            {
                Dispose();
            }
        }

        /// <summary>
        /// After this, the fields are null and Endpoint is empty. Later calls reach them only
        /// through null-conditional access.
        /// </summary>
        private void Dispose()
        {
            _socket?.Dispose();
            _socketKeepAlive?.Dispose();

            _socket = null;
            _socketKeepAlive = null;
            Endpoint = string.Empty;
            Status = SocketStatus.Disposed;
        }

        /// <summary>
        /// Parses the whole message as a Notification. An empty message deserializes to null and
        /// yields an empty id. Text that is not valid JSON makes JsonConvert throw, and Listen's
        /// catch handles that exception.
        /// </summary>
        private string ExtractNotificationID(byte[] buffer)
        {
            Notification notification = JsonConvert.DeserializeObject<Notification>(Encoding.UTF8.GetString(buffer));
            if (notification != null)
            {
                return notification.Id;
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
