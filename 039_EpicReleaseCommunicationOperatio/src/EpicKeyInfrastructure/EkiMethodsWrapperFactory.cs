namespace Epic.Release.Communication.OperationalDatabase.EpicKeyInfrastructure
{
    /// <summary>
    /// The EAI methods wrapper factory
    /// </summary>
    public class EkiMethodsWrapperFactory
    {
        /// <summary>
        /// For testing purposes only
        /// </summary>
        public EkiMethodsWrapperFactory()
        {
        }

        /// <summary>
        /// Create a new instance of the wrapper using the specified odb connection
        /// </summary>
        public virtual EkiMethodsWrapperHandler Create(IOdbConnection connection)
        {
            // Virtual so tests can return a substitute handler. The handler constructor throws
            // ArgumentNullException for a null connection.
            return new EkiMethodsWrapperHandler(connection);
        }
    }
}
