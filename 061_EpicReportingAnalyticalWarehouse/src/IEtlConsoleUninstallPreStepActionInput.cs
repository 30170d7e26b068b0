namespace Epic.Reporting.Analytical.Warehouse.Distributed
{
    /// <summary>
    /// The input of the pre-step that uninstalls ETL together with the console: the executables and settings of both,
    /// so that it is handed to the ETL steps and to the console steps alike.
    /// </summary>
    public interface IEtlConsoleUninstallPreStepActionInput : IEtlUninstallPreStepActionInput, IConsoleUninstallPreStepActionInput
    {
    }
}
