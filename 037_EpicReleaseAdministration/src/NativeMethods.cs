using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Epic.Release.Administration.SymbolicLinks;

namespace Epic.Release.Administration
{
    /// <summary>
    /// Wrappers around P/Invoke methods
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Calls the native CreateSymbolicLink method for ANSI strings. Creates a symbolic link
        /// to the specified file or folder.
        /// </summary>
        /// <param name="lpSymlinkFileName">Path of the symbolic link being created.</param>
        /// <param name="lpTargetFileName">Path of the target of the symbolic link.</param>
        /// <param name="dwFlags">Type of symbolic link to be made.</param>
        /// <returns>True if the call succeeded, otherwise false.</returns>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool CreateSymbolicLinkA(string lpSymlinkFileName, string lpTargetFileName, SymbolicLinkType dwFlags);

        // ===       User Rights Management     ===   \\
        /// <summary>
        /// The LsaOpenPolicy function opens the Policy object on a local or remote system.
        /// </summary>
        /// <param name="systemName">
        /// Pointer to an LSA_UNICODE_STRING structure that specifies the system on which to open the policy.
        /// If this parameter is <see cref="IntPtr.Zero"/>, the policy is opened onthe local system.
        /// </param>
        /// <param name="objectAttributes">
        /// Pointer to an LSA_OBJECT_ATTRIBUTES structure that specifies the attributes to apply to the Policy object.
        /// This parameter must be initialized before use.
        /// </param>
        /// <param name="desiredAccess">
        /// specifies the type of access that the caller requires to the Policy object on the target system.
        /// </param>
        /// <param name="policyHandle">Pointer to a variable that receives the handle to the open Policy object.</param>
        /// <returns>The function returns zero if successful.</returns>
        [DllImport("advapi32.dll", SetLastError = true, PreserveSig = true, CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern uint LsaOpenPolicy(
            string systemName,
            ref LSA_OBJECT_ATTRIBUTES objectAttributes,
            uint desiredAccess,
            out SafeLsaPolicyHandle policyHandle);

        /// <summary>
        /// The LsaClose function closes a policy or account object handle.
        /// </summary>
        /// <param name="objectHandle">Handle to a Policy or account object.</param>
        /// <returns>
        /// The function returns nonzero if successful or zero in case of failure. LSA functions return an NTSTATUS
        /// message. Before returning from the function, LSA functions map any errors to
        /// their corresponding WINERROR codes.
        /// </returns>
        [DllImport("advapi32.dll", SetLastError = true, PreserveSig = true)]
        public static extern bool LsaClose(IntPtr objectHandle);

        /// <summary>
        /// The LsaEnumerateAccountRights function retrieves a list of the privileges and logon rights assigned
        /// to an account.
        /// </summary>
        /// <param name="policyHandle">
        /// Handle to a Policy object returned by the LsaOpenPolicy function. The handle must have
        /// POLICY_LOOKUP_NAMES access.
        /// </param>
        /// <param name="accountSid">Pointer to the SID of the account.</param>
        /// <param name="userRights">Pointer to a pointer to an array of LSA_UNICODE_STRING structures.</param>
        /// <param name="countOfRights">Pointer to a variable that receives the number of returned strings.</param>
        /// <returns>
        /// If the function succeeds, the function returns zero. If the function fails, it returns an
        /// NTSTATUS error code that you can convert to a Win32 error code.
        /// </returns>
        [DllImport("advapi32.dll", SetLastError = true, PreserveSig = true)]
        [return: MarshalAs(UnmanagedType.U4)]
        private static extern uint LsaEnumerateAccountRights(
            SafeLsaPolicyHandle policyHandle,
            [MarshalAs(UnmanagedType.LPArray)] byte[] accountSid,
            out IntPtr userRights,
            out uint countOfRights);

        /// <summary>
        /// The LsaAddAccountRights function assigns one or more privileges and logon rights to an account.
        /// </summary>
        /// <param name="policyHandle">
        /// Handle to a Policy object returned by the LsaOpenPolicy function. The handle must have POLICY_CREATE_ACCOUNT
        /// access.
        /// </param>
        /// <param name="accountSid">Pointer to the SID of the target account.</param>
        /// <param name="userRights">Pointer to an array of one or more LSA_UNICODE_STRING structures that specify the new privileges and logon rights.</param>
        /// <param name="rightsCount">Specifies the number of array elements in the UserRights array.</param>
        /// <returns>
        /// The function returns zero if successful or nonzero in case of failure. LSA functions return an NTSTATUS
        /// message. Before returning from the function, LSA functions map any errors to their
        /// corresponding WINERROR codes.
        /// </returns>
        [DllImport("advapi32.dll", SetLastError = true, PreserveSig = true)]
        [return: MarshalAs(UnmanagedType.U4)]
        private static extern uint LsaAddAccountRights(
            SafeLsaPolicyHandle policyHandle,
            [MarshalAs(UnmanagedType.LPArray)] byte[] accountSid,
            LSA_UNICODE_STRING[] userRights,
            uint rightsCount);


        /// <summary>
        /// Converts the specified NTSTATUS code to its equivalent Win32 error code.
        /// </summary>
        /// <param name="status">
        /// The NTSTATUS error code status that is returned by the LsaOpenPolicy, LsaEnumerateAccountRights
        /// or LsaAddAccountRights functions.
        /// </param>
        /// <returns>
        /// If the function succeeds, it returns the Win32 error code. If the function fails, it returns
        /// ERROR_MR_MID_NOT_FOUND.
        /// </returns>
        [DllImport("advapi32.dll")]
        [return: MarshalAs(UnmanagedType.U4)]
        private static extern uint LsaNtStatusToWinError(uint status);


        /// <summary>
        /// Contains information about the system name, attributes, and security quality of service for the
        /// LsaOpenPolicy function.
        /// </summary>
        private struct LSA_OBJECT_ATTRIBUTES
        {
            /// <summary>
            /// Field order and types mirror the native LSA_OBJECT_ATTRIBUTES layout. Reordering or
            /// retyping any field shifts the offsets of every later field the native side reads.
            /// </summary>
            public uint Length;
            public IntPtr RootDirectory;
            public LSA_UNICODE_STRING ObjectName;
            public uint Attributes;
            public IntPtr SecurityDescriptor;
            public IntPtr SecurityQualityOfService;
        }

        /// <summary>
        /// Specifies a Unicode string.
        /// </summary>
        private struct LSA_UNICODE_STRING
        {
            /// <summary>
            /// Length and MaximumLength are byte counts, not character counts, as in the native
            /// UNICODE_STRING. InternalAddRights shows how they are derived.
            /// </summary>
            public ushort Length;
            public ushort MaximumLength;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string Buffer;
        }

        /// <summary>
        /// A wrapper around the LsaOpenPolicy function.
        /// </summary>
        /// <param name="desiredAccess">Specifies the access mask.</param>
        /// <param name="policyHandle">Receives the policy handle on a successful return.</param>
        /// <returns>
        /// The Win32 error code. 0 on success, or any of the other codes if the operation failed.
        /// </returns>
        public static uint InternalOpenPolicy(uint desiredAccess, out SafeLsaPolicyHandle policyHandle)
        {
            var systemName = ""; // local system
            // Every field is left at its default of zero, because no name, root or attributes are
            // used when opening the local policy.
            var objectAttributes = new LSA_OBJECT_ATTRIBUTES();

            var ret = LsaOpenPolicy(systemName, ref objectAttributes,
                desiredAccess, out policyHandle);

            // The NTSTATUS is translated before returning, so callers compare against Win32 codes,
            // where 0 means success.
            return LsaNtStatusToWinError(ret);
        }

        /// <summary>
        /// A wrapper around the LsaEnumerateAccountRights function.
        /// </summary>
        /// <param name="policyHandle">
        /// Handle to a Policy object returned by the LsaOpenPolicy function. The handle must have
        /// POLICY_LOOKUP_NAMES access.
        /// </param>
        /// <param name="sid">Pointer to the SID of the account.</param>
        /// <param name="userRights">List of the rights associated with the account.</param>
        /// <returns>
        /// The Win32 error code. 0 on success, or any of the other codes if the operation failed.
        /// </returns>
        public static uint InternalEnumerateRights(SafeLsaPolicyHandle policyHandle, byte[] sid, out List<string> userRights)
        {
            // This is assigned before the native call, so the out list is empty rather than null
            // even when an error code is returned.
            userRights = new List<string>();

            // referencedDomain receives the address of the first LSA_UNICODE_STRING in the
            // returned array, and accountCount receives the number of entries.
            var status = LsaEnumerateAccountRights(policyHandle, sid, out var referencedDomain, out var accountCount);
            var winErrorCode = LsaNtStatusToWinError(status);
            if (winErrorCode != Service.Win32ErrorCodes.ERROR_SUCCESS)
            {
                return winErrorCode;
            }

            // The address is held as a long so it can be advanced by a byte count on both 32-bit
            // and 64-bit processes.
            var itemsToProcess = (long)referencedDomain;

            for (uint i = 0; i < accountCount; i++)
            {
                // Each element is copied into a managed struct, and its Buffer is marshaled into a
                // new managed string.
                var rights = (LSA_UNICODE_STRING)Marshal.PtrToStructure(new IntPtr(itemsToProcess), typeof(LSA_UNICODE_STRING));

                var privilege = rights.Buffer;
                userRights.Add(privilege);

                // The stride is the unmanaged element size including padding. On 32-bit that is
                // 2+2+4 = 8 bytes; on 64-bit it is 2+2, then 4 bytes of padding, then an 8-byte
                // pointer, for 16 bytes.
                itemsToProcess += Marshal.SizeOf(rights);
            }

            // This point is reached only on success, so the value returned here is always 0.
            return winErrorCode;
        }

        /// <summary>
        /// A wrapper around the LsaAddAccountRights function.
        /// </summary>
        /// <param name="policyHandle">
        /// Handle to a Policy object returned by the LsaOpenPolicy function.The handle must have
        /// POLICY_CREATE_ACCOUNT access.
        /// </param>
        /// <param name="sid">Pointer to the SID of the target account.</param>
        /// <param name="rights">
        /// Pointer to the privilege that the account will be assigned: SeServiceLogonRight,
        /// SeDenyNetworkLogonRight, or SeDenyServiceLogonRight.
        /// </param>
        /// <returns>
        /// The Win32 error code. 0 on success, or any of the other codes if the operation failed.
        /// </returns>
        public static uint InternalAddRights(SafeLsaPolicyHandle policyHandle, byte[] sid, List<string> rights)
        {
            var privileges = new List<LSA_UNICODE_STRING>();
            foreach (var right in rights)
            {
                // Length counts 2 bytes per UTF-16 character with no terminator, and MaximumLength
                // adds room for the terminating null. For example, "SeServiceLogonRight" has 19
                // characters, giving Length 38 and MaximumLength 40. The ushort casts hold only
                // for names shorter than 32767 characters.
                privileges.Add(new LSA_UNICODE_STRING
                {
                    Buffer = right,
                    Length = (ushort) (right.Length * 2),
                    MaximumLength = (ushort)((right.Length + 1) * 2)
                });
            }

            // All rights are granted in a single native call, and the count passed must equal the
            // array length.
            var ret = LsaAddAccountRights(policyHandle, sid, privileges.ToArray(), (uint)privileges.Count);
            return LsaNtStatusToWinError(ret);
        }
    }
}
