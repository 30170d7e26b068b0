/*
 * Exposes telemedicine operations by turning each local request into a same-named request in the
 * Communication namespace, executing it, and mapping the result into a local response type. Most
 * methods copy the remote Error and return early when it is set, which leaves the other response
 * fields at their defaults. Initialize, InitializeTest and SetConnectionStatus go further: after
 * the session call they branch on the returned device's camera type and connect or hang up through
 * PortalServices and the Vidyo Services class. When connecting fails, Initialize calls
 * SetConnectionStatus with a Hangup status to close the session. The overloads without an
 * InterconnectContext pass null, and the class holds no state, so calls do not depend on each
 * other.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using DorroRio;
using DorroRio.Context;
using Epic.ServiceModel;
using Epic.Telemedicine.Communication;
using Epic.Telemedicine.Vidyo;

namespace Epic.Telemedicine
{
    public class Services
    {
        /// <summary>
        /// Forwards the CSN to the remote visit-status request and copies its Error. Exists and
        /// IsActive are copied only when Error is null, so after a failure both read false.
        /// </summary>
        public GetVisitStatusResponse GetVisitStatus(GetVisitStatusRequest request)
        {
            GetVisitStatusResponse response = new GetVisitStatusResponse();

            Epic.Telemedicine.Communication.GetVisitStatusResponse res =
                new Epic.Telemedicine.Communication.GetVisitStatusRequest()
                {
                    CSN = request.CSN
                }.Execute();

            response.Error = res.Error;

            // if there was an error, just return. Nothing good can happen after this point.
            if (res.Error != null)
                return response;

            response.Exists = res.Exists;
            response.IsActive = res.IsActive;

            return response;
        }

        /// <summary>
        /// Clear all Local Video Visit info from PatientEngagement
        /// </summary>
        public ClearLocalLVVResponse ClearLocalLVV(ClearLocalLVVRequest request)
        {
            // Sends CSN and xorgID unchanged. Success is copied only when the remote call returns
            // no Error; otherwise it stays false.
            ClearLocalLVVResponse response = new ClearLocalLVVResponse();

            Epic.Telemedicine.Communication.ClearLocalLVVResponse res =
                new Epic.Telemedicine.Communication.ClearLocalLVVRequest()
                {
                    CSN = request.CSN,
                    xorgID = request.xorgID
                }.Execute();

            response.Error = res.Error;

            // if there was an error, just return. Nothing good can happen after this point.
            if (res.Error != null)
                return response;

            response.Success = res.Success;

            return response;
        }

        /// <summary>
        /// Takes no input, and this method sets no values on the remote request. After the error
        /// check it copies the phone number, the email address and the four show/check flags.
        /// IsPushNotificationEnabled is never copied, so it reads false.
        /// </summary>
        public GetNotificationOptionsResponse GetNotificationOptions()
        {
            GetNotificationOptionsResponse response = new GetNotificationOptionsResponse();

            Epic.Telemedicine.Communication.GetNotificationOptionsRequest req = new Epic.Telemedicine.Communication.GetNotificationOptionsRequest();

            Epic.Telemedicine.Communication.GetNotificationOptionsResponse res = req.Execute();


            response.Error = res.Error;

            // if there was an error, just return. Nothing good can happen after this point.
            if (res.Error != null)
                return response;

			// assign those values to the respective properties of the local variable
			response.PhoneNumber = res.PhoneNumber;
            response.CheckEmailOption = res.CheckEmailOption;
            response.CheckSMSOption = res.CheckSMSOption;
            response.ShowSMSOption = res.ShowSMSOption;
            response.ShowEmailOption = res.ShowEmailOption;
            response.EmailAddress = res.EmailAddress;
            return response;
        }

        /// <summary>
        /// Convenience overload that runs the full initialization with a null InterconnectContext.
        /// </summary>
        public InitializeResponse Initialize(InitializeRequest request)
        {
            return Initialize(request, null);
        }
        /// <summary>
        /// Starts a video visit session, then connects the device that the session returns. The
        /// session call must come first, because it supplies the device, conference ID, telemed
        /// user and visit key that every later step needs. Each failure sets Error and either
        /// returns at once or falls through to the final return. A failed connection also ends the
        /// session through SetConnectionStatus with a Hangup status.
        /// </summary>
        public InitializeResponse Initialize(InitializeRequest request, InterconnectContext icContext)
        {
            InitializeResponse response = new InitializeResponse();
            // Status stays 0 on the early error returns below; only the success paths set
            // CallStatus.Success.
            response.Status = 0;

            // Set up and execute the request to Session Service to initialize the session
            InitializeSessionResponse sessionResponse = new Epic.Telemedicine.Communication.InitializeSessionRequest()
            {
                PatientID = request.PatientID,
                PatientIDType = request.PatientIDType,
                Dat = request.Dat,
                Csn = request.Csn,
                UserRole = request.UserRole.ToString("d"),
                UserID = "",
                UserIDType = IDTypes.External.ToString(),
                Context = (int)request.Context,
                MyChartAccountID = request.MyChartAccountID,
                MyChartAccountIDType = request.MyChartAccountIDType,
                SessionID = request.SessionID,
                SessionToken = request.SessionToken,
                IsProxyForHardEndpoint = request.IsProxyForHardEndpoint,
                ProxyDeviceID = request.ProxyDeviceID
            }.Execute(icContext);

            // if there was an error, just return. Nothing good can happen after this point.
            if (sessionResponse.Error != null)
            {
                // Only the session Error is set on this return; every other field keeps its
                // default.
                response.Error = sessionResponse.Error;
                return response;
            }
            else if (!sessionResponse.CanJoinVideoVisit && (request.Context != ClientContext.MyChart))
            {
                // Reached only when the visit cannot be joined and the context is not
                // ClientContext.MyChart. A MyChart context with CanJoinVideoVisit false falls
                // through, and for the Vidyo camera type it later connects with IsTestMode true.
                response.CanJoinVideoVisit = sessionResponse.CanJoinVideoVisit;
                // The session's reason is cast directly to CannotJoinVideoVisitReason, so its
                // underlying values must line up with the session service's.
                response.CannotJoinReason = (CannotJoinVideoVisitReason)sessionResponse.CannotJoinReason;
                response.Error = TelemedUtils.CreateError(ErrorType.AppointmentNotAvailableToJoin);
                return response;
            }

            // Every branch below reads the device, so a missing device ends the call here with
            // DeviceNotFound.
            if (sessionResponse.Device == null)
            {
                response.Error = TelemedUtils.CreateError(ErrorType.DeviceNotFound);
                return response;
            }

            // determine the type of device and then set up and make the connection request
            Epic.Telemedicine.Model.Device device = sessionResponse.Device;
            // The branches are tested in order: camera type Vidyo, then camera type HardEndpoint,
            // then SpecialType ScreeningQuestionnaire. The special type therefore counts only for
            // a device whose camera type is neither of the first two.
            if (device.CameraType == (int)DeviceCameraTypes.Vidyo)
            {
                // The portal wrapper carries the device and the test-mode flag into both the
                // hangup and the connect calls below.
                PortalServices portalVidyo = new PortalServices();
                portalVidyo.Device = device;
                if (request.UserRole == UserRole.MyChart && sessionResponse.CanJoinVideoVisit)
                {
                    // If user is a patient, then check if the visit is currently active and if there is another patients
                    // hung up - test mode isn't explicit so if the patient refreshes the page they will hang
                    // themselves up but test mode isn't explicitly turned on at this point.
                    // - if doctor starts the call then a second hangup is done as explicit for that session meaning the 
                    //   patient will then be able to obtain streaming status like normal.
                    portalVidyo.IsTestMode = true;
                    // The result of this hangup is ignored, so a failed hangup does not stop the
                    // connect that follows.
                    new Vidyo.Services().HangupImplicit(portalVidyo,
                                                        device.ConferenceID, 
                                                        sessionResponse.TelemedUserID,  
                                                        TelemedUtils.UserRoleToUserIDType(request.UserRole));
                }
                // Example: CanJoinVideoVisit true gives IsTestMode false for the real call.
                // CanJoinVideoVisit false, which only a MyChart context reaches here, gives true.
                portalVidyo.IsTestMode = !sessionResponse.CanJoinVideoVisit;

                // Replaces the whole response with the Connect result, so the Status of 0 set
                // above is discarded. Fields this branch does not overwrite, such as Vendor and
                // TelemedUserID, keep the values Connect set.
                response = new Vidyo.Services().Connect(portalVidyo,
                                                        sessionResponse.TelemedUserID, sessionResponse.TelemedDisplayName,
                                                        device.ConferenceID , TelemedUtils.UserRoleToUserIDType(request.UserRole), false);
                // Connect's Error stays on the response. The hangup below only closes the session,
                // and its own result is not returned.
                if (response.Error != null)
                {
                    // Something happened during the connect. End this session with a hangup in metadata
                    SetConnectionStatusRequest hangupReq = new SetConnectionStatusRequest()
                    {
                        PatientID = request.PatientID,
                        PatientIDType = request.PatientIDType,
                        Dat = request.Dat,
                        Csn = request.Csn,
                        MyChartAccountID = request.MyChartAccountID,
                        MyChartAccountIDType = request.MyChartAccountIDType,
                        UserRole = request.UserRole,
                        ConnectionStatus = ConnectionStatus.Hangup,
                        Context = request.Context,
                        VideoVisitKey = sessionResponse.VideoVisitKey,
                        SessionID = request.SessionID,
                        IsProxyForHardEndpoint = request.IsProxyForHardEndpoint,
                        ProxyDeviceID = request.ProxyDeviceID
                    };

                    // Re-enters this class's SetConnectionStatus with the same
                    // InterconnectContext. IsTestMode is left false on the request, so the hangup
                    // there runs outside test mode even if this connect used test mode.
                    SetConnectionStatus(hangupReq, icContext);
                }
                else
                {
                    //if no errors, set metadata                
                    response.CanJoinVideoVisit = sessionResponse.CanJoinVideoVisit;
                    // The hard-endpoint and screening success blocks fill the same nine session
                    // fields plus Status, so a new field must be added to all three blocks.
                    response.Status = (int)CallStatus.Success; // Call was made successfully.
                    response.VideoVisitKey = sessionResponse.VideoVisitKey;
                    response.StreamingStatus = sessionResponse.StreamingStatus;
                    response.CannotJoinReason = (CannotJoinVideoVisitReason)sessionResponse.CannotJoinReason;
                    response.Provider = sessionResponse.Provider;
                    response.IsOnDemand = sessionResponse.IsOnDemand;
                    response.CanCancelVisit = sessionResponse.CanCancelVisit;
                    response.CanRequestCancel = sessionResponse.CanRequestCancel;
                    response.MaxNumberOfParticipants = sessionResponse.MaxNumberOfParticipants;
                }
            }
            // Hard endpoint device
            else if (device.CameraType == (int)DeviceCameraTypes.HardEndpoint)
            {
                // determine technology and call remote user
                // get endpoint information first
                Epic.Telemedicine.Communication.GetDeviceRequest getDeviceReq = new Epic.Telemedicine.Communication.GetDeviceRequest()
                {
                    DeviceID = device.ConfigurationDeviceID,
                    Context = (int)request.Context
                };

                // The session device only names a configuration device. This lookup fetches that
                // device's record, whose PortalAddress is copied onto the session device before
                // the invite.
                Epic.Telemedicine.Communication.GetDeviceResponse getDeviceRes = getDeviceReq.Execute(icContext);

                if (getDeviceRes.Error == null)
                {
                    device.PortalAddress = getDeviceRes.Device.PortalAddress;
                    // ConnectVidyoHardEndpoint reports failure as false rather than as an Error,
                    // so this branch creates VidyoInviteRemoteUserError itself.
                    if (!new Vidyo.Services().ConnectVidyoHardEndpoint(device, getDeviceRes.Device))
                    {
                        response.Error = TelemedUtils.CreateError(ErrorType.VidyoInviteRemoteUserError);
                        // Something happened during the connect. End this session with a hangup in metadata
                        SetConnectionStatusRequest hangupReq = new SetConnectionStatusRequest()
                        {
                            PatientID = request.PatientID,
                            PatientIDType = request.PatientIDType,
                            Dat = request.Dat,
                            MyChartAccountID = request.MyChartAccountID,
                            MyChartAccountIDType = request.MyChartAccountIDType,
                            UserRole = request.UserRole,
                            ConnectionStatus = ConnectionStatus.Hangup,
                            Context = request.Context,
                            VideoVisitKey = sessionResponse.VideoVisitKey,
                            SessionID = request.SessionID,
                            IsProxyForHardEndpoint = request.IsProxyForHardEndpoint,
                            ProxyDeviceID = request.ProxyDeviceID
                        };
                        // Sends the hangup through SetConnectionStatus. For a device of this
                        // camera type, that method looks up the configuration device again and
                        // calls DisconnectVidyoHardEndpoint.
                        SetConnectionStatus(hangupReq, icContext);

                    }
                    else
                    {
                        response.Status = (int)CallStatus.Success; // Call was made successfully.
                        response.VideoVisitKey = sessionResponse.VideoVisitKey;
                        response.CanJoinVideoVisit = sessionResponse.CanJoinVideoVisit;
                        response.StreamingStatus = sessionResponse.StreamingStatus;
                        response.CannotJoinReason = (CannotJoinVideoVisitReason)sessionResponse.CannotJoinReason;
                        response.Provider = sessionResponse.Provider;
                        response.IsOnDemand = sessionResponse.IsOnDemand;
                        response.CanCancelVisit = sessionResponse.CanCancelVisit;
                        response.CanRequestCancel = sessionResponse.CanRequestCancel;
                        response.MaxNumberOfParticipants = sessionResponse.MaxNumberOfParticipants;
                    }
                }
                else
                {
                    // A failed device lookup passes its Error through and skips the connect, so
                    // this path sends no hangup.
                    response.Error = getDeviceRes.Error;
                }
            }
            // special device type for screening questionnaire that will have no camera just the metadata.
            else if (device.SpecialType == (int)DeviceSpecialTypes.ScreeningQuestionnaire)
            {
                // Status is reported as Success although nothing was connected; the session values
                // alone make up the response.
                response.Status = (int)CallStatus.Success; // Call was made successfully.
                response.VideoVisitKey = sessionResponse.VideoVisitKey;
                response.CanJoinVideoVisit = sessionResponse.CanJoinVideoVisit;
                response.StreamingStatus = sessionResponse.StreamingStatus;
                response.CannotJoinReason = (CannotJoinVideoVisitReason)sessionResponse.CannotJoinReason;
                response.Provider = sessionResponse.Provider;
                response.IsOnDemand = sessionResponse.IsOnDemand;
                response.CanCancelVisit = sessionResponse.CanCancelVisit;
                response.CanRequestCancel = sessionResponse.CanRequestCancel;
                response.MaxNumberOfParticipants = sessionResponse.MaxNumberOfParticipants;
            }
            else
            {
                // Reached by any other camera type whose SpecialType is not the screening
                // questionnaire; this path sends no hangup.
                response.Error = TelemedUtils.CreateError(ErrorType.UnknownCameraType);
            }

            return response;
        }

        /// <summary>
        /// Runs a test session with a null InterconnectContext.
        /// </summary>
        public InitializeTestResponse InitializeTest(InitializeTestRequest request)
        {
            return InitializeTest(request, null);
        }
        /// <summary>
        /// Follows the same order as Initialize: test session, device check, optional implicit
        /// hangup, then connect. It has no cannot-join check and handles only the Vidyo camera
        /// type; any other type, including a hard endpoint or screening device, gets
        /// UnknownCameraType. Cleanup after a connect calls HangupImplicit directly instead of
        /// going through SetConnectionStatus.
        /// </summary>
        public InitializeTestResponse InitializeTest(InitializeTestRequest request, InterconnectContext icContext)
        {
            InitializeTestResponse response = new InitializeTestResponse();

            // Set up and execute the request to Session Service to initialize the session
            InitializeTestSessionResponse sessionResponse = new Epic.Telemedicine.Communication.InitializeTestSessionRequest()
            {
                PatientID = request.PatientID,
                PatientIDType = request.PatientIDType,
                Context = (int)request.Context,
                MyChartAccountID = request.MyChartAccountID,
                MyChartAccountIDType = request.MyChartAccountIDType,
                SessionID = request.SessionID,
                VisitTypeId = request.VisitTypeId
            }.Execute(icContext);


            // if there was an error, just return. Nothing good can happen after this point.
            if (sessionResponse.Error != null)
            {
                // Only Error is set on this return, so Device stays null.
                response.Error = sessionResponse.Error;
                return response;
            }

            if (sessionResponse.Device == null)
            {
                // Without a device no camera type can be chosen, so the call ends here.
                response.Error = TelemedUtils.CreateError(ErrorType.DeviceNotFound);
                return response;
            }

            // determine the type of device and then set up and make the connection request
            Epic.Telemedicine.Model.Device device = sessionResponse.Device;
            if (device.CameraType == (int)DeviceCameraTypes.Vidyo)
            {
                PortalServices portalVidyo = new PortalServices();
                portalVidyo.Device = device;
                // As in Initialize, only a user with UserRole.MyChart on a joinable visit triggers
                // this preliminary hangup, which runs in test mode and whose result is ignored.
                if (request.UserRole == UserRole.MyChart && sessionResponse.CanJoinVideoVisit)
                {
                    // If user is a patient, then check if there is another patients hung up.
                    portalVidyo.IsTestMode = true;
                    new Vidyo.Services().HangupImplicit(portalVidyo, device.ConferenceID, 
                                                        sessionResponse.TelemedUserID,
                                                        TelemedUtils.UserRoleToUserIDType(request.UserRole));
                }
                // Example: a joinable visit connects with IsTestMode false. An unjoinable one,
                // which this method does not reject, connects with IsTestMode true.
                portalVidyo.IsTestMode = !sessionResponse.CanJoinVideoVisit;


                Vidyo.Services vidyoServices = new Vidyo.Services();
                // Connect returns an InitializeResponse, so its result is copied into the test
                // response instead of being returned.
                InitializeResponse initRes = vidyoServices.Connect(portalVidyo,
                                                         sessionResponse.TelemedUserID,
                                                         sessionResponse.TelemedDisplayName,
                                                         device.ConferenceID,                                                     
                                                         TelemedUtils.UserRoleToUserIDType(request.UserRole),
                                                         false);

                response.CopyInitializeResponse(initRes);
                // The Device comes from the session, not from Connect, because InitializeResponse
                // has no Device field to copy.
                response.Device = device;

                if (response.Error != null)
                {
                    // Something happened during the connect. Hang up
                    new Vidyo.Services().HangupImplicit(portalVidyo,
                        device.ConferenceID,
                        sessionResponse.TelemedUserID, 
                        TelemedUtils.UserRoleToUserIDType(request.UserRole));
                }
                else
                {
                    // success
                    response.CanJoinVideoVisit = sessionResponse.CanJoinVideoVisit;
                    // These two lines overwrite the values just copied from Connect with the
                    // session's own values.
                    response.CannotJoinReason = (CannotJoinVideoVisitReason)sessionResponse.CannotJoinReason;
                }
            }

            else
            {
                // A non-Vidyo camera type ends the call here without any hangup.
                response.Error = TelemedUtils.CreateError(ErrorType.UnknownCameraType);
            }

            return response;

        }


        /// <summary>
        /// Runs SetConnectionStatus with a null InterconnectContext.
        /// </summary>
        public SetConnectionStatusResponse SetConnectionStatus(SetConnectionStatusRequest request)
        {
            return SetConnectionStatus(request, null);
        }
        /// <summary>
        /// Sends a connection status change to the session service. Only for
        /// ConnectionStatus.Hangup does it also hang up the device that the session returns.
        /// Initialize calls this method to end a session after a failed connect. Status begins as
        /// CallStatus.Fail and becomes Success only at the last step of a successful path.
        /// </summary>
        public SetConnectionStatusResponse SetConnectionStatus(SetConnectionStatusRequest request, InterconnectContext icContext)
        {
            SetConnectionStatusResponse response = new SetConnectionStatusResponse();
            response.Status = CallStatus.Fail;

            Epic.Telemedicine.Communication.SetConnectionStatusResponse sessionResponse = new Epic.Telemedicine.Communication.SetConnectionStatusRequest()
            {
                ConnectionStatus = (int)request.ConnectionStatus,
                PatientID = request.PatientID,
                PatientIDType = request.PatientIDType,
                Dat = request.Dat,
                Csn = request.Csn,
                VideoVisitKey = request.VideoVisitKey,
                Context = (int)request.Context,
                ExternalID = "1",
                MyChartAccountID = request.MyChartAccountID,
                MyChartAccountIDType = request.MyChartAccountIDType,
                UserRole = request.UserRole.ToString("d"),
                SessionID = request.SessionID,
                SessionToken = request.SessionToken,
                IsProxyForHardEndpoint = request.IsProxyForHardEndpoint,
                ProxyDeviceID = request.ProxyDeviceID,
                Browser = request.Browser,
                OperatingSystem = request.OperatingSystem
            }.Execute(icContext);

            // if there was an error, just return. Nothing good can happen after this point.
            if (sessionResponse.Error != null)
            {
                // Status stays Fail, and no device action is tried when the status update itself
                // failed.
                response.Error = sessionResponse.Error;
                return response;
            }

            if (request.ConnectionStatus == ConnectionStatus.Hangup)
            {
                // something went wrong and this device is crucial to the call, so it's time to hangup
                // Check what kind of device we're working with
                if (sessionResponse.Device == null)
                {
                    // Status stays Fail with DeviceNotFound, even though the status change was
                    // already sent to the session service.
                    response.Error = TelemedUtils.CreateError(ErrorType.DeviceNotFound);
                }
                else
                {
                    Epic.Telemedicine.Model.Device device = sessionResponse.Device;
                    if (device.CameraType == (int)DeviceCameraTypes.Vidyo)
                    {
                        // IsTestMode comes from the caller, so the hangup runs in test mode only
                        // when the request asks for it.
                        PortalServices vidyoServices = new PortalServices();
                        vidyoServices.Device = device;
                        vidyoServices.IsTestMode = request.IsTestMode;
                        // HangupImplicit reports its outcome as a bool, which decides between
                        // VidyoHangupError and Success.
                        if (!new Vidyo.Services().HangupImplicit(vidyoServices, device.ConferenceID,
                                                                 sessionResponse.TelemedUserID, TelemedUtils.UserRoleToUserIDType(request.UserRole)))
                        {
                            response.Error = TelemedUtils.CreateError(ErrorType.VidyoHangupError);
                        }
                        else
                        {
                            response.Status = CallStatus.Success;
                        }
                    }
                    else if (device.CameraType == (int)DeviceCameraTypes.HardEndpoint)
                    {
                        // determine technology and call remote user hangup
                        // if not vidyo, return fail
                        Epic.Telemedicine.Communication.GetDeviceRequest getDeviceReq = new Epic.Telemedicine.Communication.GetDeviceRequest()
                        {
                            DeviceID = device.ConfigurationDeviceID,
                            Context = (int)request.Context
                        };

                        // Same configuration-device lookup as in Initialize's hard-endpoint
                        // branch; its PortalAddress is copied onto the session device before the
                        // disconnect.
                        Epic.Telemedicine.Communication.GetDeviceResponse getDeviceRes = getDeviceReq.Execute(icContext);

                        if (getDeviceRes.Error == null)
                        {
                            device.PortalAddress = getDeviceRes.Device.PortalAddress;
                            if (!new Vidyo.Services().DisconnectVidyoHardEndpoint(device, getDeviceRes.Device))
                            {
                                response.Error = TelemedUtils.CreateError(ErrorType.VidyoDisconnectRemoteUserError);
                            }
                            else
                            {
                                response.Status = CallStatus.Success;
                            }
                        }
                        else
                        {
                            // A failed lookup passes its Error through and leaves Status at Fail.
                            response.Error = getDeviceRes.Error;
                        }
                    }
                    else
                    {
                        // No SpecialType check happens here. Any device whose camera type is
                        // neither of the two above, such as a screening-questionnaire device with
                        // another camera type, gets UnknownCameraType and Status Fail.
                        response.Error = TelemedUtils.CreateError(ErrorType.UnknownCameraType);
                    }
                }
            }
            else
            {
                // Statuses other than Hangup need no device action, so a successful session call
                // is enough.
                response.Status = CallStatus.Success;
            }
            return response;
        }

        /// <summary>
        /// Forwards the four choice values unchanged and returns only the remote Error. There is no
        /// early return because nothing else is copied.
        /// </summary>
        public SetNotificationChoiceResponse SetNotificationChoice(SetNotificationChoiceRequest request)
        {
            SetNotificationChoiceResponse response = new SetNotificationChoiceResponse();

            Epic.Telemedicine.Communication.SetNotificationChoiceResponse res = new Epic.Telemedicine.Communication.SetNotificationChoiceRequest()
            {
                EmailAddress = request.EmailAddress,
                PhoneNumber = request.PhoneNumber,
                SendEmail = request.SendEmail,
                SendSMS = request.SendSMS
            }.Execute();
            response.Error = res.Error;
            return response;
        }

        /// <summary>
        /// Runs SetStreamingStatus with a null InterconnectContext.
        /// </summary>
        public SetStreamingStatusResponse SetStreamingStatus(SetStreamingStatusRequest request)
        {
            return SetStreamingStatus(request, null);
        }
        /// <summary>
        /// Sends the streaming status to the session service as its integer value. It returns
        /// Success unless that call reports an Error. The response's StreamingStatus is never set,
        /// so it reads 0.
        /// </summary>
        public SetStreamingStatusResponse SetStreamingStatus(SetStreamingStatusRequest request, InterconnectContext icContext)
        {
            SetStreamingStatusResponse response = new SetStreamingStatusResponse();
            response.Status = CallStatus.Fail;

            Epic.Telemedicine.Communication.SetStreamingStatusResponse sessionResponse = new Epic.Telemedicine.Communication.SetStreamingStatusRequest()
            {
                StreamingStatus = (int)request.StreamingStatus,
                PatientID = request.PatientID,
                PatientIDType = request.PatientIDType,
                Dat = request.Dat,
                Csn = request.Csn,
                VideoVisitKey = request.VideoVisitKey,
                Context = (int)request.Context,
                MyChartAccountID = request.MyChartAccountID,
                MyChartAccountIDType = request.MyChartAccountIDType,
                UserRole = request.UserRole.ToString("d"),
                SessionID = request.SessionID,
                SessionToken = request.SessionToken
            }.Execute(icContext);
            // if there was an error, just return. Nothing good can happen after this point.

            if (sessionResponse.Error != null)
            {
                response.Error = sessionResponse.Error;
                return response;
            }

            // success
            response.Status = CallStatus.Success;

            return response;
        }

        /// <summary>
        /// Runs UpdateHardwareStatus with a null InterconnectContext.
        /// </summary>
        public UpdateHardwareStatusResponse UpdateHardwareStatus(UpdateHardwareStatusRequest request)
        {
            return UpdateHardwareStatus(request, null);
        }
        /// <summary>
        /// Follows the same pattern as SetStreamingStatus: one session call with HardwareStatus
        /// sent as its integer value, then Fail plus the remote Error on failure, or Success
        /// otherwise.
        /// </summary>
        public UpdateHardwareStatusResponse UpdateHardwareStatus(UpdateHardwareStatusRequest request, InterconnectContext icContext)
        {
            UpdateHardwareStatusResponse response = new UpdateHardwareStatusResponse();
            response.Status = CallStatus.Fail;

            Epic.Telemedicine.Communication.UpdateHardwareStatusResponse sessionResponse = new Epic.Telemedicine.Communication.UpdateHardwareStatusRequest()
            {
                PatientID = request.PatientID,
                PatientIDType = request.PatientIDType,
                Dat = request.Dat,
                Csn = request.Csn,
                VideoVisitKey = request.VideoVisitKey,
                Context = (int)request.Context,
                MyChartAccountID = request.MyChartAccountID,
                MyChartAccountIDType = request.MyChartAccountIDType,
                UserRole = request.UserRole.ToString("d"),
                SessionID = request.SessionID,
                HardwareStatus = (int)request.HardwareStatus,
                Browser = request.Browser,
                OperatingSystem = request.OperatingSystem
            }.Execute(icContext);
            // if there was an error, just return. Nothing good can happen after this point.

            if (sessionResponse.Error != null)
            {
                response.Error = sessionResponse.Error;
                return response;
            }

            // success
            response.Status = CallStatus.Success;

            return response;
        }

        /// <summary>
        /// Copies every request property onto the remote enqueue request, splitting Comments first,
        /// and returns five of the result's fields. Unlike most methods here it neither checks
        /// Error nor stops early, so the other result fields are copied whatever Error holds.
        /// </summary>
        public EnqueuePatientResponse EnqueuePatient(EnqueuePatientRequest request)
        {
            Epic.Telemedicine.Communication.EnqueuePatientRequest epicReq = new Epic.Telemedicine.Communication.EnqueuePatientRequest();
            epicReq.RfvId = request.RfvId;
            // Example: "Fever\nCough" becomes the list ["Fever", "Cough"]. A trailing newline adds
            // an empty last entry, and a null Comments throws before any remote call.
            epicReq.Comments = new List<string>(request.Comments.Split('\n'));
            epicReq.OriginatingDXO = request.OriginatingDXO;
            epicReq.Location = request.Location;
            epicReq.SubLocation = request.SubLocation;
            epicReq.PhoneNumber = request.PhoneNumber;
            epicReq.EmailAddress = request.EmailAddress;
            epicReq.SendEmail = request.SendEmail;
            epicReq.SendSMS = request.SendSMS;
            epicReq.ShouldSaveNotifications = request.ShouldSaveNotifications;
            epicReq.IsGuest = request.IsGuest;
            epicReq.IsFromPrelogin = request.IsFromPrelogin;
            epicReq.IsFromSelfSignup = request.IsFromSelfSignup;
            epicReq.LogAsFromPrelogin = request.LogAsFromPrelogin;
            epicReq.CompletedInsuranceVerificationStep = request.CompletedInsuranceVerificationStep;
            epicReq.CompletedDemographicVerificationStep = request.CompletedDemographicVerificationStep;

            Epic.Telemedicine.Communication.EnqueuePatientResponse res = epicReq.Execute();
            // DidRefreshH2GLink is not part of this mapping, so it always reads false.
            return new EnqueuePatientResponse() { CSN = res.CSN, IsECheckInAvailable = res.IsECheckInAvailable, Error = res.Error, DxoId = res.DxoId, GuestProxyWprId = res.GuestProxyWprId };
        }

        /// <summary>
        /// Sends a request with no values set and returns the appointments and the queue flag; no
        /// Error reaches the caller.
        /// </summary>
        public GetUpcomingTelemedicineAppointmentsResponse GetUpcomingTelemedicineAppointments()
        {
            Epic.Telemedicine.Communication.GetUpcomingTelemedicineAppointmentsRequest req = new Epic.Telemedicine.Communication.GetUpcomingTelemedicineAppointmentsRequest();
            Epic.Telemedicine.Communication.GetUpcomingTelemedicineAppointmentsResponse res = req.Execute();

            return new GetUpcomingTelemedicineAppointmentsResponse() { Appointments = res.Appointments, IsPatientInQueue = res.IsPatientInQueue };
        }

        /// <summary>
        /// Forwards the CSN and returns only IsProviderConnected, because the result type has no
        /// Error field.
        /// </summary>
        public GetProviderStatusResponse GetProviderStatus(GetProviderStatusRequest request)
        {
            Epic.Telemedicine.Communication.GetProviderStatusRequest req = new Epic.Telemedicine.Communication.GetProviderStatusRequest() { CSN = request.CSN };
            Epic.Telemedicine.Communication.GetProviderStatusResponse res = req.Execute();

            return new GetProviderStatusResponse() { IsProviderConnected = res.IsProviderConnected};
        }
    }
}
