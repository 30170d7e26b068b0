/*
 * Describes a process run: executable path, argument string, working directory, a timeout and the
 * list of exit codes that count as success.
 */
using System;
using System.Collections.Generic;

namespace Epic.Release.Threading.Processes {

    public interface IProcessRunnerInput {
        string ProcessPath { get; }
        string CommandArgs { get; }
        string WorkingDirectoryPath { get; }
        TimeSpan Timeout { get; }
        IReadOnlyList<int> SuccessStatusCodes { get; }
    }

}
