using System.Collections.Generic;
using static DorroRio.Authentication.AuthenticationCommon;

namespace DorroRio.Authentication.AuthenticationInterfaces
{
    /// <summary>
    /// Contract for a bridge that runs sign-in actions, stops listeners, reports forced disconnects
    /// and receives its connector through InitializeConnector rather than a constructor.
    /// </summary>
    public interface IAuthenticationRoverBridge
    {
        // Authenticate method for the Rover authentication process.
        AuthenticationResult Authenticate(string context, IIntAppAuthHostNET authHost, AuthenticationAction action,
                                          Dictionary<string, string> contextInfo, out string errorMessage,
                                          out Dictionary<string, string> infoReturned);
        
        // StopListening method for termination of a listener registered to the given context and listener key.
        void StopListening(string context, string listenerKey);

        // ExternalDestroy method for the bridge to alert concerned party that the bridge is 
        // disconnected from the external app through force disconnect.
        void ExternalDestroy();

        // InitializeConnector method for assigning the Rover Bridge with a connector.
        void InitializeConnector(IAuthenticationGenericConnector connector);
    }
}
