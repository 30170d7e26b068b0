using System.Collections.Generic;

namespace DorroRio.Authentication.AuthenticationInterfaces 
{
    /// <summary>
    /// Interface that must be implemented by all devices using Hypercare's
    /// new verification architecture. Implementing this interface is the
    /// main way of extending the available Authentication methods on an
    /// implementation on Hypercare.
    /// </summary>
    public interface IAuthenticationNET
    {
        /// <summary>
        /// Initializes the Authentication Device. In this function, the device should
        /// begin listening to any external code providing input to the device.
        /// 
        /// The device should also use this opportunity to initialize all of its state.
        /// Returning true indicates the Authentication Device is initialized and ready to use.
        ///
        /// The supplied authHostReference can be stored so that the Authentication Device
        /// can communicate asynchronously with Hypercare. If the Authentication Device
        /// registers for events in this function, it should be prepared to handle ActionComplete
        /// from Hypercare discarding the results, because the TryAgain flag was set in
        /// a call of LoginResult.
        ///
        /// If the class was unable to initialize, return false and pass back an error
        /// message so that the entire authentication session can be canceled.
        /// </summary>
        /// <param name="authHostReference">The instance of the authentication engine.</param>
        /// <param name="contextInfo">The context information for this request.</param>
        /// <param name="errorMessage">Out variable, an error message</param>
        /// <param name="persistent">Out variable, whether the device can stay around for
        /// multiple authentication events. If false, it will be destroyed after the next
        /// authentication completes.
        /// </param>
        /// <returns>If the device successfully initialized. False will cause the entire
        /// authentication operation to fail.</returns>
        bool Initialize(IAuthenticationHostNET authHostReference, Dictionary<string,string> contextInfo, out string errorMessage, out bool persistent);

        /// <summary>
        /// Prepares the Authentication Device for an authentication event. The device
        /// immediately return a Dictionary of any data that the Authentication Device will
        /// need to perform an authentication event of the given type. The
        /// available AuthenticationObjects are as follows:
        /// 
        /// AuthenticationObject.User
        ///   - Returning True with null data indicates that the Authentication
        ///     Device doesn't need any data associated with the login RPC. PerformAction
        ///     will retrieve the RPC's results directly, if needed.
        /// 
        /// AuthenticationObject.Patient
        ///   - Requires a ProgID! Return the ProgID of a device to use. This could be
        ///     used, for example, to gather a patient keyword after authenticating via a
        ///     smart card.
        /// 
        /// AuthenticationObject.Barcode
        ///   - Not used in this build of Hypercare.
        /// 
        /// If any errors found in preparation for performing an authentication event, the
        /// Authentication Device should return False, and pass back a detailed error message.
        /// </summary>
        /// <param name="authObject">What type of device needs to be used. (Login RPC Object Type)</param>
        /// <param name="action">The action to be performed. (Login RPC Action)</param>
        /// <param name="contextInfo">(Optional) The context information for this request.</param>
        /// <param name="neededInfo">Out variable, a dictionary of argument names and their need level as passed
        /// to the login RPC.</param>
        /// <param name="errorMessage">Out variable for an error message, if no data is found.</param>
        /// <returns>True on successful operations, false on errors.</returns>
        bool PrepareAction(AuthenticationCommon.AuthenticationObject authObject, 
            AuthenticationCommon.AuthenticationAction action, Dictionary<string,string> contextInfo,
            out Dictionary<string, AuthenticationCommon.AuthDataRequirement> neededInfo, out string errorMessage);

        /// <summary>
        /// Called to perform an authentication event. This function is called on a BackgroundWorker thread
        /// and can therefore perform any tasks that aren't tied to the UI thread (such as during a call to
        /// Initialize). Hypercare waits until this function returns or it calls StopAction() to display
        /// any windows in response to the authentication event.
        /// 
        /// The requestedInfo dictionary contains any data requested in the call to PrepareAction(). If this device
        /// returned null in PrepareAction, then requestedInfo will also be null.
        /// 
        /// The return value indicates the results of the authentication event. Pass back a null dictionary
        /// if the null result is due to the "user recovery" feature in Hypercare, i.e. this event was
        /// triggered by the SS_LOGIN_USER_DIAL_FLAG before the SS_USER RPC.
        /// 
        /// The out variable errorMessage is used when "failed" is true. Otherwise, it's ignored.
        /// 
        /// This function is often spawned asynchronously and performed on a BackgroundWorker thread. By
        /// blocking on this call, the Authentication Device can display a UI to the user in response to the authentication event.
        /// Hypercare generally waits until this function returns or StopAction() is called before bringing up any windows.
        /// 
        /// When HyperspaceNET is run outside of an Epic environment, this function can be called on the main UI
        /// thread. Show the UI at this time. (I call the Show() function asynchronously by assigning it to
        /// a BackgroundWorker in a separate function, then have it consume the main UI thread by looping
        /// whilst spinning.)
        ///
        /// Always call ActionComplete() on the host interface before returning from this function.
        /// If the implementation supports Direct and Search (happens when the Authenticate function is
        /// used), do not call ActionComplete() until one of those two events occurs.
        ///
        /// Possible returns:
        /// Data: Desired action performed successfully. Can return less than the original
        /// data requested from PrepareAction.
        /// Null: Desired action performed, but the act was intended to cancel the authentication event
        /// altogether. Returning Null will cause the system to bring up a login UI.
        /// 
        /// If the desired action was not performed or failed to find the user, set failed to
        /// true, pass in an appropriate error message, and return a null dictionary.
        /// </summary>
        /// <param name="authObject">(See PrepareAction)</param>
        /// <param name="action">(See PrepareAction)</param>
        /// <param name="requestedInfo">Information requested by PrepareAction.</param>
        /// <param name="failed">Out variable. If the authentication device
        /// failed to complete the desired action (i.e. user failed validation),
        /// this variable should be "true".
        /// </param>
        /// <returns>Any data requested from PrepareAction. Null implies the
        /// desired operation was canceled.
        /// </returns>
        Dictionary<string,string> PerformAction(AuthenticationCommon.AuthenticationObject authObject, 
            AuthenticationCommon.AuthenticationAction action, Dictionary<string,string> requestedInfo,
            out bool failed, out string errorMessage);
        
