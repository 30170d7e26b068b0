/*
 * Writes the messages a deployment task has collected to a PowerShell command runtime when the
 * logger is disposed. AuditMessages groups consecutive messages of the same type into one numbered
 * block, and FlushMessageContent writes each block to the verbose, debug or warning stream,
 * prefixed with the task name. The message list is then cleared.
 */
using Epic.EnterpriseServices.ManagedDeployment;
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Text;

namespace Epic.EnterpriseServices.Deployment
{
	internal class ManagedDeploymentTaskLogger : IDisposable
	{
		private IManagedDeploymentTask _component;
		private ICommandRuntime _runtime;
		private string _taskName;
		private long _messageCount;

		public ManagedDeploymentTaskLogger(string taskName, object component, ICommandRuntime runtime)
		{
			// A component that is not an IManagedDeploymentTask leaves this null, so disposal
			// writes nothing.
			_component = (component as IManagedDeploymentTask);
			_runtime = runtime;
			_taskName = taskName;
			_messageCount = 0L;
			if (string.IsNullOrWhiteSpace(_taskName))
			{
				_taskName = "";
				return;
			}
			// An empty trim array trims trailing whitespace, so "Deploy  " becomes "Deploy\r\n"
			// and the name sits on its own line.
			_taskName = _taskName.TrimEnd(new char[0]);
			if (!_taskName.EndsWith("\r\n"))
			{
				_taskName = _taskName + "\r\n";
			}
		}

		~ManagedDeploymentTaskLogger()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// The finalizer passes false, so messages are written only by an explicit Dispose.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (disposing)
			{
				AuditMessages();
				GC.SuppressFinalize(this);
			}
		}

		private void AuditMessages()
		{
			if (_component == null)
			{
				return;
			}
			List<DeploymentTaskMessage> taskMessages = _component.TaskMessages;
			if (!(taskMessages == null) && taskMessages.Count > 0)
			{
				// Starting at Warning means a first message of another type flushes an empty
				// builder, which FlushMessageContent ignores.
				DeploymentTaskMessageType deploymentTaskMessageType = DeploymentTaskMessageType.Warning;
				StringBuilder messageContent = new StringBuilder();
				foreach (DeploymentTaskMessage message in taskMessages)
				{
					if (deploymentTaskMessageType != message.Type)
					{
						FlushMessageContent(deploymentTaskMessageType, messageContent, _runtime);
					}
					deploymentTaskMessageType = message.Type;
					StringBuilder stringBuilder = messageContent;
					// Numbering starts at 1 and the field keeps counting, so a later audit
					// continues from where this one stopped.
					object arg = _messageCount + 1;
					long messageCount = _messageCount;
					_messageCount = messageCount + 1;
					stringBuilder.AppendLine(string.Format("[{0}]: {1}", arg, message.Message));
				}
				FlushMessageContent(deploymentTaskMessageType, messageContent, _runtime);
				taskMessages.Clear();
			}
		}

		private void FlushMessageContent(DeploymentTaskMessageType lastMessageType, StringBuilder messageContent, ICommandRuntime runtime)
		{
			if (messageContent.Length <= 0)
			{
				return;
			}
			// Other message types are dropped, but the builder is still cleared.
			switch (lastMessageType)
			{
				case DeploymentTaskMessageType.Verbose:
					runtime.WriteVerbose(_taskName + messageContent.ToString());
					break;
				case DeploymentTaskMessageType.Debug:
					runtime.WriteDebug(_taskName + messageContent.ToString());
					break;
				case DeploymentTaskMessageType.Warning:
					runtime.WriteWarning(_taskName + messageContent.ToString());
					break;
			}
			messageContent.Clear();
		}
	}
}
