namespace Epic.Clinical.ICU.ICUMonitor.Services.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Epic.Clinical.ICU.ICUMonitor.Services.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ICU Monitor could not connect to the barcode service. Please try again in 30 minutes..
        /// </summary>
        internal static string BarcodeServiceTimeoutMessage {
            get {
                return ResourceManager.GetString("BarcodeServiceTimeoutMessage", resourceCulture);
            }
        }
        
        internal static string ServicesCommandName {
            get {
                return ResourceManager.GetString("ServicesCommandName", resourceCulture);
            }
        }
        
        internal static string ServicesCompilation {
            get {
                return ResourceManager.GetString("ServicesCompilation", resourceCulture);
            }
        }
        
        internal static string ServicesConfigurationFile {
            get {
                return ResourceManager.GetString("ServicesConfigurationFile", resourceCulture);
            }
        }
        
        internal static string ServicesContractGen {
            get {
                return ResourceManager.GetString("ServicesContractGen", resourceCulture);
            }
        }
        
        internal static string ServicesDiscovery {
            get {
                return ResourceManager.GetString("ServicesDiscovery", resourceCulture);
            }
        }
        
        internal static string ServicesDOMProvider {
            get {
                return ResourceManager.GetString("ServicesDOMProvider", resourceCulture);
            }
        }
        
        internal static string ServicesDuplicateIdentifier {
            get {
                return ResourceManager.GetString("ServicesDuplicateIdentifier", resourceCulture);
            }
        }
        
        internal static string ServicesDuringCompile {
            get {
                return ResourceManager.GetString("ServicesDuringCompile", resourceCulture);
            }
        }
        
        internal static string ServicesDuringImport {
            get {
                return ResourceManager.GetString("ServicesDuringImport", resourceCulture);
            }
        }
        
        internal static string ServicesDynamicProxy {
            get {
                return ResourceManager.GetString("ServicesDynamicProxy", resourceCulture);
            }
        }
        
        internal static string ServicesECFEnvParameter {
            get {
                return ResourceManager.GetString("ServicesECFEnvParameter", resourceCulture);
            }
        }
        
        internal static string ServicesECFExecute {
            get {
                return ResourceManager.GetString("ServicesECFExecute", resourceCulture);
            }
        }
        
        internal static string ServicesExecute {
            get {
                return ResourceManager.GetString("ServicesExecute", resourceCulture);
            }
        }
        
        internal static string ServicesIdentifier {
            get {
                return ResourceManager.GetString("ServicesIdentifier", resourceCulture);
            }
        }
        
        internal static string ServicesImportWSDL {
            get {
                return ResourceManager.GetString("ServicesImportWSDL", resourceCulture);
            }
        }
        
        internal static string ServicesLoadAssembly {
            get {
                return ResourceManager.GetString("ServicesLoadAssembly", resourceCulture);
            }
        }
        
        internal static string ServicesLoadConfiguration {
            get {
                return ResourceManager.GetString("ServicesLoadConfiguration", resourceCulture);
            }
        }
        
        internal static string ServicesMetadata {
            get {
                return ResourceManager.GetString("ServicesMetadata", resourceCulture);
            }
        }
        
        internal static string ServicesMissingConfig {
            get {
                return ResourceManager.GetString("ServicesMissingConfig", resourceCulture);
            }
        }
        
        internal static string ServicesNoCommands {
            get {
                return ResourceManager.GetString("ServicesNoCommands", resourceCulture);
            }
        }
        
        internal static string ServicesNoMethod {
            get {
                return ResourceManager.GetString("ServicesNoMethod", resourceCulture);
            }
        }
        
        internal static string ServicesNoWCF {
            get {
                return ResourceManager.GetString("ServicesNoWCF", resourceCulture);
            }
        }
        
        internal static string ServicesReadCommand {
            get {
                return ResourceManager.GetString("ServicesReadCommand", resourceCulture);
            }
        }
        
        internal static string ServicesReadConfig {
            get {
                return ResourceManager.GetString("ServicesReadConfig", resourceCulture);
            }
        }
        
        internal static string ServicesReadURI {
            get {
                return ResourceManager.GetString("ServicesReadURI", resourceCulture);
            }
        }
        
        internal static string ServicesServer {
            get {
                return ResourceManager.GetString("ServicesServer", resourceCulture);
            }
        }
        
        internal static string ServicesUnableExecute {
            get {
                return ResourceManager.GetString("ServicesUnableExecute", resourceCulture);
            }
        }
        
        internal static string ServicesURI {
            get {
                return ResourceManager.GetString("ServicesURI", resourceCulture);
            }
        }
        
        internal static string ServicesWCFServiceParameter {
            get {
                return ResourceManager.GetString("ServicesWCFServiceParameter", resourceCulture);
            }
        }
    }
}
