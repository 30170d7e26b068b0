//------------------------------------------------------------------------------
// The user settings class. Its properties (the result-detail
// pop-up's place per screen, "ResultDetailTop<screen>" and "ResultDetailLeft<screen>") are added
// at run time by MonitorPopUp.
//------------------------------------------------------------------------------

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
    }
}
