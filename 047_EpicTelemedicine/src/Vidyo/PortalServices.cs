/*
 * Manages rooms, members and conferences on a Vidyo portal through its SOAP admin and user
 * services, and reports each outcome as a bool, a count or a list. Every operation builds a fresh
 * WCF client from Device (PortalAddress, Username, Password), choosing HTTPS transport security or
 * credential-only HTTP from the address scheme. Room names, usernames and extensions come from
 * VidyoUtils generators fed with IsTestMode, so create, lookup and delete calls for one conference
 * or account ID find the same portal object only while IsTestMode stays the same. Member and room
 * lookups on the user service go through Search, which accepts exactly one hit or narrows several
 * hits by extension. Exceptions are caught and logged at Verbose level, then reported as false,
 * zero or an empty list.
 */
using Epic.Telemedicine.Model;
using Epic.Telemedicine.VidyoAdminService;
using Epic.Telemedicine.VidyoUserService;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Epic.Telemedicine.Vidyo
{
    /// <summary>
    /// An instance holds only Device and IsTestMode, and every method reads both. Device must be
    /// assigned before any method is called, because each service call dereferences it for the
    /// address and credentials.
    /// </summary>
    public class PortalServices
    {
        // Temporary tag for us to locate monitors that need to be deleted later
        internal const string EPIC_MONITOR_LOCATION_TAG = "EpicMonitorDeepIntegration";

        // Location tag/name for members created through the admin portal
        internal const string DEFAULT_LOCATION_TAG = "Default";

        /// <summary>
        /// Page size for both batch methods. It is a mutable static, so changing it changes the
        /// limit for every instance.
        /// </summary>
        public static int MAX_MEMBERS_OR_ROOMS = 40;

        /// <summary>
        /// Supplies the portal address, the credentials sent with every request, and the owner,
        /// group and base extension stamped onto new rooms and members.
        /// </summary>
        public Device Device { get; set; }
        /// <summary>
        /// Passed to every name and extension generator. Objects created in one mode are not found
        /// by lookups made in the other mode.
        /// </summary>
        public bool IsTestMode { get; set; }

        /// <summary>
        /// Creates a public, unlocked room that is protected by roomPin and has no moderator PIN.
        /// The room is named and numbered from conferenceID so that GetRoom and IsRoomOccupied can
        /// later find it again by regenerating the same name.
        /// </summary>
        public bool AddRoom(string conferenceID, string roomPin)
        {
            bool success = false;

            // The PIN is also written into description, because GetRoom reads RoomPin back from
            // that field.
            VidyoAdminService.Room newRoom = new VidyoAdminService.Room
            {
                name = VidyoUtils.GenerateEpicRoomName(conferenceID, IsTestMode),
                RoomType = RoomType.Public,
                ownerName = Device.Owner,
                extension = VidyoUtils.GenerateEntityExtension(Device.Extension, conferenceID, IsTestMode),
                groupName = Device.Group,
                description = roomPin,
                RoomMode = new RoomMode()
                {
                    roomPIN = roomPin,
                    isLocked = false,
                    hasPIN = true,
                    hasModeratorPIN = false
                }
            };

            AddRoomRequest request = new AddRoomRequest()
            {
                room = newRoom
            };

            // The generated admin client takes this outer wrapper type, which carries the inner
            // AddRoomRequest.
            addRoomRequest1 roomRequest = new addRoomRequest1()
            {
                AddRoomRequest = request
            };

            try
            {
                var addResponse = GetVidyoAdminClient().addRoom(roomRequest);
                // Success is decided by the text of the OK field. Any other value returns false
                // without logging, unlike the exception path below.
                if (addResponse.AddRoomResponse.OK.ToString().Equals("OK"))
                {
                    success = true;
                }
            }
            catch (Exception e)
            {
                success = false;
                // The portal's error text only reaches the Verbose log. The caller sees just
                // false.
                VidyoUtils.LogMessage("Vidyo room creation failed: " + e.Message, TraceEventType.Verbose, false);
            }

            return success;
        }

        /// <summary>
        /// roomID is the portal's numeric room ID, for example the RoomID filled in by GetRoom, not
        /// the conference ID.
        /// </summary>
        public bool DeleteRoom(int roomID)
        {
            bool success = false;

            VidyoAdminService.DeleteRoomRequest request = new VidyoAdminService.DeleteRoomRequest
            {
                roomID = roomID
            };

            VidyoAdminService.deleteRoomRequest1 roomRequest = new VidyoAdminService.deleteRoomRequest1()
            {
                DeleteRoomRequest = request
            };

            try
            {
                var response = GetVidyoAdminClient().deleteRoom(roomRequest);
                // A response other than OK leaves success false without logging.
                if (response.DeleteRoomResponse.OK.ToString().Equals("OK"))
                {
                    success = true;
                }

            }
            catch (Exception e)
            {
                VidyoUtils.LogMessage("Failed to delete Vidyo room: " + e.Message, TraceEventType.Verbose, false);
            }

            return success;
        }

        /// <summary>
        /// Regenerates the room name from conferenceID, asks the admin service for rooms matching
        /// it, and accepts only a room whose name equals the generated name exactly. On success it
        /// fills a Model.Room. On no match or an error it returns false and room stays null.
        /// </summary>
        public bool GetRoom(string conferenceID, out Model.Room room)
        {
            bool success = false;
            room = null;
            string queryName = VidyoUtils.GenerateEpicRoomName(conferenceID, IsTestMode);

            GetRoomsRequest request = new GetRoomsRequest();
            request.Filter = new VidyoAdminService.Filter { query = queryName };

            getRoomsRequest1 roomRequest = new getRoomsRequest1()
            {
                GetRoomsRequest = request
            };

            try
            {
                getRoomsResponse1 response = GetVidyoAdminClient().getRooms(roomRequest);

                int numResults = response.GetRoomsResponse.total;
                Epic.Telemedicine.VidyoAdminService.Room result = null;
                // Walks the first total entries and stops at the first exact name match, so a
                // partial match returned by the filter is ignored.
                for (int i = 0; i < numResults; i++)
                {
                    if (response.GetRoomsResponse.room[i].name == queryName)
                    {
                        result = response.GetRoomsResponse.room[i];
                        break;
                    }
                }

                if (result != null)
                {
                    room = new Model.Room();
                    // Occupancy comes from a separate user-service search, so a found room costs
                    // two portal calls. If that search fails, IsOccupied is simply false and
                    // GetRoom still succeeds.
                    room.IsOccupied = IsRoomOccupied(conferenceID);
                    room.PortalAddress = Device.PortalAddress;
                    room.RoomID = result.roomID;
                    room.Extension = result.extension;
                    // Reads back the PIN that AddRoom stored in description.
                    room.RoomPin = result.description;
                    success = true;
                }
            }
            catch (Exception e)
            {
                VidyoUtils.LogMessage("Failed to get Vidyo room: " + e.Message, TraceEventType.Verbose, false);
            }
            return success;
        }

        /// <summary>
        /// Converts a conference ID into the generated room name and checks that name without an
        /// extension.
        /// </summary>
        public bool IsRoomOccupied(string conferenceID)
        {
            string queryName = VidyoUtils.GenerateEpicRoomName(conferenceID, IsTestMode);

            return IsRoomNameOccupied(queryName);
        }

        /// <summary>
        /// Search succeeds only when it ends with exactly one entity. Any status other than
        /// Inactive counts as occupied. When the search fails, for example with zero or several
        /// matches, the result is false, meaning not occupied.
        /// </summary>
        public bool IsRoomNameOccupied(string roomName)
        {
            bool success = false;
            searchResponse1 result = null;

            if (Search(roomName, VidyoUserService.EntityType.Room, out result))
            {
                if (result.SearchResponse.Entity[0].RoomStatus != RoomStatus.Inactive)
                {
                    success = true;
                }
            }

            return success;
        }

        /// <summary>
        /// The extension narrows several rooms with the same name down to one. The &amp;&amp;
        /// short-circuits, so Entity[0] is read only after Search has succeeded.
        /// </summary>
        private bool IsRoomNameOccupied(string roomName, string extension)
        {
            searchResponse1 result = null;
            return Search(roomName, VidyoUserService.EntityType.Room, out result, extension) &&
                result.SearchResponse.Entity[0].RoomStatus != RoomStatus.Inactive;
        }

        // This is meant to allow us to create a temporary Epic virtual monitor so that it can get the URL
        // and join a conference ASAP, without being polluted with the settings and other restrictions that
        // are set etc. when we create a member through the admin portal
        public bool AddEpicMonitorMember(string accountID, string name, string password, out Epic.Telemedicine.Model.Member user, string locationTag)
        {
            // Matches AddMember except that the caller chooses the location tag, for example
            // EPIC_MONITOR_LOCATION_TAG so the cleanup batches can pick these members out later.
            // After the add succeeds, a second lookup fetches the new member ID. If that lookup
            // fails, the method returns false and user stays null even though the member now
            // exists on the portal.
            user = null;
            bool success = false;
            // GetMember regenerates this same username from accountID, so the add and the lookup
            // agree only while IsTestMode is unchanged in between.
            string queryName = VidyoUtils.GenerateUsername(accountID, IsTestMode);

            AddMemberRequest request = new AddMemberRequest();
            // The member cannot be called directly and has no personal meeting room. created uses
            // local time.
            request.member = new Epic.Telemedicine.VidyoAdminService.Member
            {
                name = queryName,
                password = password,
                description = "",
                displayName = name,
                extension = VidyoUtils.GenerateEntityExtension(Device.Extension, accountID, IsTestMode),
                proxyName = "",
                emailAddress = "VidyoDummyUser@mail.example",
                allowCallDirect = false,
                allowPersonalMeeting = false,
                created = DateTime.Now,
                groupName = Device.Group,
                Language = VidyoAdminService.Language.en,
                locationTag = locationTag,
                RoleName = VidyoAdminService.RoleName.Normal
            };

            addMemberRequest1 memberRequest = new addMemberRequest1()
            {
                AddMemberRequest = request
            };

            try
            {
                var addResponse = GetVidyoAdminClient().addMember(memberRequest);
                if (addResponse.AddMemberResponse.OK.ToString().Equals("OK"))
                {
                    int memberId = 0;
                    // The add response carries no member ID, so it is fetched by exact username
                    // through the admin getMembers call.
                    if (GetMember(accountID, out memberId))
                    {
                        user = new Epic.Telemedicine.Model.Member
                        {
                            Username = queryName,
                            Password = password,
                            MemberID = memberId,
                            IsOnline = false,
                            Extension= request.member.extension
                        };

                        success = true;
                    }
                }
            }
            catch (Exception e)
            {
                VidyoUtils.LogMessage("Failed to create a temporary Vidyo user. " + e.Message, TraceEventType.Verbose, false);
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Creates a portal member for accountID with the Default location tag and returns its
        /// username, password, member ID and extension. On success IsOnline starts false, and user
        /// is set only when both the add and the follow-up ID lookup succeed.
        /// </summary>
        public bool AddMember(string accountID, string name, string password, out Epic.Telemedicine.Model.Member user)
        {
            user = null;
            bool success = false;
            string queryName = VidyoUtils.GenerateUsername(accountID, IsTestMode);

            AddMemberRequest request = new AddMemberRequest();
            request.member = new Epic.Telemedicine.VidyoAdminService.Member
            {
                name = queryName,
                password = password,
                description = "",
                displayName = name,
                extension = VidyoUtils.GenerateEntityExtension(Device.Extension, accountID, IsTestMode),
                proxyName = "",
                emailAddress = "VidyoDummyUser@mail.example",
                allowCallDirect = false,
                allowPersonalMeeting = false,
                created = DateTime.Now,
                groupName = Device.Group,
                Language = VidyoAdminService.Language.en,
                locationTag = DEFAULT_LOCATION_TAG,
                RoleName = VidyoAdminService.RoleName.Normal
            };

            addMemberRequest1 memberRequest = new addMemberRequest1()
            {
                AddMemberRequest = request
            };

            try
            {
                var addResponse = GetVidyoAdminClient().addMember(memberRequest);
                if (addResponse.AddMemberResponse.OK.ToString().Equals("OK"))
                {
                    int memberId = 0;
                    // Same two-step add-then-lookup as AddEpicMonitorMember. A failed lookup
                    // leaves user null and returns false.
                    if (GetMember(accountID, out memberId))
                    {
                        user = new Epic.Telemedicine.Model.Member
                        {
                            Username = queryName,
                            Password = password,
                            MemberID = memberId,
                            IsOnline = false,
                            Extension = request.member.extension
                        };

                        success = true;
                    }
                }
            }
            catch (Exception e)
            {
                VidyoUtils.LogMessage("Failed to create a temporary Vidyo user. " + e.Message, TraceEventType.Verbose, false);
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Deletes by the portal's numeric member ID. The result is true only when the response
        /// reads OK.
        /// </summary>
        public bool DeleteMemberByID(int memberID)
        {
            bool success = false;

            DeleteMemberRequest request = new DeleteMemberRequest
            {
                memberID = memberID
            };

            deleteMemberRequest1 memberRequest = new deleteMemberRequest1()
            {
                DeleteMemberRequest = request
            };

            try
            {
                var response = GetVidyoAdminClient().deleteMember(memberRequest);
                if (response.DeleteMemberResponse.OK.ToString().Equals("OK"))
                {
                    success = true;
                }
            }
            catch (Exception e)
            {
                VidyoUtils.LogMessage(e.Message, TraceEventType.Verbose, false);
            }

            return success;
        }

        /// <summary>
        /// Despite its name this takes the account ID, not the generated username. It costs two
        /// calls, GetMember and then DeleteMemberByID, and returns false if either one fails.
        /// </summary>
        public bool DeleteMemberByUsername(string accountID)
        {
            bool success = false;
            int memberID = 0;

            if (GetMember(accountID, out memberID))
            {
                success = DeleteMemberByID(memberID);
            }

            return success;
        }

        /// <summary>
        /// Looks a member up by the generated username through the admin service and returns its
        /// ID. Only an exact name match among the first total results counts. memberID stays 0 when
        /// nothing matches or the call throws.
        /// </summary>
        public bool GetMember(string accountID, out int memberID)
        {
            bool success = false;
            string queryName = VidyoUtils.GenerateUsername(accountID, IsTestMode);
            memberID = 0;

            GetMembersRequest request = new GetMembersRequest();
            request.Filter = new VidyoAdminService.Filter { query = queryName };

            getMembersRequest1 memberRequest = new getMembersRequest1
            {
                GetMembersRequest = request
            };

            try
            {
                getMembersResponse1 response = GetVidyoAdminClient().getMembers(memberRequest);

                int numResults = response.GetMembersResponse.total;
                for (int i = 0; i < numResults; i++)
                {
                    if (response.GetMembersResponse.member[i].name == queryName)
                    {
                        memberID = response.GetMembersResponse.member[i].memberID;
                        success = true;
                        break;
                    }
                }

                // Reached when zero results came back or none matched exactly, for example total 2
                // where both names only contain the query. The total is logged to show which case
                // happened.
                if (!success)
                {
                    VidyoUtils.LogMessage("Got wrong number of users: " + response.GetMembersResponse.total.ToString(), TraceEventType.Verbose, false);
                }
            }
            catch (Exception e)
            {
                VidyoUtils.LogMessage("Failed to invoke command. " + e.Message, TraceEventType.Verbose, false);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// The user-service counterpart used by InviteToConference and DismissFromConference.
        /// entityID is sent as the search query, and the single entity that Search settled on is
        /// returned, or null on no unique match or any error.
        /// </summary>
        private Epic.Telemedicine.VidyoUserService.Entity GetMember(string entityID, string entityExtension = "")
        {
            try
            {
                searchResponse1 result = null;
                if (Search(entityID, VidyoUserService.EntityType.Member, out result, entityExtension))
                {
                    if (result != null && result.SearchResponse != null && result.SearchResponse.Entity != null && result.SearchResponse.Entity.Length > 0)
                    {
                        return result.SearchResponse.Entity[0];
                    }
                }
            }
            catch (Exception e)
            {
                VidyoUtils.LogMessage("Failed to find entity. " + e.Message, TraceEventType.Verbose, false);
            }
            return null;
        }


        // Get next batch of up to 40 members, keeping those that meet our criteria
        public List<Epic.Telemedicine.VidyoAdminService.Member> GetNextBatchOfEpicMembers(int startIndex)
        {
            // Fetches one page of admin members whose names match the EPIC_ query, starting at
            // startIndex with up to MAX_MEMBERS_OR_ROOMS results. Only names ending in _USER are
            // kept, and the device's own account is excluded. Because filtering happens after
            // paging, a page of 40 with 3 rejected returns 37 items, so a short list does not by
            // itself mean the last page. An error returns whatever was collected so far, which is
            // usually empty.
            List<Epic.Telemedicine.VidyoAdminService.Member> members = new List<Epic.Telemedicine.VidyoAdminService.Member>();

            GetMembersRequest request = new GetMembersRequest();
            request.Filter = new VidyoAdminService.Filter { query = "EPIC_", start = startIndex, startSpecified = true, limit = MAX_MEMBERS_OR_ROOMS, limitSpecified = true };

            getMembersRequest1 memberRequest = new getMembersRequest1
            {
                GetMembersRequest = request
            };

            try
            {
                getMembersResponse1 response = GetVidyoAdminClient().getMembers(memberRequest);

                foreach (Epic.Telemedicine.VidyoAdminService.Member m in response.GetMembersResponse.member)
                {
                    // The comparison with Device.Username ignores case, so the account the portal
                    // clients log in with is never handed to DeleteMembers.
                    if (m.name.EndsWith("_USER") && m.name.ToLowerInvariant() != Device.Username.ToLowerInvariant())
                    {
                        members.Add(m);
                    }
                }
            }
            catch (Exception e)
            {
                VidyoUtils.LogMessage("Failure while finding members: " + e.Message, TraceEventType.Verbose, false);
            }

            return members;
        }

        /// <summary>
        /// The room version of the member batch: one page from startIndex with the EPIC_ query,
        /// keeping only names ending in _ROOM. A short list can still come from a page that was
        /// full before filtering.
        /// </summary>
        public List<Epic.Telemedicine.VidyoAdminService.Room> GetNextBatchOfEpicRooms(int startIndex)
        {
            List<Epic.Telemedicine.VidyoAdminService.Room> rooms = new List<Epic.Telemedicine.VidyoAdminService.Room>();

            GetRoomsRequest request = new GetRoomsRequest();
            request.Filter = new VidyoAdminService.Filter { query = "EPIC_", start = startIndex, startSpecified = true, limit = MAX_MEMBERS_OR_ROOMS, limitSpecified = true };

            getRoomsRequest1 roomsRequest = new getRoomsRequest1
            {
                GetRoomsRequest = request
            };

            try
            {
                getRoomsResponse1 response = GetVidyoAdminClient().getRooms(roomsRequest);

                // No other property is checked, so any room whose name ends in _ROOM within the
                // query results is kept.
                foreach (Epic.Telemedicine.VidyoAdminService.Room r in response.GetRoomsResponse.room)
                {
                    if (r.name.EndsWith("_ROOM"))
                    {
                        rooms.Add(r);
                    }
                }
            }
            catch (Exception e)
            {
                VidyoUtils.LogMessage("Failure while finding rooms: " + e.Message, TraceEventType.Verbose, false);
            }

            return rooms;
        }

        // Occasionally an offline temp member is left over, delete the ones that are at the moment
        public int DeleteMembers(List<Epic.Telemedicine.VidyoAdminService.Member> members)
        {
            // One admin client is reused for the whole list. Each member is first checked for
            // presence through the user service using its name and extension, and only members not
            // reported online are deleted. The delete response is not inspected, so a member
            // counts as deleted whenever the call does not throw.
            int numDeleted = 0;
            VidyoPortalAdminServicePortTypeClient client = GetVidyoAdminClient();

            foreach (Epic.Telemedicine.VidyoAdminService.Member m in members)
            {
                // IsUserOnline returns false when the search cannot settle on exactly one member,
                // and such a member is then deleted as well.
                if (!IsUserOnline(m.name, m.extension))
                {
                    DeleteMemberRequest request = new DeleteMemberRequest();
                    request.memberID = m.memberID;
                    deleteMemberRequest1 memberRequest = new deleteMemberRequest1()
                    {
                        DeleteMemberRequest = request
                    };

                    try
                    {
                        // An exception here is logged and the loop moves on to the next member.
                        // Only the count shows how many deletions went through.
                        client.deleteMember(memberRequest);
                        numDeleted++;
                    }
                    catch (Exception e)
                    {
                        VidyoUtils.LogMessage("Failure while deleting member: " + e.Message, TraceEventType.Verbose, false);
                    }
                }
            }

            return numDeleted;
        }

        public int DeleteRooms(List<Epic.Telemedicine.VidyoAdminService.Room> rooms)
        {
            int numDeleted = 0;
            // Same pattern as DeleteMembers: one shared admin client, an occupancy check per room
            // by name and extension, and a count of delete calls that did not throw.
            VidyoPortalAdminServicePortTypeClient client = GetVidyoAdminClient();

            foreach (Epic.Telemedicine.VidyoAdminService.Room r in rooms)
            {
                // A room whose occupancy search fails counts as not occupied and is deleted.
                if (!IsRoomNameOccupied(r.name, r.extension))
                {
                    VidyoAdminService.DeleteRoomRequest request = new VidyoAdminService.DeleteRoomRequest();
                    request.roomID = r.roomID;
                    VidyoAdminService.deleteRoomRequest1 roomRequest = new VidyoAdminService.deleteRoomRequest1()
                    {
                        DeleteRoomRequest = request
                    };

                    try
                    {
                        client.deleteRoom(roomRequest);
                        numDeleted++;
                    }
                    catch (Exception e)
                    {
                        VidyoUtils.LogMessage("Failure while deleting member: " + e.Message, TraceEventType.Verbose, false);
                    }
                }
            }

            return numDeleted;
        }
        /// <summary>
        /// Converts an account ID into the generated username and checks presence without an
        /// extension.
        /// </summary>
        public bool IsOnline(string accountID)
        {
            string id = VidyoUtils.GenerateUsername(accountID, IsTestMode);

            return IsUserOnline(id);
        }

        /// <summary>
        /// True only when Search settles on one member whose status is anything other than Offline.
        /// The extension, when given, picks out one member among several with the same name.
        /// </summary>
        public bool IsUserOnline(string userID, string extension = "")
        {
            bool success = false;
            VidyoUtils.LogMessage("Checking if user " + userID + " is online", TraceEventType.Verbose, false);
            searchResponse1 result;
            if (Search(userID, VidyoUserService.EntityType.Member, out result, extension))
            {
                // The null and length checks guard Entity[0] even though Search has already
                // reported success.
                if (result.SearchResponse.Entity != null &&
                    result.SearchResponse.Entity.Length > 0
                    && result.SearchResponse.Entity[0] != null &&
                    result.SearchResponse.Entity[0].MemberStatus != VidyoUserService.MemberStatus.Offline)
                {
                    success = true;
                }
                else
                {
                    VidyoUtils.LogMessage("User not online", TraceEventType.Verbose, false);
                }
            }
            else
            {
                VidyoUtils.LogMessage("Search failed to find user to check online status of", TraceEventType.Verbose, false);
            }

            return success;
        }

        /// <summary>
        /// Calls myAccount only to prove that the portal is reachable and accepts Device's
        /// credentials. The response is ignored, so any call that does not throw counts as success.
        /// </summary>
        public bool Login()
        {
            bool success = false;

            myAccountRequest1 request = new myAccountRequest1()
            {
                MyAccountRequest = new MyAccountRequest()
            };

            try
            {
                GetVidyoUserClient().myAccount(request);
                success = true;
            }
            catch (Exception e)
            {
                VidyoUtils.LogMessage("Failed to invoke command. " + e.Message, TraceEventType.Verbose, false);
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Unlike Login, success here also requires the response to read OK.
        /// </summary>
        public bool Logout()
        {
            bool success = false;

            logOutRequest1 request = new logOutRequest1()
            {
                LogOutRequest = new LogOutRequest()
            };

            try
            {
                logOutResponse1 response = GetVidyoUserClient().logOut(request);

                if (response.LogOutResponse.OK.ToString().Equals("OK"))
                {
                    success = true;
                }

            }
            catch (Exception e)
            {
                VidyoUtils.LogMessage("Failed to invoke command. " + e.Message, TraceEventType.Verbose, false);
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Runs a user-service search and succeeds only when it can settle on exactly one entity.
        /// With one hit and no extension, that hit is accepted. With one hit and an extension, the
        /// hit's extension must match. With several hits and an extension, exactly one must match.
        /// Several hits without an extension, or zero hits, fail. For example, three hits with
        /// extensions 100, 200 and 200: searching for 100 succeeds, searching for 200 fails.
        /// </summary>
        private bool Search(string query, VidyoUserService.EntityType entityType, out searchResponse1 searchResult, string extension = "")
        {
            bool success = false;
            searchResult = null;
            Epic.Telemedicine.VidyoUserService.SearchRequest searchRequest = new VidyoUserService.SearchRequest();
            searchRequest.Filter = new Epic.Telemedicine.VidyoUserService.Filter()
            {
                query = query,
                EntityType = entityType,
                EntityTypeSpecified = true
            };

            VidyoUserService.searchRequest1 request1 = new VidyoUserService.searchRequest1()
            {
                SearchRequest = searchRequest
            };

            try
            {
                searchResponse1 response = GetVidyoUserClient().search(request1);

                int totalResults = response.SearchResponse.total;
                // The single-hit branch also covers the case where Entity is null or not of length
                // one. Without an extension such a response is still accepted, and callers then
                // index Entity[0].
                if (totalResults == 1)
                {
                    if (!string.IsNullOrEmpty(extension) &&
                        response.SearchResponse.Entity != null &&
                        response.SearchResponse.Entity.Length == 1)
                    {
                        if (response.SearchResponse.Entity[0].extension == extension)
                        {
                            searchResult = response;
                            success = true;
                        }
                    }
                    else
                    {
                        searchResult = response;
                        success = true;
                    }
                }
                else if (totalResults > 1 && !string.IsNullOrEmpty(extension))
                {
                    // Reached only with several hits and a non-empty extension. Several hits
                    // without an extension fall straight through to failure.
                    VidyoUtils.LogMessage("Search for user " + query + " returned multiple results, attempting match on extension " + extension, TraceEventType.Verbose, false);
                    if (response.SearchResponse.Entity != null)
                    {
                        VidyoUserService.Entity matchingEntity = null;
                        foreach (Epic.Telemedicine.VidyoUserService.Entity entity in response.SearchResponse.Entity)
                        {
                            if (entity.extension == extension)
                            {
                                // A second hit with the same extension is ambiguous, so the
                                // candidate is cleared and the scan stops.
                                if (matchingEntity != null)
                                {
                                    VidyoUtils.LogMessage("Multiple results returned with extension " + extension, TraceEventType.Verbose, false);
                                    matchingEntity = null;
                                    break;
                                }

                                matchingEntity = entity;
                            }
                        }

                        if (matchingEntity != null)
                        {
                            // The response is rewritten to hold only the matched entity, with
                            // total set to 1. Callers that read Entity[0] then get the match
                            // rather than the portal's first result.
                            response.SearchResponse.Entity = new Epic.Telemedicine.VidyoUserService.Entity[] { matchingEntity };
                            response.SearchResponse.total = 1;
                            searchResult = response;
                            success = true;
                        }
                        else
                        {
                            VidyoUtils.LogMessage("Could not find match on extension amongst search results", TraceEventType.Verbose, false);
                        }
                    }
                }

                // On failure every returned entity is logged property by property through
                // reflection, which shows why no unique match was found.
                if (!success)
                {
                    VidyoUtils.LogMessage("Could not find entity " + query, TraceEventType.Verbose, false);
                    if (response.SearchResponse.Entity != null && response.SearchResponse.Entity.Length > 0)
                    {
                        VidyoUtils.LogMessage("RESULTS: ", TraceEventType.Verbose, false);
                        foreach (Epic.Telemedicine.VidyoUserService.Entity entity in response.SearchResponse.Entity)
                        {
                            VidyoUtils.LogMessage(System.Environment.NewLine + "******  New Result *******", TraceEventType.Verbose, true);
                            // prop.GetValue can return null, and ?. turns that into an empty value
                            // instead of an exception.
                            foreach (PropertyInfo prop in entity.GetType().GetProperties())
                            {
                                VidyoUtils.LogMessage(prop.Name + ": " + prop.GetValue(entity)?.ToString(), TraceEventType.Verbose, false);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                VidyoUtils.LogMessage("Failed to search for the given entity: " + e.Message, TraceEventType.Verbose, false);
            }
            return success;
        }

        /// <summary>
        /// A new client is built on each call and nothing is cached. The endpoint is the portal
        /// address plus the fixed user-service path, and the binding is chosen from that full
        /// address.
        /// </summary>
        private VidyoPortalUserServicePortTypeClient GetVidyoUserClient()
        {
            string address = Device.PortalAddress + "/services/v1_1/VidyoPortalUserService";

            // Create a service client.
            VidyoPortalUserServicePortTypeClient client = new VidyoPortalUserServicePortTypeClient(GetServiceBinding(address), new EndpointAddress(address));

            // Set the client credentials.
            client.ClientCredentials.UserName.UserName = Device.Username;
            client.ClientCredentials.UserName.Password = Device.Password;

            return client;
        }

        /// <summary>
        /// Same construction as GetVidyoUserClient but for the admin-service path, sending the same
        /// Device credentials.
        /// </summary>
        private VidyoPortalAdminServicePortTypeClient GetVidyoAdminClient()
        {
            string address = Device.PortalAddress + "/services/v1_1/VidyoPortalAdminService";

            // Create a service client.
            VidyoPortalAdminServicePortTypeClient client = new VidyoPortalAdminServicePortTypeClient(GetServiceBinding(address), new EndpointAddress(address));

            // Set the client credentials.
            client.ClientCredentials.UserName.UserName = Device.Username;
            client.ClientCredentials.UserName.Password = Device.Password;

            return client;
        }

        private BasicHttpBinding GetServiceBinding(string portalAddress)
        {
            bool useSSL = true;
            BasicHttpBinding httpBinding = null;

            // IndexOf at position 0 means the scheme must be at the very start, so leading
            // whitespace or a missing scheme selects the plain HTTP branch.
            if (!(portalAddress.IndexOf("HTTPS://", StringComparison.OrdinalIgnoreCase) == 0))
            {
                useSSL = false;
            }

            if (useSSL)
            {
                // Set the SSL binding
                httpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                // Configure the binding security
                httpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
                // Configure for SSL
                httpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
            }
            else
            {
                // Set the HTTP Binding
                httpBinding = new BasicHttpBinding(BasicHttpSecurityMode.TransportCredentialOnly);
                // Configure the binding security
                httpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
                // Disable SSL
                httpBinding.Security.Mode = BasicHttpSecurityMode.TransportCredentialOnly;
            }
            return httpBinding;
        }

        /// <summary>
        /// Removes a participant through the admin service. Both IDs arrive as strings and must
        /// parse as 32-bit integers. If either fails to parse, for example "abc" or a value above
        /// 2147483647, no call is made and the result is false.
        /// </summary>
        public bool LeaveConference(string roomID, string participantID)
        {
            bool success = false;
            int roomIdNum = 0;
            int participantIdNum = 0;
            // DismissFromConference passes its conference ID here as roomID, so that ID has to be
            // the numeric room ID for the parse to succeed.
            if (Int32.TryParse(roomID, out roomIdNum) && Int32.TryParse(participantID, out participantIdNum))
            {
                VidyoAdminService.LeaveConferenceRequest request = new VidyoAdminService.LeaveConferenceRequest { conferenceID = roomIdNum, participantID = participantIdNum };

                VidyoAdminService.leaveConferenceRequest1 conferenceRequest = new VidyoAdminService.leaveConferenceRequest1()
                {
                    LeaveConferenceRequest = request
                };

                try
                {
                    var leaveConferenceResponse = GetVidyoAdminClient().leaveConference(conferenceRequest);
                    if (leaveConferenceResponse.LeaveConferenceResponse.OK.ToString().Equals("OK"))
                    {
                        success = true;
                    }
                }
                catch (Exception e)
                {
                    VidyoUtils.LogMessage("Failed to join Vidyo conference. " + e.Message, TraceEventType.Verbose, false);
                    success = false;
                }
            }
            return success;
        }

        /// <summary>
        /// Makes Device's own account join the conference with the given PIN through the user
        /// service. success starts true and is cleared when the response is not OK or the call
        /// throws.
        /// </summary>
        public bool JoinConference(string conferenceID, string pin)
        {
            bool success = true;
            JoinConferenceRequest request = new JoinConferenceRequest { conferenceID = conferenceID, PIN = pin };

            joinConferenceRequest1 conferenceRequest = new joinConferenceRequest1()
            {
                JoinConferenceRequest = request
            };

            try
            {
                var joinConferenceResponse = GetVidyoUserClient().joinConference(conferenceRequest);
                if (!joinConferenceResponse.JoinConferenceResponse.OK.ToString().Equals("OK"))
                {
                    success = false;
                }
            }
            catch (Exception e)
            {
                VidyoUtils.LogMessage("Failed to join Vidyo conference. " + e.Message, TraceEventType.Verbose, false);
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Looks entityID up as a member first. If there is no unique match, the raw entityID is
        /// sent under the invite element. If the member is found with status Online, its entityID
        /// is sent under the entityID element. A member found with any other status makes the
        /// method return false without calling the portal.
        /// </summary>
        public bool InviteToConference(string conferenceID, string entityID, string entityExtension = "")
        {
            try
            {
                VidyoUserService.inviteToConferenceRequest1 invitationRequest = new VidyoUserService.inviteToConferenceRequest1();
                Epic.Telemedicine.VidyoUserService.Entity member = GetMember(entityID, entityExtension);
                if (member == null)
                {
                    // The invite element carries the caller's string unchanged, so it applies to
                    // targets that are not a unique portal member.
                    invitationRequest.InviteToConferenceRequest = new VidyoUserService.InviteToConferenceRequest { conferenceID = conferenceID, Item = entityID, ItemElementName = VidyoUserService.ItemChoiceType.invite };
                }
                else if (member.MemberStatus == VidyoUserService.MemberStatus.Online)
                {
                    invitationRequest.InviteToConferenceRequest = new VidyoUserService.InviteToConferenceRequest { conferenceID = conferenceID, Item = member.entityID, ItemElementName = VidyoUserService.ItemChoiceType.entityID };
                }
                else
                {
                    VidyoUtils.LogMessage("Failed to invite to conference. Device is not online", TraceEventType.Verbose, false);
                    return false;
                }

                var inviteResponse = GetVidyoUserClient().inviteToConference(invitationRequest);

                return (inviteResponse.InviteToConferenceResponse.OK.ToString().Equals("OK"));
            }
            catch (Exception e)
            {
                VidyoUtils.LogMessage("Failed to invite to conference. " + e.Message, TraceEventType.Verbose, false);
            }
            return false;
        }

        /// <summary>
        /// Loads the participant list, then looks entityID up as a member once. If the member is
        /// found, participants are matched on MemberID against the member's entityID. Otherwise
        /// entityID is compared with each participant's Extension. Every match is dismissed, and
        /// the result reflects only the last LeaveConference call. It is false when nothing matched
        /// or the participant fetch failed.
        /// </summary>
        public bool DismissFromConference(string conferenceID, string entityID, string entityExtension = "")
        {
            bool success = false;

            List<Participant> participants = new List<Participant>();

            if(GetParticipants(conferenceID, out participants))
            {
                VidyoUserService.Entity member = GetMember(entityID, entityExtension);
                // The member lookup happens before the loop, so each participant is compared
                // against a single result.
                foreach(Participant p in participants)
                {
                    if(member != null)
                    {
                        if (p.MemberID == member.entityID)
                        {
                            success = LeaveConference(conferenceID, p.ParticipantID);
                        }
                    }
                    else
                    {
                        if (p.Extension == entityID)
                        {
                            success = LeaveConference(conferenceID, p.ParticipantID);
                        }
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Fills participants from the user service. The list is created up front, so callers never
        /// receive null, and it is left empty or partial when the call throws. Null entities are
        /// skipped.
        /// </summary>
        public bool GetParticipants(string conferenceID, out List<Participant> participants)
        {
            bool success = true;
            participants = new List<Participant>();

            VidyoUserService.GetParticipantsRequest request = new VidyoUserService.GetParticipantsRequest
            {
                conferenceID = conferenceID
            };

            VidyoUserService.getParticipantsRequest1 participantsRequest = new VidyoUserService.getParticipantsRequest1()
            {
                GetParticipantsRequest = request
            };

            try
            {
                VidyoUserService.getParticipantsResponse1 response = GetVidyoUserClient().getParticipants(participantsRequest);

                int numResults = response.GetParticipantsResponse.total;
                // The loop runs to the reported total and reads Entity by index. Null entries
                // within that range are skipped rather than added.
                for (int i = 0; i < numResults; i++)
                {
                    VidyoUserService.Entity entity = response.GetParticipantsResponse.Entity[i];

                    if (entity != null)
                    {
                        Participant participant = new Participant();
                        participant.Name = entity.displayName;
                        participant.MemberID = entity.entityID;
                        participant.ParticipantID = entity.participantID;
                        participant.Extension = entity.extension;

                        participants.Add(participant);
                    }
                }
            }
            catch (Exception e)
            {
                VidyoUtils.LogMessage("Failed to get a list of participants. " + e.Message, TraceEventType.Verbose, false);
                success = false;
            }

            return success;
        }

        /// <summary>
        /// The &amp;&amp; short-circuits. If muting audio fails, video is never stopped. If
        /// stopping video fails, audio stays muted and false is returned.
        /// </summary>
        public bool PauseAudioAndVideo(int conferenceID, int participantID)
        {
            return (PauseAudio(conferenceID, participantID) && PauseVideo(conferenceID, participantID));
        }

        /// <summary>
        /// Same order and short-circuit as pausing: audio is unmuted first, and startVideo is not
        /// attempted when that fails.
        /// </summary>
        public bool PlayAudioAndVideo(int conferenceID, int participantID)
        {
            return (PlayAudio(conferenceID, participantID) && PlayVideo(conferenceID, participantID));
        }

        /// <summary>
        /// Calls the admin service's muteAudio for one participant and returns true only when the
        /// response reads OK.
        /// </summary>
        public bool PauseAudio(int conferenceID, int participantID)
        {
            bool success = false;

            VidyoAdminService.MuteAudioRequest request = new VidyoAdminService.MuteAudioRequest { conferenceID = conferenceID, participantID = participantID };

            VidyoAdminService.muteAudioRequest1 muteRequest = new VidyoAdminService.muteAudioRequest1()
            {
                MuteAudioRequest = request
            };

            try
            {
                var muteResponse = GetVidyoAdminClient().muteAudio(muteRequest);
                if (muteResponse.MuteAudioResponse.OK.ToString().Equals("OK"))
                {
                    success = true;
                }
            }
            catch (Exception e)
            {
                VidyoUtils.LogMessage(e.Message, TraceEventType.Verbose, false);
            }

            return success;
        }

        /// <summary>
        /// Calls the admin service's unmuteAudio, the counterpart of PauseAudio. Exceptions are
        /// logged and return false.
        /// </summary>
        public bool PlayAudio(int conferenceID, int participantID)
        {
            bool success = false;

            VidyoAdminService.UnmuteAudioRequest request = new VidyoAdminService.UnmuteAudioRequest { conferenceID = conferenceID, participantID = participantID };

            VidyoAdminService.unmuteAudioRequest1 unmuteRequest = new VidyoAdminService.unmuteAudioRequest1()
            {
                UnmuteAudioRequest = request
            };

            try
            {
                var unmuteResponse = GetVidyoAdminClient().unmuteAudio(unmuteRequest);
                if (unmuteResponse.UnmuteAudioResponse.OK.ToString().Equals("OK"))
                {
                    success = true;
                }
            }
            catch (Exception e)
            {
                VidyoUtils.LogMessage(e.Message, TraceEventType.Verbose, false);
            }

            return success;
        }

        /// <summary>
        /// Calls the admin service's stopVideo for one participant. A response other than OK
        /// returns false without logging.
        /// </summary>
        public bool PauseVideo(int conferenceID, int participantID)
        {
            bool success = false;

            VidyoAdminService.StopVideoRequest request = new VidyoAdminService.StopVideoRequest { conferenceID = conferenceID, participantID = participantID };

            VidyoAdminService.stopVideoRequest1 stopRequest = new VidyoAdminService.stopVideoRequest1()
            {
                StopVideoRequest = request
            };

            try
            {
                var stopResponse = GetVidyoAdminClient().stopVideo(stopRequest);
                if (stopResponse.StopVideoResponse.OK.ToString().Equals("OK"))
                {
                    success = true;
                }
            }
            catch (Exception e)
            {
                VidyoUtils.LogMessage(e.Message, TraceEventType.Verbose, false);
            }

            return success;
        }

        /// <summary>
        /// Calls the admin service's startVideo, the counterpart of PauseVideo. It returns true
        /// only when the response reads OK.
        /// </summary>
        public bool PlayVideo(int conferenceID, int participantID)
        {
            bool success = false;

            VidyoAdminService.StartVideoRequest request = new VidyoAdminService.StartVideoRequest { conferenceID = conferenceID, participantID = participantID };

            VidyoAdminService.startVideoRequest1 startRequest = new VidyoAdminService.startVideoRequest1()
            {
                StartVideoRequest = request
            };

            try
            {
                var startResponse = GetVidyoAdminClient().startVideo(startRequest);
                if (startResponse.StartVideoResponse.OK.ToString().Equals("OK"))
                {
                    success = true;
                }
            }
            catch (Exception e)
            {
                VidyoUtils.LogMessage(e.Message, TraceEventType.Verbose, false);
            }

            return success;
        }
    }
}
