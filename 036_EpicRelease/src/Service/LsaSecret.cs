using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Epic.Release.Service
{
	/// <summary>
	/// Reads an LSA private datum (advapi32), e.g. the "_SC_service" secret holding a service account password.
	/// </summary>
	internal static class LsaSecret
	{
		private const uint PolicyGetPrivateInformation = 0x00000004;
		private const uint StatusObjectNameNotFound = 0xC0000034;

		[StructLayout(LayoutKind.Sequential)]
		private struct LsaUnicodeString
		{
			public ushort Length;
			public ushort MaximumLength;
			public IntPtr Buffer;
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct LsaObjectAttributes
		{
			public int Length;
			public IntPtr RootDirectory;
			public IntPtr ObjectName;
			public uint Attributes;
			public IntPtr SecurityDescriptor;
			public IntPtr SecurityQualityOfService;
		}

		[DllImport("advapi32.dll", SetLastError = true)]
		private static extern uint LsaOpenPolicy(IntPtr systemName, ref LsaObjectAttributes attributes, uint access, out IntPtr policyHandle);

		[DllImport("advapi32.dll", SetLastError = true)]
		private static extern uint LsaRetrievePrivateData(IntPtr policyHandle, ref LsaUnicodeString keyName, out IntPtr privateData);

		[DllImport("advapi32.dll")]
		private static extern uint LsaClose(IntPtr handle);

		[DllImport("advapi32.dll")]
		private static extern uint LsaFreeMemory(IntPtr buffer);

		[DllImport("advapi32.dll")]
		private static extern int LsaNtStatusToWinError(uint status);

		/// <summary>
		/// The secret's text, or null when no such secret exists.
		/// </summary>
		public static string Retrieve(string name)
		{
			var attributes = new LsaObjectAttributes { Length = Marshal.SizeOf(typeof(LsaObjectAttributes)) };
			uint status = LsaOpenPolicy(IntPtr.Zero, ref attributes, PolicyGetPrivateInformation, out IntPtr policy);
			if (status != 0)
			{
				throw new Win32Exception(LsaNtStatusToWinError(status));
			}

			IntPtr nameBuffer = Marshal.StringToHGlobalUni(name);
			try
			{
				var keyName = new LsaUnicodeString
				{
					Buffer = nameBuffer,
					Length = (ushort)(name.Length * 2),
					MaximumLength = (ushort)((name.Length + 1) * 2)
				};

				status = LsaRetrievePrivateData(policy, ref keyName, out IntPtr data);
				if (status == StatusObjectNameNotFound)
				{
					return null;
				}

				if (status != 0)
				{
					throw new Win32Exception(LsaNtStatusToWinError(status));
				}

				try
				{
					var secret = (LsaUnicodeString)Marshal.PtrToStructure(data, typeof(LsaUnicodeString));
					return Marshal.PtrToStringUni(secret.Buffer, secret.Length / 2);
				}
				finally
				{
					LsaFreeMemory(data);
				}
			}
			finally
			{
				Marshal.FreeHGlobal(nameBuffer);
				LsaClose(policy);
			}
		}
	}
}
