/*
 * Wraps a PortalServices instance to set up and tear down a video session for one user and one
 * conference, and passes participant, login and invite calls straight through to it. Connect
 * creates a portal member with a new random password, then finds or creates the room, and returns
 * both inside a vendor record. The hangup methods delete the member and the room only when the
 * portal reports them as unused. The hard-endpoint methods look up the room through a
 * configuration device and check the participant list by extension before joining or leaving. The
 * class keeps no state between calls beyond one constant.
 */
using System;
using System.Collections.Generic;
using ModelMember = Epic.Telemedicine.Model.Member;
using ModelRoom = Epic.Telemedicine.Model.Room;
using ModelVendor = Epic.Telemedicine.Model.Vendor;
namespace Epic.Telemedicine.Vidyo
{
    public class Services
    {
        /// <summary>
        /// Caps the outer loop in Connect's increment mode: the test is a post-increment, so
        /// failCount enters as 0 through 59, giving at most 60 add attempts before Connect returns
        /// a member error.
        /// </summary>
        private const int MAX_RETRY_ATTEMPTS_FOR_CREATING_TEMP_USER = 60;

        /// <summary>
        /// The response keeps Status Fail and gets an Error unless a member is added and a room is
        /// found. TelemedUserID holds the caller's raw userID even on failure. When incrementUser
        /// is true, existing members are left alone and a new numbered one is made. Otherwise any
        /// member with the same generated ID is deleted and re-added.
        /// </summary>
        public InitializeResponse Connect(PortalServices vidyoPortalServices, string userID, string name, string conferenceID, UserIDType userIDType, bool incrementUser)
        {
            int memberID = 0;
            bool memberAdded = false;
            bool roomExists = false;
            ModelMember member = null;
            ModelRoom room = null;
            InitializeResponse response = new InitializeResponse
            {
                Status = TeleServiceCallStatus.Fail
            };

            // This is saved before userID is overwritten below, because increment mode builds
            // every candidate from this raw value plus a counter, not from the generated ID.
            response.TelemedUserID = userID;

            // If the generated ID is null or whitespace, no member is created and the method falls
            // through to the member error below.
            userID = TelemedUtils.GenerateUniqueUserID(userID, userIDType);
            if (!String.IsNullOrWhiteSpace(userID))
            {
                // The password is generated once and reused for every add attempt in this call, so
                // the member that succeeds gets this value.
                string password = TelemedUtils.GeneratePassword(16);
                if (incrementUser)
                {
                    // operatorID keeps counting across outer iterations, so a suffix whose add
                    // failed is never tried again. For example, if suffixes 1 and 2 already exist,
                    // the first candidate uses raw ID + "3", and after a failed add the next
                    // search starts at "4".
                    int operatorID = 1;
                    int failCount = 0;
                    string potentialUserID;
                    while (failCount++ < MAX_RETRY_ATTEMPTS_FOR_CREATING_TEMP_USER && !memberAdded)
                    {
                        // Skips suffixes whose generated ID already exists on the portal. This
                        // inner loop has no limit of its own and ends only when GetMember returns
                        // false, leaving memberID from the last lookup.
                        do
                        {
                            potentialUserID = TelemedUtils.GenerateUniqueUserID(
                                response.TelemedUserID + (operatorID++).ToString(),
                                userIDType);
                        } while (
                            vidyoPortalServices.GetMember(
                                potentialUserID,
                                out memberID));

                        userID = potentialUserID;
                        // The "EpicMonitorDeepIntegration" argument is tried first. The "Default"
                        // argument is tried with the same ID and password only when that add
                        // fails.
                        memberAdded = vidyoPortalServices.AddEpicMonitorMember(userID, name, password, out member, "EpicMonitorDeepIntegration");
                        if (!memberAdded)
                        {
                            memberAdded = vidyoPortalServices.AddEpicMonitorMember(userID, name, password, out member, "Default");
                        }

                        if (!memberAdded)
                        {
                            VidyoUtils.LogMessage("Failed to create user for " + userID, System.Diagnostics.TraceEventType.Verbose, false);
                            // failCount was already incremented by the loop test, so the follow-up
                            // message is logged after failed attempts 1 through 58 only. Attempts
                            // 59 and 60 log just the failure line.
                            if (failCount < MAX_RETRY_ATTEMPTS_FOR_CREATING_TEMP_USER - 1)
                            {
                                VidyoUtils.LogMessage("Trying to find another user to create", System.Diagnostics.TraceEventType.Verbose, false);
                            }
                        }
                    }
                }
                else
                {
                    // Non-increment mode uses the generated ID itself. An existing member with
                    // that ID is deleted first so AddMember can create it fresh with the new
                    // password. A failed delete returns a member error without attempting the add.
                    bool memberExists = vidyoPortalServices.GetMember(userID, out memberID);
                    if (memberExists)
                    {
                        if (!vidyoPortalServices.DeleteMemberByID(memberID))
                        {
                            response.Error = TelemedUtils.CreateError(ErrorType.MemberError);
                            return response;
                        }
                    }

                    memberAdded = vidyoPortalServices.AddMember(userID, name, password, out member);
                }
            }

            if (!memberAdded)
            {
                response.Error = TelemedUtils.CreateError(ErrorType.MemberError);
                return response;
            }

            // A blank conferenceID leaves roomExists false, which gives a room error even though
            // the member has already been created. The member is not removed on that path.
            if (!String.IsNullOrWhiteSpace(conferenceID))
            {
                roomExists = vidyoPortalServices.GetRoom(conferenceID, out room);

                // if room doesn't exist, try creating it
                if (!roomExists)
                {
                    // A missing room is created with a random pin and then read back with GetRoom,
                    // so room holds the portal's record. If AddRoom or the second lookup fails,
                    // roomExists stays false.
                    string randPin = TelemedUtils.GenerateRoomPin(10);
                    if (vidyoPortalServices.AddRoom(conferenceID, randPin))
                    {
                        roomExists = vidyoPortalServices.GetRoom(conferenceID, out room);
                    }
                }

            }

            // The member created above is left in place when this room error is returned.
            if (!roomExists)
            {
                response.Error = TelemedUtils.CreateError(ErrorType.RoomError);
                return response;
            }

            // The vendor ID is the integer value of VendorType.VIDYO written as a string.
            ModelVendor vendor = new ModelVendor
            {
                ID = ((int)Epic.Telemedicine.Enums.VendorType.VIDYO).ToString(),
                Room = room,
                Member = member,
            };

            response.Vendor = (vendor);
            response.Status = TeleServiceCallStatus.Success;
            return response;
        }

