using System;


namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// An exception to use for wrapping errors encountered in
    /// ServiceLayer.
    /// </summary>
    [Serializable]
    public class ServiceLayerException : Exception
    {
        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public ServiceLayerException()
        { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="message"></param>
        public ServiceLayerException(string message)
            : base(message)
        { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="inner"></param>
        public ServiceLayerException(string message, Exception inner)
            : base(message, inner)
        { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected ServiceLayerException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {  }
        #endregion Constructors

        #region Accessors
        /// <summary>
        /// A list of configuration errors related to the 
        /// exception.
        /// </summary>
        public System.Collections.IEnumerable ConfigurationErrors { get; set; }

        /// <summary>
        /// A list of server errors related to the exception.
        /// </summary>
        public System.Collections.IEnumerable ServerErrors { get; set; }

        /// <summary>
        /// A list of server error codes related to the exception.
        /// </summary>
        public System.Collections.IEnumerable ServerErrorCodes { get; set; }

        /// <summary>
        /// A server object related to the exception.
        /// </summary>
        public object ServerObject { get; set; }
        #endregion Accessors

        #region Other stuff
        public override string ToString()
        {
            System.Text.StringBuilder msg = new System.Text.StringBuilder();

            // Application.Current must exist and its "ShowErrorStackTrace" property must hold a
            // bool. A missing key unboxes null and throws.
            if ((bool)System.Windows.Application.Current.Properties["ShowErrorStackTrace"])
            {
                msg.AppendLine(base.ToString());
            }
            
            if (ConfigurationErrors != null)
            {
                if ((bool)System.Windows.Application.Current.Properties["ShowErrorStackTrace"])
                {
                    msg.AppendLine(Properties.Resources.ServicesConfigurationFile);
                }

                // Each entry is written with its own ToString, so a null entry throws.
                foreach (object confError in ConfigurationErrors)
                    msg.AppendLine(confError.ToString());

            }

            if (ServerErrors != null)
            {
                if ((bool)System.Windows.Application.Current.Properties["ShowErrorStackTrace"])
                {
                    msg.AppendLine(Properties.Resources.ServicesServer);
                }

                foreach (object error in ServerErrors)
                    msg.AppendLine(error.ToString());
            }

			// Message is added only when nothing else was written. With the flag off and
			// ServerErrors set, the output has the error lines but not Message.
			if (0 ==  msg.Length)
				msg.AppendLine(this.Message);

            return msg.ToString();
        }
        #endregion Other stuff
    }
}