        /// <summary>
        /// Called when the Hypercare Authentication Manager wants to stop the current action (generally
        /// due to a timeout). This function is called on the same thread as PerformAction. The 
        /// client should cause PerformAction to return. If it has an open UI, the UI should be
        /// closed.
        ///
        /// Always call ActionComplete() on the host interface.
        /// 
        /// Before returning, if the implementation failed to expect this
        /// function, call ActionComplete() with a result of LoginFunctionFailed and a relevant 
        /// error message indicating the operation failed due to a software design error.
        /// </summary>
        void StopAction();

        /// <summary>
        /// Called from the main thread when this Authentication Device should
        /// destroy itself and release all resources. Hypercare won't call PrepareAction
        /// or PerformAction after a device has been destroyed. At this time,
        /// the Authentication Device should close any threads and release all resources
        /// it has open.
        /// </summary>
        void Destroy();
    }

    /// <summary>
    /// This interface is implemented by the authentication host so that it can
    /// communicate with each of the registered IAuthenticationNET instances.
    /// </summary>
    public interface IAuthenticationHostNET
    {
        /// <summary>
        /// Called from the entity performing authentication when it has
        /// finished its action. This function can be called synchronously
        /// by returning false in the PrepareAction() or PerformAction() methods.
        /// Before the return, call ActionComplete(). Generally, this will
        /// be called asynchronously at a later date, against a BackgroundWorker thread.
        /// It will cause the UI to be brought forward.
        ///
        /// If the result indicates success, the InfoReturned object will be sent on to the
        /// server. If the result is a failure, this UI will handle the error condition and possibly
        /// attempt to authenticate through another method entirely.
        /// </summary>
        /// <param name="result">The result of the authentication event.</param>
        /// <param name="returnInfo">The data set returned from PerformAction.</param>
        /// <returns>If the call wasn't synchronous, returns true. If the call was(!) synchronous,
        /// and the intended result was a success, returns false.</returns>
        bool ActionComplete(AuthenticationCommon.AuthenticationResult result, Dictionary<string,string> returnInfo, string progID);

        /// <summary>
        /// Ends the current authentication for the given device, with a reason.
        /// </summary>
        void Cancel(string errorMessage, string progID);
    }

    /// <summary>
    /// Lets a device learn the login outcome. Setting TryAgain asks for another attempt, after
    /// which any pending ActionComplete results are discarded, as Initialize describes.
    /// </summary>
    public interface IAuthenticationNETLoginResult
    {
        /// <summary>
        /// ResultCode carries a LoginResultCode value as an int, e.g. 0 for Success or 15 for
        /// LoginDeviceRetry.
        /// </summary>
        void LoginResult(bool Result, int ResultCode, out bool TryAgain);
    }

    #region Expanded Network

    /// <summary>
    /// Runs an authentication over a connection on behalf of a host that talks through
    /// IIntAppAuthHostNET instead of IAuthenticationHostNET.
    /// </summary>
    public interface IAuthenticationNETBridge
    {
        /// <summary>
        /// The returned AuthenticationResult follows the same codes as ActionComplete. infoReturned
        /// holds the device data keyed by the AuthenticationCommon key names.
        /// </summary>
        AuthenticationCommon.AuthenticationResult Authenticate(Communication.Connection connector, string context,
            IIntAppAuthHostNET authHost,
            AuthenticationCommon.AuthenticationAction action,
            Dictionary<string, string> contextInfo,
            out string errorMessage,
            out Dictionary<string, string> infoReturned);

        /// <summary>
        /// Takes the same context and listener key pair used to build context keys in
        /// AuthenticationDevices.
        /// </summary>
        void StopListening(string context, string listenerKey);

