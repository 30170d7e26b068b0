/*
 * Exposes a COM-visible host that lets VB callers create, drive and tear down .NET authentication
 * devices addressed by ProgID. Initialize instantiates a device from its ProgID and keeps it in a
 * shared collection. PrepareAction, PerformAction, StopAction, LoginResultInternal and Destroy
 * then look the device up there by the same ProgID. Data comes in as delimited strings parsed into
 * dictionaries and goes back out as Scripting.Dictionary objects. Devices report back through
 * ActionComplete and Cancel, which forward to the host reference set by InternalInitialize, so
 * that call must come first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using static DorroRio.Authentication.AuthenticationCommon;

using DorroRio.Authentication;
using DorroRio.Authentication.AuthenticationInterfaces;
using DorroRio.Authentication.DatabaseObjects;
using DorroRio.FileLogging.Interop;
using EEAuthInterfaces04;

using Application = DorroRio.FileLogging.Interop.Application;

namespace DorroRio.Authentication.VBIntegration
{
    /// <summary>
    /// Serves the service interfaces for COM callers and IAuthenticationHostNET for devices,
    /// handing itself to each device's Initialize as its host.
    /// </summary>
    [ComVisible(true)]
    [ProgId("DorroRio.Authentication.VBIntegration04.AuthenticationVB")]
    [GuidAttribute("D68138A1-9979-4D4B-A66C-8212E57221E9")]
    public class AuthenticationVB : IEIntAuthServiceNET, IEIntAuthServiceNET2, IAuthenticationHostNET
    {
        /// <summary>
        /// The logger is installed before the first log line, so this call's own entry already goes
        /// through it.
        /// </summary>
        public void SetFileLogger(IInteropFileLogger logger)
        {
            FileLogger.GetLogger().SetVbFileLogger(logger);
            LogToFile("SetFileLogger", "()");
        }

        /// <summary>
        /// Any exception from logging is swallowed, so a logging failure never breaks an
        /// authentication call.
        /// </summary>
        private void LogToFile(string function, string data, bool isImportant = false)
        {
            try
            {
                FileLogger.GetLogger().LogToFile(Application.NET, ModuleFlag.EMCAuthentication, "AuthenticationVB.cs", function, data, isImportant);
            }
            catch { }
        }
        // ------ IEIntAuthServiceNET2 interface ------
        public void LoginResultInternal(string ProgID, bool Result, int ResultCode, ref bool TryAgain)
        {
            IAuthenticationNET intAuthDevice = null;
            IAuthenticationNETLoginResult inter = null;

            // An unknown ProgID, or a device without IAuthenticationNETLoginResult, ends the call
            // quietly and leaves TryAgain as the caller passed it.
            if (!_intAuthDevices.TryGetValue(ProgID, out intAuthDevice))
                return;

            inter = intAuthDevice as IAuthenticationNETLoginResult;
            if (inter == null)
                return;

            // The device's out value overwrites TryAgain, which reaches the caller by ref.
            inter.LoginResult(Result, ResultCode, out TryAgain);
        }

        // ------ IEIntAuthServiceNET interface ------
        public void Destroy(string progID)
        {
            LogToFile("Destroy", "Start - ProgID: " + progID);
            IAuthenticationNET intAuthDevice = null;

            if (!_intAuthDevices.TryGetValue(progID, out intAuthDevice))
                return;

            LogToFile("Destroy", "Authenticator found");

            // An exception from the device's Destroy is logged but not rethrown, so the device is
            // still removed from the collection below.
            try
            {
                intAuthDevice.Destroy();
            }
            catch (Exception e)
            {
                LogToFile("Destroy", "Destroy threw exception: " + e.Message);
            }

            this._intAuthDevices.Remove(progID);
            LogToFile("Destroy", "Finish");
        }

        public bool Initialize(string progID, string dictionaryString, string pieceDelim, string keyDelim, ref string errorMessage, ref bool persistent)
        {
            IAuthenticationNET intAuthDevice = null;
            object createdObject = null;

            // A ProgID already in the collection is not created again; the call reports success
            // and marks it persistent.
            if (_intAuthDevices.TryGetValue(progID, out intAuthDevice))
            {

                persistent = true;
                this._persistent = true;
                return true;
            }

            try
            {
                // A failed ProgID lookup or constructor leaves createdObject null, which the check
                // below turns into an error message instead of an exception.
                createdObject = System.Activator.CreateInstance(Type.GetTypeFromProgID(progID));
            }
            catch (Exception)
            {
            }

            intAuthDevice = createdObject as IAuthenticationNET;

            if (intAuthDevice == null)
            {
                errorMessage = "Couldn't instantiate ProgID: " + progID;
                return false;
            }

            // With this marker the method only confirms that the ProgID can be instantiated; the
            // created object is neither initialized nor stored.
            if (pieceDelim == "INTERNAL_INITIALIZE")
            {
                return true;
            }

            Dictionary<string, string> passedInProperties = ScriptingCast(dictionaryString, pieceDelim, keyDelim);

            // The device receives this object as its host and writes its persistence flag straight
            // into the shared field.
            bool initializeSuccessResult = intAuthDevice.Initialize(this, passedInProperties, out errorMessage, out this._persistent);

            // Added logic to add device to list if it requires persistence
            // Errors were occuring due to the device being removed from the list due to the fact that pretty
            // much every side effects-less method is being called multiple times when performing authentication
            if (initializeSuccessResult || this._persistent)
            {
                this._intAuthDevices.Add(progID, "", "", intAuthDevice);
            }

            persistent = this._persistent;

            return initializeSuccessResult;
        }

        /// <summary>
        /// After this, ActionComplete and Cancel have no host until InternalInitialize runs again.
        /// </summary>
        public void InternalDestroy()
        {
            if (this._intAuthDevices != null)
                this._intAuthDevices.Destroy();

            this._authServiceReference = null;
        }

        public bool InternalInitialize(IEAuthenticationHost authServiceReference)
        {
            this._authServiceReference = authServiceReference;
            return true;
        }

        public Scripting.Dictionary PerformAction(string progID,
                                         int actionObject,
                                         int action,
                                         string providedDictionaryString,
                                         string pieceDelim,
                                         string keyDelim,
                                         ref bool failed,
                                         ref string errorMessage)
        {
            IAuthenticationNET intAuthDevice = null;

            // Here an unknown ProgID is reported through failed and errorMessage, and null is
            // returned.
            if (!_intAuthDevices.TryGetValue(progID, out intAuthDevice))
            {
                failed = true;
                errorMessage = "Couldn't instantiate ProgID: " + progID;
                return null;
            }

            Dictionary<string, string> providedInfoList = ScriptingCast(providedDictionaryString, pieceDelim, keyDelim);
            Dictionary<string, string> returnInfoList = null;

            // The action sent is the one saved by the latest PrepareAction, so PrepareAction must
            // precede PerformAction for the intended action.
            returnInfoList = intAuthDevice.PerformAction((AuthenticationObject)actionObject, this._action, providedInfoList, out failed, out errorMessage);

            // A null result from the device becomes an empty Scripting.Dictionary.
            return ScriptingCastBack(returnInfoList);
        }

        public bool PrepareAction(string progID,
                                      int actionObject,
                                      int action,
                                      string dictionaryString,
                                      string pieceDelim,
                                      string keyDelim,
                                      ref Scripting.Dictionary neededInfo,
                                      ref string errorMessage)
        {
            IAuthenticationNET intAuthDevice = null;
            Dictionary<string, string> passedInProperties = null;
            Dictionary<string, AuthDataRequirement> dictionaryNeededFields = null;

            // The action is stored before the device lookup, so even a failed lookup changes what
            // the next PerformAction sends.
            this._action = (AuthenticationAction)action;

            if (!_intAuthDevices.TryGetValue(progID, out intAuthDevice))
            {
                errorMessage = "Couldn't instantiate ProgID: " + progID;
                return false;
            }

            passedInProperties = ScriptingCast(dictionaryString, pieceDelim, keyDelim);

            bool retval = intAuthDevice.PrepareAction((AuthenticationObject)actionObject, this._action, passedInProperties, out dictionaryNeededFields, out errorMessage);

            // Each needed field name maps to its AuthDataRequirement as an int.
            neededInfo = ScriptingCastBack(dictionaryNeededFields);

            return retval;
        }

        public void StopAction(string progID)
        {
            LogToFile("StopAction", "Start - ProgID: " + progID);
            IAuthenticationNET intAuthDevice = null;

            if (!_intAuthDevices.TryGetValue(progID, out intAuthDevice))
                return;

            LogToFile("StopAction", "Authenticator found");

            try
            {
                intAuthDevice.StopAction();
            }
            catch (Exception e)
            {
                LogToFile("StopAction", "StopAction threw exception: " + e.Message);
            }

            LogToFile("StopAction", "Finish");
        }

        /// <summary>
        /// Parses a delimited string into a dictionary: with "user=a;pin=1", ";" and "=", the
        /// pieces "user=a" and "pin=1" give {user: a, pin: 1}.
        /// </summary>
        private Dictionary<string, string> ScriptingCast(string DictionaryInfo, string PieceDelim, string KeyDelim)
        {
            Dictionary<string, string> resultObj = new Dictionary<string, string>();

            // A null string gives an empty dictionary; an empty string yields one empty piece,
            // which is skipped below.
            if (DictionaryInfo == null)
                return resultObj;

            // Every character of each delimiter string acts as its own separator, since Split
            // receives a char array.
            string[] pieces = DictionaryInfo.Split(PieceDelim.ToCharArray());
            char[] keyDelim = KeyDelim.ToCharArray();

            foreach (string piece in pieces)
            {
                string[] key_value = piece.Split(keyDelim);

                // Pieces that don't split into exactly two parts, such as "a" or "a=b=c", are
                // dropped; a repeated key makes Add throw.
                if (key_value.Length == 2)
                    resultObj.Add(key_value[0], key_value[1]);
            }
            return resultObj;
        }

        private Scripting.Dictionary ScriptingCastBack(Dictionary<string, string> baseDictionary)
        {
            // The COM dictionary is created from its class id so VB receives a native
            // Scripting.Dictionary.
            Type scriptingDictionaryType = System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(new Guid("EE09B103-97E0-11CF-978F-00A02463E06F")); // CLSID_Dictionary

            Scripting.Dictionary returnDictionary = (Scripting.Dictionary)Activator.CreateInstance(scriptingDictionaryType);

            // A null input still returns an empty dictionary, never null.
            if (baseDictionary != null)
            {
                foreach (string key in baseDictionary.Keys)
                {
                    string value = baseDictionary[key];

                    object theKey = key;
                    object theValue = value;

                    // Scripting.Dictionary.Add takes key and item by ref as object, hence the
                    // boxed locals.
                    returnDictionary.Add(ref theKey, ref theValue);
                }
            }
            return returnDictionary;
        }

        private Scripting.Dictionary ScriptingCastBack(Dictionary<string, AuthDataRequirement> baseList)
        {
            Type scriptingDictionaryType = System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(new Guid("EE09B103-97E0-11CF-978F-00A02463E06F")); // CLSID_Dictionary

            Scripting.Dictionary returnDictionary = (Scripting.Dictionary)Activator.CreateInstance(scriptingDictionaryType);

            if (baseList != null)
            {
                foreach (string key in baseList.Keys)
                {
                    object theKey = key;
                    // The enum is cast to int so the COM caller receives a plain number.
                    object theValue = (int)baseList[key];

                    returnDictionary.Add(ref theKey, ref theValue);
                }
            }
            return returnDictionary;
        }

        //IAuthenticationHost Members
        public bool ActionComplete(AuthenticationResult result, Dictionary<string, string> ReturnInfo, string ProgID)
        {
            // Converts the result enum to int and the return data to a Scripting.Dictionary before
            // forwarding to the host set by InternalInitialize.
            return this._authServiceReference.ActionComplete((int)result, ScriptingCastBack(ReturnInfo), ProgID);
        }

        public void Cancel(string errorMessage, string progID)
        {
            // Passes the cancellation to the host unchanged.
            this._authServiceReference.Cancel(errorMessage, progID);
        }

        private IEAuthenticationHost _authServiceReference;
        /// <summary>
        /// One flag for all devices; it holds whichever value the last Initialize wrote.
        /// </summary>
        private bool _persistent;
        /// <summary>
        /// Written by PrepareAction and read by PerformAction, tying the two calls together.
        /// </summary>
        private AuthenticationAction _action;
        /// <summary>
        /// Holds the live devices keyed by ProgID; every lookup in this class goes through it.
        /// </summary>
        private AuthenticationDevices _intAuthDevices = new AuthenticationDevices();
    }
}
