/*
 * Plain data holder for one network measurement: sender, host, status, time and type, all set by
 * the constructor into public fields.
 */
namespace Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring
{
    public class NetworkPerformance
    {
        public string Sender;
        public string Host;
        public string Status;
        public long Time;
        public string Type;

        public NetworkPerformance(string sender, string host, string status, long time, string type)
        {
            Sender = sender;
            Host = host;
            Status = status;
            Time = time;
            Type = type;
        }
    }
}
