/*
 * Exposes a COM-creatable IEpicRIS implementation that forwards every call to an inner IEpicRIS
 * object chosen when it is constructed. The constructor tries three version sources in a fixed
 * order: the hosting process, then the registry entry for MSWord, then the registry entry for
 * Bridgit. The first non-empty version is put into a ProgID pattern to create the inner object. If
 * no source yields a version, the inner object stays null and every member returns a fallback
 * value or does nothing. The finalizer releases the COM reference.
 */
using DorroRio.APISupport;
using Epic.Imaging.APISupport;
using System;
using System.Runtime.InteropServices;

namespace Epic.Imaging.PACS.DefaultCOM
{
    #region COM Bridge

    /// <summary>
    /// ProgId and Guid let COM clients create this class by name or CLSID, and
    /// ClassInterfaceType.None means COM sees only the IEpicRIS members.
    /// </summary>
    [ProgId("Epic.Imaging.PACS.DefaultCOM.Bridge")]
    [Guid("824E3DC7-9342-3453-BB36-B6DD29F23131")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Bridge : EpicRISPACSInterfaces.IEpicRIS
    {
        #region Member Variables
        /// <summary>
        /// The {0} placeholder receives the version read from the hosting process.
        /// </summary>
        private const string ProgID_WFCCOM = "ERISMiddleware{0}.RISMidwareCOM"; // "ERISMiddleware70.RISMidwareCOM" "ERISMiddleware758.RISMidwareCOM"

        /// <summary>
        /// Shared by both registry-based paths, so MSWord and Bridgit installs create the same
        /// ProgID pattern with their own version.
        /// </summary>
        private const string ProgID_DefaultCOM = "ERISPACSLink{0}.RISPACSDefaultBridge"; // "ERISPACSLink70.RISPACSDefaultBridge" "ERISPACSLink758.RISPACSDefaultBridge"

        /// <summary>
        /// Set at most once, in the constructor, and null when no version source matched; every
        /// interface member tests it before forwarding.
        /// </summary>
        private EpicRISPACSInterfaces.IEpicRIS _RIS;
        #endregion

        #region Constructor and Destructor

        public Bridge()
        {
            string Version = "";
            // First check to see if we have been loaded by one of the EIS WFC's. If we have then find the appropriate middleware assembly.
            Version = IntgHelper.GetVersionFromWFCProcess();
            // The first non-empty version wins and returns at once. For example, if the process
            // check is empty but the MSWord registry gives a version, the Bridgit registry entry
            // is never read.
            if (!String.IsNullOrEmpty(Version))
            {
                _RIS = IntgHelper.CreateObject<EpicRISPACSInterfaces.IEpicRIS>(Version, ProgID_WFCCOM, true);
                return;
            }

            // Then see if we have been installed for the Word processor. If we have then use the version in the registry to create the bridge.
            Version = VersionSelectionHelper.ObtainVersionFromRegistry(AppType.MSWord);
            if (!String.IsNullOrEmpty(Version))
            {
                _RIS = IntgHelper.CreateObject<EpicRISPACSInterfaces.IEpicRIS>(Version, ProgID_DefaultCOM, true);
                return;
            }

            // Then see if we have been installed for Bridgit. If we have then use the version in the registry to create the bridge.
            Version = VersionSelectionHelper.ObtainVersionFromRegistry(AppType.Bridgit);
            // If this is empty too, the constructor ends without an inner object and without
            // throwing.
            if (!String.IsNullOrEmpty(Version))
            {
                _RIS = IntgHelper.CreateObject<EpicRISPACSInterfaces.IEpicRIS>(Version, ProgID_DefaultCOM, true);
                return;
            }
        }

        /// <summary>
        /// Runs on the finalizer thread at a time the garbage collector picks. It releases the COM
        /// reference but does not call Destroy, so callers must call Destroy themselves.
        /// </summary>
        ~Bridge()
        {
            if (_RIS != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_RIS);
                _RIS = null;
            }
        }
        #endregion

        #region Implemented IEpicRIS Interface

        /// <summary>
        /// Each member below follows one pattern: forward when the inner object exists, otherwise
        /// return a default (null, false or "") or do nothing.
        /// </summary>
        object EpicRISPACSInterfaces.IEpicRIS.DoAction(ref string Action, ref System.Object Arg1, ref System.Object Arg2)
        {
            if (_RIS != null)
            {
                return _RIS.DoAction(Action, Arg1, Arg2);
            }
            return null;
        }

        /// <summary>
        /// Returning false here is the only direct signal to the caller that no inner object could
        /// be created.
        /// </summary>
        bool EpicRISPACSInterfaces.IEpicRIS.Initialize(ref EpicRISPACSInterfaces.IEpicPACS ThePACS, ref System.Object Mnemonics)
        {
            if (_RIS != null)
            {
                return _RIS.Initialize(ThePACS, Mnemonics);
            }
            return false;
        }

        /// <summary>
        /// Forwards Destroy but keeps _RIS set; the reference is released only by the finalizer.
        /// </summary>
        void EpicRISPACSInterfaces.IEpicRIS.Destroy()
        {
            if (_RIS != null)
            {
                _RIS.Destroy();
            }
        }

        string EpicRISPACSInterfaces.IEpicRIS.AuthRequest()
        {
            if (_RIS != null)
            {
                return _RIS.AuthRequest();
            }
            return "";
        }

        /// <summary>
        /// Credentials are passed through unchanged; without an inner object, the login reports
        /// failure.
        /// </summary>
        bool EpicRISPACSInterfaces.IEpicRIS.Login(ref string UserID, ref string Password, ref string AuthResponse)
        {
            if (_RIS != null)
            {
                return _RIS.Login(UserID, Password, AuthResponse);
            }
            return false;
        }

        void EpicRISPACSInterfaces.IEpicRIS.Logout()
        {
            if (_RIS != null)
            {
                _RIS.Logout();
            }
        }

        void EpicRISPACSInterfaces.IEpicRIS.Secure()
        {
            if (_RIS != null)
            {
                _RIS.Secure();
            }
        }

        void EpicRISPACSInterfaces.IEpicRIS.Timeout()
        {
            if (_RIS != null)
            {
                _RIS.Timeout();
            }
        }

        string EpicRISPACSInterfaces.IEpicRIS.GetOpenStudies()
        {
            if (_RIS != null)
            {
                return _RIS.GetOpenStudies();
            }
            return "";
         }

        string EpicRISPACSInterfaces.IEpicRIS.Version()
        {
            if (_RIS != null)
            {
                return _RIS.Version();
            }
            return "";
        }

        string EpicRISPACSInterfaces.IEpicRIS.ServerName()
        {
            if (_RIS != null)
            {
                return _RIS.ServerName();
            }
            return "";
        }

        /// <summary>
        /// Without an inner object, this and the other patient and study calls do nothing and give
        /// no error.
        /// </summary>
        void EpicRISPACSInterfaces.IEpicRIS.OpenPatient(ref string PatientID)
        {
            if (_RIS != null)
            {
                _RIS.OpenPatient(PatientID);
            }
        }

        void EpicRISPACSInterfaces.IEpicRIS.SwitchPatient(ref string PatientID)
        {
            if (_RIS != null)
            {
                _RIS.SwitchPatient(PatientID);
            }
        }

        void EpicRISPACSInterfaces.IEpicRIS.ClosePatient(ref string PatientID)
        {
            if (_RIS != null)
            {
                _RIS.ClosePatient(PatientID);
            }
        }

        void EpicRISPACSInterfaces.IEpicRIS.OpenStudy(ref string AccessionNumber)
        {
            if (_RIS != null)
            {
                _RIS.OpenStudy(AccessionNumber);
            }
        }

        void EpicRISPACSInterfaces.IEpicRIS.SwitchStudy(ref string AccessionNumber)
        {
            if (_RIS != null)
            {
                _RIS.SwitchStudy(AccessionNumber);
            }
        }

        /// <summary>
        /// Reason is forwarded untouched; its values are interpreted only by the inner object.
        /// </summary>
        void EpicRISPACSInterfaces.IEpicRIS.CloseStudy(ref string AccessionNumber, ref int Reason)
        {
            if (_RIS != null)
            {
                _RIS.CloseStudy(AccessionNumber, Reason);
            }
        }

        #endregion
    }

    #endregion

}
