// Stand-in for the vendor PACS viewer API "ivapi" (IntegradViewer), which can't be had: a plain viewer that
// lets 035's IWWrapper run. Only the members IWWrapper calls. The "host" named to CreateIntegradViewerAPI is
// taken as the image archive: a folder holding one sub-folder a study (named by its accession number).
// Opening a study makes a viewer context on this process; marking a study writes its mark into the study's
// folder (file "mark"); closing ends the context.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace ivapi
{
    public enum ErrorType { ET_UNKNOWN, ET_USER_NOT_FOUND, ET_SESSION_NOT_VALID, ET_STUDY_NOT_FOUND, ET_CONTEXT_NOT_VALID }
    public enum EStudyType { STUDY }
    public enum EStudyPresentation { MAINSTUDY, PRIORSTUDY }
    public enum EMarkStudyID { UNREAD, READ }
    public enum ESaveActionID { CloseWindowWithoutWarn, Hide }

    public struct StudyID
    {
        public string ID;
        public EStudyType Type;
    }

    public struct StudyIDPresentation
    {
        public StudyID id;
        public EStudyPresentation Presentation;
    }

    public class SaveActionList
    {
        public readonly HashSet<ESaveActionID> Enabled = new HashSet<ESaveActionID>();

        public void EnableAction(ESaveActionID action, bool enable)
        {
            if (enable) Enabled.Add(action); else Enabled.Remove(action);
        }
    }

    public class IIVAPIException : Exception
    {
        public IIVAPIException(ErrorType type, string message) : base(message) { Type = type; }
        public ErrorType Type { get; }
    }

    public interface ISessionID { string User { get; } }
    public interface IContextID { Process ContextProcess { get; } }
    public delegate void OnWindowMessage(IContextID context, IntPtr WParam);

    public interface IIntegradViewerAPI
    {
        event OnWindowMessage OnClose;
        ISessionID Login(string user, string password, string domain);
        void Logout(ISessionID session);
        IContextID OpenStudyContext(ISessionID session, StudyID study, StudyIDPresentation[] priors, bool show, bool newWindow);
        void MarkStudy(ISessionID session, StudyID study, EMarkStudyID mark);
        void CloseStudyContext(ISessionID session, IContextID context, SaveActionList actions, bool wait);
    }

    public interface IFactory
    {
        IIntegradViewerAPI CreateIntegradViewerAPI(string host, string options);
    }

    public class Factory : IFactory
    {
        public IIntegradViewerAPI CreateIntegradViewerAPI(string host, string options) => new Viewer(host);
    }

    class Session : ISessionID { public string User { get; set; } }

    class Context : IContextID
    {
        public Process ContextProcess { get; } = Process.GetCurrentProcess();
        public List<string> Studies = new List<string>();
    }

    class Viewer : IIntegradViewerAPI
    {
        readonly string _archive;
        readonly HashSet<ISessionID> _sessions = new HashSet<ISessionID>();
        readonly HashSet<IContextID> _contexts = new HashSet<IContextID>();

        public Viewer(string archive) { _archive = archive; }

        public event OnWindowMessage OnClose;

        public ISessionID Login(string user, string password, string domain)
        {
            if (string.IsNullOrEmpty(user))
                throw new IIVAPIException(ErrorType.ET_USER_NOT_FOUND, "No user name given.");
            var session = new Session { User = user };
            _sessions.Add(session);
            return session;
        }

        public void Logout(ISessionID session)
        {
            if (!_sessions.Remove(session))
                throw new IIVAPIException(ErrorType.ET_SESSION_NOT_VALID, "The session is not logged in.");
        }

        public IContextID OpenStudyContext(ISessionID session, StudyID study, StudyIDPresentation[] priors, bool show, bool newWindow)
        {
            CheckSession(session);
            var context = new Context();
            context.Studies.Add(StudyFolder(study));
            foreach (var prior in priors)
                context.Studies.Add(StudyFolder(prior.id));
            _contexts.Add(context);
            return context;
        }

        public void MarkStudy(ISessionID session, StudyID study, EMarkStudyID mark)
        {
            CheckSession(session);
            File.WriteAllText(Path.Combine(StudyFolder(study), "mark"), mark.ToString());
        }

        public void CloseStudyContext(ISessionID session, IContextID context, SaveActionList actions, bool wait)
        {
            CheckSession(session);
            if (!_contexts.Remove(context))
                throw new IIVAPIException(ErrorType.ET_CONTEXT_NOT_VALID, "The context is not open.");
        }

        void CheckSession(ISessionID session)
        {
            if (session == null || !_sessions.Contains(session))
                throw new IIVAPIException(ErrorType.ET_SESSION_NOT_VALID, "The session is not logged in.");
        }

        string StudyFolder(StudyID study)
        {
            string folder = Path.Combine(_archive, study.ID ?? "");
            if (string.IsNullOrEmpty(study.ID) || !Directory.Exists(folder))
                throw new IIVAPIException(ErrorType.ET_STUDY_NOT_FOUND, "Study " + study.ID + " is not in the archive.");
            return folder;
        }
    }
}
