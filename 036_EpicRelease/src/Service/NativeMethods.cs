using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Epic.Release.Service
{
    /// <summary>
    /// Handles are passed as SafeHandle so they stay valid for the duration of each native call.
    /// </summary>
    internal class NativeMethods
    {
		/// <summary>
		/// No change in lpdwTagId
		/// </summary>
		/// <remarks>
		/// http://msdn.microsoft.com/library/windows/desktop/ms682595%28v=vs.85%29.aspx
		/// </remarks>
		public const uint SERVICE_NO_CHANGE = 0xFFFFFFFF; // 4,294,967,295

		/// <summary>
		/// Max possible size of a service's configuration.
		/// </summary>
		/// <remarks>
		/// While the QueryServiceConfig API does not document a limit for the lpServiceConfig size, per querying the registry, it is documented to be 8K.
		/// </remarks>
		public const int MaximumServiceConfigBytes = 8124;

#pragma warning disable CA1034 // Nested types should not be visible
		/// <summary>
		/// Field order and sequential layout must match QUERY_SERVICE_CONFIG. Strings are UTF-16
		/// because the W entry points are bound.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct ServiceConfig
		{
			public uint dwServiceType;
			public uint dwStartType;
			public uint dwErrorControl;

			[MarshalAs(UnmanagedType.LPWStr)]
			public string lpBinaryPathName;

			[MarshalAs(UnmanagedType.LPWStr)]
			public string lpLoadOrderGroup;

			public uint dwTagId;

			[MarshalAs(UnmanagedType.LPWStr)]
			public string lpDependencies;

			[MarshalAs(UnmanagedType.LPWStr)]
			public string lpServiceStartName;

			[MarshalAs(UnmanagedType.LPWStr)]
			public string lpDisplayName;
		}

		private const string AdvApi32 = "advapi32.dll";

		/// <summary>
		/// The name has no A/W suffix. With CharSet.Unicode, the runtime resolves it to
		/// ChangeServiceConfig2W.
		/// </summary>
		private const string ChangeServiceConfig2EntryPoint = "ChangeServiceConfig2";

		/// <summary>
		/// Fixed at three slots: first failure, second failure, and subsequent failures. The
		/// marshalling code writes and reads exactly this many.
		/// </summary>
		private const int NumberOfFailureActions = 3;

		/// <summary>
		/// Provides uniform service configuration information.
		/// </summary>
		/// <param name="hService">
		/// A handle to the service. This handle is returned by the OpenService or CreateService
		/// function, and it must have the SERVICE_QUERY_CONFIG access right.
		/// For more information, see Service Security and Access Rights.
		/// </param>
		/// <param name="lpServiceConfig">
		/// A pointer to a buffer that receives the configuration information.
		/// This buffer must be large enough to contain the QUERY_SERVICE_CONFIG structure.
		///
		/// If this buffer is not large enough, the function fails and the GetLastError
		/// function returns the ERROR_INSUFFICIENT_BUFFER error code. In this case,
		/// the pcbBytesNeeded parameter receives the required buffer size.
		/// </param>
		/// <param name="cbBufSize">
		/// The size of the structure pointed to by lpServiceConfig, in bytes.
		/// If this value is insufficient to contain the configuration information,
		/// the function returns an error, and it uses the pcbBytesNeeded parameter
		/// to indicate the required buffer size.
		/// </param>
		/// <param name="pcbBytesNeeded">
		/// A pointer to a variable that receives the number of bytes needed to store
		/// all configuration information, if the function fails with ERROR_INSUFFICIENT_BUFFER.
		/// </param>
		/// <returns>
		/// If the function succeeds, the return value is nonzero.
		///
		/// If the function fails, the return value is zero. To get extended error information,
		/// call GetLastError. Possible error codes include ERROR_INSUFFICIENT_BUFFER.
		/// </returns>
		[DllImport(AdvApi32, EntryPoint = "QueryServiceConfig", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern bool QueryServiceConfig(
			SafeHandle hService,
			byte[] lpServiceConfig,
			int cbBufSize,
			out int pcbBytesNeeded);

		/// <summary>
		/// Changes the configuration parameters of a service.
		/// </summary>
		/// <param name="hService">
		/// A handle to the service. This handle is returned by the OpenService or CreateService function,
		/// and it must have the SERVICE_CHANGE_CONFIG access right.For more information,
		/// see Service Security and Access Rights.
		/// </param>
		/// <param name="dwServiceType">
		/// The type of service. Set this value to SERVICE_NO_CHANGE
		/// if you are not supposed to change this parameter's value.
		/// </param>
		/// <param name="dwStartType">
		/// The service start options. Set this value to SERVICE_NO_CHANGE
		/// if you are not supposed to change this parameter's value.
		/// </param>
		/// <param name="dwErrorControl">
		/// The severity of the error if the service fails to start
		/// during startup. To detect changes in this value, the service controller logs
		/// a system event whenever the service's status changes from running to stopped,
		/// and the service was not stopped via a control code. Set this value to SERVICE_NO_CHANGE
		/// if you are not supposed to change this parameter's value.
		/// </param>
		/// <param name="lpBinaryPathName">
		/// A pointer to a null-terminated string that contains the fully qualified path
		/// to the service binary file. If the path contains a space, it must be quoted
		/// so that it is correctly interpreted. For example,
		/// <c>c:\\myshare\\\"my folder\"\\myservice.exe</c> should be specified as
		/// <c>\"c:\\myshare\\my folder\\myservice.exe\"</c>.
		/// To specify an AppX package's service, use the service's application user
		/// model ID and specify the path as @ package Origin(e.g., @ C:\windows\system32\Alerts.dll),
		/// as described in remarks.Set this value to NULL if you are not changing
		/// the existing value.
		/// </param>
		/// <param name="lpLoadOrderGroup">
		/// A pointer to a null-terminated string that names the load ordering group
		/// of which this service is a member.Specify NULL or an empty string
		/// if the service does not belong to a group.Set this value to NULL if you are not changing
		/// the existing value.
		/// </param>
		/// <param name="lpdwTagId">
		/// A pointer to a variable that receives a tag value that is unique in
		/// the group specified in the lpLoadOrderGroup parameter. Specify NULL
		/// if you are not changing the existing tag.
		///
		/// You can use a tag for ordering service startup within a load-order group by
		/// specifying a tag order vector in the registrykeyHKEY_LOCAL_MACHINE\System\
		/// CurrentControlSet\Control\ServiceGroupOrderListValueList value.
		/// Tags are only evaluated for driver services that have SERVICE_BOOT_START or
		/// SERVICE_SYSTEM_START start types.
		/// </param>
		/// <param name="lpDependencies">
		/// A pointer to a double null-terminated array of null-separated names of
		/// services or load ordering groups that the system must start before this service.
		/// Specify NULL or an empty string if the service has no dependencies.Dependency on a
		/// group means that this service can run if at least one member of the group is running
		/// after an attempt to start all members of the group.You must prefix group names with
		/// SC_GROUP_IDENTIFIER so that they can be distinguished from a service name, because services
		/// and service groups share the same name space.Set this value to NULL if you are
		/// not changing the existing value.
		/// </param>
		/// <param name="lpServiceStartName">
		/// A pointer to a null-terminated string that specifies the name of the
		/// account under which the service should run. If the service type is SERVICE_WIN32_OWN_PROCESS,
		/// use an account name in the form DomainName\UserName. The service process
		/// will be logged on as this user. If the account belongs to the built-in domain,
		/// you can specify .\UserName. If this parameter is NULL, the service will
		/// be logged on using the LocalSystem account, and the lpPassword parameter
		/// will be ignored. If the service type is SERVICE_KERNEL_DRIVER or SERVICE_FILE_SYSTEM_DRIVER,
		/// the name is the driver object name that the system uses to load the device driver.
		/// Specify NULL if the driver is to use a default object name created by
		/// the I/O system. A service can be configured to use either a standard account
		/// such as LocalSystem, LocalService, or NetworkService, or a configured
		/// user account. To run a service in the security context of a configured
		/// user account of type User, generally you provide the user name in the
		/// form DomainName\UserName and the password.
		/// </param>
		/// <param name="lpPassword">
		/// A pointer to a null-terminated string that contains the password to
		/// the account name specified by the lpServiceStartName parameter.
		/// Specify an empty string if the account has no password. Note that
		/// the null string and an empty string have different meanings in
		/// this context: a null pointer indicates that the password is unchanged
		/// while an empty string indicates that there is no password.
		/// If the service account is LocalSystem, NetworkService, or LocalService,
		/// or a Managed Service Account (MSA), this parameter must be NULL.
		/// For more information about MSAs, see the Remarks section later in
		/// this topic and on the Working with Service Accounts page.
		/// </param>
		/// <param name="lpDisplayName">
		/// A pointer to a null-terminated string to be used to identify the service
		/// in the user interface. This string has a maximum length of 256 characters.
		/// The name is case preserving in the service control manager. Display name
		/// comparisons are always case insensitive.Set this value to NULL if you are not changing
		/// the existing value.
		/// </param>
		/// <returns>
		/// If the function succeeds, the return value is nonzero.
		///
		/// If the function fails, the return value is zero. To get extended error
		/// information, call GetLastError.
		/// Possible error codes include ERROR_ACCESS_DENIED, ERROR_CIRCULAR_DEPENDENCY,
		/// ERROR_DUPLICATE_SERVICE_NAME, ERROR_INVALID_HANDLE, ERROR_INVALID_PARAMETER,
		/// ERROR_INVALID_SERVICE_ACCOUNT, ERROR_SERVICE_MARKED_FOR_DELETE,
		/// and ERROR_PATH_NOT_FOUND.
		/// </returns>
		[DllImport(AdvApi32, EntryPoint = "ChangeServiceConfig", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern bool ChangeServiceConfig(
				SafeHandle hService,
				uint dwServiceType, uint dwStartType, uint dwErrorControl,
				[MarshalAs(UnmanagedType.LPWStr)] string lpBinaryPathName,
				[MarshalAs(UnmanagedType.LPWStr)] string lpLoadOrderGroup,
				IntPtr lpdwTagId,
				[In] char[] lpDependencies,
				[MarshalAs(UnmanagedType.LPWStr)] string lpServiceStartName,
				[MarshalAs(UnmanagedType.LPWStr)] string lpPassword,
				[MarshalAs(UnmanagedType.LPWStr)] string lpDisplayName);

		/// <summary>
		/// Values are the SERVICE_CONFIG_* info levels and must match the Win32 constants. Each
		/// level dictates which struct is passed.
		/// </summary>
		private enum ServiceConfig2InfoLevel
		{
			Description = 1,
			FailureActions = 2,
			DelayedAutoStart = 3,
			FailureActionsFlag = 4,
			Sid = 5,
			RequiredPrivileges = 6,
			PreShutdown = 7,
			Trigger = 8,
			PreferredNode = 9,
			LaunchProtected = 12
		}

		/// <summary>
		/// Retrieves the optional configuration parameters of a service.
		/// </summary>
		/// <remarks>
		/// For more information: http://msdn.microsoft.com/en-us/library/windows/desktop/ms681988(v=vs.85).aspx.
		/// </remarks>
		[DllImport(AdvApi32, EntryPoint = "QueryServiceConfig2", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern bool QueryServiceConfig2(
				SafeHandle hService,
				ServiceConfig2InfoLevel dwInfoLevel,
				IntPtr buffer,
				uint cbBufSize,
				out uint pcbBytesNeeded);

		/// <summary>
		/// A bool field marshals as a 4-byte Win32 BOOL by default, which matches
		/// SERVICE_DELAYED_AUTO_START_INFO. The field name is used as declared.
		/// </summary>
		private struct ServiceDelayedAutoStartInfo
		{
			public bool fDelayedAutostart;
		}

		/// <summary>
		/// Changes the configuration parameters of a service.
		/// </summary>
		/// <remarks>
		/// For more information: http://msdn.microsoft.com/en-us/library/windows/desktop/ms681987(v=vs.85).aspx.
		/// </remarks>
		[DllImport(AdvApi32, EntryPoint = ChangeServiceConfig2EntryPoint, CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern bool ChangeDelayedAutoStartInfo(
				SafeHandle hService,
				ServiceConfig2InfoLevel dwInfoLevel,
				[MarshalAs(UnmanagedType.Struct)] ref ServiceDelayedAutoStartInfo lpInfo);

		/// <summary>
		/// Mirrors SC_ACTION as two 4-byte ints, 8 bytes per action. The manual offsets below
		/// depend on this size.
		/// </summary>
		private struct ServiceFailureAction
		{
			public int Type;

			public int Delay;
		}

		/// <summary>
		/// Field order must match SERVICE_FAILURE_ACTIONS. lpsaActions points to unmanaged memory
		/// that this struct does not free.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		private struct ServiceFailureActions
		{
			/// <summary>
			/// In seconds. After this much time without failures, the failure count returns to
			/// zero.
			/// </summary>
			public int dwResetPeriod;

			public string lpRebootMsg;

			public string lpCommand;

			public int cActions;

			public IntPtr lpsaActions;
		}

		/// <summary>
		/// Changes the configuration parameters of a service.
		/// </summary>
		/// <remarks>
		/// For more informatoin: http://msdn.microsoft.com/en-us/library/windows/desktop/ms681987(v=vs.85).aspx.
		/// </remarks>
		[DllImport(AdvApi32, EntryPoint = ChangeServiceConfig2EntryPoint, CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern bool ChangeServiceFailureActions(
				SafeHandle hService,
				ServiceConfig2InfoLevel dwInfoLevel,
				[MarshalAs(UnmanagedType.Struct)] ref ServiceFailureActions lpInfo);

		/// <summary>
		/// Mirrors SERVICE_FAILURE_ACTIONS_FLAG, whose single field is a 4-byte BOOL.
		/// </summary>
		private struct ServiceFailureActionFlag
		{
			public bool fFailureActionsOnNonCrashFailures;
		}

		/// <summary>
		/// The same entry point is bound three times with different ref struct types. The info
		/// level passed must match the struct, or the service manager reads the wrong layout.
		/// </summary>
		[DllImport(AdvApi32, EntryPoint = ChangeServiceConfig2EntryPoint, CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern bool ChangeFailureActionFlag(
				SafeHandle hService,
				ServiceConfig2InfoLevel dwInfoLevel,
				[MarshalAs(UnmanagedType.Struct)] ref ServiceFailureActionFlag lpInfo);

		/// <summary>
		/// Returns the Win32 success flag instead of throwing. On false, Marshal.GetLastWin32Error
		/// holds the cause.
		/// </summary>
		public static bool ChangeServiceFailureActions(SafeHandle serviceHandle, ServiceFailureActionSettings failureActions)
		{
			// A new struct has lpsaActions set to Zero, so the finally only frees memory that was
			// actually allocated, even if conversion throws first.
			ServiceFailureActions fa = new ServiceFailureActions();
			try
			{
				// The action array allocated here is freed in the finally whether the call
				// succeeds, fails or throws.
				ConvertFailureActions(failureActions, ref fa);
				return ChangeServiceFailureActions(serviceHandle, ServiceConfig2InfoLevel.FailureActions, ref fa);
			}
			finally
			{
				if (fa.lpsaActions != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(fa.lpsaActions);
				}
			}
		}

		private static void ConvertFailureActions(ServiceFailureActionSettings failureActions, ref ServiceFailureActions actions)
		{
			// The cast drops fractional seconds, so 90.7 s becomes 90. Delays over int.MaxValue
			// milliseconds (about 24.8 days) do not fit the 32-bit field.
			actions.dwResetPeriod = (int)failureActions.ResetPeriod.TotalSeconds;
			actions.lpRebootMsg = failureActions.RebootMessage;
			actions.lpCommand = failureActions.Command;
			actions.cActions = NumberOfFailureActions;

			// 8 bytes × 3 actions = 24 bytes, laid out as three consecutive SC_ACTION records.
			actions.lpsaActions = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(ServiceFailureAction)) * NumberOfFailureActions);
			int i = 0;
			// Each write advances 4 bytes: first type at 0, first delay at 4, second type at 8,
			// and so on up to the last delay at 20.
			Marshal.WriteInt32(actions.lpsaActions, i++ * 4, (int)failureActions.FirstFailureAction.Type);
			Marshal.WriteInt32(actions.lpsaActions, i++ * 4, (int)failureActions.FirstFailureAction.Delay.TotalMilliseconds);

			Marshal.WriteInt32(actions.lpsaActions, i++ * 4, (int)failureActions.SecondFailureAction.Type);
			Marshal.WriteInt32(actions.lpsaActions, i++ * 4, (int)failureActions.SecondFailureAction.Delay.TotalMilliseconds);

			Marshal.WriteInt32(actions.lpsaActions, i++ * 4, (int)failureActions.SubsequentFailureAction.Type);
			Marshal.WriteInt32(actions.lpsaActions, i++ * 4, (int)failureActions.SubsequentFailureAction.Delay.TotalMilliseconds);
		}

		public static ServiceFailureActionSettings GetServiceFailureActions(SafeHandle serviceHandle)
		{
			IntPtr buffer = IntPtr.Zero;
			try
			{
				uint size;
				// This first call only reports the needed size. It is expected to fail for lack of
				// buffer, and its result is not checked.
				QueryServiceConfig2(serviceHandle, ServiceConfig2InfoLevel.FailureActions, IntPtr.Zero, 0, out size);
				buffer = Marshal.AllocHGlobal((int)size);
				// SetLastError = true lets Win32Exception pick up this call's error code.
				if (!QueryServiceConfig2(serviceHandle, ServiceConfig2InfoLevel.FailureActions, buffer, size, out size))
				{
					throw new Win32Exception();
				}

				// PtrToStructure copies the strings out, but lpsaActions still points into this
				// buffer. The action array must be read before the finally frees it, which
				// ConvertFromFailureActions does.
				ServiceFailureActions failureActions = (ServiceFailureActions)Marshal.PtrToStructure(buffer, typeof(ServiceFailureActions));

				return ConvertFromFailureActions(failureActions);
			}
			finally
			{
				if (buffer != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(buffer);
				}
			}
		}

		private static ServiceFailureActionSettings ConvertFromFailureActions(ServiceFailureActions actions)
		{
			ServiceFailureActionSettings result = new ServiceFailureActionSettings()
			{
				ResetPeriod = TimeSpan.FromSeconds(actions.dwResetPeriod),
				RebootMessage = actions.lpRebootMsg,
				Command = actions.lpCommand
			};

			// Extra actions beyond three are ignored. With fewer actions, the remaining properties
			// keep their defaults; with zero, lpsaActions is never read.
			int count = Math.Min(actions.cActions, NumberOfFailureActions);

			int offset = 0;
			for (int i = 0; i < count; i++)
			{
				int type = Marshal.ReadInt32(actions.lpsaActions, offset);
				offset += 4;

				int delay = Marshal.ReadInt32(actions.lpsaActions, offset);
				offset += 4;

				// The int is cast without validation, so a type value outside the enum passes
				// through unchanged.
				Epic.Release.Service.ServiceFailureAction action = new Epic.Release.Service.ServiceFailureAction((ServiceFailureActionType)type, TimeSpan.FromMilliseconds(delay));

				switch (i)
				{
					case 0:
						result.FirstFailureAction = action;
						break;
					case 1:
						result.SecondFailureAction = action;
						break;
					case 2:
						result.SubsequentFailureAction = action;
						break;
				}
			}

			return result;
		}

		public static bool GetDelayedAutoStartInfo(SafeHandle serviceHandle)
		{
			IntPtr buffer = IntPtr.Zero;
			try
			{
				uint size;
				// Same size-then-fill pattern as for failure actions. The first call's result is
				// ignored.
				QueryServiceConfig2(serviceHandle, ServiceConfig2InfoLevel.DelayedAutoStart, IntPtr.Zero, 0, out size);
				buffer = Marshal.AllocHGlobal((int)size);
				if (!QueryServiceConfig2(serviceHandle, ServiceConfig2InfoLevel.DelayedAutoStart, buffer, size, out size))
				{
					throw new Win32Exception();
				}

				ServiceDelayedAutoStartInfo info = (ServiceDelayedAutoStartInfo)Marshal.PtrToStructure(buffer, typeof(ServiceDelayedAutoStartInfo));
				return info.fDelayedAutostart;
			}
			finally
			{
				if (buffer != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(buffer);
				}
			}
		}

		public static bool ChangeDelayedAutoStartInfo(SafeHandle serviceHandle, bool delayedAutoStart)
		{
			ServiceDelayedAutoStartInfo info = new ServiceDelayedAutoStartInfo() { fDelayedAutostart = delayedAutoStart };

			// Returns false on failure. The cause is read through Marshal.GetLastWin32Error.
			return ChangeDelayedAutoStartInfo(serviceHandle, ServiceConfig2InfoLevel.DelayedAutoStart, ref info);
		}

		/// <summary>
		/// When set, failure actions also apply when the service stops with a nonzero exit code,
		/// not only when the process crashes.
		/// </summary>
		public static bool GetFailureActionsOnNonCrashFailuresFlag(SafeHandle serviceHandle)
		{
			IntPtr buffer = IntPtr.Zero;
			try
			{
				uint size;
				QueryServiceConfig2(serviceHandle, ServiceConfig2InfoLevel.FailureActionsFlag, IntPtr.Zero, 0, out size);
				buffer = Marshal.AllocHGlobal((int)size);
				if (!QueryServiceConfig2(serviceHandle, ServiceConfig2InfoLevel.FailureActionsFlag, buffer, size, out size))
				{
					throw new Win32Exception();
				}

				ServiceFailureActionFlag info = (ServiceFailureActionFlag)Marshal.PtrToStructure(buffer, typeof(ServiceFailureActionFlag));
				return info.fFailureActionsOnNonCrashFailures;
			}
			finally
			{
				if (buffer != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(buffer);
				}
			}
		}

		public static bool ChangeFailureActionsOnNonCrashFailuresFlag(SafeHandle serviceHandle, bool failureActionsFlag)
		{
			ServiceFailureActionFlag info = new ServiceFailureActionFlag() { fFailureActionsOnNonCrashFailures = failureActionsFlag };

			// Same return contract as ChangeDelayedAutoStartInfo: false with the error left in the
			// last Win32 error.
			return ChangeFailureActionFlag(serviceHandle, ServiceConfig2InfoLevel.FailureActionsFlag, ref info);
		}
#pragma warning restore CA1034 // Nested types should not be visible
	}
}
