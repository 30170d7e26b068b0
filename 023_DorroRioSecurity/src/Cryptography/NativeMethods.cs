using System;
using System.Runtime.InteropServices;

namespace DorroRio.Security.Cryptography
{
    /// <summary>
    /// P/Invoke declarations for kernel32 and Bcrypt. Handles come back as raw IntPtr values, so
    /// callers must destroy each imported key with BCryptDestroyKey and close each provider with
    /// BCryptCloseAlgorithmProvider. Keys are destroyed before their provider is closed, and any
    /// pbKeyObject buffer is kept alive until its key is destroyed.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Passed as pszAlgId to BCryptOpenAlgorithmProvider. The same string is given to
        /// BCryptImportKey as the algorithm the key was created for.
        /// </summary>
        internal const string BCRYPT_AES_ALGORITHM = "AES";
        /// <summary>
        /// Property name set on the algorithm handle with BCryptSetProperty before keys are
        /// imported, so that every key imported from that handle uses the chosen mode.
        /// </summary>
        internal const string BCRYPT_CHAINING_MODE = "ChainingMode";
        /// <summary>
        /// Property value for ChainingMode, passed as a null-terminated UTF-16 string. Its byte
        /// count includes the terminator: 15 chars + 1 = 16 chars = 32 bytes for cbInput.
        /// </summary>
        internal const string BCRYPT_CHAIN_MODE_GCM = "ChainingModeGCM";
        /// <summary>
        /// Blob type for BCryptImportKey. The input is a BCRYPT_KEY_DATA_BLOB_HEADER of three
        /// 4-byte fields (12 bytes) followed by the raw key. A 32-byte key therefore gives a
        /// 44-byte cbInput.
        /// </summary>
        internal const string BCRYPT_KEY_DATA_BLOB = "KeyDataBlob";

        /// <summary>
        /// Must be in the header's magic field, or BCryptImportKey rejects the KeyDataBlob.
        /// </summary>
        internal const uint BCRYPT_KEY_DATA_BLOB_MAGIC = 0x4D42444B;
        /// <summary>
        /// Header version field; the header layout above is the one defined for this version.
        /// </summary>
        internal const uint BCRYPT_KEY_DATA_BLOB_VERSION1 = 0x01;
        /// <summary>
        /// Value for the version field of BCRYPT_AUTHENTICATED_CIPHER_MODE_INFO, which is passed as
        /// pPaddingInfo in GCM encrypt and decrypt calls. Bcrypt checks this field before it reads
        /// the rest of the structure.
        /// </summary>
        internal const uint BCRYPT_AUTHENTICATED_CIPHER_MODE_INFO_VERSION = 1;
        /// <summary>
        /// Zero flags, for calls that take no options or whose dwFlags is reserved, such as
        /// BCryptImportKey.
        /// </summary>
        internal const uint BCRYPT_DEFAULT_DWFLAGS = 0;

        /// <summary>
        /// Keeps FormatMessageW from expanding %n placeholders, because no Arguments array is
        /// supplied to fill them.
        /// </summary>
        internal const int FORMAT_MESSAGE_IGNORE_INSERTS = 0x00000200;
        /// <summary>
        /// With this flag lpSource must be a module handle, such as one from GetModuleHandleW.
        /// Messages are then looked up in that module's message table, where NTSTATUS texts are
        /// kept rather than in the system table.
        /// </summary>
        internal const int FORMAT_MESSAGE_FROM_HMODULE = 0x00000800;
        /// <summary>
        /// Combined with FROM_HMODULE, the system message table is searched when the module has no
        /// entry for the code.
        /// </summary>
        internal const int FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;
        /// <summary>
        /// The value 0xC000A002 is larger than int.MaxValue, so unchecked is needed for it to
        /// compile as a negative int that matches the int status BCryptDecrypt returns. This status
        /// means the GCM tag did not verify, which is different from a general failure.
        /// </summary>
        internal const int STATUS_AUTH_TAG_MISMATCH = unchecked((int)0xC000A002);
        /// <summary>
        /// Bcrypt calls return NTSTATUS values as int. Any result other than this value is treated
        /// as a failure and can be passed to FormatMessageW for a message.
        /// </summary>
        internal const int STATUS_SUCCESS = 0x0;

        /// <summary>
        /// This API is useful to find whether the process has loaded a specific dll or not.
        /// </summary>
        /// <param name="lpModuleName">
        /// Name of the module to find.
        /// </param>
        /// <returns>
        /// module handle or 0 (if not found).
        /// </returns>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal static extern IntPtr GetModuleHandleW([MarshalAs(UnmanagedType.LPWStr)] String lpModuleName);

