using System.Runtime.CompilerServices;

namespace DorroRio
{
    /// <summary>
    /// MethodImplOptions values named for code that also builds against frameworks that lack them.
    /// </summary>
    public static class MethodImplOptionsLocal
    {
        /// <summary>MethodImplOptions.AggressiveInlining.</summary>
        public const MethodImplOptions AggressiveInlining = (MethodImplOptions)256;
    }
}
