namespace Epic.Clinical.ICU.ServiceObjects
{
    /// <summary>
    /// A kept answer of the service layer: the last response (Value) of one command for one
    /// patient, screen, environment and key. Later answers are merged into it (when the answer can
    /// merge) so that what is bound to it stays current.
    /// </summary>
    public class ServiceObject
    {
        public ServiceObject()
        {
        }

        public ServiceObject(string identifier, string screenIdentifier)
        {
            Identifier = identifier;
            ScreenIdentifier = screenIdentifier;
        }

        public string Identifier { get; set; }
        public string Patient { get; set; }
        public string ScreenIdentifier { get; set; }
        public string Environment { get; set; }
        public string Key { get; set; }
        public object Value { get; set; }

        /// <summary>
        /// Merges an answer into the kept one when both are the same mergeable type, else keeps the
        /// new answer.
        /// </summary>
        public void Merge(object response)
        {
            lock (this)
            {
                IMerge held = Value as IMerge;
                if (held != null && response != null && held.GetType() == response.GetType())
                    held.Merge(response);
                else
                    Value = response;
            }
        }
    }
}

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// A widget's server command as its layout defines it: the command, its parameters, the data
    /// fields and look-back hours to load, and whether it runs only on demand.
    /// </summary>
    public class MonitorServiceCommand
    {
        public string Identifier { get; set; }
        public string Parameters { get; set; }
        public string DataFields { get; set; }
        public int Lookback { get; set; }
        public bool OnDemand { get; set; }
    }
}
