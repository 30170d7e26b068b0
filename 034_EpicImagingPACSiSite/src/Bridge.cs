using System;
using System.Linq;
using System.Runtime.InteropServices;
using Epic.Imaging.APISupport;
using DorroRio.APISupport;

namespace Epic.Imaging.PACS.iSite
{
    [ProgId("Epic.Imaging.PACS.iSite.Bridge")]

    [Guid("73742327-05B8-3A4D-A931-BFC6F66AFF85")]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ComVisible(true)]
    public class Bridge : IObjectSafety
    {
        /// <summary>
        /// The {0} slot is left open for a version string; the constructor passes this template
        /// with whichever version it finds to IntgHelper.CreateObject, so the created ProgID
        /// depends on which lookup succeeds.
        /// </summary>
        private const string ProgID_iSite = "ERISPACSiSiteAdv{0}.RISPACSiSiteRadAdv";
        private dynamic _RIS = null;
	

        //
        // IObjectSafety
        //

        // Constants
        private const int INTERFACESAFE_FOR_UNTRUSTED_CALLER = 0x00000001;
        private const int INTERFACESAFE_FOR_UNTRUSTED_DATA   = 0x00000002;
        private const int S_OK                               = 0;

        // Implementation
        int IObjectSafety.GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions)
        {
            // Both flags are reported as supported and enabled for every riid, so a host gets the
            // same answer whatever interface it asks about.
            pdwSupportedOptions = INTERFACESAFE_FOR_UNTRUSTED_CALLER | INTERFACESAFE_FOR_UNTRUSTED_DATA;
            pdwEnabledOptions   = INTERFACESAFE_FOR_UNTRUSTED_CALLER | INTERFACESAFE_FOR_UNTRUSTED_DATA;
            return S_OK;
        }

        /// <summary>
        /// Any requested mask is accepted with S_OK and nothing is stored, so
        /// GetInterfaceSafetyOptions keeps returning both flags regardless of what was set.
        /// </summary>
        int IObjectSafety.SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions)
        {
            return S_OK;
        }

        //
        // constructor
        //
        public Bridge()
        {
            string shortenedWFCVersion = "";

            // 1st, try to obtain the version number from the process running epic_starter.exe
            shortenedWFCVersion = IntgHelper.GetVersionFromWFCProcess();

            // The lookups run in a fixed order: the running process, then the registry for
            // AppType.Wisdom, then AppType.Wisdom_New. The first non-empty result wins, and the
            // early return skips the rest.
            if (!String.IsNullOrEmpty(shortenedWFCVersion))
            {
                _RIS = IntgHelper.CreateObject<object>(shortenedWFCVersion, ProgID_iSite, true);
                return;
            }

            // 2nd, try to obtain the version number from Registry entry under HKEY_LOCAL_MACHINE
            shortenedWFCVersion = VersionSelectionHelper.ObtainVersionFromRegistry(AppType.Wisdom);           

            if (!String.IsNullOrEmpty(shortenedWFCVersion))
            {
                _RIS = IntgHelper.CreateObject<object>(shortenedWFCVersion, ProgID_iSite, true);
                return;
            }

            //3rd, try to obtain the version number from Registry entry under HKEY_LOCAL_MACHINE
            shortenedWFCVersion = VersionSelectionHelper.ObtainVersionFromRegistry(AppType.Wisdom_New);

            // If this last lookup is also null or empty, the constructor ends with _RIS still
            // null, and every public method then falls back to false, null or no action.
            if (!String.IsNullOrEmpty(shortenedWFCVersion))
            {
                _RIS = IntgHelper.CreateObject<object>(shortenedWFCVersion, ProgID_iSite, true);
                return;
            }
        }

        //
        // destructor
        //
        ~Bridge()
        {
            // The class has no other release path, so the COM reference lives until the garbage
            // collector runs this finalizer, at a time and on a thread it chooses.
            if (_RIS != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_RIS);
                // Clearing the field keeps a second pass through this block from releasing the
                // same reference again.
                _RIS = null;
            }
        }

        //
        // methods that support iSite events
        //

        //
        // Initialize() will pass an instance of a Radiology object that
        // has been persisted to the system temp folder.  This object will
        // then need to be retrieved and passed to iSite.  iSite will then
        // request information about the current patient, current orders, and
        // current interpretation at startup time.
        //
        //  PARAMETERS:
        //  ~~~~~~~~~~~
        //  ~ radiology -- object that represents the current work environment in Radiology
        //
        public bool Initialize(object radiology)
        {
            // Any exception from the late-bound call, including a member the object lacks, becomes
            // false, so callers cannot tell a missing object from a failed call.
            try
            {
                if (_RIS != null)
                    return _RIS.Initialize(radiology);
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

		// This is for multiple vendor integration purpose. when settting RIS ProgID by other vendor it does not use ProgID MSCIS.RadiologyRisGateway anymore.
		// SetRISProgID will set the current ProgID from other vendor. 
		public void SetRISProgID(string progID)
		{
			// Failures are swallowed silently, so the caller has no way to know the ProgID was not
			// set.
			try
			{
                if (_RIS != null)
                    _RIS.SetRISProgID(progID);
			}
			catch
			{
			}
		}
        //
        // LoginRIS() logs the workstation operator into the synchronized RIS
        // system.  This allows the connection to the RIS database to be maintained.
        //
        // PARAMETERS:
        // ~~~~~~~~~~~
        // ~ enableSSO -- set to true, if the iSite is running with security enabled
        //
        public bool LoginRIS(bool enableSSO)
        {
            try
            {
                // This follows the same pattern as Initialize: false covers both no object and a
                // call that threw.
                if (_RIS != null) 
                    return _RIS.LoginRIS(enableSSO);
                
                return false;
            }
            catch
            {
                return false;
            }
        }

        //
        // EventPACSTerminated() is called when the user indicates that they do not
        // wish to continue working within iSite (exiting from iSite).  Synchronization
        // technologies should take appropriate action based on this method call (normally
        // this should be a SHUTDOWN operation).
        //
        public void EventPACSTerminated()
        {
            try
            {
                // This is fire-and-forget. A missing object or an exception from the call leaves
                // the caller unaware, which keeps shutdown from being interrupted.
                if (_RIS != null) _RIS.EventPACSTerminated();
            }
            catch
            {
            }
        }

        //
        // EventShelfLoaded() occurs when the user is navigating the iSite user interface
        // and the user has changed shelves (or anatomical regions).  This event occurs prior
        // to the EventPageStatus event (where the ActiveX(s) are loaded onto the user interface).
        //
        // PARAMETERS:
        // ~~~~~~~~~~~
        //
        // ~ canvasID   - 0, or 1, or 2. Currently this value is always 0
        //
        // ~ shelfID    - the unique identifier of the shelf that has been loaded.  An example
        //              of a shelf would be the DICOM Creator, or PIN Navigator
        //
        public void EventShelfLoaded(string canvasID, string shelfID)
        {
            try
            {
                if (_RIS != null)
                {
                    // The local is an alias of the same field, not a copy of the object. The
                    // member is resolved by name at run time, and any binding or COM error is
                    // discarded by the empty catch.
                    dynamic RIS = _RIS;
                    RIS.EventShelfLoaded(canvasID, shelfID);
                }
            }
            catch {}
        }

        //
        // EventShelfClosed() occurs when the user is navigating the iSite user interface
        // and the user has changed shelves (or anatomical regions).  This event occurs after
        // the EventPageStatus event for the "unloaded" shelf (where the ActiveX is unloaded from
        // the user interface).
        //
        // PARAMETERS:
        // ~~~~~~~~~~~
        //
        // ~ canvasID   - 0, or 1, or 2. Currently this value is always 0
        //
        // ~ shelfID    - the unique identifier of the shelf that has been unloaded.  An example
        //              of a shelf would be the DICOM Creator, or PIN Navigator
        //
        public void EventShelfClosed(string canvasID, string shelfID)
        {
            try
            {
                if (_RIS != null)
                {
                    dynamic RIS = _RIS;
                    RIS.EventShelfClosed(canvasID, shelfID);
                }
            }
            catch {}
        }

        //
        // EventPageStatus() is used to notify the synchronization technology of the status of individual
        // ActiveX(s).  The synchronization technology should look for the ProgId of the ActiveX and
        // handle the parameters according to the type of ActiveX.
        //
        // PARAMETERS:
        // ~~~~~~~~~~~
        //
        // ~ name       - ProgId of the ActiveX
        // ~ pageType   - set to "RAD"
        // ~ visible    - set to "True" if the ActiveX is now visible, "False" if the ActiveX is removed
        //
        public void EventPageStatus(string name, string pageType, string visible)
        {
            try
            {
                // The name, pageType and visible strings are forwarded unchanged. Interpreting
                // "True"/"False" and the ProgId is left to the created object.
                if (_RIS != null)
                {
                    dynamic RIS = _RIS;
                    RIS.EventPageStatus(name, pageType, visible);
                }
            }
            catch {}
        }

        //
        // EventCanvasPageClosed() occurs when the user is navigating the iSite user interface
        // and the user has clicked the exit button on the Layout Manager UI.  This event occurs 
        // after the EventPageStatus event for the "removed" canvas.
        //
        // PARAMETERS:
        // ~~~~~~~~~~~
        //
        // ~ canvasID   - 0, or 1, or 2
        //
        public void EventCanvasPageClosed(string canvasID)
        {
            try
            {
                if (_RIS != null)
                {
                    dynamic RIS = _RIS;
                    RIS.EventCanvasPageClosed(canvasID);
                }
            }
            catch {}
        }

        //
        // EventExamMenuSelected() occurs when the user is working within the iSite user interface
        // and is navigating the exam selection menu (titled "Exam") at the top of iSite.  If the
        // user selects an item from the menu, the synchronization technology is notified through 
        // this EventExamMenuSelected() event.
        //
        // PARAMETERS:
        // ~~~~~~~~~~~
        //
        // ~ menuItem     - could be either: PriorRecentRadiologist, ReloadJob
		//						or:  ExamRecord::cl_code, or ExamRecord::cl_name, or ExamRecord::ref_code, or ExamRecord::ref_name
		//							 where Exam Record is indicated in the prototype menu as ext_db_table="ExaminationRecord"
        //
        // ~ intExamID -- the unique identifier of the exam that the user selected
        //
        public void EventExamMenuSelected(string menuItem, string intExamID)
        {
            // menuItem and intExamID are passed through as-is, with no check on which of the
            // documented menu values arrived.
            try
            {
                if (_RIS != null)
                {
                    dynamic RIS = _RIS;
                    RIS.EventExamMenuSelected(menuItem, intExamID);
                }
            }
            catch { }
        }

        //
        // EventViewMenuSelected() occurs when the user is working within the iSite user interface
        // and is navigating the context menu (titled "Context") at the top of iSite.  If the
        // user selects an item from the menu, the synchronization technology is notified through 
        // this EventViewMenuSelected() event.
        //
        // PARAMETERS:
        // ~~~~~~~~~~~
        //
        // ~ menuItem     - the menu item that uniquely identifies the context menu item selected
        //
        // ~ ContextRecord -- context-sensitive record (e.g. intContext of PatientHistoryComparison exam)
        //
        public void EventViewMenuSelected(string menuItem, string contextRecord)
        {
            try
            {
                if (_RIS != null)
                {
                    dynamic RIS = _RIS;
                    RIS.EventViewMenuSelected(menuItem, contextRecord);
                }
            }
            catch { }
        }

        //
        // EventLogout() occurs when the user is logging out from the RIS.  This could occur
        // in two instances, an automatic logout (because no activity has occurred in iSite for
        // a period of time) or the user has manually clicked the logout button in iSite.  The
        // synchronization technology may need to take these situations into account because
        // it may be desirable to keep the user session alive (since it was not the user who triggered
        // the logout event, but rather the idle time of the iSite session).
        //
        // PARAMETERS:
        // ~~~~~~~~~~~
        //
        // ~ autoLogoutFlag     - "1" if the logout event was triggered by the Activity Monitor of
        //                              iSite.  "0" if the logout was triggered by the user
        //
        public void EventLogout(string autoLogoutFlag)
        {
            // The flag stays a string ("1" or "0") and is forwarded untouched. Deciding whether to
            // keep the session alive is up to the created object.
            try
            {
                if (_RIS != null)
                {
                    dynamic RIS = _RIS;
                    RIS.EventLogout(autoLogoutFlag);
                }
            }
            catch { }
        }

        //
        // DoAction() is a custom method added to the integration suite to support
        // user needs that were not supported in the design of the original product.  We
        // utilize common .NET framework types to help provide future extensibility to
        // this method.
        //
        // Action:  Purge
        //
        // ARG1: Accession Number
        //
        // ARG2: Exam ID
        //
        // RESULT: None
        //
        public object DoAction(string Action, ref object Arg1, ref object Arg2)
        {
            // The result is returned as received from the COM call. null comes back both when no
            // object exists and when the call throws, so null cannot be read as success.
            try
            {
                if (_RIS != null)
                    return _RIS.DoAction(Action, Arg1, Arg2);
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

    }

}
