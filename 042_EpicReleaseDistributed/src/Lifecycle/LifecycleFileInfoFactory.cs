using Epic.Release.IO;

namespace Epic.Release.Distributed.Lifecycle
{
    public class LifecycleFileInfoFactory
    {
        public IFileInfo GetConfigurationFile()
        {
            IDirectoryInfo programDataDirectory = GetProgamDataDirectory();
            return programDataDirectory.GetFile(LifecycleConstants.ConfigurationFilePath);
        }

        public IFileInfo GetContextFile()
        {
            IDirectoryInfo programDataDirectory = GetProgamDataDirectory();
            return programDataDirectory.GetFile(LifecycleConstants.ContextFilePath);
        }

        public IFileInfo GetResultsFile()
        {
            IDirectoryInfo programDataDirectory = GetProgamDataDirectory();
            return programDataDirectory.GetFile(LifecycleConstants.ResultsFilePath);
        }

        private static IDirectoryInfo GetProgamDataDirectory()
        {
            var context = ClientContextFactory.GetClientContext();
            return context.RegistryModule.ProgramDataDirectory;
        }
    }
}
