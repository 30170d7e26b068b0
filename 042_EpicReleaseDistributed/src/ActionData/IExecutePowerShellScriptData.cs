namespace Epic.Release.Distributed.ActionData
{
    public interface IExecutePowerShellScriptData : IDownloadFileData
    {
        int ModuleId { get;}

        string ModuleName { get; }

        string Command { get; }
    }
}
