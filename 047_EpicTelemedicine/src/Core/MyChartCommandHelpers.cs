// Builds the server command of a Communication request on the
// connection of the running call.
using DorroRio.Communication;
using Epic.ServiceModel;
using Epic.Telemedicine;

namespace Epic.PatientEngagement.Core.Database.Helpers
{
    public static class MyChartCommandHelpers
    {
        public static Command<TResponse> GenerateCommand<TResponse>(string name, bool addContextValues = true)
        {
            Command<TResponse> command = new Command<TResponse>(name, TelemedUtils.GetConnection(null));
            AddContextValues(command, addContextValues);
            return command;
        }

        public static Command<TRequest, TResponse> GenerateCommand<TRequest, TResponse>(string name, bool addContextValues = true)
        {
            Command<TRequest, TResponse> command = new Command<TRequest, TResponse>(name, TelemedUtils.GetConnection(null));
            AddContextValues(command, addContextValues);
            return command;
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
