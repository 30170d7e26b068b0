using DorroRio.Diagnostics.Internal;

namespace DorroRio
{
    /// <summary>
    /// Facts about the environment the code runs in.
    /// </summary>
    public sealed class RuntimeInfo
    {
        private static readonly RuntimeInfo s_instance = new RuntimeInfo();

        private RuntimeInfo()
        {
        }

        public static RuntimeInfo Get()
        {
            return s_instance;
        }

        /// <summary>
        /// Whether this is an internal environment, as the hook set on the tracing adapter says.
        /// </summary>
        public bool IsInternalEnvironment => InternalTraceWriter.IsInternalEnvironment();

        public static bool IsWindows => System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Windows);

        public static bool IsLinux => System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Linux);

        public static bool IsMacOS => System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.OSX);
    }
}
