using System;
using System.Runtime.InteropServices;

namespace Epic.Release.Administration
{
    /// <summary>An LSA policy handle (LsaOpenPolicy), closed with LsaClose.</summary>
    public sealed class SafeLsaPolicyHandle : SafeHandle
    {
        public SafeLsaPolicyHandle() : base(IntPtr.Zero, true) { }

        public override bool IsInvalid => handle == IntPtr.Zero;

        protected override bool ReleaseHandle() => NativeMethods.LsaClose(handle);
    }
}
