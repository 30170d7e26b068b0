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
    }
}
