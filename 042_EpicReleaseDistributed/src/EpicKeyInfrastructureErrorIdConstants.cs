namespace Epic.Release.Distributed
{
    public static class EpicKeyInfrastructureErrorIdConstants
    {
        public const string ErrorEnvironmentFailedToRevokeKey = "49070"; 
        public const string ErrorEnvironmentFailedToRegisterKey = "49071";
        public const string ErrorEnvironmentFailedToUpdateCommandRestrictions = "49072"; 
        public const string ErrorFailedToConnectToEnvironmentToRegisterKey = "49073"; 
        public const string ErrorFailedToConnectToEnvironmentToRevokeKey = "49074"; 
        public const string ErrorFailedToFinalizeEpicKeyRegistrations = "49075"; 
        public const string ErrorFailedToCleanUpRegistrationRequests = "49076";
        public const string ErrorFailedToCreateRegistrationRequests = "49077";
        public const string ErrorFailedToPersistRevocations = "49078";
        public const string ErrorFailedToResetToRegistered = "49079";
        public const string ErrorFailedToConnectToEnvironmentToUpdateCommandRestrictions = "49080";
        public const string ErrorFailedToRetrieveKeyInformation = "49083";
        public const string ErrorFailedToUpdateEnvironmentInformation = "49084";
        public const string ErrorEpicKeyNotFound = "49085";
        public const string ErrorShadowNotFoundOnMain = "49086";
        public const string ErrorUnknownMnemonicFound = "49087";
        public const string ErrorCouldNotSaveKeyToMachine = "45371";
        public const string ErrorInvalidSatelliteAction = "45372";
        public const string ErrorSatelliteCouldNotUpdateTimeZones = "45373";
    }
}