        /// <summary>
        /// Deletes the member by memberID only if the user is not online, and the room by roomID
        /// only if the conference is not occupied. The two checks are independent, so one can be
        /// deleted while the other is kept. The result is true only when both deletions succeed, so
        /// false does not mean nothing was deleted.
        /// </summary>
        public bool HangupExplicit(PortalServices vidyoPortalServices, string conferenceID, int roomID, string userID, int memberID, UserIDType userIDType, bool useRawUserID)
        {
            bool memberDeleted = false;
            bool roomDeleted = false;

            // With useRawUserID, presence is checked through IsUserOnline using userID exactly as
            // given. Otherwise the ID is first passed through GenerateUniqueUserID and checked
            // with IsOnline.
            if (useRawUserID)
            {
                if (!vidyoPortalServices.IsUserOnline(userID, string.Empty))
                {
                    memberDeleted = vidyoPortalServices.DeleteMemberByID(memberID);
                }
            }
            else
            {
                userID = TelemedUtils.GenerateUniqueUserID(userID, userIDType);
                if (!vidyoPortalServices.IsOnline(userID))
                {
                    memberDeleted = vidyoPortalServices.DeleteMemberByID(memberID);
                }
            }

            // Occupancy is checked by conferenceID but the deletion uses roomID, so the caller
            // must pass values that refer to the same room.
            if (!vidyoPortalServices.IsRoomOccupied(conferenceID))
            {
                roomDeleted = vidyoPortalServices.DeleteRoom(roomID);
            }

            return memberDeleted && roomDeleted;
        }

        /// <summary>
        /// Does the same teardown as HangupExplicit but looks both parts up by name. The member is
        /// deleted by its generated username, and the room is fetched by conferenceID and deleted
        /// by its own RoomID when IsOccupied is false. A blank generated ID or blank conferenceID
        /// skips that half, which forces a false result.
        /// </summary>
        public bool HangupImplicit(PortalServices vidyoPortalServices, string conferenceID, string userID, UserIDType userIDType)
        {
            bool roomDeleted = false;
            bool memberDeleted = false;

            userID = TelemedUtils.GenerateUniqueUserID(userID, userIDType);

            if (!String.IsNullOrWhiteSpace(userID))
            {
                if (!vidyoPortalServices.IsOnline(userID))
                {
                    memberDeleted = vidyoPortalServices.DeleteMemberByUsername(userID);
                }
            }
            if (!String.IsNullOrWhiteSpace(conferenceID))
            {
                ModelRoom room = null;
                if (vidyoPortalServices.GetRoom(conferenceID, out room))
                {
                    if (!room.IsOccupied)
                    {
                        roomDeleted = vidyoPortalServices.DeleteRoom(room.RoomID);
                    }
                }
            }

            return memberDeleted && roomDeleted;
        }

        public bool JoinConference(PortalServices vidyoPortalServices, string conferenceID, string pin)
        {
            return vidyoPortalServices.JoinConference(conferenceID, pin);
        }

        public bool GetParticipants(PortalServices vidyoPortalServices, string conferenceID, out List<Participant> participants)
        {
            return vidyoPortalServices.GetParticipants(conferenceID, out participants);
        }

