using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Epic.EnterpriseMonitoring
{
    /// <summary>
    /// This class is used to hold a client's securely stored secret value while in memory.
    /// </summary> 
    public class ClientSecret
    {
        /// <summary>
        /// AAD client Id
        /// </summary>
        public readonly string ClientId;

        /// <summary>
        /// Secure string secret value. This value is converted into its original form when it gets passed in.
        ///
        /// DO NOT log, display, or store this secret while  in SecureString format. The Secret property can be used to access the secret value.
        /// </summary>
        private readonly SecureString _secret;

        /// <summary>
        /// Creates client secret with the given clientId and converts the secret into a Secure String so it can be secured while in memory.
        /// </summary>
        /// <param name="clientId">AAD Client Id</param>
        /// <param name="secret">Client secret value</param>
        public ClientSecret(string clientId, string secret)
        {
            // The client id is kept as a plain readonly string; only the secret is held in a
            // SecureString.
            this.ClientId = clientId;

            /* 
             * AppendChar is used since this method is mutable and will not leave multiple copies of the secret 
             * in memory in each statement as opposed to a method that returns an immutable value
             */
            this._secret = new SecureString();
            // A null secret is stored as an empty SecureString, so Secret then returns an empty
            // string rather than throwing.
            foreach (var character in secret ?? string.Empty)
            {
                this._secret.AppendChar(character);
            }
        }

        /// <summary>
        /// The secret value for a AAD client. This value is converted from a SecureString to a string when accessed.
        /// After this property's value is used, it needs to be zero freed and deallocated to free up memory.
        ///
        /// This requires the caller to pass in a string object. Thus, the caller will be left with a copy of the plain text secret in memory.
        /// This value cannot be zero freed since its an immutable object. This is the trade off in order to secure the copy in this object. 
        ///
        /// DO NOT LOG, DISPLAY, OR STORE THIS VALUE!
        /// </summary>
        public string Secret
        {
            // Each read marshals a fresh unmanaged copy and returns a new managed string, so
            // callers should read it as rarely as possible.
            get
            {
                return GetSecretFromSecureString(this._secret);
            }
        }

        /// <summary>
        /// Converts the given SecureString into a String. Clears plain text secret after conversion
        /// Returns null if the String was null or empty.
        /// </summary>
        /// <param name="secureSecret">SecureString value that needs to be converted</param>
        /// <returns>String value of the string</returns>
        private string GetSecretFromSecureString(SecureString secureSecret)
        {
            // Starting at IntPtr.Zero means that if the marshal call throws, the finally block
            // frees a zero pointer instead of an unassigned one.
            IntPtr bstr = IntPtr.Zero;
            try
            {
                // The secret exists in plain text in unmanaged memory only between this call and
                // the ZeroFreeGlobalAllocUnicode in the finally block.
                bstr = Marshal.SecureStringToGlobalAllocUnicode(secureSecret);
                // The managed string is copied out before the buffer is zeroed, so the returned
                // value outlives the cleared buffer.
                return Marshal.PtrToStringUni(bstr);
            }
            finally
            {
                //This ensures the plain text secret gets cleared from memory after marshalling the secret
                Marshal.ZeroFreeGlobalAllocUnicode(bstr);
            }
        }

        /// <summary>
        /// Empty client id with empty secret for empty checking.
        /// </summary>
        public static ClientSecret Empty = new ClientSecret(string.Empty, string.Empty);
    }
}
