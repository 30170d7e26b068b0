/*
 * Read-only file-logging settings; DaysToKeepFile is nullable, so an unset retention differs from
 * zero days.
 */
namespace DorroRio.PoolManager.Shared.Distributed.Configuration
{ 
    public interface IFileLogging
    {        
        LoggingVerbosityLevel Verbosity { get; }
        string Directory { get; }
        int? DaysToKeepFile { get; }
        bool KeepLogAfterConnection { get; }
    }
}
