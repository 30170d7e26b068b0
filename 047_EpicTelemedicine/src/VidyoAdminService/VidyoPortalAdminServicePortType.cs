#pragma warning disable 1591

namespace Epic.Telemedicine.VidyoAdminService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", ConfigurationName="VidyoAdminService.VidyoPortalAdminServicePortType")]
    internal interface VidyoPortalAdminServicePortType {
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="getMembers", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="getMembers", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="getMembers", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="getMembers", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getMembersResponse1 getMembers(getMembersRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getMembers", ReplyAction="*")]
        System.Threading.Tasks.Task<getMembersResponse1> getMembersAsync(getMembersRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="getMember", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.MemberNotFoundFault), Action="getMember", Name="MemberNotFoundFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="getMember", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="getMember", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="getMember", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getMemberResponse1 getMember(getMemberRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getMember", ReplyAction="*")]
        System.Threading.Tasks.Task<getMemberResponse1> getMemberAsync(getMemberRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="addMember", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="addMember", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="addMember", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.MemberAlreadyExistsFault), Action="addMember", Name="MemberAlreadyExistsFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="addMember", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        addMemberResponse1 addMember(addMemberRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="addMember", ReplyAction="*")]
        System.Threading.Tasks.Task<addMemberResponse1> addMemberAsync(addMemberRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="updateMember", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.MemberNotFoundFault), Action="updateMember", Name="MemberNotFoundFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="updateMember", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="updateMember", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="updateMember", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        updateMemberResponse1 updateMember(updateMemberRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="updateMember", ReplyAction="*")]
        System.Threading.Tasks.Task<updateMemberResponse1> updateMemberAsync(updateMemberRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="deleteMember", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.MemberNotFoundFault), Action="deleteMember", Name="MemberNotFoundFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="deleteMember", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="deleteMember", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="deleteMember", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        deleteMemberResponse1 deleteMember(deleteMemberRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="deleteMember", ReplyAction="*")]
        System.Threading.Tasks.Task<deleteMemberResponse1> deleteMemberAsync(deleteMemberRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="getRooms", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="getRooms", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="getRooms", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="getRooms", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getRoomsResponse1 getRooms(getRoomsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getRooms", ReplyAction="*")]
        System.Threading.Tasks.Task<getRoomsResponse1> getRoomsAsync(getRoomsRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="getRoom", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="getRoom", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.RoomNotFoundFault), Action="getRoom", Name="RoomNotFoundFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="getRoom", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="getRoom", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getRoomResponse1 getRoom(getRoomRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getRoom", ReplyAction="*")]
        System.Threading.Tasks.Task<getRoomResponse1> getRoomAsync(getRoomRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="addRoom", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="addRoom", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="addRoom", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.RoomAlreadyExistsFault), Action="addRoom", Name="RoomAlreadyExistsFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="addRoom", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        addRoomResponse1 addRoom(addRoomRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="addRoom", ReplyAction="*")]
        System.Threading.Tasks.Task<addRoomResponse1> addRoomAsync(addRoomRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="updateRoom", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="updateRoom", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.RoomNotFoundFault), Action="updateRoom", Name="RoomNotFoundFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="updateRoom", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.RoomAlreadyExistsFault), Action="updateRoom", Name="RoomAlreadyExistsFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="updateRoom", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        updateRoomResponse1 updateRoom(updateRoomRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="updateRoom", ReplyAction="*")]
        System.Threading.Tasks.Task<updateRoomResponse1> updateRoomAsync(updateRoomRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="deleteRoom", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="deleteRoom", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.RoomNotFoundFault), Action="deleteRoom", Name="RoomNotFoundFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="deleteRoom", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="deleteRoom", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        deleteRoomResponse1 deleteRoom(deleteRoomRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="deleteRoom", ReplyAction="*")]
        System.Threading.Tasks.Task<deleteRoomResponse1> deleteRoomAsync(deleteRoomRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="getGroups", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="getGroups", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="getGroups", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="getGroups", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getGroupsResponse1 getGroups(getGroupsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getGroups", ReplyAction="*")]
        System.Threading.Tasks.Task<getGroupsResponse1> getGroupsAsync(getGroupsRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="getGroup", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="getGroup", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="getGroup", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GroupNotFoundFault), Action="getGroup", Name="GroupNotFoundFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="getGroup", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getGroupResponse1 getGroup(getGroupRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getGroup", ReplyAction="*")]
        System.Threading.Tasks.Task<getGroupResponse1> getGroupAsync(getGroupRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="addGroup", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GroupAlreadyExistsFault), Action="addGroup", Name="GroupAlreadyExistsFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="addGroup", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="addGroup", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="addGroup", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        addGroupResponse1 addGroup(addGroupRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="addGroup", ReplyAction="*")]
        System.Threading.Tasks.Task<addGroupResponse1> addGroupAsync(addGroupRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="updateGroup", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="updateGroup", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="updateGroup", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GroupNotFoundFault), Action="updateGroup", Name="GroupNotFoundFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="updateGroup", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        updateGroupResponse1 updateGroup(updateGroupRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="updateGroup", ReplyAction="*")]
        System.Threading.Tasks.Task<updateGroupResponse1> updateGroupAsync(updateGroupRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="deleteGroup", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="deleteGroup", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="deleteGroup", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GroupNotFoundFault), Action="deleteGroup", Name="GroupNotFoundFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="deleteGroup", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        deleteGroupResponse1 deleteGroup(deleteGroupRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="deleteGroup", ReplyAction="*")]
        System.Threading.Tasks.Task<deleteGroupResponse1> deleteGroupAsync(deleteGroupRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="getParticipants", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="getParticipants", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="getParticipants", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="getParticipants", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getParticipantsResponse1 getParticipants(getParticipantsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getParticipants", ReplyAction="*")]
        System.Threading.Tasks.Task<getParticipantsResponse1> getParticipantsAsync(getParticipantsRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="inviteToConference", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="inviteToConference", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="inviteToConference", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="inviteToConference", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        inviteToConferenceResponse1 inviteToConference(inviteToConferenceRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="inviteToConference", ReplyAction="*")]
        System.Threading.Tasks.Task<inviteToConferenceResponse1> inviteToConferenceAsync(inviteToConferenceRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="leaveConference", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="leaveConference", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="leaveConference", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="leaveConference", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        leaveConferenceResponse1 leaveConference(leaveConferenceRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="leaveConference", ReplyAction="*")]
        System.Threading.Tasks.Task<leaveConferenceResponse1> leaveConferenceAsync(leaveConferenceRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="muteAudio", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="muteAudio", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="muteAudio", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="muteAudio", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        muteAudioResponse1 muteAudio(muteAudioRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="muteAudio", ReplyAction="*")]
        System.Threading.Tasks.Task<muteAudioResponse1> muteAudioAsync(muteAudioRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="unmuteAudio", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="unmuteAudio", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="unmuteAudio", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="unmuteAudio", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        unmuteAudioResponse1 unmuteAudio(unmuteAudioRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="unmuteAudio", ReplyAction="*")]
        System.Threading.Tasks.Task<unmuteAudioResponse1> unmuteAudioAsync(unmuteAudioRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="startVideo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="startVideo", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="startVideo", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="startVideo", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        startVideoResponse1 startVideo(startVideoRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="startVideo", ReplyAction="*")]
        System.Threading.Tasks.Task<startVideoResponse1> startVideoAsync(startVideoRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="stopVideo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="stopVideo", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="stopVideo", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="stopVideo", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        stopVideoResponse1 stopVideo(stopVideoRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="stopVideo", ReplyAction="*")]
        System.Threading.Tasks.Task<stopVideoResponse1> stopVideoAsync(stopVideoRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="createRoomURL", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="createRoomURL", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="createRoomURL", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="createRoomURL", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createRoomURLResponse1 createRoomURL(createRoomURLRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="createRoomURL", ReplyAction="*")]
        System.Threading.Tasks.Task<createRoomURLResponse1> createRoomURLAsync(createRoomURLRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="removeRoomURL", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="removeRoomURL", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="removeRoomURL", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="removeRoomURL", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        removeRoomURLResponse1 removeRoomURL(removeRoomURLRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="removeRoomURL", ReplyAction="*")]
        System.Threading.Tasks.Task<removeRoomURLResponse1> removeRoomURLAsync(removeRoomURLRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="createRoomPIN", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="createRoomPIN", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="createRoomPIN", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="createRoomPIN", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createRoomPINResponse1 createRoomPIN(createRoomPINRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="createRoomPIN", ReplyAction="*")]
        System.Threading.Tasks.Task<createRoomPINResponse1> createRoomPINAsync(createRoomPINRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="removeRoomPIN", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="removeRoomPIN", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="removeRoomPIN", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="removeRoomPIN", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        removeRoomPINResponse1 removeRoomPIN(removeRoomPINRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="removeRoomPIN", ReplyAction="*")]
        System.Threading.Tasks.Task<removeRoomPINResponse1> removeRoomPINAsync(removeRoomPINRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="getLicenseData", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="getLicenseData", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="getLicenseData", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="getLicenseData", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getLicenseDataResponse getLicenseData(getLicenseDataRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getLicenseData", ReplyAction="*")]
        System.Threading.Tasks.Task<getLicenseDataResponse> getLicenseDataAsync(getLicenseDataRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="getPortalVersion", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="getPortalVersion", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="getPortalVersion", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="getPortalVersion", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getPortalVersionResponse1 getPortalVersion(getPortalVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getPortalVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<getPortalVersionResponse1> getPortalVersionAsync(getPortalVersionRequest request);

        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action = "getRecordingProfiles", ReplyAction = "*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action = "getRecordingProfiles", Name = "NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action = "getRecordingProfiles", Name = "InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action = "getRecordingProfiles", Name = "GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getRecordingProfilesResponse1 getRecordingProfiles(getRecordingProfilesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "getRecordingProfiles", ReplyAction = "*")]
        System.Threading.Tasks.Task<getRecordingProfilesResponse1> getRecordingProfilesAsync(getRecordingProfilesRequest request);

        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="startRecording", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="startRecording", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="startRecording", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.ResourceNotAvailableFault), Action="startRecording", Name="ResourceNotAvailableFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="startRecording", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        startRecordingResponse1 startRecording(startRecordingRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="startRecording", ReplyAction="*")]
        System.Threading.Tasks.Task<startRecordingResponse1> startRecordingAsync(startRecordingRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="pauseRecording", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="pauseRecording", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="pauseRecording", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="pauseRecording", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        pauseRecordingResponse1 pauseRecording(pauseRecordingRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="pauseRecording", ReplyAction="*")]
        System.Threading.Tasks.Task<pauseRecordingResponse1> pauseRecordingAsync(pauseRecordingRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="resumeRecording", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="resumeRecording", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="resumeRecording", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="resumeRecording", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        resumeRecordingResponse1 resumeRecording(resumeRecordingRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="resumeRecording", ReplyAction="*")]
        System.Threading.Tasks.Task<resumeRecordingResponse1> resumeRecordingAsync(resumeRecordingRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="stopRecording", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="stopRecording", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="stopRecording", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="stopRecording", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        stopRecordingResponse1 stopRecording(stopRecordingRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="stopRecording", ReplyAction="*")]
        System.Threading.Tasks.Task<stopRecordingResponse1> stopRecordingAsync(stopRecordingRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="getLocationTags", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="getLocationTags", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="getLocationTags", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="getLocationTags", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getLocationTagsResponse1 getLocationTags(getLocationTagsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getLocationTags", ReplyAction="*")]
        System.Threading.Tasks.Task<getLocationTagsResponse1> getLocationTagsAsync(getLocationTagsRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="getWebcastURL", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="getWebcastURL", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="getWebcastURL", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="getWebcastURL", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getWebcastURLResponse1 getWebcastURL(getWebcastURLRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getWebcastURL", ReplyAction="*")]
        System.Threading.Tasks.Task<getWebcastURLResponse1> getWebcastURLAsync(getWebcastURLRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="createWebcastURL", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="createWebcastURL", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="createWebcastURL", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="createWebcastURL", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createWebcastURLResponse1 createWebcastURL(createWebcastURLRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="createWebcastURL", ReplyAction="*")]
        System.Threading.Tasks.Task<createWebcastURLResponse1> createWebcastURLAsync(createWebcastURLRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="removeWebcastURL", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="removeWebcastURL", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="removeWebcastURL", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="removeWebcastURL", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        removeWebcastURLResponse1 removeWebcastURL(removeWebcastURLRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="removeWebcastURL", ReplyAction="*")]
        System.Threading.Tasks.Task<removeWebcastURLResponse1> removeWebcastURLAsync(removeWebcastURLRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="createWebcastPIN", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="createWebcastPIN", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="createWebcastPIN", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="createWebcastPIN", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createWebcastPINResponse1 createWebcastPIN(createWebcastPINRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="createWebcastPIN", ReplyAction="*")]
        System.Threading.Tasks.Task<createWebcastPINResponse1> createWebcastPINAsync(createWebcastPINRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="removeWebcastPIN", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="removeWebcastPIN", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="removeWebcastPIN", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="removeWebcastPIN", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        removeWebcastPINResponse1 removeWebcastPIN(removeWebcastPINRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="removeWebcastPIN", ReplyAction="*")]
        System.Threading.Tasks.Task<removeWebcastPINResponse1> removeWebcastPINAsync(removeWebcastPINRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="getRoomProfiles", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="getRoomProfiles", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="getRoomProfiles", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="getRoomProfiles", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getRoomProfilesResponse1 getRoomProfiles(getRoomProfilesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getRoomProfiles", ReplyAction="*")]
        System.Threading.Tasks.Task<getRoomProfilesResponse1> getRoomProfilesAsync(getRoomProfilesRequest request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="getRoomProfile", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="getRoomProfile", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="getRoomProfile", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="getRoomProfile", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getRoomProfileResponse1 getRoomProfile(getRoomProfileRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getRoomProfile", ReplyAction="*")]
        System.Threading.Tasks.Task<getRoomProfileResponse1> getRoomProfileAsync(getRoomProfileRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="setRoomProfile", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="setRoomProfile", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="setRoomProfile", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="setRoomProfile", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setRoomProfileResponse1 setRoomProfile(setRoomProfileRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="setRoomProfile", ReplyAction="*")]
        System.Threading.Tasks.Task<setRoomProfileResponse1> setRoomProfileAsync(setRoomProfileRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="removeRoomProfile", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="removeRoomProfile", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="removeRoomProfile", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="removeRoomProfile", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        removeRoomProfileResponse1 removeRoomProfile(removeRoomProfileRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="removeRoomProfile", ReplyAction="*")]
        System.Threading.Tasks.Task<removeRoomProfileResponse1> removeRoomProfileAsync(removeRoomProfileRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="createRoomModeratorPIN", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="createRoomModeratorPIN", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="createRoomModeratorPIN", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidModeratorPINFormatFault), Action="createRoomModeratorPIN", Name="InvalidModeratorPINFormatFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="createRoomModeratorPIN", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createModeratorPINResponse1 createModeratorPIN(createModeratorPINRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="createRoomModeratorPIN", ReplyAction="*")]
        System.Threading.Tasks.Task<createModeratorPINResponse1> createModeratorPINAsync(createModeratorPINRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="removeRoomModeratorPIN", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.NotLicensedFault), Action="removeRoomModeratorPIN", Name="NotLicensedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.InvalidArgumentFault), Action="removeRoomModeratorPIN", Name="InvalidArgumentFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Epic.Telemedicine.VidyoAdminService.GeneralFault), Action="removeRoomModeratorPIN", Name="GeneralFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        removeModeratorPINResponse1 removeModeratorPIN(removeModeratorPINRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="removeRoomModeratorPIN", ReplyAction="*")]
        System.Threading.Tasks.Task<removeModeratorPINResponse1> removeModeratorPINAsync(removeModeratorPINRequest1 request);
    }
}
#pragma warning restore 1591
