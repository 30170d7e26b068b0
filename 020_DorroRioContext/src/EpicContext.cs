/*
 * Holds one process-wide context provider and exposes the current context through it. A provider
 * must be registered before Current is read. A second registration throws until UnregisterProvider
 * clears the slot.
 */
using System;
using System.ComponentModel;
using DorroRio.Context.Properties;

namespace DorroRio.Context
{
    public static class EpicContext
    {
        #region Provider
        private static object _providerLock = new object();
        private static IEpicContextProvider _provider;
        #endregion

        #region Public
        /// <summary>
        /// Falls back to local DateTime.Now when the provider hands back a null context. With no
        /// provider registered, Current throws before this check is reached.
        /// </summary>
        [Obsolete("This function is outdated, Call EpicContext.Current.DatabaseTime()")]
        public static DateTime ServerTime()
        {
            var ctx = Current;

            if (ctx == null)
            {
                return DateTime.Now;
            }

            return ctx.GetDatabaseTime();
        }
        #endregion
        #region Static Members

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static void RegisterProvider(IEpicContextProvider provider)
        {
            if (provider == null)
                throw new ArgumentNullException(nameof(provider));
            
            // The null check and the assignment share the lock, so two racing registrations cannot
            // both succeed.
            lock (_providerLock)
            {
                if (_provider != null)
                    throw new InvalidOperationException(Resources.EpicContext_SecondCallToRegisterProvider);
                
                _provider = provider;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static void UnregisterProvider()
        {
            lock (_providerLock)
            {
                _provider = null;
            }
        }

        /// <summary>
        /// Each read asks the provider for a context afresh; nothing is cached here.
        /// </summary>
        public static IEpicContext Current
        {
            get
            {
                if (_provider == null)
                {
                    throw new InvalidOperationException(Resources.EpicContext_NoProviderRegistered);
                }

                return _provider.GetContext();
            }
        }
        #endregion
    }
}