        /// <summary>
        /// An API to convert a platform status code to readable error message.
        /// </summary>
        /// <param name="dwFlags">
        /// Flags specifying the aspects of the output buffer, how to interpret the lpSource parameter, etc.
        /// </param>
        /// <param name="lpSource">
        /// The location of the message definition.
        /// </param>
        /// <param name="dwMessageId">
        /// The message identifier for the requested message.
        /// </param>
        /// <param name="dwLanguageId">
        /// The language identifier for the requested message.
        /// </param>
        /// <param name="lpBuffer">
        /// A pointer to a buffer that receives the null-terminated string that specifies the formatted message.
        /// </param>
        /// <param name="nSize">
        /// If FORMAT_MESSAGE_ALLOCATE_BUFFER is not set, this parameter specifies the size (in TCHARs) of the output buffer, in TCHARs.
        /// </param>
        /// <param name="Arguments">
        /// An array of values that are used as insert values in the formatted message.
        /// </param>
        /// <returns>
        /// If the function succeeds, the return value is the number of TCHARs stored in the output buffer, excluding the terminating null character. 
        /// If the function fails, the return value is zero. 
        /// </returns>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal unsafe static extern uint FormatMessageW(
            uint dwFlags,
            IntPtr lpSource,
            uint dwMessageId,
            uint dwLanguageId,
            [Out] Char[] lpBuffer,
            uint nSize,
            void* Arguments);

        /// <summary>
        /// Load cryptographic capabilities of Windows Cryptography API: Next Generation.
        /// </summary>  
        /// <param name="phAlgorithm">
        /// A pointer to a BCRYPT_ALG_HANDLE variable that receives the algorithm handle.
        /// </param>
        /// <param name="pszAlgId">
        /// A pointer to a NULL-terminated Unicode string that identifies the requested algorithm.
        /// </param>
        /// <param name="pszImplementation">
        /// A pointer to a NULL-terminated Unicode string that identifies a specific provider.
        /// </param>
        /// <param name="dwFlags">
        /// Flags that modify the behavior of this function.
        /// </param>
        /// <returns>
        /// Returns a status code that indicates the success or failure of the function.
        /// </returns>
        [DllImport("Bcrypt.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
        internal static extern int BCryptOpenAlgorithmProvider(
            out IntPtr phAlgorithm,
            [MarshalAs(UnmanagedType.LPWStr)]String pszAlgId,
            [MarshalAs(UnmanagedType.LPWStr)]String pszImplementation,
            uint dwFlags);

        /// <summary>
        /// Unload cryptographic capabilities of Windows Cryptography API: Next Generation.
        /// </summary>  
        /// <param name="hAlgorithm">
        /// The BCRYPT_ALG_HANDLE that identifies the loaded algorithm.
        /// </param>
        /// <param name="dwFlags">
        /// Flags that modify the behaviour of this function.
        /// </param>
        /// <returns>
        /// Returns a status code that indicates the success or failure of the function.
        /// </returns>
        [DllImport("Bcrypt.dll", ExactSpelling = true)]
        internal static extern int BCryptCloseAlgorithmProvider(
            IntPtr hAlgorithm,
            uint dwFlags);

        /// <summary>
        /// Set a property on a BCrypt object.
        /// </summary>  
        /// <param name="hObject">
        ///The handle to the object to update.
        /// </param>
        /// <param name="pszProperty">
        /// The name of the property to update on the object.
        /// </param>
        /// <param name="pbInput">
        /// The new value of the named property.
        /// </param>
        /// <param name="cbInput">
        /// The size, in bytes, of the buffer pointed to by the pbInput.
        /// </param>
        /// <param name="dwFlags">
        /// Flags that modify the behaviour of this function.
        /// </param>
        /// <returns>
        /// Returns a status code that indicates the success or failure of the function.
        /// </returns>
        [DllImport("Bcrypt.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
        internal unsafe static extern int BCryptSetProperty(
            IntPtr hObject,
            [MarshalAs(UnmanagedType.LPWStr)] String pszProperty,
            byte* pbInput,
            uint cbInput,
            uint dwFlags);

        /// <summary>
        /// Import key binary blob into bCrypt and retrieves a handle to the newly imported key.
        /// </summary>
        /// <param name="hAlgorithm">
        /// The BCRYPT_ALG_HANDLE to the algorithm/provider namespace.
        /// </param>
        /// <param name="hImportKey">
        /// The BCRYPT_KEY_HANDLE to the decryption key. Can be null for unencrypted blob.
        /// </param>
        /// <param name="pszAlgId">
        /// The identifier of the cryptographic algorithm for which the key was created.
        /// </param>
        /// <param name="phKey">
        /// A pointer to a BCRYPT_KEY_HANDLE variable that receives the handle to the imported key.
        /// </param>
        /// <param name="pbKeyObject">
        /// A pointer to a buffer of length cbKeyObject that will have been allocated to contain the imported key object.
        /// </param>
        /// <param name="cbKeyObject">
        /// The size, in bytes, of the buffer pointed to by the pbKeyObject.
        /// </param>
        ///<param name="pbInput"> 
        /// A pointer to a buffer that contains the opaque key BLOB to import.
        /// </param>
        /// <param name="cbInput"> 
        /// The size, in bytes, of the buffer pointed to by the pbInput.
        /// </param>
        /// <param name="dwFlags"> 
        /// Reserved. Set this parameter to zero.
        /// </param>
        /// <returns>
        /// Returns a status code that indicates the success or failure of the function.
        /// </returns>
        [DllImport("Bcrypt.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
        internal unsafe static extern int BCryptImportKey(
            IntPtr hAlgorithm,
            IntPtr hImportKey,
            [MarshalAs(UnmanagedType.LPWStr)] String pszAlgId,
            out IntPtr phKey,
            byte* pbKeyObject,
            uint cbKeyObject,
            byte* pbInput,
            uint cbInput,
            uint dwFlags);

        /// <summary>
        /// Destroy imported key binary blob.
        /// </summary>
        /// <param name="hKey">
        /// Handle of key to destroy. 
        /// </param>
        /// <returns>
        /// Returns a status code that indicates the success or failure of the function.
        /// </returns>
        [DllImport("Bcrypt.dll", ExactSpelling = true)]
        internal static extern int BCryptDestroyKey(
            IntPtr hKey);

        /// <summary>
        /// Encrypt the buffer.
        /// </summary>
        /// <param name="hKey">
        /// The BCRYPT_KEY_HANDLE to the key to use for encryption.
        /// </param>
        /// <param name="pbInput">
        /// A pointer to a buffer that contains the plaintext to be encrypted. 
        /// </param>
        /// <param name="cbInput">
        /// The size, in bytes, of the buffer pointed to by the pbInput parameter.
        /// </param>
        /// <param name="pPaddingInfo">
        /// A pointer to a structure that contains padding information. This parameter is typically used with asymmetric-key cipher operations.
        /// </param>
        /// <param name="pbIV">
        /// A pointer to a buffer that contains the initialization vector (IV) to use during encryption. 
        /// </param>
        /// <param name="cbIV">
        /// The size, in bytes, of the buffer pointed to by the pbIV parameter. 
        /// </param>
        /// <param name="pbOutput">
        /// A pointer to a buffer that receives the encrypted data.
        /// </param>
        /// <param name="cbOutput">
        /// The size, in bytes, of the pbOutput buffer. 
        /// </param>
        /// <param name="pcbResult"> 
        /// On output receives the number of bytes that are copied into the pbOutput buffer. 
        /// </param>
        /// <param name="dwFlags"> 
        /// A set of flags that modify the behavior of this function. 
        /// </param>
        /// <returns>
        /// Returns a status code that indicates the success or failure of the function.
        /// </returns>
        [DllImport("Bcrypt.dll", ExactSpelling = true)]
        internal unsafe static extern int BCryptEncrypt(
            IntPtr hKey,
            byte* pbInput,
            uint cbInput,
            void* pPaddingInfo,
            byte[] pbIV,
            uint cbIV,
            byte* pbOutput,
            uint cbOutput,
            out uint pcbResult,
            uint dwFlags);

        /// <summary>
        /// Decrypt the buffer.
        /// </summary>
        /// <param name="hKey">
        /// The BCRYPT_KEY_HANDLE to the decryption key to use for decryption.
        /// </param>
        /// <param name="pbInput">
        /// A pointer to a buffer that contains the ciphertext to be decrypted. 
        /// </param>
        /// <param name="cbInput">
        /// The size, in bytes, of the buffer pointed to by the pbInput parameter.
        /// </param>
        /// <param name="pPaddingInfo">
        /// A pointer to a structure that contains padding information. This parameter is typically used with asymmetric-key cipher operations.
        /// </param>
        /// <param name="pbIV">
        /// A pointer to a buffer that contains the initialization vector (IV) to use during decryption. 
        /// </param>
        /// <param name="cbIV">
        /// The size, in bytes, of the buffer pointed to by the pbIV parameter. 
        /// </param>
        /// <param name="pbOutput">
        /// A pointer to a buffer that receives the decrypted data. 
        /// </param>
        /// <param name="cbOutput">
        /// The size, in bytes, of the pbOutput buffer. 
        /// </param>
        /// <param name="pcbResult"> 
        /// On output receives the number of bytes that are copied into the pbOutput buffer. 
        /// </param>
        /// <param name="dwFlags"> 
        /// A set of flags that modify the behavior of this function. 
        /// </param>
        /// <returns>
        /// Returns a status code that indicates the success or failure of the function.
        /// </returns>
        [DllImport("Bcrypt.dll", ExactSpelling = true)]
        internal unsafe static extern int BCryptDecrypt(
            IntPtr hKey,
            byte* pbInput,
            uint cbInput,
            void* pPaddingInfo,
            byte[] pbIV,
            uint cbIV,
            byte* pbOutput,
            uint cbOutput,
            out uint pcbResult,
            uint dwFlags);
    }
}
