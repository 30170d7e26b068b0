/*
 * Relative locations of the lifecycle configuration, context and results files, all under a Data
 * subfolder, plus a one-minute default management interval; LifecycleFileInfoFactory resolves the
 * paths against the program data directory.
 */
using System;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Lifecycle
{
    internal static class LifecycleConstants
    {
        private const string SubFolder = "Data";

        public static readonly string ConfigurationFilePath = FileSystemOperations.CombinePath(SubFolder, "LifecycleConfiguration.json");
        public static readonly string ContextFilePath = FileSystemOperations.CombinePath(SubFolder, "LifecycleContext.json");
        public static readonly string ResultsFilePath = FileSystemOperations.CombinePath(SubFolder, "LifecycleResults.json");

        public static readonly TimeSpan DefaultLifecycleManagementInterval = TimeSpan.FromMinutes(1);
    }
}
