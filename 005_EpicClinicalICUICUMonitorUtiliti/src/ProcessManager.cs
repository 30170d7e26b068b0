using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    /// <summary>
    /// One end of a pipe link to another process: a heartbeat pipe pair and a data pipe pair, each
    /// served by a task under one lifeline (cancellation source). Messages are UTF-8 text, one pipe
    /// message each, at most the message buffer size. The side that receives the validation token
    /// accepts no data until the first data message equals it. When a heartbeat is missing for
    /// longer than the disconnect threshold, or any pipe breaks, the link ends: HandlePipeEnded runs
    /// on the receiving dispatcher and Disconnected is raised once all tasks have stopped.
    /// </summary>
    public abstract class ProcessManager
    {
        protected const int DEFAULT_MESSAGE_BUFFER_SIZE = 4096;
        private static readonly byte[] HeartbeatMessage = { 1 };

        protected int _messageBufferSize = DEFAULT_MESSAGE_BUFFER_SIZE;
        protected bool _beginningDisconnect;
        protected string _validationToken;
        protected Dispatcher _dispatcherForReceivingMessages;
        protected CancellationTokenSource _pipeLifeline = new CancellationTokenSource();
        protected Task _sendData;
        protected Task _receiveData;
        protected Task _sendHB;
        protected Task _receiveHB;

        private TimeSpan _heartbeatInterval = TimeSpan.FromSeconds(1);
        private TimeSpan _disconnectThreshold = TimeSpan.FromSeconds(10);
        private BlockingCollection<string> _outgoing = new BlockingCollection<string>();
        private readonly List<Exception> _caughtExceptions = new List<Exception>();
        private int _pipeEndedSignalled;

        public ProcessManagerState Status { get; protected set; }

        /// <summary>
        /// Raised on the receiving dispatcher with each data message.
        /// </summary>
        public event Action<string> NewMessageReceived;
        /// <summary>
        /// Raised when the link starts to close, before the other process is stopped.
        /// </summary>
        public event Action Disconnecting;
        /// <summary>
        /// Raised once every pipe task has stopped.
        /// </summary>
        public event Action Disconnected;

        /// <summary>
        /// Errors caught on the pipe tasks or while closing, with the message describing each.
        /// </summary>
        public IList<Exception> CaughtExceptions
        {
            get { lock (_caughtExceptions) { return _caughtExceptions.ToArray(); } }
        }

        protected abstract bool _sendsValidationToken { get; }
        protected abstract bool _receivesValidationToken { get; }
        protected abstract PipeStream GetDataPipeIn { get; }
        protected abstract PipeStream GetDataPipeOut { get; }
        protected abstract PipeStream GetHBPipeIn { get; }
        protected abstract PipeStream GetHBPipeOut { get; }

        protected abstract void ConnectToProcess();
        protected abstract void HandlePipeEnded();
        protected abstract void ClearAllPipes();

        public virtual void Reset()
        {
            Status = ProcessManagerState.Uninitialized;
            _validationToken = null;
            _pipeLifeline = new CancellationTokenSource();
            _outgoing = new BlockingCollection<string>();
            _pipeEndedSignalled = 0;
            lock (_caughtExceptions)
                _caughtExceptions.Clear();
        }

        /// <summary>
        /// Takes the settings shared by both ends; false while connected.
        /// </summary>
        protected bool InitializeInternal(ProcessManagerInitializationArgs args)
        {
            if (Status == ProcessManagerState.Connected)
                return false;
            if (args != null)
            {
                if (args.HeartbeatInterval.HasValue)
                    _heartbeatInterval = args.HeartbeatInterval.Value;
                if (args.DisconnectThreshold.HasValue)
                    _disconnectThreshold = args.DisconnectThreshold.Value;
                _dispatcherForReceivingMessages = args.DispatcherToReceiveEventsOn;
            }
            if (_dispatcherForReceivingMessages == null)
                _dispatcherForReceivingMessages = Dispatcher.CurrentDispatcher;
            return _heartbeatInterval > TimeSpan.Zero && _disconnectThreshold > _heartbeatInterval;
        }

        public bool Connect()
        {
            if (Status != ProcessManagerState.Initialized)
                return false;
            ConnectToProcess();
            Status = ProcessManagerState.Connected;
            return true;
        }

        /// <summary>
        /// Ends the link from this side.
        /// </summary>
        public void Disconnect()
        {
            if (Status != ProcessManagerState.Connected)
                return;
            SignalPipeEnded();
        }

        /// <summary>
        /// Queues a message for the other process; false when not connected or too long.
        /// </summary>
        public bool SendMessage(string message)
        {
            if (Status != ProcessManagerState.Connected || message == null || Encoding.UTF8.GetByteCount(message) > _messageBufferSize)
                return false;
            try
            {
                _outgoing.Add(message);
                return true;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        protected void CreatePipeTasksAndLifeline()
        {
            _pipeLifeline = new CancellationTokenSource();
            CancellationToken token = _pipeLifeline.Token;
            _sendData = Task.Factory.StartNew(() => RunPipe(GetDataPipeOut, () => SendData(token), token), TaskCreationOptions.LongRunning);
            _receiveData = Task.Factory.StartNew(() => RunPipe(GetDataPipeIn, () => ReceiveData(token), token), TaskCreationOptions.LongRunning);
            _sendHB = Task.Factory.StartNew(() => RunPipe(GetHBPipeOut, () => SendHeartbeats(token), token), TaskCreationOptions.LongRunning);
            _receiveHB = Task.Factory.StartNew(() => RunPipe(GetHBPipeIn, () => ReceiveHeartbeats(token), token), TaskCreationOptions.LongRunning);
        }

        private void RunPipe(PipeStream pipe, Action work, CancellationToken token)
        {
            try
            {
                NamedPipeServerStream server = pipe as NamedPipeServerStream;
                if (server != null)
                    server.WaitForConnectionAsync(token).Wait(token);
                else
                    ((NamedPipeClientStream)pipe).ConnectAsync(token).Wait(token);
                work();
            }
            catch (Exception e)
            {
                if (!token.IsCancellationRequested)
                    AddCaughtException(e, "Pipe failed.", false);
            }
            finally
            {
                SignalPipeEnded();
            }
        }

        private void SendData(CancellationToken token)
        {
            PipeStream pipe = GetDataPipeOut;
            if (_sendsValidationToken)
                WriteMessage(pipe, _validationToken, token);
            foreach (string message in _outgoing.GetConsumingEnumerable(token))
                WriteMessage(pipe, message, token);
        }

        private void ReceiveData(CancellationToken token)
        {
            PipeStream pipe = GetDataPipeIn;
            bool validated = !_receivesValidationToken;
            string message;
            while ((message = ReadMessage(pipe, token)) != null)
            {
                if (!validated)
                {
                    if (message != _validationToken)
                        throw new InvalidDataException("The other process sent a wrong validation token.");
                    validated = true;
                    continue;
                }
                string received = message;
                _dispatcherForReceivingMessages.BeginInvoke(new Action(() => NewMessageReceived?.Invoke(received)));
            }
        }

        private void SendHeartbeats(CancellationToken token)
        {
            PipeStream pipe = GetHBPipeOut;
            while (!token.IsCancellationRequested)
            {
                pipe.WriteAsync(HeartbeatMessage, 0, HeartbeatMessage.Length, token).Wait(token);
                pipe.Flush();
                token.WaitHandle.WaitOne(_heartbeatInterval);
            }
        }

        private void ReceiveHeartbeats(CancellationToken token)
        {
            PipeStream pipe = GetHBPipeIn;
            byte[] buffer = new byte[16];
            while (!token.IsCancellationRequested)
            {
                Task<int> read = pipe.ReadAsync(buffer, 0, buffer.Length, token);
                if (!read.Wait(_disconnectThreshold) || read.Result == 0)
                    return;
            }
        }

        private void WriteMessage(PipeStream pipe, string message, CancellationToken token)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(message);
            pipe.WriteAsync(bytes, 0, bytes.Length, token).Wait(token);
            pipe.Flush();
        }

        /// <summary>
        /// One pipe message as text, or null when the pipe has closed.
        /// </summary>
        private string ReadMessage(PipeStream pipe, CancellationToken token)
        {
            byte[] buffer = new byte[_messageBufferSize];
            using (MemoryStream message = new MemoryStream())
            {
                do
                {
                    int read = pipe.ReadAsync(buffer, 0, buffer.Length, token).Result;
                    if (read == 0)
                        return null;
                    message.Write(buffer, 0, read);
                } while (!pipe.IsMessageComplete);
                return Encoding.UTF8.GetString(message.ToArray());
            }
        }

        /// <summary>
        /// The first task to end cancels the lifeline and hands the ending to the receiving dispatcher.
        /// </summary>
        private void SignalPipeEnded()
        {
            if (Interlocked.Exchange(ref _pipeEndedSignalled, 1) == 1)
                return;
            _pipeLifeline.Cancel();
            _outgoing.CompleteAdding();
            Dispatcher dispatcher = _dispatcherForReceivingMessages;
            if (dispatcher != null)
                dispatcher.BeginInvoke(new Action(HandlePipeEnded));
        }

        protected void RaiseDisconnectingEvent()
        {
            Disconnecting?.Invoke();
        }

        protected void AddCaughtException(Exception e, string message, bool rethrow)
        {
            lock (_caughtExceptions)
                _caughtExceptions.Add(new Exception(message, e));
            if (rethrow)
                throw new Exception(message, e);
        }

        /// <summary>
        /// Waits for the four pipe tasks, closes the pipes and raises Disconnected.
        /// </summary>
        protected void WaitForAllTasksToStop()
        {
            _pipeLifeline.Cancel();
            foreach (Task task in new[] { _sendData, _receiveData, _sendHB, _receiveHB })
            {
                try
                {
                    if (task != null)
                        task.Wait();
                }
                catch (AggregateException e)
                {
                    AddCaughtException(e, "Pipe task ended with an error.", false);
                }
            }
            foreach (PipeStream pipe in new[] { GetDataPipeIn, GetDataPipeOut, GetHBPipeIn, GetHBPipeOut })
            {
                if (pipe != null)
                    pipe.Dispose();
            }
            ClearAllPipes();
            Status = ProcessManagerState.Disconnected;
            Disconnected?.Invoke();
        }

        public class ProcessManagerInitializationArgs
        {
            /// <summary>
            /// How often a heartbeat is sent. Optional (1 second).
            /// </summary>
            public TimeSpan? HeartbeatInterval { get; set; }

            /// <summary>
            /// How long without a heartbeat ends the link. Optional (10 seconds).
            /// </summary>
            public TimeSpan? DisconnectThreshold { get; set; }

            /// <summary>
            /// The dispatcher that receives messages and events. Optional (the caller's).
            /// </summary>
            public Dispatcher DispatcherToReceiveEventsOn { get; set; }
        }
    }
}
