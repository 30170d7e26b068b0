// Builds the server command of a Communication request on a
// connection of its own from the running call, which the command releases once it has run.
using DorroRio.Communication;
using Epic.ServiceModel;
using Epic.Telemedicine;

namespace Epic.PatientEngagement.Core.Database.Helpers
{
    public static class MyChartCommandHelpers
    {
        public static Command<TResponse> GenerateCommand<TResponse>(string name, bool addContextValues = true)
        {
            Command<TResponse> command = new ReleasingCommand<TResponse>(name, TelemedUtils.GetConnection(null));
            AddContextValues(command, addContextValues);
            return command;
        }

        public static Command<TRequest, TResponse> GenerateCommand<TRequest, TResponse>(string name, bool addContextValues = true)
        {
            Command<TRequest, TResponse> command = new ReleasingCommand<TRequest, TResponse>(name, TelemedUtils.GetConnection(null));
            AddContextValues(command, addContextValues);
            return command;
        }

        private sealed class ReleasingCommand<TResponse> : Command<TResponse>
        {
            public ReleasingCommand(string name, Connection connection) : base(name, connection) { }

            public override bool Execute(int lockAcquireTimeout)
            {
                try { return base.Execute(lockAcquireTimeout); }
                finally { Connection?.Release(); }
            }
        }

        private sealed class ReleasingCommand<TRequest, TResponse> : Command<TRequest, TResponse>
        {
            public ReleasingCommand(string name, Connection connection) : base(name, connection) { }

            public override bool Execute(int lockAcquireTimeout)
            {
                try { return base.Execute(lockAcquireTimeout); }
                finally { Connection?.Release(); }
            }
        }

        private static void AddContextValues(Command command, bool addContextValues)
        {
            if (addContextValues && InterconnectContext.Current != null)
            {
                InterconnectContext.Current.AddContextValues(command);
            }
        }
    }
}