        /// <summary>
        /// Fetches the full participant list and returns the first entry whose Extension equals
        /// extension. participant stays null and the result is false when the list call fails or
        /// nothing matches.
        /// </summary>
        public bool GetParticipant(PortalServices vidyoPortalServices, string conferenceID, string extension, out Participant participant)
        {
            List<Participant> participants = new List<Participant>();
            bool participantFound = false;
            participant = null;
            if (GetParticipants(vidyoPortalServices, conferenceID, out participants))
            {
                foreach (Participant buff_participant in participants)
                {
                    if (buff_participant.Extension == extension)
                    {
                        participant = buff_participant;
                        participantFound = true;
                        break;
                    }
                }
            }
            return participantFound;
        }

        /// <summary>
        /// Logs in to the Vidyo portal.
        /// </summary>
        /// <param name="vidyoPortalServices">The Portal service info.</param>
        /// <returns>true if successful</returns>
        public bool Login(PortalServices vidyoPortalServices)
        {
            return vidyoPortalServices.Login();
        }

        /// <summary>
        /// Logs out of the Vidyo portal.
        /// </summary>
        /// <param name="vidyoPortalServices">The Portal service.</param>
        /// <returns>true if successful.</returns>
        public bool Logout(PortalServices vidyoPortalServices)
        {
            return vidyoPortalServices.Logout();
        }

        /// <summary>
        /// Leave a given room.
        /// </summary>
        /// <param name="vidyoPortalServices">The Portal service.</param>
        /// <param name="roomID">The room we want to leave.</param>
        /// <param name="participantID">The participant ID.</param>
        /// <returns>true if successful.</returns>
        public bool LeaveConference(PortalServices vidyoPortalServices, string roomID, string participantID)
        {
            return vidyoPortalServices.LeaveConference(roomID, participantID);
        }

        /// <summary>
        /// Connect the Vidyo Hard Endpoint to the configured conference,
        /// note that this function does not configure the device.
        /// </summary>
        /// <param name="vidyoHardEndpoint">The Hard Endpoint device and its settings.</param>
        /// <param name="configurationDevice">The Configuration Device used to configure the Hard Endpoint</param>
        /// <returns>Whether the connection succeeded.</returns>
        public bool ConnectVidyoHardEndpoint(Epic.Telemedicine.Model.Device vidyoHardEndpoint, Epic.Telemedicine.Model.Device configurationDevice)
        {
            bool response = false;
            Epic.Telemedicine.Model.Room roomResults = new Epic.Telemedicine.Model.Room();
            // Device is set to configurationDevice for the room lookup and participant check. The
            // endpoint's own device is swapped in only just before the join call.
            PortalServices vps = new PortalServices
            {
                Device = configurationDevice
            };

            if (vps.GetRoom(vidyoHardEndpoint.ConferenceID, out roomResults))
            {
                // check if already connected
                Participant participant = new Participant();

                // The participant lookup uses the room's numeric RoomID as the conference
                // identifier. A match means the endpoint is already connected, so the method
                // returns true without joining.
                if (GetParticipant(vps, roomResults.RoomID.ToString(), vidyoHardEndpoint.Extension, out participant))
                {
                    return true;
                }

                // if not, attempt to join conference
                vps.Device = vidyoHardEndpoint;
                // The join uses the pin from the room lookup. If the room is not found, the method
                // returns false without attempting a join.
                response = vps.JoinConference(roomResults.RoomID.ToString(), roomResults.RoomPin);
            }
            return response;
        }

        /// <summary>
        /// Disconnect the Vidyo Hard Endpoint to the configured conference.
        /// </summary>
        /// <param name="vidyoHardEndpoint">The Hard Endpoint device and its settings.</param>
        /// <param name="configurationDevice">The Configuration Device used to configure the Hard Endpoint</param>
        /// <returns>Whether the disconnect was successful.</returns>
        public bool DisconnectVidyoHardEndpoint(Epic.Telemedicine.Model.Device vidyoHardEndpoint, Epic.Telemedicine.Model.Device configurationDevice)
        {
            bool response = false;
            Epic.Telemedicine.Model.Room roomResults = new Epic.Telemedicine.Model.Room();
            PortalServices vps = new PortalServices
            {
                Device = configurationDevice
            };
            // All calls here stay on the configuration device. The result is false when the room
            // is not found or the extension is not among the participants, so an endpoint that has
            // already left reports failure.
            if (vps.GetRoom(vidyoHardEndpoint.ConferenceID, out roomResults))
            {
                Participant participant = new Participant();
                if (GetParticipant(vps, roomResults.RoomID.ToString(), vidyoHardEndpoint.Extension, out participant))
                {
                    response = vps.LeaveConference(roomResults.RoomID.ToString(), participant.ParticipantID);
                }
            }
            return response;
        }


        /// <summary>
        /// An omitted entityExtension is passed through as an empty string.
        /// </summary>
        public bool InviteToConference(PortalServices vidyoPortalServices, string conferenceID, string entityID, string entityExtension = "")
        {
            return vidyoPortalServices.InviteToConference(conferenceID, entityID, entityExtension);
        }

        public bool DismissFromConference(PortalServices vidyoPortalServices, string conferenceID, string entityID, string entityExtension = "")
        {
            return vidyoPortalServices.DismissFromConference(conferenceID, entityID, entityExtension);
        }
    }
}
