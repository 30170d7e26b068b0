namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    using System;
    using System.Collections.Generic;
    using ApplicationData;

    /// <summary>
    /// An exception thrown to indicate the data provider sent an context that is not registered
    /// </summary>
    public class ContextRowNotFoundException : ApplicationException
    {
        /// <summary>
        /// The exception message
        /// </summary>
        private const string ExceptionMessage = "Failed to find a row in the contexts table";

        /// <summary>
        /// The table name when a log type id is not passed in
        /// </summary>
        private const string DefaultContextTableName = "Contexts";

        /// <summary>
        /// The table name when a log type id is passed in
        /// </summary>
        private const string ContextsTableNameFormat = "data_Contexts{0}";

        /// <summary>
        /// Constructs a ContextRowNotFoundException
        /// </summary>
        public ContextRowNotFoundException() : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// Constructs a ContextRowNotFoundException with the context name
        /// </summary>
        /// <param name="contextName">The context name</param>
        public ContextRowNotFoundException(string contextName) : base(ExceptionMessage)
        {
            // Without a log type id, the fixed name "Contexts" is recorded as the table name.
            Dictionary<string, object> keyData = new Dictionary<string, object>();
            keyData["Contexts table name"] = DefaultContextTableName;
            keyData["Context name"] = contextName;
            this.SetKeyData(keyData);
        }

        /// <summary>
        /// Constructs a ContextRowNotFoundException with the context name and log type id
        /// </summary>
        /// <param name="contextName">The context name</param>
        /// <param name="logTypeID">The log type id</param>
        public ContextRowNotFoundException(string contextName, int logTypeID) : base(ExceptionMessage)
        {
            Dictionary<string, object> keyData = new Dictionary<string, object>();
            // With a log type id, the table name is built from the id. For example, log type 12
            // gives "data_Contexts12".
            keyData["Contexts table name"] = string.Format(ContextsTableNameFormat, logTypeID);
            keyData["Context name"] = contextName;
            this.SetKeyData(keyData);
        }
    }
}
