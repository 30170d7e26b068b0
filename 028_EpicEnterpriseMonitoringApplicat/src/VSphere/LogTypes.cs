/*
 * Maps each numeric vSphere log type identifier to its string name. The Id enum fixes the numbers
 * 240 through 247, and Name switches on an Id to return the matching private constant. For
 * example, Id.VmMemory, which is 247, resolves to "vSphereVmMem". Any other value, such as an
 * integer 248 cast to Id, falls to the default branch and throws.
 */
using System;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
    /// <summary>
    /// Contains static names of LogTypes used by the Plugin
    /// </summary>
    internal class LogTypes
    {
        #pragma warning disable 1591
        /// <summary>
        /// The numbers are set explicitly, so reordering members keeps their values. A new member
        /// also needs a case in Name, or resolving it throws an ArgumentException.
        /// </summary>
        public enum Id
        {
            Cpu = 240,
            Memory = 241,
            Disk = 242,
            VirtualMachine = 243,
            HostHardware = 244,
            HostSummary = 245,
            VmCpu = 246,
            VmMemory = 247
        }

        private const string Cpu = "vSphereCPU";
        private const string Memory = "vSphereMemory";
        private const string Disk = "vSphereDISK";
        private const string VirtualMachine = "vSphereVirtualMachine";
        private const string HostHardware = "vSphereHostHardware";
        private const string HostSummary = "vSphereHostSummary";
        private const string VmCpu = "vSphereVmCpu";
        private const string VmMemory = "vSphereVmMem";
        #pragma warning restore 1591

        /// <summary>
        /// Pure lookup with no caching or state. The default branch covers only out-of-range casts,
        /// because every declared member has its own case.
        /// </summary>
        internal static string Name(LogTypes.Id id)
        {
            switch (id)
            {
                case LogTypes.Id.Cpu:
                    return Cpu;
                case LogTypes.Id.Memory:
                    return Memory;
                case LogTypes.Id.Disk:
                    return Disk;
                case LogTypes.Id.VirtualMachine:
                    return VirtualMachine;
                case LogTypes.Id.HostHardware:
                    return HostHardware;
                case LogTypes.Id.HostSummary:
                    return HostSummary;
                case LogTypes.Id.VmCpu:
                    return VmCpu;
                case LogTypes.Id.VmMemory:
                    return VmMemory;
                default:
                    throw new ArgumentException(String.Format("Name for log type - {0} cannot be resolved", id));
            }
        }
    }
}
