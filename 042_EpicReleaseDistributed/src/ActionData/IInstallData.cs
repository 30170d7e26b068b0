namespace Epic.Release.Distributed.ActionData
{
    public interface IInstallData : IDistributedActionData
    {
        string CommandArgs { get; }

        bool DefaultToSameDriveAsAgent { get; }
        
        bool ForceSameDriveAsAgent { get; set; }

        bool UseCurrentInstallLocation { get; }
    }
}
