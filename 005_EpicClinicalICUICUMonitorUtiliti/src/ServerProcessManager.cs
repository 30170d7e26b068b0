using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    public class ServerProcessManager : ProcessManager
    {
        private const int PIPE_NAME_LENGTH = 90;
        private const int VALIDATION_TOKEN_LENGTH = 90;

        #region "Backing Variables"
        private ProcessStartInfo _startInfo;
        private string _filePathToClientProcess;

        private NamedPipeServerStream _hbPipeIn;
        private NamedPipeServerStream _hbPipeOut;
        private NamedPipeServerStream _dataPipeIn;
        private NamedPipeServerStream _dataPipeOut;
        #endregion

        #region "Properties"
        /// <summary>
        /// Keep the main client process as an external reference are we are the manager, there shouldn't ever be a need for this to be a field
        /// of the process managers base as you should always request the manager not the field.
        /// </summary>
        public Process ClientProcess { get; private set; }

        /// <summary>
        /// SERVER
        /// </summary>
        protected override bool _sendsValidationToken
        {
            get { return false; }
        }

        /// <summary>
        /// SERVER
        /// </summary>
        protected override bool _receivesValidationToken
        {
            get { return true; }
        }

        protected override PipeStream GetDataPipeIn
        {
            get { return _dataPipeIn; }
        }

        protected override PipeStream GetDataPipeOut
        {
            get { return _dataPipeOut; }
        }
        protected override PipeStream GetHBPipeIn
        {
            get { return _hbPipeIn; }
        }
        protected override PipeStream GetHBPipeOut
        {
            get { return _hbPipeOut; }
        }
        #endregion

        #region "Constructors"
        /// <summary>
        /// Default constructor that calls initialize.
        /// </summary>
        public ServerProcessManager()
        {
            Reset();
        }

        /// <summary>
        /// Initializes the process manager to be ready to create a client process and then communicate with that process.
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool Initialize(ServerProcessManagerInitializationArgs args)
        {
            // The base validation runs first, and this method then also returns false for null
            // args.
            if (!InitializeInternal(args))
            {
                return false;
            }
            if (args == null)
            {
                return false;
            }

            if (args.MessageBufferSize.HasValue)
            {
                _messageBufferSize = args.MessageBufferSize.Value;
            }
            if (args.StartInfo != null)
            {
                _startInfo = args.StartInfo;
            }
            if (!string.IsNullOrEmpty(args.ProcessFilePath))
            {
                _filePathToClientProcess = args.ProcessFilePath;
            }
            // The limit is checked after any override, so both the default and a given value must
            // be at least 128.
            if (_messageBufferSize < 128)
            {
                return false;
            }
            // The start info file name is used only when no explicit path was given, so
            // ProcessFilePath always wins.
            if (_startInfo != null && string.IsNullOrEmpty(_filePathToClientProcess) && !string.IsNullOrEmpty(_startInfo.FileName))
            {
                _filePathToClientProcess = _startInfo.FileName;
            }
            // An empty path fails this check, so at least one source must name an existing file.
            if (!File.Exists(_filePathToClientProcess))
            {
                return false;
            }
            Status = ProcessManagerState.Initialized;
            return true;
        }

        public override void Reset()
        {
            base.Reset();

            _messageBufferSize = DEFAULT_MESSAGE_BUFFER_SIZE;
            _beginningDisconnect = false;
            _filePathToClientProcess = string.Empty;
            _startInfo = null;
        }
        #endregion

        #region "Private helper methods"
        /// <summary>
        /// Connects to a client process by initiating a new client process and creating the pipes necessary for this process manager to communicate
        /// to the client process.
        /// </summary>
        protected override void ConnectToProcess()
        {
            //generate some unique veriable talk names in memory, make sure no pipe ever has the same name
            string pipeName = GenerateUniquePipeName();

            //create the concurrent pipes and the task to run them.
            CreatePipes(pipeName);

            //create the tasks under a dedicates lifeline object per this process
            CreatePipeTasksAndLifeline();

            //Add overhead to ensure the tasks are running because if we end early, the pipe is not ended.
            WaitUntilTasksAreRunning();

            //Run the client process
            InitiateClientProcess(pipeName);
        }

        /// <summary>
        /// Goes into a loop to check the status of each task until none of them is still waiting for activation or only created.
        /// </summary>
        private void WaitUntilTasksAreRunning()
        {
            // The tasks must have started waiting on their pipes before the client launches, or
            // the client could try to connect to pipes no one is serving.
            foreach (Task task in new Task[] { _sendData, _receiveData, _sendHB, _receiveHB })
            {
                TaskStatus currentStatus = task.Status;

                while (currentStatus == TaskStatus.WaitingForActivation || currentStatus == TaskStatus.Created)
                {
                    Thread.Sleep(10);
                    currentStatus = task.Status;
                }
            }
        }

        /// <summary>
        /// Creates the actual run-object for the startinfo and runs all the validation handshakes on the stdin before we leave
        /// this method in order to speed things up.
        /// 
        /// Note that without the handshake the process can exit before the pipe finishes connecting due to the low level asynchronicity
        /// of the stdin call occuring alongside the connection to the pipes being made asynchronously.
        /// </summary>
        /// <param name="pipeName"></param>
        private void InitiateClientProcess(string pipeName)
        {
            ProcessStartInfo newProcessInfo;

            if (_startInfo != null)
            {
                newProcessInfo = _startInfo;
            }
            else
            {
                newProcessInfo = new ProcessStartInfo();
            }

            //Need unique security AND random
            _validationToken = SecurityUtilities.GenerateRandomAlphaNumericString(VALIDATION_TOKEN_LENGTH);

            newProcessInfo.FileName = _filePathToClientProcess;
            // Standard input can be redirected only when shell execute is off.
            newProcessInfo.UseShellExecute = false;
            newProcessInfo.RedirectStandardInput = true;

            ClientProcess = new Process();

            ClientProcess.StartInfo = newProcessInfo;
            ClientProcess.EnableRaisingEvents = true;

            // The Exited handler is attached before Start, so an immediate exit is still observed.
            ClientProcess.Exited += ClientProcess_Exited;
            ClientProcess.Start();

            // The client reads the pipe name, the token and the buffer size from standard input,
            // one per line in this order. The buffer size must match the client's.
            ClientProcess.StandardInput.WriteLine(pipeName);
            ClientProcess.StandardInput.WriteLine(_validationToken);
            ClientProcess.StandardInput.WriteLine(_messageBufferSize);
            // The flush sends all three lines now, so the client does not wait on buffered input.
            ClientProcess.StandardInput.Flush();
        }

        /// <summary>
        /// Creates the pipes for message passing, note that we only use 1 max server per pipe as the client process always assumes
        /// this pipe is free to use.
        /// </summary>
        /// <param name="basePipeName"></param>
        private void CreatePipes(string basePipeName)
        {
            // Each pipe allows one instance. The suffixes name direction, C to S for client to
            // server, and must match what the client opens.
            _hbPipeIn = new NamedPipeServerStream(basePipeName + "HBCToS", PipeDirection.In, 1, PipeTransmissionMode.Message, PipeOptions.Asynchronous);
            _hbPipeOut = new NamedPipeServerStream(basePipeName + "HBSToC", PipeDirection.Out, 1, PipeTransmissionMode.Message, PipeOptions.Asynchronous);

            _dataPipeIn = new NamedPipeServerStream(basePipeName + "DataCToS", PipeDirection.In, 1, PipeTransmissionMode.Message, PipeOptions.Asynchronous);
            _dataPipeOut = new NamedPipeServerStream(basePipeName + "DataSToC", PipeDirection.Out, 1, PipeTransmissionMode.Message, PipeOptions.Asynchronous);
        }

        /// <summary>
        /// Since pipes can only be named once in a single process, there needs to be some way to protect against naming pipes the same thing and that's by tracking
        /// client process sessions and information regarding the opened pipes.
        /// </summary>
        /// <returns></returns>
        private static string GenerateUniquePipeName()
        {
            // A 90-character name from 62 symbols makes a repeat very unlikely, but the loop still
            // retries until the name is new.
            bool foundUnique = false;
            string pipeName = string.Empty;

            while (!foundUnique)
            {
                pipeName = SecurityUtilities.GenerateRandomAlphaNumericString(PIPE_NAME_LENGTH);

                lock (_consumedPipeNames)
                {
                    if (!_consumedPipeNames.Contains(pipeName))
                    {
                        foundUnique = true;
                        // Names are only ever added and never removed, so the list grows by one
                        // per connection for the life of the process.
                        _consumedPipeNames.Add(pipeName);
                    }
                }
            }

            return pipeName;
        }

        /// <summary>
        /// For the server side, can disconnect from the front-end side only or we could run the shutdown of the client process, if that client process
        /// hasn't been sent a shutdown message from the client-end source (termination).
        /// </summary>
        protected override void HandlePipeEnded()
        {
            // This must run on the receiving dispatcher, and it throws on any other thread.
            _dispatcherForReceivingMessages.VerifyAccess();

            // Dispatcher processing is suspended, so queued work such as the Exited callback
            // cannot run DisposeClient in the middle of this shutdown.
            using (_dispatcherForReceivingMessages.DisableProcessing())
            {
                if (ClientProcess != null && !_beginningDisconnect)
                {
                    try
                    {
                        // The flag is set first, so a second pipe ending does not start another
                        // shutdown.
                        _beginningDisconnect = true;

                        RaiseDisconnectingEvent();

                        if (ClientProcess != null && !ClientProcess.HasExited)
                        {
                            // CloseMainWindow is a polite request; a client with no window may
                            // ignore it and is then killed by the loop below.
                            ClientProcess.CloseMainWindow();
                            
                            int killWait = 0;
                            while (ClientProcess != null && !ClientProcess.HasExited)
                            {
                                //after 1500 milliseconds we kill it if it hasn't exited on its own
                                if (killWait > 1500)
                                {
                                    ClientProcess.Kill();
                                    break;
                                }
                                Thread.Sleep(100);
                                killWait += 100;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        AddCaughtException(e, "Error politely shutting down client process or raising Disconnecting event.  Attempting forceful shutdown of client process.", false);

                        //forceful shutdown
                        if (ClientProcess != null)
                        {
                            try
                            {
                                if (ClientProcess != null && !ClientProcess.HasExited)
                                {
                                    ClientProcess.Kill();
                                }
                            }
                            catch (Exception e2)
                            {
                                AddCaughtException(e2, "Error forcefully shutting down client process.  Assuming already dead.", false);
                            }
                        }
                    }
                    finally
                    {
                        // The client is released on every path, whether shutdown succeeded, failed
                        // or the process was already gone.
                        DisposeClient();
                    }
                }
            }
        }

        private void DisposeClient()
        {
            if (ClientProcess != null)
            {
                // The handler is removed before Close, so a late exit cannot call DisposeClient a
                // second time.
                ClientProcess.Exited -= ClientProcess_Exited;
                ClientProcess.Close();
                ClientProcess = null;

                // Waiting for the pipe tasks to stop runs on another task, so this dispatcher
                // thread does not block.
                Task waitAndFreeManager = new Task(WaitForAllTasksToStop);
                waitAndFreeManager.Start();
            }
        }

        private void ClientProcess_Exited(object sender, EventArgs e)
        {
            // Cancelling the lifeline first ends the pipe tasks even though cleanup may be queued
            // for later.
            _pipeLifeline.Cancel();

            // DisposeClient touches state owned by the receiving dispatcher, so a call from the
            // process's exit thread is marshalled there.
            if (!_dispatcherForReceivingMessages.CheckAccess())
            {
                _dispatcherForReceivingMessages.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                {
                    DisposeClient();
                }));
            }
            else
            {
                DisposeClient();
            }
        }

        protected override void ClearAllPipes()
        {
            _hbPipeIn = null;
            _hbPipeOut = null;

            _dataPipeIn = null;
            _dataPipeOut = null;
        }
        #endregion

        #region "Static members"
        /// <summary>
        /// For any instance of the client process, we must keep track of all names while it is alive.
        /// Server variable.
        /// </summary>
        private static List<string> _consumedPipeNames = new List<string>();
        #endregion

        #region "Interals: ProcessManagerInitializationArgs"
        /// <summary>
        /// Defines the arguments allowed to be passed to the Server Process Manager at Initialize time.
        /// </summary>
        public class ServerProcessManagerInitializationArgs : ProcessManager.ProcessManagerInitializationArgs
        {
            /// <summary>
            /// The ProcessStartInfo to use with this process.  Optional.
            /// </summary>
            public ProcessStartInfo StartInfo { get; set; }
            
            /// <summary>
            /// The process file path to use with the client process.  This wll override the one provided in the StartInfo argument.
            /// </summary>
            public string ProcessFilePath { get; set; }

            /// <summary>
            /// The maximum amount of bytes allowed in a payload to use with the client.  This overrrides the 
            /// default value; the minimum value is 128.  Any arg less than 128 will cause a failure in
            /// the Initialize call.  This must be set the same on the client side.  Optional.
            /// </summary>
            public int? MessageBufferSize { get; set; }
        }
        #endregion
    }
}
