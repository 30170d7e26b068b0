namespace Epic.Telemedicine.VidyoUserService {
    using System;
    using System.ServiceModel;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://portal.vidyo.com/user/v1_1", ConfigurationName="VidyoUserService.VidyoPortalUserServicePortType")]
    internal interface VidyoPortalUserServicePortType {

        [System.ServiceModel.OperationContractAttribute(Action="logIn", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="logIn", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="logIn", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="logIn", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="logIn", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        logInResponse1 logIn(logInRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="logIn", ReplyAction="*")]
        System.Threading.Tasks.Task<logInResponse1> logInAsync(logInRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="linkEndpoint", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="linkEndpoint", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(AccessRestrictedFault), Action="linkEndpoint", Name="AccessRestrictedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="linkEndpoint", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="linkEndpoint", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="linkEndpoint", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        linkEndpointResponse1 linkEndpoint(linkEndpointRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="linkEndpoint", ReplyAction="*")]
        System.Threading.Tasks.Task<linkEndpointResponse1> linkEndpointAsync(linkEndpointRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="logOut", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="logOut", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="logOut", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="logOut", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="logOut", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        logOutResponse1 logOut(logOutRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="logOut", ReplyAction="*")]
        System.Threading.Tasks.Task<logOutResponse1> logOutAsync(logOutRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="myEndpointStatus", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="myEndpointStatus", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="myEndpointStatus", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="myEndpointStatus", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="myEndpointStatus", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        myEndpointStatusResponse1 myEndpointStatus(myEndpointStatusRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="myEndpointStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<myEndpointStatusResponse1> myEndpointStatusAsync(myEndpointStatusRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="searchMyContacts", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="searchMyContacts", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="searchMyContacts", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="searchMyContacts", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="searchMyContacts", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        searchMyContactsResponse1 searchMyContacts(searchMyContactsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="searchMyContacts", ReplyAction="*")]
        System.Threading.Tasks.Task<searchMyContactsResponse1> searchMyContactsAsync(searchMyContactsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="addToMyContacts", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="addToMyContacts", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="addToMyContacts", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="addToMyContacts", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="addToMyContacts", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        addToMyContactsResponse1 addToMyContacts(addToMyContactsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="addToMyContacts", ReplyAction="*")]
        System.Threading.Tasks.Task<addToMyContactsResponse1> addToMyContactsAsync(addToMyContactsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="removeFromMyContacts", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="removeFromMyContacts", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="removeFromMyContacts", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="removeFromMyContacts", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="removeFromMyContacts", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        removeFromMyContactsResponse1 removeFromMyContacts(removeFromMyContactsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="removeFromMyContacts", ReplyAction="*")]
        System.Threading.Tasks.Task<removeFromMyContactsResponse1> removeFromMyContactsAsync(removeFromMyContactsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="search", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="search", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="search", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="search", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="search", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        searchResponse1 search(searchRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="search", ReplyAction="*")]
        System.Threading.Tasks.Task<searchResponse1> searchAsync(searchRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="searchByEntityID", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="searchByEntityID", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="searchByEntityID", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="searchByEntityID", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="searchByEntityID", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        searchByEntityIDResponse1 searchByEntityID(searchByEntityIDRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="searchByEntityID", ReplyAction="*")]
        System.Threading.Tasks.Task<searchByEntityIDResponse1> searchByEntityIDAsync(searchByEntityIDRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="searchByEmail", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="searchByEmail", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="searchByEmail", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="searchByEmail", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="searchByEmail", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        searchByEmailResponse1 searchByEmail(searchByEmailRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="searchByEmail", ReplyAction="*")]
        System.Threading.Tasks.Task<searchByEmailResponse1> searchByEmailAsync(searchByEmailRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getEntityByEntityID", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="getEntityByEntityID", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="getEntityByEntityID", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="getEntityByEntityID", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="getEntityByEntityID", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        getEntityByEntityIDResponse1 getEntityByEntityID(getEntityByEntityIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getEntityByEntityID", ReplyAction="*")]
        System.Threading.Tasks.Task<getEntityByEntityIDResponse1> getEntityByEntityIDAsync(getEntityByEntityIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="inviteToConference", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="inviteToConference", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="inviteToConference", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="inviteToConference", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(ControlMeetingFault), Action="inviteToConference", Name="ControlMeetingFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="inviteToConference", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        inviteToConferenceResponse1 inviteToConference(inviteToConferenceRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="inviteToConference", ReplyAction="*")]
        System.Threading.Tasks.Task<inviteToConferenceResponse1> inviteToConferenceAsync(inviteToConferenceRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="joinConference", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="joinConference", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="joinConference", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="joinConference", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(ConferenceLockedFault), Action="joinConference", Name="ConferenceLockedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="joinConference", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(WrongPINFault), Action="joinConference", Name="WrongPINFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        joinConferenceResponse1 joinConference(joinConferenceRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="joinConference", ReplyAction="*")]
        System.Threading.Tasks.Task<joinConferenceResponse1> joinConferenceAsync(joinConferenceRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="joinIPCConference", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="joinIPCConference", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="joinIPCConference", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="joinIPCConference", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(ConferenceLockedFault), Action="joinIPCConference", Name="ConferenceLockedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="joinIPCConference", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(WrongPINFault), Action="joinIPCConference", Name="WrongPINFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        joinIPCConferenceResponse1 joinIPCConference(joinIPCConferenceRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="joinIPCConference", ReplyAction="*")]
        System.Threading.Tasks.Task<joinIPCConferenceResponse1> joinIPCConferenceAsync(joinIPCConferenceRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="directCall", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="directCall", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="directCall", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="directCall", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="directCall", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        directCallResponse1 directCall(directCallRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="directCall", ReplyAction="*")]
        System.Threading.Tasks.Task<directCallResponse1> directCallAsync(directCallRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getParticipants", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="getParticipants", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="getParticipants", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="getParticipants", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(ControlMeetingFault), Action="getParticipants", Name="ControlMeetingFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="getParticipants", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        getParticipantsResponse1 getParticipants(getParticipantsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getParticipants", ReplyAction="*")]
        System.Threading.Tasks.Task<getParticipantsResponse1> getParticipantsAsync(getParticipantsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="leaveConference", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="leaveConference", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="leaveConference", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="leaveConference", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(ControlMeetingFault), Action="leaveConference", Name="ControlMeetingFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="leaveConference", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        leaveConferenceResponse1 leaveConference(leaveConferenceRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="leaveConference", ReplyAction="*")]
        System.Threading.Tasks.Task<leaveConferenceResponse1> leaveConferenceAsync(leaveConferenceRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="muteAudio", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="muteAudio", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="muteAudio", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="muteAudio", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(ControlMeetingFault), Action="muteAudio", Name="ControlMeetingFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="muteAudio", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        muteAudioResponse1 muteAudio(muteAudioRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="muteAudio", ReplyAction="*")]
        System.Threading.Tasks.Task<muteAudioResponse1> muteAudioAsync(muteAudioRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="unmuteAudio", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="unmuteAudio", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="unmuteAudio", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="unmuteAudio", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(ControlMeetingFault), Action="unmuteAudio", Name="ControlMeetingFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="unmuteAudio", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        unmuteAudioResponse1 unmuteAudio(unmuteAudioRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="unmuteAudio", ReplyAction="*")]
        System.Threading.Tasks.Task<unmuteAudioResponse1> unmuteAudioAsync(unmuteAudioRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="startVideo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="startVideo", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="startVideo", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="startVideo", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(ControlMeetingFault), Action="startVideo", Name="ControlMeetingFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="startVideo", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        startVideoResponse1 startVideo(startVideoRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="startVideo", ReplyAction="*")]
        System.Threading.Tasks.Task<startVideoResponse1> startVideoAsync(startVideoRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="stopVideo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="stopVideo", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="stopVideo", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="stopVideo", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(ControlMeetingFault), Action="stopVideo", Name="ControlMeetingFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="stopVideo", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        stopVideoResponse1 stopVideo(stopVideoRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="stopVideo", ReplyAction="*")]
        System.Threading.Tasks.Task<stopVideoResponse1> stopVideoAsync(stopVideoRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="myAccount", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="myAccount", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="myAccount", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="myAccount", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="myAccount", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        myAccountResponse1 myAccount(myAccountRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="myAccount", ReplyAction="*")]
        System.Threading.Tasks.Task<myAccountResponse1> myAccountAsync(myAccountRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="createRoomURL", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="createRoomURL", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="createRoomURL", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="createRoomURL", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="createRoomURL", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        createRoomURLResponse1 createRoomURL(createRoomURLRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="createRoomURL", ReplyAction="*")]
        System.Threading.Tasks.Task<createRoomURLResponse1> createRoomURLAsync(createRoomURLRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="removeRoomURL", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="removeRoomURL", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="removeRoomURL", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="removeRoomURL", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="removeRoomURL", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        removeRoomURLResponse1 removeRoomURL(removeRoomURLRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="removeRoomURL", ReplyAction="*")]
        System.Threading.Tasks.Task<removeRoomURLResponse1> removeRoomURLAsync(removeRoomURLRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="createRoomPIN", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="createRoomPIN", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="createRoomPIN", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="createRoomPIN", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="createRoomPIN", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        createRoomPINResponse1 createRoomPIN(createRoomPINRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="createRoomPIN", ReplyAction="*")]
        System.Threading.Tasks.Task<createRoomPINResponse1> createRoomPINAsync(createRoomPINRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="removeRoomPIN", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="removeRoomPIN", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="removeRoomPIN", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="removeRoomPIN", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="removeRoomPIN", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        removeRoomPINResponse1 removeRoomPIN(removeRoomPINRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="removeRoomPIN", ReplyAction="*")]
        System.Threading.Tasks.Task<removeRoomPINResponse1> removeRoomPINAsync(removeRoomPINRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="createRoom", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="createRoom", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="createRoom", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="createRoom", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="createRoom", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        createRoomResponse1 createRoom(createRoomRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="createRoom", ReplyAction="*")]
        System.Threading.Tasks.Task<createRoomResponse1> createRoomAsync(createRoomRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="deleteRoom", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="deleteRoom", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="deleteRoom", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="deleteRoom", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="deleteRoom", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        deleteRoomResponse1 deleteRoom(deleteRoomRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="deleteRoom", ReplyAction="*")]
        System.Threading.Tasks.Task<deleteRoomResponse1> deleteRoomAsync(deleteRoomRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="updatePassword", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="updatePassword", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="updatePassword", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="updatePassword", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="updatePassword", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        updatePasswordResponse1 updatePassword(updatePasswordRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="updatePassword", ReplyAction="*")]
        System.Threading.Tasks.Task<updatePasswordResponse1> updatePasswordAsync(updatePasswordRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="updateLanguage", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="updateLanguage", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="updateLanguage", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="updateLanguage", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="updateLanguage", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        updateLanguageResponse1 updateLanguage(updateLanguageRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="updateLanguage", ReplyAction="*")]
        System.Threading.Tasks.Task<updateLanguageResponse1> updateLanguageAsync(updateLanguageRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="lockRoom", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="lockRoom", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="lockRoom", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="lockRoom", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(ControlMeetingFault), Action="lockRoom", Name="ControlMeetingFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="lockRoom", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        lockRoomResponse1 lockRoom(lockRoomRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="lockRoom", ReplyAction="*")]
        System.Threading.Tasks.Task<lockRoomResponse1> lockRoomAsync(lockRoomRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="unlockRoom", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="unlockRoom", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="unlockRoom", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="unlockRoom", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(ControlMeetingFault), Action="unlockRoom", Name="ControlMeetingFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="unlockRoom", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        unlockRoomResponse1 unlockRoom(unlockRoomRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="unlockRoom", ReplyAction="*")]
        System.Threading.Tasks.Task<unlockRoomResponse1> unlockRoomAsync(unlockRoomRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="setMemberMode", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="setMemberMode", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="setMemberMode", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="setMemberMode", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="setMemberMode", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        setMemberModeResponse1 setMemberMode(setMemberModeRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="setMemberMode", ReplyAction="*")]
        System.Threading.Tasks.Task<setMemberModeResponse1> setMemberModeAsync(setMemberModeRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getRecordingProfiles", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="getRecordingProfiles", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="getRecordingProfiles", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="getRecordingProfiles", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="getRecordingProfiles", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        getRecordingProfilesResponse1 getRecordingProfiles(getRecordingProfilesRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getRecordingProfiles", ReplyAction="*")]
        System.Threading.Tasks.Task<getRecordingProfilesResponse1> getRecordingProfilesAsync(getRecordingProfilesRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="startRecording", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="startRecording", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="startRecording", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(ResourceNotAvailableFault), Action="startRecording", Name="ResourceNotAvailableFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="startRecording", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(ControlMeetingFault), Action="startRecording", Name="ControlMeetingFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="startRecording", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        startRecordingResponse1 startRecording(startRecordingRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="startRecording", ReplyAction="*")]
        System.Threading.Tasks.Task<startRecordingResponse1> startRecordingAsync(startRecordingRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getPortalVersion", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="getPortalVersion", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="getPortalVersion", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="getPortalVersion", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="getPortalVersion", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        getPortalVersionResponse1 getPortalVersion(getPortalVersionRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getPortalVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<getPortalVersionResponse1> getPortalVersionAsync(getPortalVersionRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="pauseRecording", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="pauseRecording", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="pauseRecording", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="pauseRecording", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(ControlMeetingFault), Action="pauseRecording", Name="ControlMeetingFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="pauseRecording", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        pauseRecordingResponse1 pauseRecording(pauseRecordingRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="pauseRecording", ReplyAction="*")]
        System.Threading.Tasks.Task<pauseRecordingResponse1> pauseRecordingAsync(pauseRecordingRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="resumeRecording", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="resumeRecording", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="resumeRecording", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="resumeRecording", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(ControlMeetingFault), Action="resumeRecording", Name="ControlMeetingFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="resumeRecording", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        resumeRecordingResponse1 resumeRecording(resumeRecordingRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="resumeRecording", ReplyAction="*")]
        System.Threading.Tasks.Task<resumeRecordingResponse1> resumeRecordingAsync(resumeRecordingRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="stopRecording", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="stopRecording", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="stopRecording", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="stopRecording", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(ControlMeetingFault), Action="stopRecording", Name="ControlMeetingFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="stopRecording", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        stopRecordingResponse1 stopRecording(stopRecordingRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="stopRecording", ReplyAction="*")]
        System.Threading.Tasks.Task<stopRecordingResponse1> stopRecordingAsync(stopRecordingRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="createWebcastURL", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="createWebcastURL", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="createWebcastURL", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="createWebcastURL", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="createWebcastURL", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        createWebcastURLResponse1 createWebcastURL(createWebcastURLRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="createWebcastURL", ReplyAction="*")]
        System.Threading.Tasks.Task<createWebcastURLResponse1> createWebcastURLAsync(createWebcastURLRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="createWebcastPIN", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="createWebcastPIN", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="createWebcastPIN", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="createWebcastPIN", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="createWebcastPIN", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        createWebcastPINResponse1 createWebcastPIN(createWebcastPINRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="createWebcastPIN", ReplyAction="*")]
        System.Threading.Tasks.Task<createWebcastPINResponse1> createWebcastPINAsync(createWebcastPINRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="removeWebcastURL", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="removeWebcastURL", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="removeWebcastURL", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="removeWebcastURL", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="removeWebcastURL", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        removeWebcastURLResponse1 removeWebcastURL(removeWebcastURLRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="removeWebcastURL", ReplyAction="*")]
        System.Threading.Tasks.Task<removeWebcastURLResponse1> removeWebcastURLAsync(removeWebcastURLRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="removeWebcastPIN", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="removeWebcastPIN", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="removeWebcastPIN", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="removeWebcastPIN", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="removeWebcastPIN", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        removeWebcastPINResponse1 removeWebcastPIN(removeWebcastPINRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="removeWebcastPIN", ReplyAction="*")]
        System.Threading.Tasks.Task<removeWebcastPINResponse1> removeWebcastPINAsync(removeWebcastPINRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getWebcastURL", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="getWebcastURL", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="getWebcastURL", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="getWebcastURL", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(SeatLicenseExpiredFault), Action="getWebcastURL", Name="SeatLicenseExpiredFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        getWebcastURLResponse1 getWebcastURL(getWebcastURLRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getWebcastURL", ReplyAction="*")]
        System.Threading.Tasks.Task<getWebcastURLResponse1> getWebcastURLAsync(getWebcastURLRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getUserName", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="getUserName", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="getUserName", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="getUserName", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        getUserNameResponse1 getUserName(getUserNameRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getUserName", ReplyAction="*")]
        System.Threading.Tasks.Task<getUserNameResponse1> getUserNameAsync(getUserNameRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getEntityByRoomKey", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="getEntityByRoomKey", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="getEntityByRoomKey", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="getEntityByRoomKey", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        getEntityByRoomKeyResponse1 getEntityByRoomKey(getEntityByRoomKeyRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getEntityByRoomKey", ReplyAction="*")]
        System.Threading.Tasks.Task<getEntityByRoomKeyResponse1> getEntityByRoomKeyAsync(getEntityByRoomKeyRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getInviteContent", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="getInviteContent", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="getInviteContent", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="getInviteContent", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        getInviteContentResponse1 getInviteContent(getInviteContentRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getInviteContent", ReplyAction="*")]
        System.Threading.Tasks.Task<getInviteContentResponse1> getInviteContentAsync(getInviteContentRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getRoomProfiles", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="getRoomProfiles", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="getRoomProfiles", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="getRoomProfiles", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        getRoomProfilesResponse1 getRoomProfiles(getRoomProfilesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getRoomProfiles", ReplyAction="*")]
        System.Threading.Tasks.Task<getRoomProfilesResponse1> getRoomProfilesAsync(getRoomProfilesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getRoomProfile", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="getRoomProfile", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="getRoomProfile", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="getRoomProfile", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        getRoomProfileResponse1 getRoomProfile(getRoomProfileRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getRoomProfile", ReplyAction="*")]
        System.Threading.Tasks.Task<getRoomProfileResponse1> getRoomProfileAsync(getRoomProfileRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="setRoomProfile", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="setRoomProfile", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="setRoomProfile", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="setRoomProfile", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        setRoomProfileResponse1 setRoomProfile(setRoomProfileRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="setRoomProfile", ReplyAction="*")]
        System.Threading.Tasks.Task<setRoomProfileResponse1> setRoomProfileAsync(setRoomProfileRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="removeRoomProfile", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="removeRoomProfile", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="removeRoomProfile", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="removeRoomProfile", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        removeRoomProfileResponse1 removeRoomProfile(removeRoomProfileRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="removeRoomProfile", ReplyAction="*")]
        System.Threading.Tasks.Task<removeRoomProfileResponse1> removeRoomProfileAsync(removeRoomProfileRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="createRoomModeratorPIN", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="createRoomModeratorPIN", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="createRoomModeratorPIN", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidModeratorPINFormatFault), Action="createRoomModeratorPIN", Name="InvalidModeratorPINFormatFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="createRoomModeratorPIN", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(ControlMeetingFault), Action="createRoomModeratorPIN", Name="ControlMeetingFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        createModeratorPINResponse1 createModeratorPIN(createModeratorPINRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="createRoomModeratorPIN", ReplyAction="*")]
        System.Threading.Tasks.Task<createModeratorPINResponse1> createModeratorPINAsync(createModeratorPINRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="removeRoomModeratorPIN", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotLicensedFault), Action="removeRoomModeratorPIN", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidArgumentFault), Action="removeRoomModeratorPIN", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="removeRoomModeratorPIN", Name="GeneralFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(ControlMeetingFault), Action="removeRoomModeratorPIN", Name="ControlMeetingFault")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        removeModeratorPINResponse1 removeModeratorPIN(removeModeratorPINRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="removeRoomModeratorPIN", ReplyAction="*")]
        System.Threading.Tasks.Task<removeModeratorPINResponse1> removeModeratorPINAsync(removeModeratorPINRequest1 request);
    }
}
