using System;
using System.Collections.Generic;

namespace Epic.Release.Threading.Processes
{
	public class ProcessRunnerInput : IProcessRunnerInput
	{
		/// <summary>
		/// Ten minutes unless set.
		/// </summary>
		public static readonly TimeSpan DefaultTimeout = TimeSpan.FromMinutes(10);

		public ProcessRunnerInput(string processPath)
		{
			if (string.IsNullOrWhiteSpace(processPath))
			{
				throw new ArgumentNullException(nameof(processPath));
			}

			ProcessPath = processPath;
		}

		public string ProcessPath { get; }
		public string CommandArgs { get; set; } = string.Empty;
		public string WorkingDirectoryPath { get; set; }
		public TimeSpan Timeout { get; set; } = DefaultTimeout;

		/// <summary>
		/// Only 0 unless set.
		/// </summary>
		public IReadOnlyList<int> SuccessStatusCodes { get; set; } = new[] { 0 };
	}
}
