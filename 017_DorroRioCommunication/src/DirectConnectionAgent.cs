namespace DorroRio.Communication
{
    using System;

    /// <summary>
    /// Supports cross machine process communication via a pair of connections authenticated with the same
    /// set of credentials.  A routed connection carries requests that must be directed to different
    /// machines dynamically, for each request.  A direct connection carries requests that should not
    /// be directed to other machines and must go to the specific machine being connected to.
    /// </summary>
    public class DirectConnectionAgent : IDisposable
    {
        /// <summary>
        /// Creates a pair of process agents, authenticated via a given set of credentials.
        /// </summary>
        /// <param name="connectionOptions">A <see cref="ConnectionOptions"/> that specifies the connection to create and the credentials to authenticate it with.</param>
        /// <returns>Returns the created set of agents.</returns>
        /// <remarks>The caller should dispose of the returned object when they are done with it.
        /// Do not keep local references to the agents contained within the returned object, after
        /// disposal is called, as these agents will be set to null.  Instead, always refer to the
        /// returned DirectConnectionAgent object.  While the direct connection returned by this method
        /// will have the Shareable and Persistent flags set to true the routed connection will not
        /// inherit those flags and can therefore be recycled into the cache.</remarks>
        public static DirectConnectionAgent Create(ConnectionOptions connectionOptions)
        {
            return Create(connectionOptions, false);
        }
        /// <summary>
        /// Creates a pair of process agents, authenticated via a given set of credentials.
        /// </summary>
        /// <param name="connectionOptions">A <see cref="ConnectionOptions"/> that specifies the connection to create and the credentials to authenticate it with.</param>
        /// <param name="keepRoutedConnection">Determines whether to release the routed connection when this DirectConnectionAgent is disposed.
        /// If this parameter is passed as true, the routed connection will additionally have the Shareable and Persistent flags set to true.</param>
        /// <returns>Returns the created set of agents.</returns>
        /// <remarks>The caller should dispose of the returned object when they are done with it.
        /// Do not keep local references to the agents contained within the returned object, after
        /// disposal is called, as these agents will be set to null.  Instead, always refer to the
        /// returned DirectConnectionAgent object.  While the direct connection returned by this method
        /// will have the Shareable and Persistent flags set to true, these will not by default propagate
        /// to the routed connection and it can therefore be recycled into the cache.  One can prevent
        /// this by passing keepRoutedConnection as true, which results in both connections being created
        /// as Shareable and Persistent, but results in the two connections not being recycled after
        /// this agent is disposed.</remarks>
        public static DirectConnectionAgent Create(ConnectionOptions connectionOptions, bool keepRoutedConnection)
        {
            return new DirectConnectionAgent(connectionOptions, keepRoutedConnection);
        }


        /// <summary>
        /// Internal constructor.  Creates an agent pair using the specified credentials and serverUri.
        /// </summary>
        /// <param name="connectionOptions">A <see cref="ConnectionOptions"/> that specifies the connection to create and the credentials to authenticate it with.</param>
        /// <param name="keepRoutedConnection">Determines whether to release the routed connection when this DirectConnectionAgent is disposed.</param>
        /// <remarks>The <see cref="Create"/> methods should be used instead of calling this contructor directly, if possible.</remarks>
        private DirectConnectionAgent(ConnectionOptions connectionOptions, bool keepRoutedConnection)
        {
            // These flags are set on the caller's ConnectionOptions instance itself, so that
            // object stays modified after Create returns.
            connectionOptions.Shareable = true;
            connectionOptions.Persistent = true;
            this.RoutedConnection = Connection.Create(connectionOptions);

            // The direct connection is built from the routed connection's ClientInfo, so both
            // share the credentials authenticated by Connection.Create. It has to be obtained
            // before the routed connection is released below.
            ClientInfo directClientInfo = this.RoutedConnection.ClientInfo;
            this.DirectConnection = Connection.Reuse(directClientInfo);

            this._keepRoutedConnection = keepRoutedConnection;

            // Without keepRoutedConnection the routed connection is released here, during
            // construction, so Dispose later releases only the direct connection.
            if (!this._keepRoutedConnection)
            {
                this.RoutedConnection.Release(true);
            }
        }
        /// <summary>
        /// Makes Dispose idempotent: every call after the first does nothing.
        /// </summary>
        private bool _disposed = false; // Used to determine when a Dispose method call is redundant.

        private readonly bool _keepRoutedConnection; // Don't release the routed connection when disposing this object.

        #region IDisposable Methods
        // Implement IDisposable.
        void IDisposable.Dispose()
        {
            // Forwards to the public Dispose, so using blocks and direct calls share the same
            // single-release path.
            this.Dispose();
        }

        /// <summary>
        /// Releases the connections wrapped inside this object, and sets the connections to null.
        /// This object is rendered unusable after this method has been called.  Use the
        /// <see cref="Create"/> methods to create a new <see cref="DirectConnectionAgent"/>.
        /// </summary>
        public void Dispose()
        {
            if (!this._disposed)
            {
                this._disposed = true;

                // Each branch mirrors the constructor. If the routed connection was already
                // released there, only the direct one is released here. Otherwise both are
                // released, direct first.
                if (!this._keepRoutedConnection)
                {
                    this.DirectConnection.Release();
                }
                else
                {
                    this.DirectConnection.Release(true);
                    this.RoutedConnection.Release();
                }

            }
        }
        #endregion


        /// <summary>
        /// Gets the routed connection associated with this DirectConnectionAgent.
        /// </summary>
        public Connection RoutedConnection { get; private set; }

        /// <summary>
        /// Gets the direct connection associated with this DirectConnectionAgent.
        /// </summary>
        public Connection DirectConnection { get; private set; }
    }
}
