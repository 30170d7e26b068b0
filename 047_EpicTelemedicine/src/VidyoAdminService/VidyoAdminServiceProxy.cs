// Proxy classes of the video portal's admin SOAP service (the service contract VidyoPortalAdminServicePortType.cs): the
// message contracts of every operation of the contract, the data contracts with the members Vidyo.PortalServices uses,
// the faults it declares.
// XmlSerializer format, document/literal, elements in http://portal.vidyo.com/admin/v1_1.
#pragma warning disable 1591

namespace Epic.Telemedicine.VidyoAdminService
{
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getMembersRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetMembersRequest GetMembersRequest;

        public getMembersRequest1()
        {
        }

        public getMembersRequest1(GetMembersRequest GetMembersRequest)
        {
            this.GetMembersRequest = GetMembersRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getMembersResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetMembersResponse GetMembersResponse;

        public getMembersResponse1()
        {
        }

        public getMembersResponse1(GetMembersResponse GetMembersResponse)
        {
            this.GetMembersResponse = GetMembersResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getMemberRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetMemberRequest GetMemberRequest;

        public getMemberRequest1()
        {
        }

        public getMemberRequest1(GetMemberRequest GetMemberRequest)
        {
            this.GetMemberRequest = GetMemberRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getMemberResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetMemberResponse GetMemberResponse;

        public getMemberResponse1()
        {
        }

        public getMemberResponse1(GetMemberResponse GetMemberResponse)
        {
            this.GetMemberResponse = GetMemberResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class addMemberRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public AddMemberRequest AddMemberRequest;

        public addMemberRequest1()
        {
        }

        public addMemberRequest1(AddMemberRequest AddMemberRequest)
        {
            this.AddMemberRequest = AddMemberRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class addMemberResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public AddMemberResponse AddMemberResponse;

        public addMemberResponse1()
        {
        }

        public addMemberResponse1(AddMemberResponse AddMemberResponse)
        {
            this.AddMemberResponse = AddMemberResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class updateMemberRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public UpdateMemberRequest UpdateMemberRequest;

        public updateMemberRequest1()
        {
        }

        public updateMemberRequest1(UpdateMemberRequest UpdateMemberRequest)
        {
            this.UpdateMemberRequest = UpdateMemberRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class updateMemberResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public UpdateMemberResponse UpdateMemberResponse;

        public updateMemberResponse1()
        {
        }

        public updateMemberResponse1(UpdateMemberResponse UpdateMemberResponse)
        {
            this.UpdateMemberResponse = UpdateMemberResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class deleteMemberRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public DeleteMemberRequest DeleteMemberRequest;

        public deleteMemberRequest1()
        {
        }

        public deleteMemberRequest1(DeleteMemberRequest DeleteMemberRequest)
        {
            this.DeleteMemberRequest = DeleteMemberRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class deleteMemberResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public DeleteMemberResponse DeleteMemberResponse;

        public deleteMemberResponse1()
        {
        }

        public deleteMemberResponse1(DeleteMemberResponse DeleteMemberResponse)
        {
            this.DeleteMemberResponse = DeleteMemberResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getRoomsRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetRoomsRequest GetRoomsRequest;

        public getRoomsRequest1()
        {
        }

        public getRoomsRequest1(GetRoomsRequest GetRoomsRequest)
        {
            this.GetRoomsRequest = GetRoomsRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getRoomsResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetRoomsResponse GetRoomsResponse;

        public getRoomsResponse1()
        {
        }

        public getRoomsResponse1(GetRoomsResponse GetRoomsResponse)
        {
            this.GetRoomsResponse = GetRoomsResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getRoomRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetRoomRequest GetRoomRequest;

        public getRoomRequest1()
        {
        }

        public getRoomRequest1(GetRoomRequest GetRoomRequest)
        {
            this.GetRoomRequest = GetRoomRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getRoomResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetRoomResponse GetRoomResponse;

        public getRoomResponse1()
        {
        }

        public getRoomResponse1(GetRoomResponse GetRoomResponse)
        {
            this.GetRoomResponse = GetRoomResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class addRoomRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public AddRoomRequest AddRoomRequest;

        public addRoomRequest1()
        {
        }

        public addRoomRequest1(AddRoomRequest AddRoomRequest)
        {
            this.AddRoomRequest = AddRoomRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class addRoomResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public AddRoomResponse AddRoomResponse;

        public addRoomResponse1()
        {
        }

        public addRoomResponse1(AddRoomResponse AddRoomResponse)
        {
            this.AddRoomResponse = AddRoomResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class updateRoomRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public UpdateRoomRequest UpdateRoomRequest;

        public updateRoomRequest1()
        {
        }

        public updateRoomRequest1(UpdateRoomRequest UpdateRoomRequest)
        {
            this.UpdateRoomRequest = UpdateRoomRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class updateRoomResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public UpdateRoomResponse UpdateRoomResponse;

        public updateRoomResponse1()
        {
        }

        public updateRoomResponse1(UpdateRoomResponse UpdateRoomResponse)
        {
            this.UpdateRoomResponse = UpdateRoomResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class deleteRoomRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public DeleteRoomRequest DeleteRoomRequest;

        public deleteRoomRequest1()
        {
        }

        public deleteRoomRequest1(DeleteRoomRequest DeleteRoomRequest)
        {
            this.DeleteRoomRequest = DeleteRoomRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class deleteRoomResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public DeleteRoomResponse DeleteRoomResponse;

        public deleteRoomResponse1()
        {
        }

        public deleteRoomResponse1(DeleteRoomResponse DeleteRoomResponse)
        {
            this.DeleteRoomResponse = DeleteRoomResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getGroupsRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetGroupsRequest GetGroupsRequest;

        public getGroupsRequest1()
        {
        }

        public getGroupsRequest1(GetGroupsRequest GetGroupsRequest)
        {
            this.GetGroupsRequest = GetGroupsRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getGroupsResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetGroupsResponse GetGroupsResponse;

        public getGroupsResponse1()
        {
        }

        public getGroupsResponse1(GetGroupsResponse GetGroupsResponse)
        {
            this.GetGroupsResponse = GetGroupsResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getGroupRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetGroupRequest GetGroupRequest;

        public getGroupRequest1()
        {
        }

        public getGroupRequest1(GetGroupRequest GetGroupRequest)
        {
            this.GetGroupRequest = GetGroupRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getGroupResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetGroupResponse GetGroupResponse;

        public getGroupResponse1()
        {
        }

        public getGroupResponse1(GetGroupResponse GetGroupResponse)
        {
            this.GetGroupResponse = GetGroupResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class addGroupRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public AddGroupRequest AddGroupRequest;

        public addGroupRequest1()
        {
        }

        public addGroupRequest1(AddGroupRequest AddGroupRequest)
        {
            this.AddGroupRequest = AddGroupRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class addGroupResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public AddGroupResponse AddGroupResponse;

        public addGroupResponse1()
        {
        }

        public addGroupResponse1(AddGroupResponse AddGroupResponse)
        {
            this.AddGroupResponse = AddGroupResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class updateGroupRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public UpdateGroupRequest UpdateGroupRequest;

        public updateGroupRequest1()
        {
        }

        public updateGroupRequest1(UpdateGroupRequest UpdateGroupRequest)
        {
            this.UpdateGroupRequest = UpdateGroupRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class updateGroupResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public UpdateGroupResponse UpdateGroupResponse;

        public updateGroupResponse1()
        {
        }

        public updateGroupResponse1(UpdateGroupResponse UpdateGroupResponse)
        {
            this.UpdateGroupResponse = UpdateGroupResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class deleteGroupRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public DeleteGroupRequest DeleteGroupRequest;

        public deleteGroupRequest1()
        {
        }

        public deleteGroupRequest1(DeleteGroupRequest DeleteGroupRequest)
        {
            this.DeleteGroupRequest = DeleteGroupRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class deleteGroupResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public DeleteGroupResponse DeleteGroupResponse;

        public deleteGroupResponse1()
        {
        }

        public deleteGroupResponse1(DeleteGroupResponse DeleteGroupResponse)
        {
            this.DeleteGroupResponse = DeleteGroupResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getParticipantsRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetParticipantsRequest GetParticipantsRequest;

        public getParticipantsRequest1()
        {
        }

        public getParticipantsRequest1(GetParticipantsRequest GetParticipantsRequest)
        {
            this.GetParticipantsRequest = GetParticipantsRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getParticipantsResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetParticipantsResponse GetParticipantsResponse;

        public getParticipantsResponse1()
        {
        }

        public getParticipantsResponse1(GetParticipantsResponse GetParticipantsResponse)
        {
            this.GetParticipantsResponse = GetParticipantsResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class inviteToConferenceRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public InviteToConferenceRequest InviteToConferenceRequest;

        public inviteToConferenceRequest1()
        {
        }

        public inviteToConferenceRequest1(InviteToConferenceRequest InviteToConferenceRequest)
        {
            this.InviteToConferenceRequest = InviteToConferenceRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class inviteToConferenceResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public InviteToConferenceResponse InviteToConferenceResponse;

        public inviteToConferenceResponse1()
        {
        }

        public inviteToConferenceResponse1(InviteToConferenceResponse InviteToConferenceResponse)
        {
            this.InviteToConferenceResponse = InviteToConferenceResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class leaveConferenceRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public LeaveConferenceRequest LeaveConferenceRequest;

        public leaveConferenceRequest1()
        {
        }

        public leaveConferenceRequest1(LeaveConferenceRequest LeaveConferenceRequest)
        {
            this.LeaveConferenceRequest = LeaveConferenceRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class leaveConferenceResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public LeaveConferenceResponse LeaveConferenceResponse;

        public leaveConferenceResponse1()
        {
        }

        public leaveConferenceResponse1(LeaveConferenceResponse LeaveConferenceResponse)
        {
            this.LeaveConferenceResponse = LeaveConferenceResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class muteAudioRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public MuteAudioRequest MuteAudioRequest;

        public muteAudioRequest1()
        {
        }

        public muteAudioRequest1(MuteAudioRequest MuteAudioRequest)
        {
            this.MuteAudioRequest = MuteAudioRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class muteAudioResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public MuteAudioResponse MuteAudioResponse;

        public muteAudioResponse1()
        {
        }

        public muteAudioResponse1(MuteAudioResponse MuteAudioResponse)
        {
            this.MuteAudioResponse = MuteAudioResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class unmuteAudioRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public UnmuteAudioRequest UnmuteAudioRequest;

        public unmuteAudioRequest1()
        {
        }

        public unmuteAudioRequest1(UnmuteAudioRequest UnmuteAudioRequest)
        {
            this.UnmuteAudioRequest = UnmuteAudioRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class unmuteAudioResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public UnmuteAudioResponse UnmuteAudioResponse;

        public unmuteAudioResponse1()
        {
        }

        public unmuteAudioResponse1(UnmuteAudioResponse UnmuteAudioResponse)
        {
            this.UnmuteAudioResponse = UnmuteAudioResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class startVideoRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public StartVideoRequest StartVideoRequest;

        public startVideoRequest1()
        {
        }

        public startVideoRequest1(StartVideoRequest StartVideoRequest)
        {
            this.StartVideoRequest = StartVideoRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class startVideoResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public StartVideoResponse StartVideoResponse;

        public startVideoResponse1()
        {
        }

        public startVideoResponse1(StartVideoResponse StartVideoResponse)
        {
            this.StartVideoResponse = StartVideoResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class stopVideoRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public StopVideoRequest StopVideoRequest;

        public stopVideoRequest1()
        {
        }

        public stopVideoRequest1(StopVideoRequest StopVideoRequest)
        {
            this.StopVideoRequest = StopVideoRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class stopVideoResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public StopVideoResponse StopVideoResponse;

        public stopVideoResponse1()
        {
        }

        public stopVideoResponse1(StopVideoResponse StopVideoResponse)
        {
            this.StopVideoResponse = StopVideoResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class createRoomURLRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public CreateRoomURLRequest CreateRoomURLRequest;

        public createRoomURLRequest1()
        {
        }

        public createRoomURLRequest1(CreateRoomURLRequest CreateRoomURLRequest)
        {
            this.CreateRoomURLRequest = CreateRoomURLRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class createRoomURLResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public CreateRoomURLResponse CreateRoomURLResponse;

        public createRoomURLResponse1()
        {
        }

        public createRoomURLResponse1(CreateRoomURLResponse CreateRoomURLResponse)
        {
            this.CreateRoomURLResponse = CreateRoomURLResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class removeRoomURLRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public RemoveRoomURLRequest RemoveRoomURLRequest;

        public removeRoomURLRequest1()
        {
        }

        public removeRoomURLRequest1(RemoveRoomURLRequest RemoveRoomURLRequest)
        {
            this.RemoveRoomURLRequest = RemoveRoomURLRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class removeRoomURLResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public RemoveRoomURLResponse RemoveRoomURLResponse;

        public removeRoomURLResponse1()
        {
        }

        public removeRoomURLResponse1(RemoveRoomURLResponse RemoveRoomURLResponse)
        {
            this.RemoveRoomURLResponse = RemoveRoomURLResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class createRoomPINRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public CreateRoomPINRequest CreateRoomPINRequest;

        public createRoomPINRequest1()
        {
        }

        public createRoomPINRequest1(CreateRoomPINRequest CreateRoomPINRequest)
        {
            this.CreateRoomPINRequest = CreateRoomPINRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class createRoomPINResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public CreateRoomPINResponse CreateRoomPINResponse;

        public createRoomPINResponse1()
        {
        }

        public createRoomPINResponse1(CreateRoomPINResponse CreateRoomPINResponse)
        {
            this.CreateRoomPINResponse = CreateRoomPINResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class removeRoomPINRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public RemoveRoomPINRequest RemoveRoomPINRequest;

        public removeRoomPINRequest1()
        {
        }

        public removeRoomPINRequest1(RemoveRoomPINRequest RemoveRoomPINRequest)
        {
            this.RemoveRoomPINRequest = RemoveRoomPINRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class removeRoomPINResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public RemoveRoomPINResponse RemoveRoomPINResponse;

        public removeRoomPINResponse1()
        {
        }

        public removeRoomPINResponse1(RemoveRoomPINResponse RemoveRoomPINResponse)
        {
            this.RemoveRoomPINResponse = RemoveRoomPINResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getLicenseDataRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetLicenseDataRequest GetLicenseDataRequest;

        public getLicenseDataRequest1()
        {
        }

        public getLicenseDataRequest1(GetLicenseDataRequest GetLicenseDataRequest)
        {
            this.GetLicenseDataRequest = GetLicenseDataRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getLicenseDataResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetLicenseDataResponse GetLicenseDataResponse;

        public getLicenseDataResponse()
        {
        }

        public getLicenseDataResponse(GetLicenseDataResponse GetLicenseDataResponse)
        {
            this.GetLicenseDataResponse = GetLicenseDataResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getPortalVersionRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetPortalVersionRequest GetPortalVersionRequest;

        public getPortalVersionRequest()
        {
        }

        public getPortalVersionRequest(GetPortalVersionRequest GetPortalVersionRequest)
        {
            this.GetPortalVersionRequest = GetPortalVersionRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getPortalVersionResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetPortalVersionResponse GetPortalVersionResponse;

        public getPortalVersionResponse1()
        {
        }

        public getPortalVersionResponse1(GetPortalVersionResponse GetPortalVersionResponse)
        {
            this.GetPortalVersionResponse = GetPortalVersionResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getRecordingProfilesRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetRecordingProfilesRequest GetRecordingProfilesRequest;

        public getRecordingProfilesRequest()
        {
        }

        public getRecordingProfilesRequest(GetRecordingProfilesRequest GetRecordingProfilesRequest)
        {
            this.GetRecordingProfilesRequest = GetRecordingProfilesRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getRecordingProfilesResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetRecordingProfilesResponse GetRecordingProfilesResponse;

        public getRecordingProfilesResponse1()
        {
        }

        public getRecordingProfilesResponse1(GetRecordingProfilesResponse GetRecordingProfilesResponse)
        {
            this.GetRecordingProfilesResponse = GetRecordingProfilesResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class startRecordingRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public StartRecordingRequest StartRecordingRequest;

        public startRecordingRequest1()
        {
        }

        public startRecordingRequest1(StartRecordingRequest StartRecordingRequest)
        {
            this.StartRecordingRequest = StartRecordingRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class startRecordingResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public StartRecordingResponse StartRecordingResponse;

        public startRecordingResponse1()
        {
        }

        public startRecordingResponse1(StartRecordingResponse StartRecordingResponse)
        {
            this.StartRecordingResponse = StartRecordingResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class pauseRecordingRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public PauseRecordingRequest PauseRecordingRequest;

        public pauseRecordingRequest1()
        {
        }

        public pauseRecordingRequest1(PauseRecordingRequest PauseRecordingRequest)
        {
            this.PauseRecordingRequest = PauseRecordingRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class pauseRecordingResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public PauseRecordingResponse PauseRecordingResponse;

        public pauseRecordingResponse1()
        {
        }

        public pauseRecordingResponse1(PauseRecordingResponse PauseRecordingResponse)
        {
            this.PauseRecordingResponse = PauseRecordingResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class resumeRecordingRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public ResumeRecordingRequest ResumeRecordingRequest;

        public resumeRecordingRequest1()
        {
        }

        public resumeRecordingRequest1(ResumeRecordingRequest ResumeRecordingRequest)
        {
            this.ResumeRecordingRequest = ResumeRecordingRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class resumeRecordingResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public ResumeRecordingResponse ResumeRecordingResponse;

        public resumeRecordingResponse1()
        {
        }

        public resumeRecordingResponse1(ResumeRecordingResponse ResumeRecordingResponse)
        {
            this.ResumeRecordingResponse = ResumeRecordingResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class stopRecordingRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public StopRecordingRequest StopRecordingRequest;

        public stopRecordingRequest1()
        {
        }

        public stopRecordingRequest1(StopRecordingRequest StopRecordingRequest)
        {
            this.StopRecordingRequest = StopRecordingRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class stopRecordingResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public StopRecordingResponse StopRecordingResponse;

        public stopRecordingResponse1()
        {
        }

        public stopRecordingResponse1(StopRecordingResponse StopRecordingResponse)
        {
            this.StopRecordingResponse = StopRecordingResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getLocationTagsRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetLocationTagsRequest GetLocationTagsRequest;

        public getLocationTagsRequest1()
        {
        }

        public getLocationTagsRequest1(GetLocationTagsRequest GetLocationTagsRequest)
        {
            this.GetLocationTagsRequest = GetLocationTagsRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getLocationTagsResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetLocationTagsResponse GetLocationTagsResponse;

        public getLocationTagsResponse1()
        {
        }

        public getLocationTagsResponse1(GetLocationTagsResponse GetLocationTagsResponse)
        {
            this.GetLocationTagsResponse = GetLocationTagsResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getWebcastURLRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetWebcastURLRequest GetWebcastURLRequest;

        public getWebcastURLRequest1()
        {
        }

        public getWebcastURLRequest1(GetWebcastURLRequest GetWebcastURLRequest)
        {
            this.GetWebcastURLRequest = GetWebcastURLRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getWebcastURLResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetWebcastURLResponse GetWebcastURLResponse;

        public getWebcastURLResponse1()
        {
        }

        public getWebcastURLResponse1(GetWebcastURLResponse GetWebcastURLResponse)
        {
            this.GetWebcastURLResponse = GetWebcastURLResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class createWebcastURLRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public CreateWebcastURLRequest CreateWebcastURLRequest;

        public createWebcastURLRequest1()
        {
        }

        public createWebcastURLRequest1(CreateWebcastURLRequest CreateWebcastURLRequest)
        {
            this.CreateWebcastURLRequest = CreateWebcastURLRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class createWebcastURLResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public CreateWebcastURLResponse CreateWebcastURLResponse;

        public createWebcastURLResponse1()
        {
        }

        public createWebcastURLResponse1(CreateWebcastURLResponse CreateWebcastURLResponse)
        {
            this.CreateWebcastURLResponse = CreateWebcastURLResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class removeWebcastURLRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public RemoveWebcastURLRequest RemoveWebcastURLRequest;

        public removeWebcastURLRequest1()
        {
        }

        public removeWebcastURLRequest1(RemoveWebcastURLRequest RemoveWebcastURLRequest)
        {
            this.RemoveWebcastURLRequest = RemoveWebcastURLRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class removeWebcastURLResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public RemoveWebcastURLResponse RemoveWebcastURLResponse;

        public removeWebcastURLResponse1()
        {
        }

        public removeWebcastURLResponse1(RemoveWebcastURLResponse RemoveWebcastURLResponse)
        {
            this.RemoveWebcastURLResponse = RemoveWebcastURLResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class createWebcastPINRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public CreateWebcastPINRequest CreateWebcastPINRequest;

        public createWebcastPINRequest1()
        {
        }

        public createWebcastPINRequest1(CreateWebcastPINRequest CreateWebcastPINRequest)
        {
            this.CreateWebcastPINRequest = CreateWebcastPINRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class createWebcastPINResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public CreateWebcastPINResponse CreateWebcastPINResponse;

        public createWebcastPINResponse1()
        {
        }

        public createWebcastPINResponse1(CreateWebcastPINResponse CreateWebcastPINResponse)
        {
            this.CreateWebcastPINResponse = CreateWebcastPINResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class removeWebcastPINRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public RemoveWebcastPINRequest RemoveWebcastPINRequest;

        public removeWebcastPINRequest1()
        {
        }

        public removeWebcastPINRequest1(RemoveWebcastPINRequest RemoveWebcastPINRequest)
        {
            this.RemoveWebcastPINRequest = RemoveWebcastPINRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class removeWebcastPINResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public RemoveWebcastPINResponse RemoveWebcastPINResponse;

        public removeWebcastPINResponse1()
        {
        }

        public removeWebcastPINResponse1(RemoveWebcastPINResponse RemoveWebcastPINResponse)
        {
            this.RemoveWebcastPINResponse = RemoveWebcastPINResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getRoomProfilesRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetRoomProfilesRequest GetRoomProfilesRequest;

        public getRoomProfilesRequest()
        {
        }

        public getRoomProfilesRequest(GetRoomProfilesRequest GetRoomProfilesRequest)
        {
            this.GetRoomProfilesRequest = GetRoomProfilesRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getRoomProfilesResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetRoomProfilesResponse GetRoomProfilesResponse;

        public getRoomProfilesResponse1()
        {
        }

        public getRoomProfilesResponse1(GetRoomProfilesResponse GetRoomProfilesResponse)
        {
            this.GetRoomProfilesResponse = GetRoomProfilesResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getRoomProfileRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetRoomProfileRequest GetRoomProfileRequest;

        public getRoomProfileRequest1()
        {
        }

        public getRoomProfileRequest1(GetRoomProfileRequest GetRoomProfileRequest)
        {
            this.GetRoomProfileRequest = GetRoomProfileRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getRoomProfileResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public GetRoomProfileResponse GetRoomProfileResponse;

        public getRoomProfileResponse1()
        {
        }

        public getRoomProfileResponse1(GetRoomProfileResponse GetRoomProfileResponse)
        {
            this.GetRoomProfileResponse = GetRoomProfileResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class setRoomProfileRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public SetRoomProfileRequest SetRoomProfileRequest;

        public setRoomProfileRequest1()
        {
        }

        public setRoomProfileRequest1(SetRoomProfileRequest SetRoomProfileRequest)
        {
            this.SetRoomProfileRequest = SetRoomProfileRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class setRoomProfileResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public SetRoomProfileResponse SetRoomProfileResponse;

        public setRoomProfileResponse1()
        {
        }

        public setRoomProfileResponse1(SetRoomProfileResponse SetRoomProfileResponse)
        {
            this.SetRoomProfileResponse = SetRoomProfileResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class removeRoomProfileRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public RemoveRoomProfileRequest RemoveRoomProfileRequest;

        public removeRoomProfileRequest1()
        {
        }

        public removeRoomProfileRequest1(RemoveRoomProfileRequest RemoveRoomProfileRequest)
        {
            this.RemoveRoomProfileRequest = RemoveRoomProfileRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class removeRoomProfileResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public RemoveRoomProfileResponse RemoveRoomProfileResponse;

        public removeRoomProfileResponse1()
        {
        }

        public removeRoomProfileResponse1(RemoveRoomProfileResponse RemoveRoomProfileResponse)
        {
            this.RemoveRoomProfileResponse = RemoveRoomProfileResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class createModeratorPINRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public CreateModeratorPINRequest CreateModeratorPINRequest;

        public createModeratorPINRequest1()
        {
        }

        public createModeratorPINRequest1(CreateModeratorPINRequest CreateModeratorPINRequest)
        {
            this.CreateModeratorPINRequest = CreateModeratorPINRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class createModeratorPINResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", Order=0)]
        public CreateModeratorPINResponse CreateModeratorPINResponse;

        public createModeratorPINResponse1()
        {
        }

        public createModeratorPINResponse1(CreateModeratorPINResponse CreateModeratorPINResponse)
        {
            this.CreateModeratorPINResponse = CreateModeratorPINResponse;
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetMembersRequest
    {
        public Filter Filter { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetMembersResponse
    {
        public int total { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("member")]
        public Member[] member { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetMemberRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetMemberResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class AddMemberRequest
    {
        public Member member { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class AddMemberResponse
    {
        public OK OK { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class UpdateMemberRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class UpdateMemberResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class DeleteMemberRequest
    {
        public int memberID { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class DeleteMemberResponse
    {
        public OK OK { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetRoomsRequest
    {
        public Filter Filter { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetRoomsResponse
    {
        public int total { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("room")]
        public Room[] room { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetRoomRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetRoomResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class AddRoomRequest
    {
        public Room room { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class AddRoomResponse
    {
        public OK OK { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class UpdateRoomRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class UpdateRoomResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class DeleteRoomRequest
    {
        public int roomID { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class DeleteRoomResponse
    {
        public OK OK { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetGroupsRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetGroupsResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetGroupRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetGroupResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class AddGroupRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class AddGroupResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class UpdateGroupRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class UpdateGroupResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class DeleteGroupRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class DeleteGroupResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetParticipantsRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetParticipantsResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class InviteToConferenceRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class InviteToConferenceResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class LeaveConferenceRequest
    {
        public int conferenceID { get; set; }
        public int participantID { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class LeaveConferenceResponse
    {
        public OK OK { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class MuteAudioRequest
    {
        public int conferenceID { get; set; }
        public int participantID { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class MuteAudioResponse
    {
        public OK OK { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class UnmuteAudioRequest
    {
        public int conferenceID { get; set; }
        public int participantID { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class UnmuteAudioResponse
    {
        public OK OK { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class StartVideoRequest
    {
        public int conferenceID { get; set; }
        public int participantID { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class StartVideoResponse
    {
        public OK OK { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class StopVideoRequest
    {
        public int conferenceID { get; set; }
        public int participantID { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class StopVideoResponse
    {
        public OK OK { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class CreateRoomURLRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class CreateRoomURLResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class RemoveRoomURLRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class RemoveRoomURLResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class CreateRoomPINRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class CreateRoomPINResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class RemoveRoomPINRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class RemoveRoomPINResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetLicenseDataRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetLicenseDataResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetPortalVersionRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetPortalVersionResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetRecordingProfilesRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetRecordingProfilesResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class StartRecordingRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class StartRecordingResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class PauseRecordingRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class PauseRecordingResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class ResumeRecordingRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class ResumeRecordingResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class StopRecordingRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class StopRecordingResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetLocationTagsRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetLocationTagsResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetWebcastURLRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetWebcastURLResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class CreateWebcastURLRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class CreateWebcastURLResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class RemoveWebcastURLRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class RemoveWebcastURLResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class CreateWebcastPINRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class CreateWebcastPINResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class RemoveWebcastPINRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class RemoveWebcastPINResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetRoomProfilesRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetRoomProfilesResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetRoomProfileRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GetRoomProfileResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class SetRoomProfileRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class SetRoomProfileResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class RemoveRoomProfileRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class RemoveRoomProfileResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class CreateModeratorPINRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class CreateModeratorPINResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class RemoveModeratorPINRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class RemoveModeratorPINResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GeneralFault
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GroupAlreadyExistsFault
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class GroupNotFoundFault
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class InvalidArgumentFault
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class InvalidModeratorPINFormatFault
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class MemberAlreadyExistsFault
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class MemberNotFoundFault
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class NotLicensedFault
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class ResourceNotAvailableFault
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class RoomAlreadyExistsFault
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/admin/v1_1", IsNullable=false)]
    public partial class RoomNotFoundFault
    {
    }
}
