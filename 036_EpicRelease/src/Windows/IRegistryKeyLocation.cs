/*
 * Identifies a registry key by hive, registry view and path.
 */
using Microsoft.Win32;

namespace Epic.Release.Windows {
    public interface IRegistryKeyLocation {

        RegistryHive Hive { get; }
        RegistryView View { get; }
        string Path { get; }

    }
}
