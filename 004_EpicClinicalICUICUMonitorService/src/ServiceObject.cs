namespace Epic.Clinical.ICU.ServiceObjects
{
    /// <summary>
    /// A kept answer of the service layer: the last response of one command for one patient,
    /// screen, environment and key, which later answers are merged into so that what is bound to
    /// it stays current.
    /// </summary>
    public class ServiceObject
    {
        public string Identifier { get; set; }
        public string Patient { get; set; }
        public string ScreenIdentifier { get; set; }
        public string Environment { get; set; }
        public string Key { get; set; }
        public object Data { get; set; }
    }
}