        /// <summary>
        /// Releases the bridge and its devices when initiated from outside the host.
        /// </summary>
        void ExternalDestroy();
    }


        /// <summary>
        /// Passed between a host process and the Authentication Manager Integration. This interface works
        /// just like IAuthenticationHostNET. It allows the Authentication Manager Integration to request
        /// data to perform the authentication event, and allows the host process to pass that data back
        /// to the Authentication Manager Integration library.
        /// </summary>
    public interface IIntAppAuthHostNET
    {
        /// <summary>
        /// Adds externally gained data to the device.
        /// </summary>
        /// <param name="neededInfo">Same as neededInfo from PrepareAction.</param>
        /// <param name="dataToProvide">Out, the data for this action to gather.</param>
        /// <param name="errorMessage">Out, error message explaining why data couldn't be returned.</param>
        /// <returns>True if data obtained, false on error.</returns>
        bool RequestNeededData(Dictionary<string, AuthenticationCommon.AuthDataRequirement> neededInfo,
            out Dictionary<string, string> dataToProvide, out string errorMessage);

        /// <summary>
        /// Called when the authentication action has completed.
        /// </summary>
        /// <param name="result">Result of the authentication action.</param>
        /// <param name="ReturnInfo">Any information the authentication function returned.</param>
        void ActionComplete(AuthenticationCommon.AuthenticationResult result, Dictionary<string, string> ReturnInfo);

        /// <summary>
        /// Called when the authentication action is canceled.
        /// </summary>
        /// <param name="errorMessage">The reason why.</param>
        void ActionCanceled(string errorMessage);

        /// <summary>
        /// Identifies this host instance, for example as the listener key that pairs with a
        /// context.
        /// </summary>
        string Key();
    }


        /// <summary>
        /// Implemented by the host process that is using a Bridge.
        /// </summary>
    public interface IAuthHostAuthenticationAttemptHandler
    {
        /// <summary>
        /// New Version of GatherLoginResult. This function reads, extracts and returns
        /// the results of an authentication attempt into a Dictionary.
        /// </summary>
        /// <param name="InfoReturned">The result from an authentication attempt.</param>
        /// <param name="Result">Out var containing result of reading the info returned with last authentication attempt.</param>
        /// <param name="EMPInternalDotOne">Out value with value of EMP key value of .1</param>
        /// <param name="UserID">Out variable with the user id corresponding to the user key</param>
        /// <param name="ResultCode">Out variable with the result code</param>
        /// <param name="ErrorMessage">Out variable with error message if result of current authentication attempt was a failure.</param>
        /// <returns></returns>
        AuthenticationCommon.AuthenticationResult GatherLoginResult(
            
            Dictionary<string, string> InfoReturned,
            string LoginDevice,
            string Context,
            AuthenticationCommon.AuthenticationAction Action,
            out bool Result, out string EMPInternalDotOne, out string UserID, 
            out AuthenticationCommon.LoginResultCode ResultCode, out string ErrorMessage);

        /// <summary>
        /// New version of HandleLoginFailure. Handle the failure of last authentication attempt
        /// </summary>
        /// <param name="InfoReturned">The result from an authentication attempt</param>
        /// <param name="LoginDevice">The login device progID of the current authentication attempt's device.</param>
        /// <param name="Action">The action passed into the authentication attempt.</param>
        /// <param name="ErrorMessage">The error message that caused the failure</param>
        /// <param name="ResultCode">The result code</param>
        /// <param name="ResultMessage">The new error message. This message can be reflective of what happened</param>
        /// <returns>True indicates that the authentication manager can attempt an authentication</returns>
        /// <remarks>If FALSE is returned here the system will use the original error message which caused the login retry to be TRUE in the first place.</remarks>
        bool HandleLoginFailure(
            Dictionary<string, string> InfoReturned,
            string LoginDevice,
            string Context,
            AuthenticationCommon.AuthenticationAction Action,
            string ErrorMessage, AuthenticationCommon.LoginResultCode ResultCode, out string ResultMessage);
    }

    /// <summary>
    /// Implemented by the host to turn a device's patient data into a result and the patient fields
    /// it keeps.
    /// </summary>
    public interface IAuthHostPatientAuthenticationAttemptHandler
    {
        /// <summary>
        /// patientInfoReturned is separate from InfoReturned so the host can pass on only the
        /// fields it accepts.
        /// </summary>
        AuthenticationCommon.AuthenticationResult GatherPatientResult(
            Dictionary<string, string> InfoReturned,
            string Device,
            string Context,
            AuthenticationCommon.AuthenticationAction Action,
            out Dictionary<string, string> patientInfoReturned);
    }


        /// <summary>
        /// Records authentication events.
        /// </summary>
        public interface IAuthFileLogger
        {
            
            /// <summary>
            /// Records one event per call, described in plain text.
            /// </summary>
            void AddEvent(string EventDescription);
        }

    #endregion
}
