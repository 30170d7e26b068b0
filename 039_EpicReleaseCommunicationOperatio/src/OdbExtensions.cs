using System;
using System.Threading.Tasks;
using DorroRio.Communication;

namespace Epic.Release.Communication.OperationalDatabase
{
    public static class OdbExtensions
    {
        /// <summary>Runs the command without blocking; the result is EndExecute's.</summary>
        public static Task<bool> ExecuteAsync<TResponseType>(this IOdbCommand<TResponseType> command)
        {
            return Task<bool>.Factory.FromAsync(command.BeginExecute, command.EndExecute, null);
        }

        /// <summary>True when the error, or one under it, is the server saying it has no such command.</summary>
        public static bool IsCommandExistsException(this Exception exception)
        {
            for (Exception ex = exception; ex != null; ex = ex.InnerException)
            {
                if (ex is EcfCommandException command && (command.Reason ?? command.Message).IndexOf("is not defined", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>The ECF client's TLS preference of the same name; Supported, which it lacks, leaves it to the client.</summary>
        internal static DorroRio.Communication.TlsPreferenceOptions ToEcf(this TlsPreferenceOptions preference)
        {
            switch (preference)
            {
                case TlsPreferenceOptions.Preferred:
                    return DorroRio.Communication.TlsPreferenceOptions.Preferred;
                case TlsPreferenceOptions.Required:
                    return DorroRio.Communication.TlsPreferenceOptions.Required;
                default:
                    return DorroRio.Communication.TlsPreferenceOptions.NotDefined;
            }
        }

        internal static TlsPreferenceOptions ToOdb(this DorroRio.Communication.TlsPreferenceOptions preference)
        {
            switch (preference)
            {
                case DorroRio.Communication.TlsPreferenceOptions.Preferred:
                    return TlsPreferenceOptions.Preferred;
                case DorroRio.Communication.TlsPreferenceOptions.Required:
                    return TlsPreferenceOptions.Required;
                default:
                    return TlsPreferenceOptions.NotDefined;
            }
        }
    }
}
