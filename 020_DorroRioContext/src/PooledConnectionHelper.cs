/*
 * Runs commands on a pooled connection when a pool manager is registered, and otherwise on the
 * current context's connection; only pooled connections are released afterward. Before a pooled
 * connection is taken, a thread whose culture has an empty name is given the server's locale, and
 * its original culture is restored afterward. Two culture helpers read the server locale and apply
 * a culture name to the current thread.
 */
using System;
using System.Globalization;
using System.Threading;
using DorroRio.Communication;
using DorroRio.Diagnostics;

namespace DorroRio.Context
{
    public static class PooledConnectionHelper
    {
        /// <summary>
        /// Returns a connection and reports through isPooled whether the caller must release it.
        /// </summary>
        public delegate Connection GetConnectionDelegate(out bool isPooled);

        /// <summary>
        /// Set by RegisterPooledConnectionManager. While it is null, GetPooledConnection returns
        /// null and commands fall back to the context connection.
        /// </summary>
        private static ConnectionManager s_pooledConnectionManager;

        public static void RegisterPooledConnectionManager(ConnectionManager pooledConnectionManager)
        {
            s_pooledConnectionManager = pooledConnectionManager;
        }

        /// <summary>
        /// Returns the server locale only when the current thread's culture has an empty name, and
        /// null otherwise. Errors, such as no registered provider, are traced and also give null.
        /// </summary>
        public static string GetCurrentThreadCulture()
        {
            string threadCulture = null;

            if (string.IsNullOrEmpty(Thread.CurrentThread.CurrentCulture.Name))
            {
                try
                {
                    threadCulture = EpicContext.Current.Connection.ServerInfo.Locale;
                }
                catch (Exception e)
                {
                    TraceWriter.Write("Error retrieving the thread culture: " + e);
                }
            }

            return threadCulture;
        }

        /// <summary>
        /// A null or empty name leaves the culture unchanged, and an unknown name makes
        /// CreateSpecificCulture throw.
        /// </summary>
        public static void InitializeThreadCulture(string cultureName)
        {
            if (string.IsNullOrEmpty(cultureName) == false)
            {
                TraceWriter.Write("Initializing thread culture: " + cultureName);
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(cultureName);
            }
        }

        public static bool TryExecuteCommand<TRequestType, TResponseType>(string commandName, TRequestType request, out TResponseType response)
        {
            return TryExecuteCommand(commandName, request, out response, GetConnection);
        }

        /// <summary>
        /// Returns true only when a connection was found and the command produced a non-null
        /// response. Exceptions from Execute propagate, after a pooled connection has been
        /// released.
        /// </summary>
        public static bool TryExecuteCommand<TRequestType, TResponseType>(string commandName, TRequestType request, out TResponseType response, GetConnectionDelegate getConnectionFunction)
        {
            using (TraceWriter.StartBlock(typeof(PooledConnectionHelper), nameof(TryExecuteCommand)))
            {
                bool isPooled;
                Connection connection = getConnectionFunction(out isPooled);
                if (connection == null)
                {
                    response = default;
                    return false;
                }

                Command<TRequestType, TResponseType> command = new Command<TRequestType, TResponseType>(commandName, connection)
                {
                    Request = request
                };

                // The finally returns a pooled connection to its pool even when Execute throws,
                // while the context connection is never released here.
                if (isPooled)
                {
                    try
                    {
                        command.Execute();
                    }
                    finally
                    {
                        command.Connection.Release();
                    }
                }
                else
                {
                    command.Execute();
                }

                response = command.Response;
                return response != null;
            }
        }

        /// <summary>
        /// Prefers a pooled connection and otherwise falls back to EpicContext.Current.Connection.
        /// isPooled is false whenever the fallback is used, including when the fallback is null.
        /// </summary>
        public static Connection GetConnection(out bool isPooled)
        {
            using (TraceWriter.StartBlock(typeof(PooledConnectionHelper), nameof(GetConnection)))
            {
                Connection connection = GetPooledConnection();
                if (connection == null)
                {
                    connection = EpicContext.Current.Connection;
                    isPooled = false;

                    if (connection == null)
                    {
                        return null;
                    }
                }
                else
                {
                    isPooled = true;
                }

                return connection;
            }
        }

        public static Connection GetPooledConnection()
        {
            using (TraceWriter.StartBlock(typeof(PooledConnectionHelper), nameof(GetPooledConnection)))
            {
                if (s_pooledConnectionManager == null)
                {
                    return null;
                }

                CultureInfo oldCul = null;

                CultureInfo originalCulture = Thread.CurrentThread.CurrentCulture;
                // Only an empty-named culture is swapped for the server locale. If that swap
                // fails, oldCul stays null and nothing is restored.
                if (string.IsNullOrEmpty(originalCulture.Name))
                {
                    try
                    {
                        Thread.CurrentThread.CurrentCulture =
                            CultureInfo.CreateSpecificCulture(EpicContext.Current.Connection.ServerInfo.Locale);
                        oldCul = originalCulture;
                    }
                    catch (Exception e)
                    {
                        TraceWriter.Write("Error initializing the thread culture: " + e);
                    }
                }

                Connection c = s_pooledConnectionManager[ConnectionTypes.PooledConnection];
                if (oldCul != null)
                {
                    Thread.CurrentThread.CurrentCulture = oldCul;
                }

                return c;
            }
        }
    }
}
