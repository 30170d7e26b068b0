namespace Epic.Release.Distributed
{
    internal interface IDistributedProcessModule
    {
        string GetProcessPath();
    }
}
