/*
 * Runs three named operational database commands through one IOdbConnection: two read string
 * arrays from their typed responses and one writes redirect URIs. Each call creates a fresh
 * command, executes it and reads its Response, so the calls share nothing but the connection.
 */
using Epic.Release.Communication.OperationalDatabase;

namespace DorroRio.Printing.Management.OperationalDatabase.Device.BCA
{
    public class ODBCommandExecutor
    {
        private readonly IOdbConnection _connection;

        private const string GetBCAEncryptionKeyCommandName = "DorroRio.BCA.Security.GetEncryptionKeysKuiper";
        private const string GetBCARedirectUrisCommandName = "DorroRio.BCA.Security.GetRedirectURIsKuiper";
        private const string SetBCARedirectUrisCommandName = "DorroRio.BCA.Security.SetRedirectURIsKuiper";

        public ODBCommandExecutor(IOdbConnection connection) {
            _connection = connection;
        }

        /// <summary>
        /// Any failure from creating or executing the command reaches the caller, because nothing
        /// is caught here.
        /// </summary>
        public string[] GetBCAEncryptionKeys()
        {
            var command = _connection.CreateCommand<GetEncryptionKeysResponse>(GetBCAEncryptionKeyCommandName);
            command.Execute();
            return command.Response.ReportEKs;
        }

        public string[] GetBCARedirectUris() {
            var command = _connection.CreateCommand<GetRedirectUrisResponse>(GetBCARedirectUrisCommandName);
            command.Execute();
            return command.Response.RedirectUris;
        }

        /// <summary>
        /// Returns false both when the response reports failure and when any exception is thrown,
        /// so callers cannot tell the two cases apart.
        /// </summary>
        public bool SaveBCARedirectUris(string[] redirectUris) {
            var success = false;
            try {
                var command = _connection.CreateCommand<SetRedirectUrisRequest, SetRedirectUrisResponse>(SetBCARedirectUrisCommandName);
                command.Request = new SetRedirectUrisRequest {RedirectUris = redirectUris};
                command.Execute();
                success = command.Response.Success;
            }
            catch {
                return false;
            }

            return success;
        }
    }
}
