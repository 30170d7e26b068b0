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

    /// <summary>
    /// No Patient Agent could be created on this system, or it did not initialize.
    /// </summary>
    [Serializable()]
    public class PatientAgentInitializeFailedException : PatientAgentException
    {
        public PatientAgentInitializeFailedException(string message) : base(message) { }
    }

    /// <summary>
    /// This Exception extends the Patient Agent Function exceptions and represents a situation
    /// where there is no contact (encounter) to act on.
    /// </summary>
    [Serializable()]
    public class PatientAgentFunctionNoContactException : PatientAgentFunctionException
    {
        public PatientAgentFunctionNoContactException(string message) : base(message) { }
    }

    /// <summary>
    /// This Exception extends the Patient Agent Function exceptions and represents a situation
    /// where the agent has no EDManager to reach Hyperspace through.
    /// </summary>
    [Serializable()]
    public class PatientAgentFunctionNoEDManagerException : PatientAgentFunctionException
    {
        public PatientAgentFunctionNoEDManagerException(string message) : base(message) { }
    }

    /// <summary>
    /// This Exception extends the Patient Agent Function exceptions and represents a situation
    /// where Hyperspace is not running.
    /// </summary>
    [Serializable()]
    public class PatientAgentFunctionNoHyperspaceException : PatientAgentFunctionException
    {
        public PatientAgentFunctionNoHyperspaceException(string message) : base(message) { }
    }

    /// <summary>
    /// This Exception extends the Patient Agent Function exceptions and represents a situation
    /// where no patient is open.
    /// </summary>
    [Serializable()]
    public class PatientAgentFunctionNoPatientException : PatientAgentFunctionException
    {
        public PatientAgentFunctionNoPatientException(string message) : base(message) { }
    }

    /// <summary>
    /// This Exception extends the Patient Agent Function exceptions and represents a situation
    /// where the agent was not given a service descriptor.
    /// </summary>
    [Serializable()]
    public class PatientAgentFunctionNoServiceDescriptorException : PatientAgentFunctionException
    {
        public PatientAgentFunctionNoServiceDescriptorException(string message) : base(message) { }
    }

    /// <summary>
    /// This Exception extends the Patient Agent Function exceptions and represents a situation
    /// where the agent has not been initialized.
    /// </summary>
    [Serializable()]
    public class PatientAgentFunctionNotInitializedException : PatientAgentFunctionException
    {
        public PatientAgentFunctionNotInitializedException(string message) : base(message) { }
    }

    /// <summary>
    /// This Exception extends the Patient Agent Function exceptions and represents a situation
    /// where the agent or the RPC it ran hit a run-time error.
    /// </summary>
    [Serializable()]
    public class PatientAgentFunctionRunTimeErrorException : PatientAgentFunctionException
    {
        public PatientAgentFunctionRunTimeErrorException(string message) : base(message) { }
    }
}
