using System;
using System.Security.Permissions;
namespace DorroRio.PatientAgent.Exceptions
{
    /// <summary>
    /// Base exception for the Patient Agent related errors.
    /// </summary>
    [Serializable()]
    public class PatientAgentException : Exception
    {
        /// <summary>
        /// Holds the same text as Message. It is kept as a separate settable property and is
        /// included when the exception is serialized.
        /// </summary>
        public string ErrorMessage { get; set; }
        public PatientAgentException(string message) : base(message)
        {
            ErrorMessage = message;
        }

        /// <summary>
        /// Adds ErrorMessage to the serialized data. No deserialization constructor is declared, so
        /// it is not read back by this type.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            if (info != null)
            {
                info.AddValue("ErrorMessage", ErrorMessage);
            }
        }
    }

    /// <summary>
    /// This Exception extends the Patient Agent Function exceptions and represents a situation
    /// in which a process to launch an MPage, Hyperspace ActiveContext or Workspace failed.
    /// </summary>
    [Serializable()]
    public class PatientAgentFunctionActivityLauncherFailureException : PatientAgentFunctionException
    {
        /// <summary>
        /// Thrown for the agent's LaunchActivityFailure code.
        /// </summary>
        public PatientAgentFunctionActivityLauncherFailureException(string message) : base(message) { }
    }

    /// <summary>
    /// This Exception extends the Patient Agent Function exceptions and represents a situation
    /// where the function is currently busy.
    /// </summary>
    [Serializable()]
    public class PatientAgentFunctionBusyException : PatientAgentFunctionException
    {
        /// <summary>
        /// Thrown for AgentFunctionBusy, meaning the agent refused the call because a function was
        /// already running. The same call may succeed later.
        /// </summary>
        public PatientAgentFunctionBusyException(string message) : base(message) { }
    }

    /// <summary>
    /// This Exception extends the Patient Agent exception and represents situations in which
    /// a patient agent function has generated an error.  See PALastError and PALastErrorDescription for
    /// error details.
    /// </summary>
    [Serializable()]
    public class PatientAgentFunctionException : PatientAgentException
    {
        /// <summary>
        /// Base for all errors mapped from agent error codes. Unmapped codes are thrown as this
        /// type itself, so catch it last.
        /// </summary>
        public PatientAgentFunctionException(string message) : base(message) { }
    }

    /// <summary>
    /// This Exception extends the Patient Agent Function exceptions and represents a situation
    /// where a function was performed in an improper manner (e.g. calling PatientSelection when in Workspace mode instead of Patient Context mode)
    /// </summary>
    [Serializable()]
    public class PatientAgentFunctionInvalidOperationException : PatientAgentFunctionException
    {
        /// <summary>
        /// Shared by three agent codes: patient selection in workspace mode, forms context failure,
        /// and invalid activity or workspace type.
        /// </summary>
        public PatientAgentFunctionInvalidOperationException(string message) : base(message) { }
    }


    /// <summary>
    /// This Exception extends the Patient Agent Function exceptions and represents a situation
    /// in which a process to launch an MPage could not find its descriptor.
    /// </summary>
    [Serializable()]
    public class PatientAgentFunctionNoActivityDescriptorException : PatientAgentFunctionException
    {
        public PatientAgentFunctionNoActivityDescriptorException(string message) : base(message) { }
    }

    /// <summary>
    /// This Exception extends the Patient Agent Function exceptions and represents a situation
    /// in which a function could not locate the host Hyperspace executable
    /// </summary>
    [Serializable()]
    public class PatientAgentFunctionNoBackendServiceException : PatientAgentFunctionException
    {
        /// <summary>
        /// Thrown for the agent's NoBackEndService code.
        /// </summary>
        public PatientAgentFunctionNoBackendServiceException(string message) : base(message) { }
    }
}
