// Stand-in for the video portal's SOAP services (VidyoPortalAdminService and VidyoPortalUserService, v1_1) on
// 127.0.0.1, which cannot be had here. It speaks SOAP 1.1 over HTTP with Basic authentication as the callers'
// BasicHttpBinding does, and answers the operations Epic.Telemedicine's Vidyo.PortalServices sends from what it holds:
// members, rooms (with their PINs) and the calls in each room (participants). Refusals come back as SOAP faults.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace VideoPortal
{
    public sealed class PortalServer : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace AdminNs = "http://portal.vidyo.com/admin/v1_1";
        private static readonly XNamespace UserNs = "http://portal.vidyo.com/user/v1_1";

        private readonly object _lock = new object();
        private readonly string _adminName;
        private readonly string _adminPassword;
        private readonly Dictionary<int, Member> _members = new Dictionary<int, Member>();
        private readonly Dictionary<int, Room> _rooms = new Dictionary<int, Room>();
        private HttpListener _listener;
        private int _nextID = 100;

        public PortalServer(string adminName, string adminPassword)
        {
            _adminName = adminName;
            _adminPassword = adminPassword;
        }

        public int Port { get; private set; }

        public string Address
        {
            get { return "http://127.0.0.1:" + Port; }
        }

        /// <summary>Names of the rooms the portal holds.</summary>
        public IList<string> RoomNames
        {
            get { lock (_lock) { return _rooms.Values.Select(r => r.Name).ToList(); } }
        }

        /// <summary>Names of the members the portal holds.</summary>
        public IList<string> MemberNames
        {
            get { lock (_lock) { return _members.Values.Select(m => m.Name).ToList(); } }
        }

        /// <summary>Display names of those in the call of a room.</summary>
        public IList<string> Participants(string roomName)
        {
            lock (_lock)
            {
                Room room = _rooms.Values.FirstOrDefault(r => r.Name == roomName);
                return room == null ? new List<string>() : room.Participants.Select(p => p.DisplayName).ToList();
            }
        }

        public void Start(int port)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            _listener = new HttpListener();
            _listener.Prefixes.Add(Address + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            if (_listener != null)
            {
                _listener.Close();
                _listener = null;
            }
        }

        private void Serve()
        {
            HttpListener listener = _listener;
            while (listener != null && listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            try
            {
                string path = context.Request.Url.AbsolutePath;
                bool admin = path.EndsWith("/services/v1_1/VidyoPortalAdminService", StringComparison.OrdinalIgnoreCase);
                bool user = path.EndsWith("/services/v1_1/VidyoPortalUserService", StringComparison.OrdinalIgnoreCase);
                if (!admin && !user)
                {
                    Reply(context, 404, null);
                    return;
                }

                Member caller;
                if (!Authenticate(context.Request, admin, out caller))
                {
                    context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"VidyoPortal\"");
                    Reply(context, 401, null);
                    return;
                }

                XDocument request;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    request = XDocument.Parse(reader.ReadToEnd());
                }
                XElement body = request.Root.Element(Soap + "Body").Elements().First();
                string operation = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
                XNamespace ns = admin ? AdminNs : UserNs;

                XElement answer;
                try
                {
                    lock (_lock)
                    {
                        answer = admin ? Admin(operation, body, ns) : User(operation, body, ns, caller);
                    }
                }
                catch (PortalFault fault)
                {
                    Reply(context, 500, new XElement(Soap + "Fault",
                        new XElement("faultcode", "soap:Server"),
                        new XElement("faultstring", fault.Message),
                        new XElement("detail", new XElement(ns + fault.Name, new XElement(ns + "ErrorMessage", fault.Message)))));
                    return;
                }
                Reply(context, 200, answer);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                Reply(context, 500, new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", e.Message)));
            }
        }

        /// <summary>The admin service takes the portal account only; the user service also takes members.</summary>
        private bool Authenticate(HttpListenerRequest request, bool admin, out Member caller)
        {
            caller = null;
            string header = request.Headers["Authorization"];
            if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            string[] pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim())).Split(new[] { ':' }, 2);
            if (pair.Length != 2)
            {
                return false;
            }
            if (pair[0] == _adminName && pair[1] == _adminPassword)
            {
                return true;
            }
            if (admin)
            {
                return false;
            }
            lock (_lock)
            {
                caller = _members.Values.FirstOrDefault(m => m.Name == pair[0] && m.Password == pair[1]);
            }
            return caller != null;
        }

        private XElement Admin(string operation, XElement body, XNamespace ns)
        {
            switch (operation)
            {
                case "addRoom":
                    {
                        XElement room = body.Element(ns + "room");
                        string name = Text(room, ns, "name"), extension = Text(room, ns, "extension");
                        if (_rooms.Values.Any(r => r.Name == name || r.Extension == extension))
                        {
                            throw new PortalFault("RoomAlreadyExistsFault", "Room " + name + " or extension " + extension + " exists.");
                        }
                        XElement mode = room.Element(ns + "RoomMode");
                        var added = new Room
                        {
                            ID = _nextID++,
                            Name = name,
                            Extension = extension,
                            Owner = Text(room, ns, "ownerName"),
                            Group = Text(room, ns, "groupName"),
                            Description = Text(room, ns, "description"),
                            RoomType = Text(room, ns, "RoomType") ?? "Public",
                            Pin = mode == null ? null : Text(mode, ns, "roomPIN")
                        };
                        _rooms.Add(added.ID, added);
                        return Ok(ns, "AddRoomResponse");
                    }
                case "deleteRoom":
                    {
                        int id = Number(body, ns, "roomID");
                        if (!_rooms.Remove(id))
                        {
                            throw new PortalFault("RoomNotFoundFault", "No room " + id + ".");
                        }
                        return Ok(ns, "DeleteRoomResponse");
                    }
                case "getRooms":
                    {
                        List<Room> rooms = Page(_rooms.Values.Where(r => Matches(r.Name, body, ns)), body, ns);
                        return new XElement(ns + "GetRoomsResponse", new XElement(ns + "total", rooms.Count), rooms.Select(r => RoomElement(ns, r)));
                    }
                case "addMember":
                    {
                        XElement member = body.Element(ns + "member");
                        string name = Text(member, ns, "name");
                        if (_members.Values.Any(m => m.Name == name))
                        {
                            throw new PortalFault("MemberAlreadyExistsFault", "Member " + name + " exists.");
                        }
                        var added = new Member
                        {
                            ID = _nextID++,
                            Name = name,
                            Password = Text(member, ns, "password"),
                            DisplayName = Text(member, ns, "displayName"),
                            Extension = Text(member, ns, "extension"),
                            Group = Text(member, ns, "groupName"),
                            LocationTag = Text(member, ns, "locationTag")
                        };
                        _members.Add(added.ID, added);
                        return Ok(ns, "AddMemberResponse");
                    }
                case "deleteMember":
                    {
                        int id = Number(body, ns, "memberID");
                        if (!_members.Remove(id))
                        {
                            throw new PortalFault("MemberNotFoundFault", "No member " + id + ".");
                        }
                        foreach (Room room in _rooms.Values)
                        {
                            room.Participants.RemoveAll(p => p.MemberID == id);
                        }
                        return Ok(ns, "DeleteMemberResponse");
                    }
                case "getMembers":
                    {
                        List<Member> members = Page(_members.Values.Where(m => Matches(m.Name, body, ns)), body, ns);
                        return new XElement(ns + "GetMembersResponse", new XElement(ns + "total", members.Count),
                            members.Select(m => new XElement(ns + "member",
                                new XElement(ns + "memberID", m.ID),
                                new XElement(ns + "name", m.Name),
                                new XElement(ns + "displayName", m.DisplayName),
                                new XElement(ns + "extension", m.Extension),
                                new XElement(ns + "groupName", m.Group),
                                new XElement(ns + "locationTag", m.LocationTag))));
                    }
                case "leaveConference":
                    {
                        Participant participant = FindParticipant(body, ns);
                        _rooms[Number(body, ns, "conferenceID")].Participants.Remove(participant);
                        return Ok(ns, "LeaveConferenceResponse");
                    }
                case "muteAudio":
                    FindParticipant(body, ns).AudioMuted = true;
                    return Ok(ns, "MuteAudioResponse");
                case "unmuteAudio":
                    FindParticipant(body, ns).AudioMuted = false;
                    return Ok(ns, "UnmuteAudioResponse");
                case "stopVideo":
                    FindParticipant(body, ns).VideoStopped = true;
                    return Ok(ns, "StopVideoResponse");
                case "startVideo":
                    FindParticipant(body, ns).VideoStopped = false;
                    return Ok(ns, "StartVideoResponse");
            }
            throw new PortalFault("GeneralFault", "Operation " + operation + " is not served.");
        }

        private XElement User(string operation, XElement body, XNamespace ns, Member caller)
        {
            switch (operation)
            {
                case "myAccount":
                    if (caller != null)
                    {
                        caller.Online = true;
                    }
                    return new XElement(ns + "MyAccountResponse", caller == null ? null : MemberEntity(ns, caller, null));
                case "logOut":
                    if (caller != null)
                    {
                        caller.Online = false;
                    }
                    return Ok(ns, "LogOutResponse");
                case "search":
                    {
                        XElement filter = body.Element(ns + "Filter");
                        string type = filter == null ? null : Text(filter, ns, "EntityType");
                        var entities = new List<XElement>();
                        if (type == null || type == "Member")
                        {
                            entities.AddRange(_members.Values.Where(m => Matches(m.Name, body, ns)).Select(m => MemberEntity(ns, m, null)));
                        }
                        if (type == null || type == "Room")
                        {
                            entities.AddRange(_rooms.Values.Where(r => Matches(r.Name, body, ns)).Select(r => new XElement(ns + "Entity",
                                new XElement(ns + "entityID", r.ID),
                                new XElement(ns + "EntityType", "Room"),
                                new XElement(ns + "displayName", r.Name),
                                new XElement(ns + "extension", r.Extension),
                                new XElement(ns + "RoomStatus", r.Participants.Count > 0 ? "Active" : "Inactive"))));
                        }
                        return new XElement(ns + "SearchResponse", new XElement(ns + "total", entities.Count), entities);
                    }
                case "joinConference":
                    {
                        Room room = FindRoom(body, ns);
                        if (room.Pin != null && room.Pin != Text(body, ns, "PIN"))
                        {
                            throw new PortalFault("WrongPINFault", "Wrong PIN for room " + room.ID + ".");
                        }
                        if (caller == null)
                        {
                            throw new PortalFault("InvalidArgumentFault", "The portal account is no member and joins no call.");
                        }
                        Join(room, caller.ID, caller.DisplayName, caller.Extension);
                        return Ok(ns, "JoinConferenceResponse");
                    }
                case "inviteToConference":
                    {
                        Room room = FindRoom(body, ns);
                        string entityID = Text(body, ns, "entityID");
                        if (entityID != null)
                        {
                            int id;
                            Member member;
                            if (!int.TryParse(entityID, out id) || !_members.TryGetValue(id, out member))
                            {
                                throw new PortalFault("InvalidArgumentFault", "No member " + entityID + ".");
                            }
                            Join(room, member.ID, member.DisplayName, member.Extension);
                        }
                        else
                        {
                            string address = Text(body, ns, "invite");
                            Join(room, 0, address, address);
                        }
                        return Ok(ns, "InviteToConferenceResponse");
                    }
                case "getParticipants":
                    {
                        Room room = FindRoom(body, ns);
                        return new XElement(ns + "GetParticipantsResponse", new XElement(ns + "total", room.Participants.Count),
                            room.Participants.Select(p => new XElement(ns + "Entity",
                                new XElement(ns + "entityID", p.MemberID),
                                new XElement(ns + "participantID", p.ID),
                                new XElement(ns + "EntityType", "Member"),
                                new XElement(ns + "displayName", p.DisplayName),
                                new XElement(ns + "extension", p.Extension))));
                    }
            }
            throw new PortalFault("GeneralFault", "Operation " + operation + " is not served.");
        }

        private void Join(Room room, int memberID, string displayName, string extension)
        {
            if (memberID == 0 || !room.Participants.Any(p => p.MemberID == memberID))
            {
                room.Participants.Add(new Participant { ID = _nextID++, MemberID = memberID, DisplayName = displayName, Extension = extension });
            }
        }

        private Room FindRoom(XElement body, XNamespace ns)
        {
            int id;
            Room room;
            if (!int.TryParse(Text(body, ns, "conferenceID"), out id) || !_rooms.TryGetValue(id, out room))
            {
                throw new PortalFault("InvalidArgumentFault", "No conference " + Text(body, ns, "conferenceID") + ".");
            }
            return room;
        }

        private Participant FindParticipant(XElement body, XNamespace ns)
        {
            int id = Number(body, ns, "participantID");
            Participant participant = FindRoom(body, ns).Participants.FirstOrDefault(p => p.ID == id);
            if (participant == null)
            {
                throw new PortalFault("InvalidArgumentFault", "No participant " + id + " in the conference.");
            }
            return participant;
        }

        private XElement MemberEntity(XNamespace ns, Member m, string participantID)
        {
            bool inCall = _rooms.Values.Any(r => r.Participants.Any(p => p.MemberID == m.ID));
            return new XElement(ns + "Entity",
                new XElement(ns + "entityID", m.ID),
                new XElement(ns + "EntityType", "Member"),
                new XElement(ns + "displayName", m.DisplayName),
                new XElement(ns + "extension", m.Extension),
                new XElement(ns + "MemberStatus", m.Online || inCall ? "Online" : "Offline"));
        }

        private static XElement RoomElement(XNamespace ns, Room r)
        {
            return new XElement(ns + "room",
                new XElement(ns + "roomID", r.ID),
                new XElement(ns + "name", r.Name),
                new XElement(ns + "RoomType", r.RoomType),
                new XElement(ns + "ownerName", r.Owner),
                new XElement(ns + "extension", r.Extension),
                new XElement(ns + "groupName", r.Group),
                new XElement(ns + "description", r.Description),
                new XElement(ns + "RoomMode",
                    new XElement(ns + "isLocked", "false"),
                    new XElement(ns + "hasPIN", r.Pin != null ? "true" : "false"),
                    r.Pin == null ? null : new XElement(ns + "roomPIN", r.Pin),
                    new XElement(ns + "hasModeratorPIN", "false")));
        }

        /// <summary>A name matches when it contains the filter's query, as the portal's filter does.</summary>
        private static bool Matches(string name, XElement body, XNamespace ns)
        {
            XElement filter = body.Element(ns + "Filter");
            string query = filter == null ? null : Text(filter, ns, "query");
            return string.IsNullOrEmpty(query) || (name ?? "").IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private static List<T> Page<T>(IEnumerable<T> items, XElement body, XNamespace ns)
        {
            XElement filter = body.Element(ns + "Filter");
            string start = filter == null ? null : Text(filter, ns, "start");
            string limit = filter == null ? null : Text(filter, ns, "limit");
            IEnumerable<T> page = items.Skip(start == null ? 0 : int.Parse(start));
            return (limit == null ? page : page.Take(int.Parse(limit))).ToList();
        }

        private static string Text(XElement element, XNamespace ns, string name)
        {
            XElement child = element.Element(ns + name);
            return child == null ? null : child.Value;
        }

        private static int Number(XElement element, XNamespace ns, string name)
        {
            int value;
            if (!int.TryParse(Text(element, ns, name), out value))
            {
                throw new PortalFault("InvalidArgumentFault", name + " is no number.");
            }
            return value;
        }

        private static XElement Ok(XNamespace ns, string response)
        {
            return new XElement(ns + response, new XElement(ns + "OK", "OK"));
        }

        private static void Reply(HttpListenerContext context, int status, XElement body)
        {
            context.Response.StatusCode = status;
            if (body != null)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                    new XElement(Soap + "Body", body)).ToString(SaveOptions.DisableFormatting));
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            context.Response.Close();
        }

        private sealed class PortalFault : Exception
        {
            public PortalFault(string name, string message) : base(message)
            {
                Name = name;
            }

            public string Name { get; private set; }
        }

        private sealed class Member
        {
            public int ID;
            public string Name, Password, DisplayName, Extension, Group, LocationTag;
            public bool Online;
        }

        private sealed class Room
        {
            public int ID;
            public string Name, Extension, Owner, Group, Description, RoomType, Pin;
            public readonly List<Participant> Participants = new List<Participant>();
        }

        private sealed class Participant
        {
            public int ID, MemberID;
            public string DisplayName, Extension;
            public bool AudioMuted, VideoStopped;
        }
    }
}
