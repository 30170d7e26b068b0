namespace Epic.Release.Distributed
{
    /// <summary>
    /// Descriptions the PowerShell generator gives the agent's enums in its generated help.
    /// </summary>
    internal static class StringConstants
    {
        public const string RunType = "How Satellite runs on the machine: as a scheduled task, as a service or at the console.";
        public const string DistributedActionTypeFilters = "Which kinds of Satellite actions to include.";
        public const string FileNotDeletedBehavior = "What to do when a file cannot be deleted.";
        public const string MsiInstallationCondition = "The Windows Installer state that makes the condition true.";
        public const string RegistryKeyInstallationCondition = "The registry state that makes the condition true.";
        public const string InstalledWV2ApplicationInstallationConditionGetApplicationBy = "How the installed WebView2 application is looked up. See the application list";
    }
}
