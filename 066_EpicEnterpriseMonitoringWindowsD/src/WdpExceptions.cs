namespace Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring
{
    using System;

    /// <summary>No data filer connection of the data provider is set up.</summary>
    [Serializable]
    public class WdpDfaException : ApplicationException
    {
        public WdpDfaException(string message) : base(message)
        {
        }

        protected WdpDfaException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }

    /// <summary>None of the data filers of the data provider answers a ping.</summary>
    [Serializable]
    public class WdpPingException : ApplicationException
    {
        public WdpPingException(string message) : base(message)
        {
        }

        protected WdpPingException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
