/*
 * Holds one workflow's name, ID, timings and details, with a stopwatch started on construction,
 * and formats an end-of-workflow summary line.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace Epic.Clinical.ICU.ICUMonitor.Logging
{
    public class Workflow
    {
        public Workflow(string name, string id)
        {
            this.Name = name;
            this.ID = id;
            TimeSinceStart = Stopwatch.StartNew();
        }
        public string ID { get; set; }
        public string Name { get; set; }
        public string Details { get; set; }
        public string RTTDescriptor { get; set; }
        /// <summary>
        /// True when RTTDescriptor is neither null nor empty.
        /// </summary>
        public bool ShouldLogRTT { get { return !String.IsNullOrEmpty(RTTDescriptor); } }

        public Stopwatch TimeSinceStart { get; set; }

        public double Client { get; set; }
        public double Server { get; set; }
        public long Globals { get; set; }

        public bool HasPendingEnd { get; set; }

        public string Description
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("Workflow ");
                sb.Append(Name);
                // An empty or single-space ID is left out, so Name "Load" with ID "42" gives
                // "Workflow Load [42]", while ID " " gives "Workflow Load".
                if (!string.IsNullOrEmpty(ID) && ID != " ")
                {
                    sb.Append(" [");
                    sb.Append(ID);
                    sb.Append("]");
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Appends with "; " as the separator, so adding "a" and then "b" gives "a; b".
        /// </summary>
        public void AddDetails(string details)
        {
            if (string.IsNullOrEmpty(Details))
            {
                Details = details;
            }
            else
            {
                Details = Details + "; " + details;
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("--End ");
            sb.Append(this.Description);
            sb.Append("--");
            sb.Append("  client=");
            // A positive Client time takes precedence over the stopwatch; for example Client 0,
            // elapsed 1.5 s, Server 0.25 and Globals 10 give "--End Workflow Load [42]--
            // client=1.500s server=0.250s g=10".
            if (Client > 0)
            {
                sb.Append(Client.ToString("F3"));
            }
            else if (TimeSinceStart != null)
            {
                sb.Append(TimeSinceStart.Elapsed.TotalSeconds.ToString("F3"));
            }
            sb.Append("s");

            // Server time and globals appear only when Server is positive.
            if (Server > 0)
            {
                sb.Append(" server=");
                sb.Append(Server.ToString("F3"));
                sb.Append("s");
                sb.Append(" g=");
                sb.Append(Globals);
            }
            return sb.ToString();
        }
    }
}
