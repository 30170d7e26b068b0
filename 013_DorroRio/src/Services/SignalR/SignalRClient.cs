// The SignalR client wrapper (DorroRio.Services.SignalR): the app client the ICU monitor uses to
// register with an event hub, publish events to topics and receive the events of the topics it subscribed to, over
// Microsoft.AspNet.SignalR.Client: one hub ("EventHub") with the server methods Register,
// Publish, Subscribe and Unsubscribe, and the client method NewEvents(topicId, events).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Client;

namespace DorroRio.Services.SignalR
{
    public enum Verbosity
    {
        Verbose,
        Information,
        Warning,
        Error
    }

    public class LoggingContext
    {
        public Verbosity VerbosityLevel { get; set; }
        public string Message { get; set; }
    }

    public enum AppClientState
    {
        Disconnected,
        Connecting,
        Connected,
        Registered,
        BrokenConnection
    }

    /// <summary>
    /// A topic: a key (such as a patient or a workstation) and a subkey naming the instance.
    /// </summary>
    public class Topic
    {
        public Topic()
        {
        }

        public Topic(string key, string subkey)
        {
            Key = key;
            Subkey = subkey;
        }

        public string Key { get; set; }
        public string Subkey { get; set; }

        public override string ToString()
        {
            return Key + ":" + Subkey;
        }
    }

    public interface IAppEvent
    {
        string Key { get; }
        string Subkey { get; }
        string Type { get; }
        DateTime TimestampInUtc { get; }
        IDictionary<string, string> AppData { get; }
    }

    public class AppEvent : IAppEvent
    {
        public string Key { get; set; }
        public string Subkey { get; set; }
        public string Type { get; set; }
        public DateTime TimestampInUtc { get; set; }
        public IDictionary<string, string> AppData { get; set; } = new Dictionary<string, string>();
    }

    public interface ISignalRCore
    {
        HubConnection Connection { get; }
        IHubProxy Hub { get; }
        string ClientId { get; }
    }

    /// <summary>
    /// The hub connection to the event server for one client, authorized with its access token.
    /// </summary>
    public class SignalRCore : ISignalRCore
    {
        public SignalRCore(string serverUrl, string clientId, string accessToken)
        {
            ClientId = clientId;
            Connection = new HubConnection(serverUrl, new Dictionary<string, string> { { "clientId", clientId ?? string.Empty } });
            if (!string.IsNullOrEmpty(accessToken))
                Connection.Headers["Authorization"] = "Bearer " + accessToken;
            Hub = Connection.CreateHubProxy("EventHub");
        }

        public HubConnection Connection { get; private set; }
        public IHubProxy Hub { get; private set; }
        public string ClientId { get; private set; }
    }

    public interface ISignalRClient
    {
        ISignalRCore Core { get; }
        Task Start();
        void Stop(int timeoutInMs);
        Task<T> Invoke<T>(string method, params object[] args);
    }

    public class SignalRClient : ISignalRClient
    {
        public SignalRClient(ISignalRCore core)
        {
            Core = core;
        }

        public ISignalRCore Core { get; private set; }

        public Task Start()
        {
            return Core.Connection.Start();
        }

        public void Stop(int timeoutInMs)
        {
            Core.Connection.Stop(TimeSpan.FromMilliseconds(timeoutInMs));
        }

        public Task<T> Invoke<T>(string method, params object[] args)
        {
            return Core.Hub.Invoke<T>(method, args);
        }
    }

    public class AppClientConfiguration
    {
        /// <summary>
        /// The server's time when the client was made; events before it are not replayed.
        /// </summary>
        public DateTime ServerTime { get; set; }

        /// <summary>
        /// Whether events carry their data, rather than only a reference to fetch it.
        /// </summary>
        public bool DataInResponse { get; set; }
    }

    public interface ISignalRAppClient
    {
        event Action<AppClientState, AppClientState> ClientStateChange;
        event Action<List<IAppEvent>, string> NewEventReceived;
        event Action<LoggingContext> LogEvent;
        AppClientState State { get; }
        void Start();
        void Stop(int timeoutInMs);
        Task<bool> Publish(List<Topic> topics, string eventType, IDictionary<string, string> data);
        Task<string> Subscribe(Topic topic);
        Task<string> Unsubscribe(Topic topic);
    }

    /// <summary>
    /// Connects, registers the client (Registered once the hub accepted it), and hands on the events
    /// the hub sends. A lost connection moves the client to BrokenConnection.
    /// </summary>
    public class SignalRAppClient : ISignalRAppClient
    {
        private readonly ISignalRClient _client;
        private readonly AppClientConfiguration _configuration;

        public SignalRAppClient(ISignalRClient client, AppClientConfiguration configuration)
        {
            _client = client;
            _configuration = configuration ?? new AppClientConfiguration();
            _client.Core.Hub.On<string, List<AppEvent>>("NewEvents", (topicId, events) =>
                NewEventReceived?.Invoke(events.ConvertAll<IAppEvent>(e => e), topicId));
            _client.Core.Connection.Closed += () =>
            {
                if (State != AppClientState.Disconnected)
                    SetState(AppClientState.BrokenConnection);
            };
        }

        public event Action<AppClientState, AppClientState> ClientStateChange;
        public event Action<List<IAppEvent>, string> NewEventReceived;
        public event Action<LoggingContext> LogEvent;

        public AppClientState State { get; private set; } = AppClientState.Disconnected;

        public void Start()
        {
            SetState(AppClientState.Connecting);
            _client.Start().ContinueWith(started =>
            {
                if (started.IsFaulted)
                {
                    Log(Verbosity.Error, "Could not connect: " + started.Exception.GetBaseException().Message);
                    SetState(AppClientState.BrokenConnection);
                    return;
                }
                SetState(AppClientState.Connected);
                _client.Invoke<bool>("Register", _client.Core.ClientId, _configuration.ServerTime, _configuration.DataInResponse).ContinueWith(registered =>
                {
                    if (!registered.IsFaulted && registered.Result)
                        SetState(AppClientState.Registered);
                    else
                        Log(Verbosity.Error, "The hub did not register client " + _client.Core.ClientId);
                });
            });
        }

        public void Stop(int timeoutInMs)
        {
            SetState(AppClientState.Disconnected);
            _client.Stop(timeoutInMs);
        }

        public Task<bool> Publish(List<Topic> topics, string eventType, IDictionary<string, string> data)
        {
            return _client.Invoke<bool>("Publish", topics, eventType, data);
        }

        public Task<string> Subscribe(Topic topic)
        {
            return _client.Invoke<string>("Subscribe", topic);
        }

        public Task<string> Unsubscribe(Topic topic)
        {
            return _client.Invoke<string>("Unsubscribe", topic);
        }

        private void SetState(AppClientState newState)
        {
            AppClientState oldState = State;
            State = newState;
            if (oldState != newState)
                ClientStateChange?.Invoke(oldState, newState);
        }

        private void Log(Verbosity verbosity, string message)
        {
            LogEvent?.Invoke(new LoggingContext { VerbosityLevel = verbosity, Message = message });
        }
    }
}
