/*
 * Immutable result of a meta file operation, built only through the static factories. A success
 * stores the data, turns the plain password into a SecureString and sets return code 0. A failure
 * puts the error text in Data, leaves Password null and keeps the given code.
 */
using System.Security;
using Epic.Release.Security;

namespace DorroRio.Printing.Deployment
{
    public class EpicMetaFileResult
    {
        private EpicMetaFileResult(string data, string password)
        {
            Success = true;
            Data = data;
            Password = CredentialHelper.PlainToSecure(password);
            ReturnCode = 0;
        }

        private EpicMetaFileResult(int returnCode, string error)
        {
            Success = false;
            Data = error;
            Password = null;
            ReturnCode = returnCode;
        }


        public bool Success { get; }

        public string Data { get; }

        public SecureString Password { get; }

        public int ReturnCode { get; }

        /// <summary>
        /// A single shared instance with code -1 and the text Unknown error, returned to every
        /// caller.
        /// </summary>
        public static EpicMetaFileResult GenericFailure { get; private set; } =
            new EpicMetaFileResult(-1, "Unknown error");

        public static EpicMetaFileResult CreateFailure(int returnCode, string error)
        {
            return new EpicMetaFileResult(returnCode, error);
        }

        public static EpicMetaFileResult CreateSuccess(string data, string password)
        {
            return new EpicMetaFileResult(data, password);
        }
    }
}
