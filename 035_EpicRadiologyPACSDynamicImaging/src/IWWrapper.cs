/*
 * Exposes a COM-visible wrapper that loads a vendor viewer API assembly at run time and drives it
 * through string-returning calls. An empty string means the call went through, and any other text
 * is a message for the caller. Initialize must run first: it records the vendor folder for
 * dependency lookup, builds the factory and API object, and hooks the viewer's close event. Login
 * stores a session, OpenStudy opens one context for a master accession number plus comma-separated
 * prior studies, and CloseStudy ends it. The current accession number, prior list and context are
 * shared state, which CloseHandler also clears when the viewer window closes.
 */
using System;
using System.EnterpriseServices;
using System.Reflection;
using System.Runtime.InteropServices;
using System.IO;
using ivapi;

namespace Epic.Radiology.PACS.DynamicImaging
{
  /// <summary>
  /// The shown implementation returns an empty string when a call completes and a descriptive
  /// message otherwise, so COM callers check text instead of catching exceptions.
  /// </summary>
  [ComVisible(true)]
  [Guid("F212C181-1B08-462E-A2AD-F945211AE252")]
  public interface IIWWrapper
  {
    string Initialize(string ProgIDWithPath, string hostName);
    string Login(string userName, string password);
    string LogOut();
    string OpenStudy(string masterOrdID, string MOPSstudies);
    string CloseStudy(string studyStatus);
  }
}

