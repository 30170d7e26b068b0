namespace Epic.Telemedicine.VidyoAdminService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class removeModeratorPINRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public Epic.Telemedicine.VidyoAdminService.RemoveModeratorPINRequest RemoveModeratorPINRequest;
        
        public removeModeratorPINRequest1() {
        }
        
        public removeModeratorPINRequest1(Epic.Telemedicine.VidyoAdminService.RemoveModeratorPINRequest RemoveModeratorPINRequest) {
            this.RemoveModeratorPINRequest = RemoveModeratorPINRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class removeModeratorPINResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public Epic.Telemedicine.VidyoAdminService.RemoveModeratorPINResponse RemoveModeratorPINResponse;
        
        public removeModeratorPINResponse1() {
        }
        
        public removeModeratorPINResponse1(Epic.Telemedicine.VidyoAdminService.RemoveModeratorPINResponse RemoveModeratorPINResponse) {
            this.RemoveModeratorPINResponse = RemoveModeratorPINResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class VidyoPortalAdminServicePortTypeClient : System.ServiceModel.ClientBase<VidyoPortalAdminServicePortType>, VidyoPortalAdminServicePortType {
        
        public VidyoPortalAdminServicePortTypeClient() {
        }
        
        public VidyoPortalAdminServicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public VidyoPortalAdminServicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public VidyoPortalAdminServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public VidyoPortalAdminServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Epic.Telemedicine.VidyoAdminService.getMembersResponse1 getMembers(Epic.Telemedicine.VidyoAdminService.getMembersRequest1 request) {
            return base.Channel.getMembers(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.getMembersResponse1> getMembersAsync(Epic.Telemedicine.VidyoAdminService.getMembersRequest1 request) {
            return base.Channel.getMembersAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.getMemberResponse1 getMember(Epic.Telemedicine.VidyoAdminService.getMemberRequest1 request) {
            return base.Channel.getMember(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.getMemberResponse1> getMemberAsync(Epic.Telemedicine.VidyoAdminService.getMemberRequest1 request) {
            return base.Channel.getMemberAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.addMemberResponse1 addMember(Epic.Telemedicine.VidyoAdminService.addMemberRequest1 request) {
            return base.Channel.addMember(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.addMemberResponse1> addMemberAsync(Epic.Telemedicine.VidyoAdminService.addMemberRequest1 request) {
            return base.Channel.addMemberAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.updateMemberResponse1 updateMember(Epic.Telemedicine.VidyoAdminService.updateMemberRequest1 request) {
            return base.Channel.updateMember(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.updateMemberResponse1> updateMemberAsync(Epic.Telemedicine.VidyoAdminService.updateMemberRequest1 request) {
            return base.Channel.updateMemberAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.deleteMemberResponse1 deleteMember(Epic.Telemedicine.VidyoAdminService.deleteMemberRequest1 request) {
            return base.Channel.deleteMember(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.deleteMemberResponse1> deleteMemberAsync(Epic.Telemedicine.VidyoAdminService.deleteMemberRequest1 request) {
            return base.Channel.deleteMemberAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.getRoomsResponse1 getRooms(Epic.Telemedicine.VidyoAdminService.getRoomsRequest1 request) {
            return base.Channel.getRooms(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.getRoomsResponse1> getRoomsAsync(Epic.Telemedicine.VidyoAdminService.getRoomsRequest1 request) {
            return base.Channel.getRoomsAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.getRoomResponse1 getRoom(Epic.Telemedicine.VidyoAdminService.getRoomRequest1 request) {
            return base.Channel.getRoom(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.getRoomResponse1> getRoomAsync(Epic.Telemedicine.VidyoAdminService.getRoomRequest1 request) {
            return base.Channel.getRoomAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.addRoomResponse1 addRoom(Epic.Telemedicine.VidyoAdminService.addRoomRequest1 request) {
            return base.Channel.addRoom(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.addRoomResponse1> addRoomAsync(Epic.Telemedicine.VidyoAdminService.addRoomRequest1 request) {
            return base.Channel.addRoomAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.updateRoomResponse1 updateRoom(Epic.Telemedicine.VidyoAdminService.updateRoomRequest1 request) {
            return base.Channel.updateRoom(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.updateRoomResponse1> updateRoomAsync(Epic.Telemedicine.VidyoAdminService.updateRoomRequest1 request) {
            return base.Channel.updateRoomAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.deleteRoomResponse1 deleteRoom(Epic.Telemedicine.VidyoAdminService.deleteRoomRequest1 request) {
            return base.Channel.deleteRoom(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.deleteRoomResponse1> deleteRoomAsync(Epic.Telemedicine.VidyoAdminService.deleteRoomRequest1 request) {
            return base.Channel.deleteRoomAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.getGroupsResponse1 getGroups(Epic.Telemedicine.VidyoAdminService.getGroupsRequest1 request) {
            return base.Channel.getGroups(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.getGroupsResponse1> getGroupsAsync(Epic.Telemedicine.VidyoAdminService.getGroupsRequest1 request) {
            return base.Channel.getGroupsAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.getGroupResponse1 getGroup(Epic.Telemedicine.VidyoAdminService.getGroupRequest1 request) {
            return base.Channel.getGroup(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.getGroupResponse1> getGroupAsync(Epic.Telemedicine.VidyoAdminService.getGroupRequest1 request) {
            return base.Channel.getGroupAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.addGroupResponse1 addGroup(Epic.Telemedicine.VidyoAdminService.addGroupRequest1 request) {
            return base.Channel.addGroup(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.addGroupResponse1> addGroupAsync(Epic.Telemedicine.VidyoAdminService.addGroupRequest1 request) {
            return base.Channel.addGroupAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.updateGroupResponse1 updateGroup(Epic.Telemedicine.VidyoAdminService.updateGroupRequest1 request) {
            return base.Channel.updateGroup(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.updateGroupResponse1> updateGroupAsync(Epic.Telemedicine.VidyoAdminService.updateGroupRequest1 request) {
            return base.Channel.updateGroupAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.deleteGroupResponse1 deleteGroup(Epic.Telemedicine.VidyoAdminService.deleteGroupRequest1 request) {
            return base.Channel.deleteGroup(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.deleteGroupResponse1> deleteGroupAsync(Epic.Telemedicine.VidyoAdminService.deleteGroupRequest1 request) {
            return base.Channel.deleteGroupAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.getParticipantsResponse1 getParticipants(Epic.Telemedicine.VidyoAdminService.getParticipantsRequest1 request) {
            return base.Channel.getParticipants(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.getParticipantsResponse1> getParticipantsAsync(Epic.Telemedicine.VidyoAdminService.getParticipantsRequest1 request) {
            return base.Channel.getParticipantsAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.inviteToConferenceResponse1 inviteToConference(Epic.Telemedicine.VidyoAdminService.inviteToConferenceRequest1 request) {
            return base.Channel.inviteToConference(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.inviteToConferenceResponse1> inviteToConferenceAsync(Epic.Telemedicine.VidyoAdminService.inviteToConferenceRequest1 request) {
            return base.Channel.inviteToConferenceAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.leaveConferenceResponse1 leaveConference(Epic.Telemedicine.VidyoAdminService.leaveConferenceRequest1 request) {
            return base.Channel.leaveConference(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.leaveConferenceResponse1> leaveConferenceAsync(Epic.Telemedicine.VidyoAdminService.leaveConferenceRequest1 request) {
            return base.Channel.leaveConferenceAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.muteAudioResponse1 muteAudio(Epic.Telemedicine.VidyoAdminService.muteAudioRequest1 request) {
            return base.Channel.muteAudio(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.muteAudioResponse1> muteAudioAsync(Epic.Telemedicine.VidyoAdminService.muteAudioRequest1 request) {
            return base.Channel.muteAudioAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.unmuteAudioResponse1 unmuteAudio(Epic.Telemedicine.VidyoAdminService.unmuteAudioRequest1 request) {
            return base.Channel.unmuteAudio(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.unmuteAudioResponse1> unmuteAudioAsync(Epic.Telemedicine.VidyoAdminService.unmuteAudioRequest1 request) {
            return base.Channel.unmuteAudioAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.startVideoResponse1 startVideo(Epic.Telemedicine.VidyoAdminService.startVideoRequest1 request) {
            return base.Channel.startVideo(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.startVideoResponse1> startVideoAsync(Epic.Telemedicine.VidyoAdminService.startVideoRequest1 request) {
            return base.Channel.startVideoAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.stopVideoResponse1 stopVideo(Epic.Telemedicine.VidyoAdminService.stopVideoRequest1 request) {
            return base.Channel.stopVideo(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.stopVideoResponse1> stopVideoAsync(Epic.Telemedicine.VidyoAdminService.stopVideoRequest1 request) {
            return base.Channel.stopVideoAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.createRoomURLResponse1 createRoomURL(Epic.Telemedicine.VidyoAdminService.createRoomURLRequest1 request) {
            return base.Channel.createRoomURL(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.createRoomURLResponse1> createRoomURLAsync(Epic.Telemedicine.VidyoAdminService.createRoomURLRequest1 request) {
            return base.Channel.createRoomURLAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.removeRoomURLResponse1 removeRoomURL(Epic.Telemedicine.VidyoAdminService.removeRoomURLRequest1 request) {
            return base.Channel.removeRoomURL(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.removeRoomURLResponse1> removeRoomURLAsync(Epic.Telemedicine.VidyoAdminService.removeRoomURLRequest1 request) {
            return base.Channel.removeRoomURLAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.createRoomPINResponse1 createRoomPIN(Epic.Telemedicine.VidyoAdminService.createRoomPINRequest1 request) {
            return base.Channel.createRoomPIN(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.createRoomPINResponse1> createRoomPINAsync(Epic.Telemedicine.VidyoAdminService.createRoomPINRequest1 request) {
            return base.Channel.createRoomPINAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.removeRoomPINResponse1 removeRoomPIN(Epic.Telemedicine.VidyoAdminService.removeRoomPINRequest1 request) {
            return base.Channel.removeRoomPIN(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.removeRoomPINResponse1> removeRoomPINAsync(Epic.Telemedicine.VidyoAdminService.removeRoomPINRequest1 request) {
            return base.Channel.removeRoomPINAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.getLicenseDataResponse getLicenseData(Epic.Telemedicine.VidyoAdminService.getLicenseDataRequest1 request) {
            return base.Channel.getLicenseData(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.getLicenseDataResponse> getLicenseDataAsync(Epic.Telemedicine.VidyoAdminService.getLicenseDataRequest1 request) {
            return base.Channel.getLicenseDataAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.getPortalVersionResponse1 getPortalVersion(Epic.Telemedicine.VidyoAdminService.getPortalVersionRequest request) {
            return base.Channel.getPortalVersion(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.getPortalVersionResponse1> getPortalVersionAsync(Epic.Telemedicine.VidyoAdminService.getPortalVersionRequest request) {
            return base.Channel.getPortalVersionAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.getRecordingProfilesResponse1 getRecordingProfiles(Epic.Telemedicine.VidyoAdminService.getRecordingProfilesRequest request) {
            return base.Channel.getRecordingProfiles(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.getRecordingProfilesResponse1> getRecordingProfilesAsync(Epic.Telemedicine.VidyoAdminService.getRecordingProfilesRequest request) {
            return base.Channel.getRecordingProfilesAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.startRecordingResponse1 startRecording(Epic.Telemedicine.VidyoAdminService.startRecordingRequest1 request) {
            return base.Channel.startRecording(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.startRecordingResponse1> startRecordingAsync(Epic.Telemedicine.VidyoAdminService.startRecordingRequest1 request) {
            return base.Channel.startRecordingAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.pauseRecordingResponse1 pauseRecording(Epic.Telemedicine.VidyoAdminService.pauseRecordingRequest1 request) {
            return base.Channel.pauseRecording(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.pauseRecordingResponse1> pauseRecordingAsync(Epic.Telemedicine.VidyoAdminService.pauseRecordingRequest1 request) {
            return base.Channel.pauseRecordingAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.resumeRecordingResponse1 resumeRecording(Epic.Telemedicine.VidyoAdminService.resumeRecordingRequest1 request) {
            return base.Channel.resumeRecording(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.resumeRecordingResponse1> resumeRecordingAsync(Epic.Telemedicine.VidyoAdminService.resumeRecordingRequest1 request) {
            return base.Channel.resumeRecordingAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.stopRecordingResponse1 stopRecording(Epic.Telemedicine.VidyoAdminService.stopRecordingRequest1 request) {
            return base.Channel.stopRecording(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.stopRecordingResponse1> stopRecordingAsync(Epic.Telemedicine.VidyoAdminService.stopRecordingRequest1 request) {
            return base.Channel.stopRecordingAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.getLocationTagsResponse1 getLocationTags(Epic.Telemedicine.VidyoAdminService.getLocationTagsRequest1 request) {
            return base.Channel.getLocationTags(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.getLocationTagsResponse1> getLocationTagsAsync(Epic.Telemedicine.VidyoAdminService.getLocationTagsRequest1 request) {
            return base.Channel.getLocationTagsAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.getWebcastURLResponse1 getWebcastURL(Epic.Telemedicine.VidyoAdminService.getWebcastURLRequest1 request) {
            return base.Channel.getWebcastURL(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.getWebcastURLResponse1> getWebcastURLAsync(Epic.Telemedicine.VidyoAdminService.getWebcastURLRequest1 request) {
            return base.Channel.getWebcastURLAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.createWebcastURLResponse1 createWebcastURL(Epic.Telemedicine.VidyoAdminService.createWebcastURLRequest1 request) {
            return base.Channel.createWebcastURL(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.createWebcastURLResponse1> createWebcastURLAsync(Epic.Telemedicine.VidyoAdminService.createWebcastURLRequest1 request) {
            return base.Channel.createWebcastURLAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.removeWebcastURLResponse1 removeWebcastURL(Epic.Telemedicine.VidyoAdminService.removeWebcastURLRequest1 request) {
            return base.Channel.removeWebcastURL(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.removeWebcastURLResponse1> removeWebcastURLAsync(Epic.Telemedicine.VidyoAdminService.removeWebcastURLRequest1 request) {
            return base.Channel.removeWebcastURLAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.createWebcastPINResponse1 createWebcastPIN(Epic.Telemedicine.VidyoAdminService.createWebcastPINRequest1 request) {
            return base.Channel.createWebcastPIN(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.createWebcastPINResponse1> createWebcastPINAsync(Epic.Telemedicine.VidyoAdminService.createWebcastPINRequest1 request) {
            return base.Channel.createWebcastPINAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.removeWebcastPINResponse1 removeWebcastPIN(Epic.Telemedicine.VidyoAdminService.removeWebcastPINRequest1 request) {
            return base.Channel.removeWebcastPIN(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.removeWebcastPINResponse1> removeWebcastPINAsync(Epic.Telemedicine.VidyoAdminService.removeWebcastPINRequest1 request) {
            return base.Channel.removeWebcastPINAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.getRoomProfilesResponse1 getRoomProfiles(Epic.Telemedicine.VidyoAdminService.getRoomProfilesRequest request) {
            return base.Channel.getRoomProfiles(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.getRoomProfilesResponse1> getRoomProfilesAsync(Epic.Telemedicine.VidyoAdminService.getRoomProfilesRequest request) {
            return base.Channel.getRoomProfilesAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.getRoomProfileResponse1 getRoomProfile(Epic.Telemedicine.VidyoAdminService.getRoomProfileRequest1 request) {
            return base.Channel.getRoomProfile(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.getRoomProfileResponse1> getRoomProfileAsync(Epic.Telemedicine.VidyoAdminService.getRoomProfileRequest1 request) {
            return base.Channel.getRoomProfileAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.setRoomProfileResponse1 setRoomProfile(Epic.Telemedicine.VidyoAdminService.setRoomProfileRequest1 request) {
            return base.Channel.setRoomProfile(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.setRoomProfileResponse1> setRoomProfileAsync(Epic.Telemedicine.VidyoAdminService.setRoomProfileRequest1 request) {
            return base.Channel.setRoomProfileAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.removeRoomProfileResponse1 removeRoomProfile(Epic.Telemedicine.VidyoAdminService.removeRoomProfileRequest1 request) {
            return base.Channel.removeRoomProfile(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.removeRoomProfileResponse1> removeRoomProfileAsync(Epic.Telemedicine.VidyoAdminService.removeRoomProfileRequest1 request) {
            return base.Channel.removeRoomProfileAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.createModeratorPINResponse1 createModeratorPIN(Epic.Telemedicine.VidyoAdminService.createModeratorPINRequest1 request) {
            return base.Channel.createModeratorPIN(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.createModeratorPINResponse1> createModeratorPINAsync(Epic.Telemedicine.VidyoAdminService.createModeratorPINRequest1 request) {
            return base.Channel.createModeratorPINAsync(request);
        }
        
        public Epic.Telemedicine.VidyoAdminService.removeModeratorPINResponse1 removeModeratorPIN(Epic.Telemedicine.VidyoAdminService.removeModeratorPINRequest1 request) {
            return base.Channel.removeModeratorPIN(request);
        }
        
        public System.Threading.Tasks.Task<Epic.Telemedicine.VidyoAdminService.removeModeratorPINResponse1> removeModeratorPINAsync(Epic.Telemedicine.VidyoAdminService.removeModeratorPINRequest1 request) {
            return base.Channel.removeModeratorPINAsync(request);
        }
    }
}
