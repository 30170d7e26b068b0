/*
 * Builds the command line for one SCHTASKS invocation from the input's verb flag and task name,
 * plus any extra flags added afterwards. It exposes a 30-second timeout, no working directory, and
 * exit code 0 as the only success code. The task name is always added in the constructor, before
 * any other flag.
 */
using System;
using Epic.Release.Execution;
using System.Collections.Generic;
using Epic.Release.Threading.Processes;
using System.Text;

namespace Epic.Release.Distributed.RunContext.ScheduledTask
{
    public class ScheduledTaskCommand : IScheduledTaskCommand
    {
        private readonly IScheduledTaskCommandInput _input;
        private readonly Dictionary<string, string> _args;

        public string ProcessPath => "SCHTASKS";

        public string CommandArgs => CreateCommandArgs();

        public TimeSpan Timeout => TimeSpan.FromSeconds(30);

        public string WorkingDirectoryPath => null;

        public IReadOnlyList<int> SuccessStatusCodes => new List<int> { 0 };

        public ScheduledTaskCommand(IScheduledTaskCommandInput input)
        {
            if (input == null)
            {
                throw new ArgumentNullException(nameof(input));
            }
            _input = input;
            _args = new Dictionary<string, string>();
            // this is always necessary
            Add(ScheduledTaskFlags.TaskName, input.TaskName);
        }

        /// <summary>
        /// Flags are keyed by name in a dictionary, so adding the same flag twice throws
        /// ArgumentException; this includes adding TaskName again. A null value marks a switch with
        /// no argument.
        /// </summary>
        public void Add(ScheduledTaskFlags flag)
        {
            _args.Add(flag.ToString(), null);
        }

        /// <summary>
        /// The value is wrapped in double quotes so that a value containing spaces stays a single
        /// argument.
        /// </summary>
        public void Add(ScheduledTaskFlags flag, string value)
        {
            _args.Add(flag.ToString(), "\"" + value + "\"");
        }

        /// <summary>
        /// Example: a Change input with Disable added yields /Change /TaskName "&lt;name&gt;"
        /// /Disable. Create and Delete inputs also get /Force appended at the end.
        /// </summary>
        private string CreateCommandArgs()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("/{0}", _input.Flag));
            foreach (KeyValuePair<string, string> item in _args)
            {
                sb.Append(" /" + item.Key);
                if (item.Value != null)
                {
                    sb.Append(" " + item.Value);
                }
            }

            // '/F' Means that the task is forced. It will overwrite the existing task with the same name. - SCHTASKS documentation
            // See here <https://msdn.microsoft.com/en-us/library/windows/desktop/cc725744.aspx> for more information.
            if (_input.Flag == ScheduledTaskFlags.Create || _input.Flag == ScheduledTaskFlags.Delete)
            {
                sb.Append(string.Format(" /{0}", ScheduledTaskFlags.Force));
            }

            return sb.ToString();
        }
    }
}
