namespace Epic.Release.Distributed.ActionData
{
    public interface IActivationData
    {
        string ActivationTypeName { get; set; }

        string ActivationConfigurationTypeName { get; set; }

        string ActivationConfigurationData { get; set; }
    }
}
