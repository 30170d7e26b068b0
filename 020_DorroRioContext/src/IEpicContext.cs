/*
 * Defines what a context offers: a regular and a pooled connection, the terminal services mode,
 * the user, typed shell lookup, database time in local and UTC form, and the authentication
 * result. It also defines the provider interface that hands out a context.
 */
using System;
using System.ComponentModel;
using DorroRio.Communication;

namespace DorroRio.Context
{
    /// <summary>
    /// Defines TerminalServicesMode enum member values.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public enum TerminalServicesMode
    {
        None = 0,
        ActiveHighSpeed = 1,
        ActiveLowSpeed = 2,
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public interface IEpicContext
    {
        Connection Connection { get; }

        Connection PooledConnection { get; }

        TerminalServicesMode TerminalServicesMode { get; }

        User User { get; }

        T GetShell<T>() where T : IShellContext;

        DateTime GetDatabaseTime();

        DateTime GetDatabaseTimeUTC();

        AuthenticationResult GetAuthenticationResult();
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public interface IEpicContextProvider
    {
        IEpicContext GetContext();
    }
}
