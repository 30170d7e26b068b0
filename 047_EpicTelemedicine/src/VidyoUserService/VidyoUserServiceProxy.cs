// Proxy classes of the video portal's user SOAP service (the service contract VidyoPortalUserServicePortType.cs): the
// message contracts of every operation of the contract, the data contracts with the members Vidyo.PortalServices uses,
// the faults it declares, and the client.
// XmlSerializer format, document/literal, elements in http://portal.vidyo.com/user/v1_1.
#pragma warning disable 1591

namespace Epic.Telemedicine.VidyoUserService
{
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class logInRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public LogInRequest LogInRequest;

        public logInRequest1()
        {
        }

        public logInRequest1(LogInRequest LogInRequest)
        {
            this.LogInRequest = LogInRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class logInResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public LogInResponse LogInResponse;

        public logInResponse1()
        {
        }

        public logInResponse1(LogInResponse LogInResponse)
        {
            this.LogInResponse = LogInResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class linkEndpointRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public LinkEndpointRequest LinkEndpointRequest;

        public linkEndpointRequest1()
        {
        }

        public linkEndpointRequest1(LinkEndpointRequest LinkEndpointRequest)
        {
            this.LinkEndpointRequest = LinkEndpointRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class linkEndpointResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public LinkEndpointResponse LinkEndpointResponse;

        public linkEndpointResponse1()
        {
        }

        public linkEndpointResponse1(LinkEndpointResponse LinkEndpointResponse)
        {
            this.LinkEndpointResponse = LinkEndpointResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class logOutRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public LogOutRequest LogOutRequest;

        public logOutRequest1()
        {
        }

        public logOutRequest1(LogOutRequest LogOutRequest)
        {
            this.LogOutRequest = LogOutRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class logOutResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public LogOutResponse LogOutResponse;

        public logOutResponse1()
        {
        }

        public logOutResponse1(LogOutResponse LogOutResponse)
        {
            this.LogOutResponse = LogOutResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class myEndpointStatusRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public MyEndpointStatusRequest MyEndpointStatusRequest;

        public myEndpointStatusRequest1()
        {
        }

        public myEndpointStatusRequest1(MyEndpointStatusRequest MyEndpointStatusRequest)
        {
            this.MyEndpointStatusRequest = MyEndpointStatusRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class myEndpointStatusResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public MyEndpointStatusResponse MyEndpointStatusResponse;

        public myEndpointStatusResponse1()
        {
        }

        public myEndpointStatusResponse1(MyEndpointStatusResponse MyEndpointStatusResponse)
        {
            this.MyEndpointStatusResponse = MyEndpointStatusResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class searchMyContactsRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public SearchMyContactsRequest SearchMyContactsRequest;

        public searchMyContactsRequest1()
        {
        }

        public searchMyContactsRequest1(SearchMyContactsRequest SearchMyContactsRequest)
        {
            this.SearchMyContactsRequest = SearchMyContactsRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class searchMyContactsResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public SearchMyContactsResponse SearchMyContactsResponse;

        public searchMyContactsResponse1()
        {
        }

        public searchMyContactsResponse1(SearchMyContactsResponse SearchMyContactsResponse)
        {
            this.SearchMyContactsResponse = SearchMyContactsResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class addToMyContactsRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public AddToMyContactsRequest AddToMyContactsRequest;

        public addToMyContactsRequest1()
        {
        }

        public addToMyContactsRequest1(AddToMyContactsRequest AddToMyContactsRequest)
        {
            this.AddToMyContactsRequest = AddToMyContactsRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class addToMyContactsResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public AddToMyContactsResponse AddToMyContactsResponse;

        public addToMyContactsResponse1()
        {
        }

        public addToMyContactsResponse1(AddToMyContactsResponse AddToMyContactsResponse)
        {
            this.AddToMyContactsResponse = AddToMyContactsResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class removeFromMyContactsRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public RemoveFromMyContactsRequest RemoveFromMyContactsRequest;

        public removeFromMyContactsRequest1()
        {
        }

        public removeFromMyContactsRequest1(RemoveFromMyContactsRequest RemoveFromMyContactsRequest)
        {
            this.RemoveFromMyContactsRequest = RemoveFromMyContactsRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class removeFromMyContactsResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public RemoveFromMyContactsResponse RemoveFromMyContactsResponse;

        public removeFromMyContactsResponse1()
        {
        }

        public removeFromMyContactsResponse1(RemoveFromMyContactsResponse RemoveFromMyContactsResponse)
        {
            this.RemoveFromMyContactsResponse = RemoveFromMyContactsResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class searchRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public SearchRequest SearchRequest;

        public searchRequest1()
        {
        }

        public searchRequest1(SearchRequest SearchRequest)
        {
            this.SearchRequest = SearchRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class searchResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public SearchResponse SearchResponse;

        public searchResponse1()
        {
        }

        public searchResponse1(SearchResponse SearchResponse)
        {
            this.SearchResponse = SearchResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class searchByEntityIDRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public SearchByEntityIDRequest SearchByEntityIDRequest;

        public searchByEntityIDRequest1()
        {
        }

        public searchByEntityIDRequest1(SearchByEntityIDRequest SearchByEntityIDRequest)
        {
            this.SearchByEntityIDRequest = SearchByEntityIDRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class searchByEntityIDResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public SearchByEntityIDResponse SearchByEntityIDResponse;

        public searchByEntityIDResponse1()
        {
        }

        public searchByEntityIDResponse1(SearchByEntityIDResponse SearchByEntityIDResponse)
        {
            this.SearchByEntityIDResponse = SearchByEntityIDResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class searchByEmailRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public SearchByEmailRequest SearchByEmailRequest;

        public searchByEmailRequest1()
        {
        }

        public searchByEmailRequest1(SearchByEmailRequest SearchByEmailRequest)
        {
            this.SearchByEmailRequest = SearchByEmailRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class searchByEmailResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public SearchByEmailResponse SearchByEmailResponse;

        public searchByEmailResponse1()
        {
        }

        public searchByEmailResponse1(SearchByEmailResponse SearchByEmailResponse)
        {
            this.SearchByEmailResponse = SearchByEmailResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getEntityByEntityIDRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public GetEntityByEntityIDRequest GetEntityByEntityIDRequest;

        public getEntityByEntityIDRequest()
        {
        }

        public getEntityByEntityIDRequest(GetEntityByEntityIDRequest GetEntityByEntityIDRequest)
        {
            this.GetEntityByEntityIDRequest = GetEntityByEntityIDRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getEntityByEntityIDResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public GetEntityByEntityIDResponse GetEntityByEntityIDResponse;

        public getEntityByEntityIDResponse1()
        {
        }

        public getEntityByEntityIDResponse1(GetEntityByEntityIDResponse GetEntityByEntityIDResponse)
        {
            this.GetEntityByEntityIDResponse = GetEntityByEntityIDResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class inviteToConferenceRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
    internal class joinConferenceRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public JoinConferenceRequest JoinConferenceRequest;

        public joinConferenceRequest1()
        {
        }

        public joinConferenceRequest1(JoinConferenceRequest JoinConferenceRequest)
        {
            this.JoinConferenceRequest = JoinConferenceRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class joinConferenceResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public JoinConferenceResponse JoinConferenceResponse;

        public joinConferenceResponse1()
        {
        }

        public joinConferenceResponse1(JoinConferenceResponse JoinConferenceResponse)
        {
            this.JoinConferenceResponse = JoinConferenceResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class joinIPCConferenceRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public JoinIPCConferenceRequest JoinIPCConferenceRequest;

        public joinIPCConferenceRequest1()
        {
        }

        public joinIPCConferenceRequest1(JoinIPCConferenceRequest JoinIPCConferenceRequest)
        {
            this.JoinIPCConferenceRequest = JoinIPCConferenceRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class joinIPCConferenceResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public JoinIPCConferenceResponse JoinIPCConferenceResponse;

        public joinIPCConferenceResponse1()
        {
        }

        public joinIPCConferenceResponse1(JoinIPCConferenceResponse JoinIPCConferenceResponse)
        {
            this.JoinIPCConferenceResponse = JoinIPCConferenceResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class directCallRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public DirectCallRequest DirectCallRequest;

        public directCallRequest1()
        {
        }

        public directCallRequest1(DirectCallRequest DirectCallRequest)
        {
            this.DirectCallRequest = DirectCallRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class directCallResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public DirectCallResponse DirectCallResponse;

        public directCallResponse1()
        {
        }

        public directCallResponse1(DirectCallResponse DirectCallResponse)
        {
            this.DirectCallResponse = DirectCallResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getParticipantsRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
    internal class leaveConferenceRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
    internal class myAccountRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public MyAccountRequest MyAccountRequest;

        public myAccountRequest1()
        {
        }

        public myAccountRequest1(MyAccountRequest MyAccountRequest)
        {
            this.MyAccountRequest = MyAccountRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class myAccountResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public MyAccountResponse MyAccountResponse;

        public myAccountResponse1()
        {
        }

        public myAccountResponse1(MyAccountResponse MyAccountResponse)
        {
            this.MyAccountResponse = MyAccountResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class createRoomURLRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
    internal class createRoomRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public CreateRoomRequest CreateRoomRequest;

        public createRoomRequest1()
        {
        }

        public createRoomRequest1(CreateRoomRequest CreateRoomRequest)
        {
            this.CreateRoomRequest = CreateRoomRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class createRoomResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public CreateRoomResponse CreateRoomResponse;

        public createRoomResponse1()
        {
        }

        public createRoomResponse1(CreateRoomResponse CreateRoomResponse)
        {
            this.CreateRoomResponse = CreateRoomResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class deleteRoomRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
    internal class updatePasswordRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public UpdatePasswordRequest UpdatePasswordRequest;

        public updatePasswordRequest1()
        {
        }

        public updatePasswordRequest1(UpdatePasswordRequest UpdatePasswordRequest)
        {
            this.UpdatePasswordRequest = UpdatePasswordRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class updatePasswordResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public UpdatePasswordResponse UpdatePasswordResponse;

        public updatePasswordResponse1()
        {
        }

        public updatePasswordResponse1(UpdatePasswordResponse UpdatePasswordResponse)
        {
            this.UpdatePasswordResponse = UpdatePasswordResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class updateLanguageRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public UpdateLanguageRequest UpdateLanguageRequest;

        public updateLanguageRequest1()
        {
        }

        public updateLanguageRequest1(UpdateLanguageRequest UpdateLanguageRequest)
        {
            this.UpdateLanguageRequest = UpdateLanguageRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class updateLanguageResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public UpdateLanguageResponse UpdateLanguageResponse;

        public updateLanguageResponse1()
        {
        }

        public updateLanguageResponse1(UpdateLanguageResponse UpdateLanguageResponse)
        {
            this.UpdateLanguageResponse = UpdateLanguageResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class lockRoomRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public LockRoomRequest LockRoomRequest;

        public lockRoomRequest1()
        {
        }

        public lockRoomRequest1(LockRoomRequest LockRoomRequest)
        {
            this.LockRoomRequest = LockRoomRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class lockRoomResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public LockRoomResponse LockRoomResponse;

        public lockRoomResponse1()
        {
        }

        public lockRoomResponse1(LockRoomResponse LockRoomResponse)
        {
            this.LockRoomResponse = LockRoomResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class unlockRoomRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public UnlockRoomRequest UnlockRoomRequest;

        public unlockRoomRequest1()
        {
        }

        public unlockRoomRequest1(UnlockRoomRequest UnlockRoomRequest)
        {
            this.UnlockRoomRequest = UnlockRoomRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class unlockRoomResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public UnlockRoomResponse UnlockRoomResponse;

        public unlockRoomResponse1()
        {
        }

        public unlockRoomResponse1(UnlockRoomResponse UnlockRoomResponse)
        {
            this.UnlockRoomResponse = UnlockRoomResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class setMemberModeRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public SetMemberModeRequest SetMemberModeRequest;

        public setMemberModeRequest1()
        {
        }

        public setMemberModeRequest1(SetMemberModeRequest SetMemberModeRequest)
        {
            this.SetMemberModeRequest = SetMemberModeRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class setMemberModeResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public SetMemberModeResponse SetMemberModeResponse;

        public setMemberModeResponse1()
        {
        }

        public setMemberModeResponse1(SetMemberModeResponse SetMemberModeResponse)
        {
            this.SetMemberModeResponse = SetMemberModeResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getRecordingProfilesRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public GetRecordingProfilesRequest GetRecordingProfilesRequest;

        public getRecordingProfilesRequest1()
        {
        }

        public getRecordingProfilesRequest1(GetRecordingProfilesRequest GetRecordingProfilesRequest)
        {
            this.GetRecordingProfilesRequest = GetRecordingProfilesRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getRecordingProfilesResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
    internal class getPortalVersionRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public GetPortalVersionRequest GetPortalVersionRequest;

        public getPortalVersionRequest1()
        {
        }

        public getPortalVersionRequest1(GetPortalVersionRequest GetPortalVersionRequest)
        {
            this.GetPortalVersionRequest = GetPortalVersionRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getPortalVersionResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
    internal class pauseRecordingRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
    internal class createWebcastURLRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
    internal class createWebcastPINRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
    internal class removeWebcastURLRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
    internal class removeWebcastPINRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
    internal class getWebcastURLRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
    internal class getUserNameRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public GetUserNameRequest GetUserNameRequest;

        public getUserNameRequest1()
        {
        }

        public getUserNameRequest1(GetUserNameRequest GetUserNameRequest)
        {
            this.GetUserNameRequest = GetUserNameRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getUserNameResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public GetUserNameResponse GetUserNameResponse;

        public getUserNameResponse1()
        {
        }

        public getUserNameResponse1(GetUserNameResponse GetUserNameResponse)
        {
            this.GetUserNameResponse = GetUserNameResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getEntityByRoomKeyRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public GetEntityByRoomKeyRequest GetEntityByRoomKeyRequest;

        public getEntityByRoomKeyRequest1()
        {
        }

        public getEntityByRoomKeyRequest1(GetEntityByRoomKeyRequest GetEntityByRoomKeyRequest)
        {
            this.GetEntityByRoomKeyRequest = GetEntityByRoomKeyRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getEntityByRoomKeyResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public GetEntityByRoomKeyResponse GetEntityByRoomKeyResponse;

        public getEntityByRoomKeyResponse1()
        {
        }

        public getEntityByRoomKeyResponse1(GetEntityByRoomKeyResponse GetEntityByRoomKeyResponse)
        {
            this.GetEntityByRoomKeyResponse = GetEntityByRoomKeyResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getInviteContentRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public GetInviteContentRequest GetInviteContentRequest;

        public getInviteContentRequest1()
        {
        }

        public getInviteContentRequest1(GetInviteContentRequest GetInviteContentRequest)
        {
            this.GetInviteContentRequest = GetInviteContentRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getInviteContentResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public GetInviteContentResponse GetInviteContentResponse;

        public getInviteContentResponse1()
        {
        }

        public getInviteContentResponse1(GetInviteContentResponse GetInviteContentResponse)
        {
            this.GetInviteContentResponse = GetInviteContentResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class getRoomProfilesRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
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
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public CreateModeratorPINResponse CreateModeratorPINResponse;

        public createModeratorPINResponse1()
        {
        }

        public createModeratorPINResponse1(CreateModeratorPINResponse CreateModeratorPINResponse)
        {
            this.CreateModeratorPINResponse = CreateModeratorPINResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class removeModeratorPINRequest1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public RemoveModeratorPINRequest RemoveModeratorPINRequest;

        public removeModeratorPINRequest1()
        {
        }

        public removeModeratorPINRequest1(RemoveModeratorPINRequest RemoveModeratorPINRequest)
        {
            this.RemoveModeratorPINRequest = RemoveModeratorPINRequest;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class removeModeratorPINResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://portal.vidyo.com/user/v1_1", Order=0)]
        public RemoveModeratorPINResponse RemoveModeratorPINResponse;

        public removeModeratorPINResponse1()
        {
        }

        public removeModeratorPINResponse1(RemoveModeratorPINResponse RemoveModeratorPINResponse)
        {
            this.RemoveModeratorPINResponse = RemoveModeratorPINResponse;
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class LogInRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class LogInResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class LinkEndpointRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class LinkEndpointResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class LogOutRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class LogOutResponse
    {
        public OK OK { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class MyEndpointStatusRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class MyEndpointStatusResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class SearchMyContactsRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class SearchMyContactsResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class AddToMyContactsRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class AddToMyContactsResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class RemoveFromMyContactsRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class RemoveFromMyContactsResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class SearchRequest
    {
        public Filter Filter { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class SearchResponse
    {
        public int total { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Entity")]
        public Entity[] Entity { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class SearchByEntityIDRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class SearchByEntityIDResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class SearchByEmailRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class SearchByEmailResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class GetEntityByEntityIDRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class GetEntityByEntityIDResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class InviteToConferenceRequest
    {
        public string conferenceID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("entityID", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("invite", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class InviteToConferenceResponse
    {
        public OK OK { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class JoinConferenceRequest
    {
        public string conferenceID { get; set; }
        public string PIN { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class JoinConferenceResponse
    {
        public OK OK { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class JoinIPCConferenceRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class JoinIPCConferenceResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class DirectCallRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class DirectCallResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class GetParticipantsRequest
    {
        public string conferenceID { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class GetParticipantsResponse
    {
        public int total { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Entity")]
        public Entity[] Entity { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class LeaveConferenceRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class LeaveConferenceResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class MuteAudioRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class MuteAudioResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class UnmuteAudioRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class UnmuteAudioResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class StartVideoRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class StartVideoResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class StopVideoRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class StopVideoResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class MyAccountRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class MyAccountResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class CreateRoomURLRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class CreateRoomURLResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class RemoveRoomURLRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class RemoveRoomURLResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class CreateRoomPINRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class CreateRoomPINResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class RemoveRoomPINRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class RemoveRoomPINResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class CreateRoomRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class CreateRoomResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class DeleteRoomRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class DeleteRoomResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class UpdatePasswordRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class UpdatePasswordResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class UpdateLanguageRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class UpdateLanguageResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class LockRoomRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class LockRoomResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class UnlockRoomRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class UnlockRoomResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class SetMemberModeRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class SetMemberModeResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class GetRecordingProfilesRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class GetRecordingProfilesResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class StartRecordingRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class StartRecordingResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class GetPortalVersionRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class GetPortalVersionResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class PauseRecordingRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class PauseRecordingResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class ResumeRecordingRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class ResumeRecordingResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class StopRecordingRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class StopRecordingResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class CreateWebcastURLRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class CreateWebcastURLResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class CreateWebcastPINRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class CreateWebcastPINResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class RemoveWebcastURLRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class RemoveWebcastURLResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class RemoveWebcastPINRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class RemoveWebcastPINResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class GetWebcastURLRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class GetWebcastURLResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class GetUserNameRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class GetUserNameResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class GetEntityByRoomKeyRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class GetEntityByRoomKeyResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class GetInviteContentRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class GetInviteContentResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class GetRoomProfilesRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class GetRoomProfilesResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class GetRoomProfileRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class GetRoomProfileResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class SetRoomProfileRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class SetRoomProfileResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class RemoveRoomProfileRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class RemoveRoomProfileResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class CreateModeratorPINRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class CreateModeratorPINResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class RemoveModeratorPINRequest
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class RemoveModeratorPINResponse
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class AccessRestrictedFault
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class ConferenceLockedFault
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class ControlMeetingFault
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class GeneralFault
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class InvalidArgumentFault
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class InvalidModeratorPINFormatFault
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class NotLicensedFault
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class ResourceNotAvailableFault
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class SeatLicenseExpiredFault
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://portal.vidyo.com/user/v1_1", IsNullable=false)]
    public partial class WrongPINFault
    {
    }

    internal class VidyoPortalUserServicePortTypeClient : System.ServiceModel.ClientBase<VidyoPortalUserServicePortType>, VidyoPortalUserServicePortType
    {
        public VidyoPortalUserServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public logInResponse1 logIn(logInRequest1 request)
        {
            return base.Channel.logIn(request);
        }

        public System.Threading.Tasks.Task<logInResponse1> logInAsync(logInRequest1 request)
        {
            return base.Channel.logInAsync(request);
        }

        public linkEndpointResponse1 linkEndpoint(linkEndpointRequest1 request)
        {
            return base.Channel.linkEndpoint(request);
        }

        public System.Threading.Tasks.Task<linkEndpointResponse1> linkEndpointAsync(linkEndpointRequest1 request)
        {
            return base.Channel.linkEndpointAsync(request);
        }

        public logOutResponse1 logOut(logOutRequest1 request)
        {
            return base.Channel.logOut(request);
        }

        public System.Threading.Tasks.Task<logOutResponse1> logOutAsync(logOutRequest1 request)
        {
            return base.Channel.logOutAsync(request);
        }

        public myEndpointStatusResponse1 myEndpointStatus(myEndpointStatusRequest1 request)
        {
            return base.Channel.myEndpointStatus(request);
        }

        public System.Threading.Tasks.Task<myEndpointStatusResponse1> myEndpointStatusAsync(myEndpointStatusRequest1 request)
        {
            return base.Channel.myEndpointStatusAsync(request);
        }

        public searchMyContactsResponse1 searchMyContacts(searchMyContactsRequest1 request)
        {
            return base.Channel.searchMyContacts(request);
        }

        public System.Threading.Tasks.Task<searchMyContactsResponse1> searchMyContactsAsync(searchMyContactsRequest1 request)
        {
            return base.Channel.searchMyContactsAsync(request);
        }

        public addToMyContactsResponse1 addToMyContacts(addToMyContactsRequest1 request)
        {
            return base.Channel.addToMyContacts(request);
        }

        public System.Threading.Tasks.Task<addToMyContactsResponse1> addToMyContactsAsync(addToMyContactsRequest1 request)
        {
            return base.Channel.addToMyContactsAsync(request);
        }

        public removeFromMyContactsResponse1 removeFromMyContacts(removeFromMyContactsRequest1 request)
        {
            return base.Channel.removeFromMyContacts(request);
        }

        public System.Threading.Tasks.Task<removeFromMyContactsResponse1> removeFromMyContactsAsync(removeFromMyContactsRequest1 request)
        {
            return base.Channel.removeFromMyContactsAsync(request);
        }

        public searchResponse1 search(searchRequest1 request)
        {
            return base.Channel.search(request);
        }

        public System.Threading.Tasks.Task<searchResponse1> searchAsync(searchRequest1 request)
        {
            return base.Channel.searchAsync(request);
        }

        public searchByEntityIDResponse1 searchByEntityID(searchByEntityIDRequest1 request)
        {
            return base.Channel.searchByEntityID(request);
        }

        public System.Threading.Tasks.Task<searchByEntityIDResponse1> searchByEntityIDAsync(searchByEntityIDRequest1 request)
        {
            return base.Channel.searchByEntityIDAsync(request);
        }

        public searchByEmailResponse1 searchByEmail(searchByEmailRequest1 request)
        {
            return base.Channel.searchByEmail(request);
        }

        public System.Threading.Tasks.Task<searchByEmailResponse1> searchByEmailAsync(searchByEmailRequest1 request)
        {
            return base.Channel.searchByEmailAsync(request);
        }

        public getEntityByEntityIDResponse1 getEntityByEntityID(getEntityByEntityIDRequest request)
        {
            return base.Channel.getEntityByEntityID(request);
        }

        public System.Threading.Tasks.Task<getEntityByEntityIDResponse1> getEntityByEntityIDAsync(getEntityByEntityIDRequest request)
        {
            return base.Channel.getEntityByEntityIDAsync(request);
        }

        public inviteToConferenceResponse1 inviteToConference(inviteToConferenceRequest1 request)
        {
            return base.Channel.inviteToConference(request);
        }

        public System.Threading.Tasks.Task<inviteToConferenceResponse1> inviteToConferenceAsync(inviteToConferenceRequest1 request)
        {
            return base.Channel.inviteToConferenceAsync(request);
        }

        public joinConferenceResponse1 joinConference(joinConferenceRequest1 request)
        {
            return base.Channel.joinConference(request);
        }

        public System.Threading.Tasks.Task<joinConferenceResponse1> joinConferenceAsync(joinConferenceRequest1 request)
        {
            return base.Channel.joinConferenceAsync(request);
        }

        public joinIPCConferenceResponse1 joinIPCConference(joinIPCConferenceRequest1 request)
        {
            return base.Channel.joinIPCConference(request);
        }

        public System.Threading.Tasks.Task<joinIPCConferenceResponse1> joinIPCConferenceAsync(joinIPCConferenceRequest1 request)
        {
            return base.Channel.joinIPCConferenceAsync(request);
        }

        public directCallResponse1 directCall(directCallRequest1 request)
        {
            return base.Channel.directCall(request);
        }

        public System.Threading.Tasks.Task<directCallResponse1> directCallAsync(directCallRequest1 request)
        {
            return base.Channel.directCallAsync(request);
        }

        public getParticipantsResponse1 getParticipants(getParticipantsRequest1 request)
        {
            return base.Channel.getParticipants(request);
        }

        public System.Threading.Tasks.Task<getParticipantsResponse1> getParticipantsAsync(getParticipantsRequest1 request)
        {
            return base.Channel.getParticipantsAsync(request);
        }

        public leaveConferenceResponse1 leaveConference(leaveConferenceRequest1 request)
        {
            return base.Channel.leaveConference(request);
        }

        public System.Threading.Tasks.Task<leaveConferenceResponse1> leaveConferenceAsync(leaveConferenceRequest1 request)
        {
            return base.Channel.leaveConferenceAsync(request);
        }

        public muteAudioResponse1 muteAudio(muteAudioRequest1 request)
        {
            return base.Channel.muteAudio(request);
        }

        public System.Threading.Tasks.Task<muteAudioResponse1> muteAudioAsync(muteAudioRequest1 request)
        {
            return base.Channel.muteAudioAsync(request);
        }

        public unmuteAudioResponse1 unmuteAudio(unmuteAudioRequest1 request)
        {
            return base.Channel.unmuteAudio(request);
        }

        public System.Threading.Tasks.Task<unmuteAudioResponse1> unmuteAudioAsync(unmuteAudioRequest1 request)
        {
            return base.Channel.unmuteAudioAsync(request);
        }

        public startVideoResponse1 startVideo(startVideoRequest1 request)
        {
            return base.Channel.startVideo(request);
        }

        public System.Threading.Tasks.Task<startVideoResponse1> startVideoAsync(startVideoRequest1 request)
        {
            return base.Channel.startVideoAsync(request);
        }

        public stopVideoResponse1 stopVideo(stopVideoRequest1 request)
        {
            return base.Channel.stopVideo(request);
        }

        public System.Threading.Tasks.Task<stopVideoResponse1> stopVideoAsync(stopVideoRequest1 request)
        {
            return base.Channel.stopVideoAsync(request);
        }

        public myAccountResponse1 myAccount(myAccountRequest1 request)
        {
            return base.Channel.myAccount(request);
        }

        public System.Threading.Tasks.Task<myAccountResponse1> myAccountAsync(myAccountRequest1 request)
        {
            return base.Channel.myAccountAsync(request);
        }

        public createRoomURLResponse1 createRoomURL(createRoomURLRequest1 request)
        {
            return base.Channel.createRoomURL(request);
        }

        public System.Threading.Tasks.Task<createRoomURLResponse1> createRoomURLAsync(createRoomURLRequest1 request)
        {
            return base.Channel.createRoomURLAsync(request);
        }

        public removeRoomURLResponse1 removeRoomURL(removeRoomURLRequest1 request)
        {
            return base.Channel.removeRoomURL(request);
        }

        public System.Threading.Tasks.Task<removeRoomURLResponse1> removeRoomURLAsync(removeRoomURLRequest1 request)
        {
            return base.Channel.removeRoomURLAsync(request);
        }

        public createRoomPINResponse1 createRoomPIN(createRoomPINRequest1 request)
        {
            return base.Channel.createRoomPIN(request);
        }

        public System.Threading.Tasks.Task<createRoomPINResponse1> createRoomPINAsync(createRoomPINRequest1 request)
        {
            return base.Channel.createRoomPINAsync(request);
        }

        public removeRoomPINResponse1 removeRoomPIN(removeRoomPINRequest1 request)
        {
            return base.Channel.removeRoomPIN(request);
        }

        public System.Threading.Tasks.Task<removeRoomPINResponse1> removeRoomPINAsync(removeRoomPINRequest1 request)
        {
            return base.Channel.removeRoomPINAsync(request);
        }

        public createRoomResponse1 createRoom(createRoomRequest1 request)
        {
            return base.Channel.createRoom(request);
        }

        public System.Threading.Tasks.Task<createRoomResponse1> createRoomAsync(createRoomRequest1 request)
        {
            return base.Channel.createRoomAsync(request);
        }

        public deleteRoomResponse1 deleteRoom(deleteRoomRequest1 request)
        {
            return base.Channel.deleteRoom(request);
        }

        public System.Threading.Tasks.Task<deleteRoomResponse1> deleteRoomAsync(deleteRoomRequest1 request)
        {
            return base.Channel.deleteRoomAsync(request);
        }

        public updatePasswordResponse1 updatePassword(updatePasswordRequest1 request)
        {
            return base.Channel.updatePassword(request);
        }

        public System.Threading.Tasks.Task<updatePasswordResponse1> updatePasswordAsync(updatePasswordRequest1 request)
        {
            return base.Channel.updatePasswordAsync(request);
        }

        public updateLanguageResponse1 updateLanguage(updateLanguageRequest1 request)
        {
            return base.Channel.updateLanguage(request);
        }

        public System.Threading.Tasks.Task<updateLanguageResponse1> updateLanguageAsync(updateLanguageRequest1 request)
        {
            return base.Channel.updateLanguageAsync(request);
        }

        public lockRoomResponse1 lockRoom(lockRoomRequest1 request)
        {
            return base.Channel.lockRoom(request);
        }

        public System.Threading.Tasks.Task<lockRoomResponse1> lockRoomAsync(lockRoomRequest1 request)
        {
            return base.Channel.lockRoomAsync(request);
        }

        public unlockRoomResponse1 unlockRoom(unlockRoomRequest1 request)
        {
            return base.Channel.unlockRoom(request);
        }

        public System.Threading.Tasks.Task<unlockRoomResponse1> unlockRoomAsync(unlockRoomRequest1 request)
        {
            return base.Channel.unlockRoomAsync(request);
        }

        public setMemberModeResponse1 setMemberMode(setMemberModeRequest1 request)
        {
            return base.Channel.setMemberMode(request);
        }

        public System.Threading.Tasks.Task<setMemberModeResponse1> setMemberModeAsync(setMemberModeRequest1 request)
        {
            return base.Channel.setMemberModeAsync(request);
        }

        public getRecordingProfilesResponse1 getRecordingProfiles(getRecordingProfilesRequest1 request)
        {
            return base.Channel.getRecordingProfiles(request);
        }

        public System.Threading.Tasks.Task<getRecordingProfilesResponse1> getRecordingProfilesAsync(getRecordingProfilesRequest1 request)
        {
            return base.Channel.getRecordingProfilesAsync(request);
        }

        public startRecordingResponse1 startRecording(startRecordingRequest1 request)
        {
            return base.Channel.startRecording(request);
        }

        public System.Threading.Tasks.Task<startRecordingResponse1> startRecordingAsync(startRecordingRequest1 request)
        {
            return base.Channel.startRecordingAsync(request);
        }

        public getPortalVersionResponse1 getPortalVersion(getPortalVersionRequest1 request)
        {
            return base.Channel.getPortalVersion(request);
        }

        public System.Threading.Tasks.Task<getPortalVersionResponse1> getPortalVersionAsync(getPortalVersionRequest1 request)
        {
            return base.Channel.getPortalVersionAsync(request);
        }

        public pauseRecordingResponse1 pauseRecording(pauseRecordingRequest1 request)
        {
            return base.Channel.pauseRecording(request);
        }

        public System.Threading.Tasks.Task<pauseRecordingResponse1> pauseRecordingAsync(pauseRecordingRequest1 request)
        {
            return base.Channel.pauseRecordingAsync(request);
        }

        public resumeRecordingResponse1 resumeRecording(resumeRecordingRequest1 request)
        {
            return base.Channel.resumeRecording(request);
        }

        public System.Threading.Tasks.Task<resumeRecordingResponse1> resumeRecordingAsync(resumeRecordingRequest1 request)
        {
            return base.Channel.resumeRecordingAsync(request);
        }

        public stopRecordingResponse1 stopRecording(stopRecordingRequest1 request)
        {
            return base.Channel.stopRecording(request);
        }

        public System.Threading.Tasks.Task<stopRecordingResponse1> stopRecordingAsync(stopRecordingRequest1 request)
        {
            return base.Channel.stopRecordingAsync(request);
        }

        public createWebcastURLResponse1 createWebcastURL(createWebcastURLRequest1 request)
        {
            return base.Channel.createWebcastURL(request);
        }

        public System.Threading.Tasks.Task<createWebcastURLResponse1> createWebcastURLAsync(createWebcastURLRequest1 request)
        {
            return base.Channel.createWebcastURLAsync(request);
        }

        public createWebcastPINResponse1 createWebcastPIN(createWebcastPINRequest1 request)
        {
            return base.Channel.createWebcastPIN(request);
        }

        public System.Threading.Tasks.Task<createWebcastPINResponse1> createWebcastPINAsync(createWebcastPINRequest1 request)
        {
            return base.Channel.createWebcastPINAsync(request);
        }

        public removeWebcastURLResponse1 removeWebcastURL(removeWebcastURLRequest1 request)
        {
            return base.Channel.removeWebcastURL(request);
        }

        public System.Threading.Tasks.Task<removeWebcastURLResponse1> removeWebcastURLAsync(removeWebcastURLRequest1 request)
        {
            return base.Channel.removeWebcastURLAsync(request);
        }

        public removeWebcastPINResponse1 removeWebcastPIN(removeWebcastPINRequest1 request)
        {
            return base.Channel.removeWebcastPIN(request);
        }

        public System.Threading.Tasks.Task<removeWebcastPINResponse1> removeWebcastPINAsync(removeWebcastPINRequest1 request)
        {
            return base.Channel.removeWebcastPINAsync(request);
        }

        public getWebcastURLResponse1 getWebcastURL(getWebcastURLRequest1 request)
        {
            return base.Channel.getWebcastURL(request);
        }

        public System.Threading.Tasks.Task<getWebcastURLResponse1> getWebcastURLAsync(getWebcastURLRequest1 request)
        {
            return base.Channel.getWebcastURLAsync(request);
        }

        public getUserNameResponse1 getUserName(getUserNameRequest1 request)
        {
            return base.Channel.getUserName(request);
        }

        public System.Threading.Tasks.Task<getUserNameResponse1> getUserNameAsync(getUserNameRequest1 request)
        {
            return base.Channel.getUserNameAsync(request);
        }

        public getEntityByRoomKeyResponse1 getEntityByRoomKey(getEntityByRoomKeyRequest1 request)
        {
            return base.Channel.getEntityByRoomKey(request);
        }

        public System.Threading.Tasks.Task<getEntityByRoomKeyResponse1> getEntityByRoomKeyAsync(getEntityByRoomKeyRequest1 request)
        {
            return base.Channel.getEntityByRoomKeyAsync(request);
        }

        public getInviteContentResponse1 getInviteContent(getInviteContentRequest1 request)
        {
            return base.Channel.getInviteContent(request);
        }

        public System.Threading.Tasks.Task<getInviteContentResponse1> getInviteContentAsync(getInviteContentRequest1 request)
        {
            return base.Channel.getInviteContentAsync(request);
        }

        public getRoomProfilesResponse1 getRoomProfiles(getRoomProfilesRequest request)
        {
            return base.Channel.getRoomProfiles(request);
        }

        public System.Threading.Tasks.Task<getRoomProfilesResponse1> getRoomProfilesAsync(getRoomProfilesRequest request)
        {
            return base.Channel.getRoomProfilesAsync(request);
        }

        public getRoomProfileResponse1 getRoomProfile(getRoomProfileRequest1 request)
        {
            return base.Channel.getRoomProfile(request);
        }

        public System.Threading.Tasks.Task<getRoomProfileResponse1> getRoomProfileAsync(getRoomProfileRequest1 request)
        {
            return base.Channel.getRoomProfileAsync(request);
        }

        public setRoomProfileResponse1 setRoomProfile(setRoomProfileRequest1 request)
        {
            return base.Channel.setRoomProfile(request);
        }

        public System.Threading.Tasks.Task<setRoomProfileResponse1> setRoomProfileAsync(setRoomProfileRequest1 request)
        {
            return base.Channel.setRoomProfileAsync(request);
        }

        public removeRoomProfileResponse1 removeRoomProfile(removeRoomProfileRequest1 request)
        {
            return base.Channel.removeRoomProfile(request);
        }

        public System.Threading.Tasks.Task<removeRoomProfileResponse1> removeRoomProfileAsync(removeRoomProfileRequest1 request)
        {
            return base.Channel.removeRoomProfileAsync(request);
        }

        public createModeratorPINResponse1 createModeratorPIN(createModeratorPINRequest1 request)
        {
            return base.Channel.createModeratorPIN(request);
        }

        public System.Threading.Tasks.Task<createModeratorPINResponse1> createModeratorPINAsync(createModeratorPINRequest1 request)
        {
            return base.Channel.createModeratorPINAsync(request);
        }

        public removeModeratorPINResponse1 removeModeratorPIN(removeModeratorPINRequest1 request)
        {
            return base.Channel.removeModeratorPIN(request);
        }

        public System.Threading.Tasks.Task<removeModeratorPINResponse1> removeModeratorPINAsync(removeModeratorPINRequest1 request)
        {
            return base.Channel.removeModeratorPINAsync(request);
        }
    }
}
