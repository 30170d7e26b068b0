using System;

namespace DorroRio.Communication
{
	/// <summary>
	/// Event arguments passed to the <see cref="Connection.EnvironmentPauseStatusChanged"/> event handler.
	/// </summary>
	public class EnvironmentPausedEventArgs : EventArgs
	{
		/// <summary>
		/// Constructs a new <see cref="EnvironmentPausedEventArgs"/> class that represents a resumption of a paused environment.
		/// </summary>
		public EnvironmentPausedEventArgs()
		{
			// Only the parameterless form sets EnvironmentPaused to false, so it is the one that
			// signals a resume.
			EnvironmentPaused = false;
			Message = null;
			StepsDone = 0;
			StepsTotal = 0;
		}

		/// <summary>
		/// Constructs a new <see cref="EnvironmentPausedEventArgs"/> class that represents a recently paused environment.
		/// </summary>
		/// <param name="message">HTML Message to display to end users.</param>
		/// <param name="stepsDone">Current progress of pausing operations.</param>
		/// <param name="stepsTotal">Total number of steps required to complete pausing all operations.</param>
		public EnvironmentPausedEventArgs(string[] message, int stepsDone, int stepsTotal)
		{
			// This form always means paused; the step counts are stored without range checks, so
			// StepsDone may exceed StepsTotal.
			EnvironmentPaused = true;
			Message = message;
			StepsDone = stepsDone;
			StepsTotal = stepsTotal;
		}

		/// <summary>
		/// Reflects the current pause status of the environment.
		/// </summary>
		public bool EnvironmentPaused { get; private set; }

		/// <summary>
		/// HTML parts of the information message to display to users.
		/// </summary>
		public string[] Message { get; private set; }

		/// <summary>
		/// Progress of the pausing operations performed.
		/// </summary>
		public int StepsDone { get; private set; }

		/// <summary>
		/// Total steps required to complete all pausing operations.
		/// </summary>
		public int StepsTotal { get; private set; }

		/// <summary>
		/// Return value that is passed back to the Server once our code has been run on the client.
		/// </summary>
		public object ReturnValue { get; set; }
	}
}
