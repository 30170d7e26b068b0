using System.Diagnostics.CodeAnalysis;

namespace DorroRio.Context.Host
{
    /// <summary>
    /// The numeric values are part of the request, so they should not be renumbered.
    /// </summary>
    public enum HyperdriveRecognitionOverrideRequestLevel
    {
        /// <summary>
        /// Recognition is disabled. Will not use recognition and will not allow override
        /// </summary>
        Disabled = 0,
        /// <summary>
        /// Will not use recognition. Will allow override
        /// </summary>
        RequestNoRecognition = 1,
        /// <summary>
        /// Will use recognition and allow override
        /// </summary>
        RequestRecognition = 2,
        /// <summary>
        /// Will use environment default setting and not allow override
        /// </summary>
        RequestEnvironmentDefault = 3
    }

    public class HyperdriveHandshaker
    {
        [SuppressMessage("ReSharper", "ParameterOnlyUsedForPreconditionCheck.Global")]
        [SuppressMessage("ReSharper", "ExcessiveParameterList")]
        [SuppressMessage("ReSharper", "MemberCanBeProtected.Global")]
        public virtual T ValidateInput<T>(string handshakeRequest, string handshakeSessionInfo, string uniqueProcessId, string sessionId, string requestedWorkstationId, bool usePersistentConnection, HyperdriveRecognitionOverrideRequestLevel recognitionRequest) where T : HandshakeResponse
        {
            // usePersistentConnection also becomes the request's UpdateServerVariables flag.
            HandshakeRequest clientrequest = new HandshakeRequest(handshakeRequest, handshakeSessionInfo, uniqueProcessId, sessionId, requestedWorkstationId, usePersistentConnection, recognitionRequest);
            // A persistent request runs on the context connection; otherwise it runs on the pooled
            // one.
            CommandExecutor executor = new CommandExecutor(usePersistentConnection ? EpicContext.Current.Connection : EpicContext.Current.PooledConnection);
            return ValidateInput<T>(clientrequest, executor);
        }

        [SuppressMessage("ReSharper", "MemberCanBeProtected.Global")]
        public virtual T ValidateInput<T>(HandshakeRequest request, CommandExecutor executor) where T : HandshakeResponse
        {
            // The server command name has to match the backend handler exactly.
            return executor.ExecuteCommand<HandshakeRequest, T>("DorroRio.Host.HyperdriveHandshake", request);
        }
    }
}
