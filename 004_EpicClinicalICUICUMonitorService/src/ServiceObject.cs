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
