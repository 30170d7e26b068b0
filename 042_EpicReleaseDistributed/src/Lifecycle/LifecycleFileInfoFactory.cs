/*
 * Resolves the lifecycle configuration, context and results files against the program data
 * directory of the current client context.
 */
using Epic.Release.IO;

namespace Epic.Release.Distributed.Lifecycle
{
    public class LifecycleFileInfoFactory
    {
        public IFileInfo GetConfigurationFile()
        {
            IDirectoryInfo programDataDirectory = GetProgramDataDirectory();
            return programDataDirectory.GetFile(LifecycleConstants.ConfigurationFilePath);
        }

        public IFileInfo GetContextFile()
        {
            IDirectoryInfo programDataDirectory = GetProgramDataDirectory();
            return programDataDirectory.GetFile(LifecycleConstants.ContextFilePath);
        }

        public IFileInfo GetResultsFile()
        {
            IDirectoryInfo programDataDirectory = GetProgramDataDirectory();
            return programDataDirectory.GetFile(LifecycleConstants.ResultsFilePath);
        }

        /// <summary>
        /// Looked up on every call rather than stored, so each returned file reflects the client
        /// context in effect at that moment.
        /// </summary>
        private static IDirectoryInfo GetProgramDataDirectory()
        {
            var context = ClientContextFactory.GetClientContext();
            return context.RegistryModule.ProgramDataDirectory;
        }
    }
}
