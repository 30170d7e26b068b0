/*
 * Holds SMTP alert settings. Defaults are port 25, IncomingJobAlertThreshold 20 and
 * IncomingJobAlertThresholdInSeconds 60; host name and both addresses stay null until the XML or a
 * caller sets them.
 */
namespace DorroRio.Printing.Deployment.Configuration.Auxiliary 
{
    public class EmailAlertSettings
    {
        public EmailAlertSettings()
        {
            this.SmtpPort = 25;
            this.IncomingJobAlertThreshold = 20;
            this.IncomingJobAlertThresholdInSeconds = 60;
        }

        public int SmtpPort { get; set; }
        public string SmtpHostName { get; set; }
        public string FromAddress { get; set; }
        public string ToAddress { get; set; }
        public int IncomingJobAlertThreshold { get; set; }
        public int IncomingJobAlertThresholdInSeconds { get; set; }
    }
}
