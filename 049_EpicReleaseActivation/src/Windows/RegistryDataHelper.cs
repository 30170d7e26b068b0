/*
 * Builds the hive label used in registry log messages: LocalMachine with the 64-bit view gives
 * "LocalMachine (x64) registry hive", while the default view gets no bitness suffix.
 */
using Microsoft.Win32;

namespace Epic.Release.Activation.Windows
{
    internal static class RegistryDataHelper
    {
        internal static string FormatHiveName(this IRegistryKeyDefinition keyDefinition)
        {
            switch (keyDefinition.View)
            {
                case RegistryView.Registry64:
                    return $"{keyDefinition.Hive} (x64) registry hive";
                case RegistryView.Registry32:
                    return $"{keyDefinition.Hive} (x86) registry hive";
                default:
                    return $"{keyDefinition.Hive} registry hive";
            }
        }
    }
}