namespace Epic.Radiology
{
  [ComVisible(true)]
  [ProgId("ERISIWWrapper04.IWWrapper")]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("B9626898-6680-4ECC-B22D-01A9CA3864FD")]
  public class IWWrapper : ServicedComponent, PACS.DynamicImaging.IIWWrapper
  {
    /// <summary>
    /// Stays null until InitializeDIComponents succeeds, and every public call except Initialize
    /// checks it first.
    /// </summary>
    IIntegradViewerAPI _api;
    ISessionID _sessionID;
    IContextID _contextID;
    /// <summary>
    /// Together with _currentMOPS, an empty value means no study is open. Both start as null rather
    /// than empty, so CloseStudy's early return applies only after a study has been opened and then
    /// cleared.
    /// </summary>
    string _currentAccessionNumber;
    string _currentMOPS;
    private string _vendorPath;

    /// <summary>
    /// For a request such as "Foo, Version=..., Culture=...", this tries Foo.dll in the vendor
    /// folder and then in the base directory. Returning null lets the runtime report the failed
    /// load.
    /// </summary>
    private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
    {
      // extract only the assembly name apart from the args (which include a bunch of noise)
      var assemblyName = args.Name.Split(',')[0] + ".dll";
      // look in the vendor location first
      var vendorFilePath = Path.Combine(_vendorPath, assemblyName);
      // if the vendor doesn't have it, look in the local app domain (default wrapper install location)
      var localPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, assemblyName);
      // try loading from vendor path first, then local path
      var assembly = loadAssembly(vendorFilePath) ?? loadAssembly(localPath);
      return assembly; // will be null if we couldn't load it from either the vendor or local path
    }

    /// <summary>
    /// Returning null for a missing file lets the ?? chain in the resolver fall through to the next
    /// folder. Load errors for a file that exists still propagate.
    /// </summary>
    private static Assembly loadAssembly(string assemblyPath)
    {
      if (!File.Exists(assemblyPath))
        return null;
      return Assembly.LoadFrom(assemblyPath);
    }

    public string Initialize(string VendorDLLWithPath, string hostName)
    {
      try
      {
        // The handler reads _vendorPath, so it is set before registration. Registering before the
        // vendor DLL loads lets that DLL's dependencies resolve from its own folder.
        _vendorPath = Path.GetDirectoryName(VendorDLLWithPath);
        AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        return InitializeDIComponents(VendorDLLWithPath, hostName);
      }
      catch (Exception ex)
      { return "Error in Initialize(). Exception Msg = " + ex.Message + ". Exception Type = " + ex.GetType().Name + "."; }
    }

    /// <summary>
    /// Runs three stages: load the assembly, create the factory, then create the API. Each stage
    /// returns at its first failure with a message naming that stage, and success returns an empty
    /// string.
    /// </summary>
    private string InitializeDIComponents(string VendorDLLWithPath, string hostName)
    {
      Assembly assembly = null;
      IFactory factory = null;


      //GET ASSEMBLY
      try {
        assembly = Assembly.LoadFrom(VendorDLLWithPath);
      }
      catch (Exception assmEx)
      {
        return "Error obtaining the ivapi.dll module. Exception Msg = " + assmEx.Message + ". Exception Type = " + assmEx.GetType().Name + ".";
      }
      if (assembly == null)
      {
        return "ivapi is null.";
      }

      //GET FACTORY BY CREATING AN INSTANCE OF THE OBJECT THROUGH REFLECTION
      try {
        // CreateInstance gives null when the type is missing, and the as cast gives null when the
        // object is not an IFactory. Both cases reach the null check below.
        factory = assembly.CreateInstance("ivapi.Factory") as IFactory;
      }
      catch (Exception ex)
      {
        return "Error creating the IFactory interface. Exception Msg = " + ex.Message + ". Exception Type = " + ex.GetType().Name + ".";
      }
      if (factory == null)
      {
        return "factory is null.";
      }

      //USE FACTORY TO GET API OBJECT
      try {
        _api = factory.CreateIntegradViewerAPI(hostName, string.Empty);
        // Subscribing here lets a viewer window closed by the user clear the study state without a
        // CloseStudy call.
        _api.OnClose += new OnWindowMessage(CloseHandler);
      }
      catch (Exception ex)
      {
        return "Error creating the IntegradViewerAPI interface. Exception Msg = " + ex.Message + ". Exception Type = " + ex.GetType().Name + ".";
      }

      if (_api == null)
      {
        return "IntegradViewerAPI interface is null";
      }

      return string.Empty;
    }

    /// <summary>
    /// Clears state only when the closing process matches the open context. If _contextID is null,
    /// the resulting exception is swallowed, so the event is ignored.
    /// </summary>
    public void CloseHandler(IContextID context, IntPtr WParam)
    {
      try
      {
        if (context.ContextProcess.Id == _contextID.ContextProcess.Id)
        {
          _currentAccessionNumber = "";
          _currentMOPS = "";
          _contextID = null;
        }
      }
      catch (Exception) { }
    }

    #region IIWWrapper Members

    /// <summary>
    /// The shown code returns only NoServerAvailable, and it is returned as its name text, not its
    /// number.
    /// </summary>
    enum ErrorCodes
    {
      UserNotFound = 1,
      NoServerAvailable = 2,
      ResponseError = 3,
      SessionNotValid = 4,
      CannotOpenProcess = 5,
      ProcessIsNull = 6,
      Unknown = 99
    }

    public string Login(string userName, string password)
    {
      if (_api != null)
      {
        try
        {
          // Each Login replaces the stored session used by the later calls.
          _sessionID = _api.Login(userName, password, "");
        }
        catch (IIVAPIException e) { return e.Type + ": " + e.Message; }
        catch (Exception e) { return e.GetType().Name + ": " + e.Message; }
      }
      else
        return ErrorCodes.NoServerAvailable.ToString();
      return string.Empty;
    }

    public string LogOut()
    {
      if (_api != null)
      {
        try
        {
          // Any open study is closed before logout, and the message CloseStudy returns is not
          // checked.
          CloseStudy("");
          _api.Logout(_sessionID);
        }
        catch (IIVAPIException e) { return e.Type + ": " + e.Message; }
        catch (Exception e) { return e.GetType().Name + ": " + e.Message; }
        return string.Empty;
      }
      else
        return ErrorCodes.NoServerAvailable.ToString();
    }

    public string OpenStudy(string masterAccNum, string MOPSstudies)
    {
      string result = "";
      string contextOpenResult = "";
      // Matching uses exact strings, so an identical request returns at once, while "A,B" after
      // "B,A" reopens the study.
      if (_currentAccessionNumber == masterAccNum && _currentMOPS == MOPSstudies)
        return string.Empty;

      StudyIDPresentation[] mops;

      //close any existing contexts open
      try
      {
        if (_currentAccessionNumber != null && _currentAccessionNumber.Length > 0)
        {
          result = CloseStudy("");
          if (result.Length > 0)
            return result;
        }

      // set up mops studies list
      if (!string.IsNullOrWhiteSpace(MOPSstudies)) {
          // For example, "S1,S2" yields two entries, each marked as a prior study. Empty pieces
          // such as in "S1,," still become entries with empty IDs.
          var mopsSplit = MOPSstudies.Split(',');
          var numMops = mopsSplit.Length;
          mops = new StudyIDPresentation[numMops];
          for (var i = 0; i < numMops; i++)
          {
            mops[i].id.ID = mopsSplit[i];
            mops[i].id.Type = EStudyType.STUDY;
            mops[i].Presentation = EStudyPresentation.PRIORSTUDY;
          }
        }
        else
        {
          var numMops = 0;
          mops = new StudyIDPresentation[numMops];
        }
      }
      catch (Exception x)
      { return "Error Type = " + x.GetType().Name + ". Error message = " + x.Message; }

      var studyID = new StudyID();
      studyID.ID = masterAccNum;
      studyID.Type = EStudyType.STUDY;

      if (_api == null)
      {
        return "Error opening study. IntegradViewerAPI interface is not available.";
      }

      try
      {
        // State is recorded before the result is checked, and the block below undoes it if any
        // message was produced.
        _contextID = _api.OpenStudyContext(_sessionID, studyID, mops, true, false);
        _currentAccessionNumber = masterAccNum;
        _currentMOPS = MOPSstudies;
        if (_contextID == null)
          contextOpenResult = "PACS_USER_CANCELED"; // no errors, user cancelled
        else if (_contextID.ContextProcess == null)
          contextOpenResult = "Error opening study with accession number = " + masterAccNum + ". Context Process is null.";
        else if (_contextID.ContextProcess.Id < 1)
          contextOpenResult = "Error opening study with accession number = " + masterAccNum + ". Context Process ID is :" + _contextID.ContextProcess.Id.ToString();
      }
      catch (IIVAPIException ex)
      {
        // The exception type is compared by its name text.
        if (ex.Type.ToString() == ErrorType.ET_STUDY_NOT_FOUND.ToString())
        {
          contextOpenResult = "No images were found for this study.";
        }
        else
        {
          contextOpenResult = ex.Type + ": " + ex.Message;
        }
      }
      catch (Exception x)
      { contextOpenResult = "Error Type = " + x.GetType().Name + ". Error message = " + x.Message; }

      // Any message, including the cancel marker, clears state so the next OpenStudy with the same
      // values tries again.
      if (contextOpenResult.Length > 0)
      {
        _currentAccessionNumber = "";
        _currentMOPS = "";
        return contextOpenResult;
      }
      else
        return string.Empty;
    }

    public string CloseStudy(string studyStatus)
    {
      // Returns at once when no study is open, which is why OpenStudy and LogOut can call this
      // unconditionally.
      if (_currentAccessionNumber == "" && _currentMOPS == "")
        return string.Empty;

      if (_api == null)
      {
        return "Error closing study. _api is null";
      }

      if (_sessionID == null)
      {
        return "Error closing study. _sessionID is null";
      }

      if (_contextID == null)
      {
        return "Error closing study. _contextID is null";
      }

      try
      {
        var list = new SaveActionList();
        list.EnableAction(ESaveActionID.CloseWindowWithoutWarn, true);

        // Status "50" or "99" hides the window and marks the master study and each non-empty prior
        // study as read before closing. Any other status only closes the window without a warning.
        if (studyStatus == "50" || studyStatus == "99")
        {
          list.EnableAction(ESaveActionID.Hide, true);
          var stID = new StudyID();
          stID.ID = _currentAccessionNumber;
          stID.Type = EStudyType.STUDY;
          EMarkStudyID status = EMarkStudyID.READ;
          _api.MarkStudy(_sessionID, stID, status);
          if (_currentMOPS != null)
          {
            var mopsArray = _currentMOPS.Split(',');
            var mopsCount = mopsArray.Length;
            for (var i = 0; i < mopsCount; i++)
            {
              if (mopsArray[i].Length > 0)
              {
                var mopsID = new StudyID();
                mopsID.ID = mopsArray[i];
                mopsID.Type = EStudyType.STUDY;
                EMarkStudyID mopsMark = EMarkStudyID.READ;
                _api.MarkStudy(_sessionID, mopsID, mopsMark);
              }
            }
          }
        }

        // State is cleared only after the close succeeds. If it throws, the accession number and
        // prior list keep their values.
        _api.CloseStudyContext(_sessionID, _contextID, list, true);
        _currentAccessionNumber = "";
        _currentMOPS = "";
      }
      catch (IIVAPIException ex)
      { return ex.Type + ": " + ex.Message; }
      catch (Exception x)
      { return x.GetType().Name + ": " + x.Message; }

      return string.Empty;
    }

    #endregion
  }
}
