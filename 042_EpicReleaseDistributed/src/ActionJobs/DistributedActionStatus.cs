using System;
using Epic.Generation;

namespace Epic.Release.Distributed.ActionJobs
{
    [GenerateWorkflow]
    [Flags]
    [Serializable]
    public enum DistributedActionStatus : short
    {
        None = 0,
        MaxAttemptsReached = 1,
        Error = 2,
        Warning = 4,
        ServerBusy = 8,
        Created = 16,
        Success = 32,
        ManualRetry = 64,
        Sent = 128, // Sent to worker
        Paused = 512,
        PausedAndError = Paused | Error,
        PausedAndWarning = Paused | Warning,
        PausedAndCreated = Paused | Created,
        PausedAndSent = Paused | Sent,
        AwaitingAction = 1024,
        HasIgnorableWarnings = 2048,
        MaxAttemptsWithIgnorableWarnings = MaxAttemptsReached | HasIgnorableWarnings,
        FailedWithIgnorableWarnings = Error | HasIgnorableWarnings,
        PausedAndFailedWithIgnorableWarnings = Paused | FailedWithIgnorableWarnings,
        Skipped = 4096
    }
}
