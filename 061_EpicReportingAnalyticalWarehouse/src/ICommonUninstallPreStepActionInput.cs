using Epic.Release.Distributed.ActionData;

namespace Epic.Reporting.Analytical.Warehouse.Distributed
{
    /// <summary>
    /// Interface for exe steps typically used in uninstalling prior to removing files
    /// </summary>
    public interface ICommonUninstallPreStepActionInput
    {
        /// <summary>
        /// Information for running the validation exe
        /// </summary>
        ILocalExeInfo ValidationExeInfo { get; }
    }
}
