namespace DorroRio.Security.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DorroRio.Security.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string ApplicationSignature_InvalidPublicKeyToken {
            get {
                return ResourceManager.GetString("ApplicationSignature_InvalidPublicKeyToken", resourceCulture);
            }
        }

        internal static string Crypto_InvalidKeyLength {
            get {
                return ResourceManager.GetString("Crypto_InvalidKeyLength", resourceCulture);
            }
        }

        internal static string Crypto_UnableToAquireContext {
            get {
                return ResourceManager.GetString("Crypto_UnableToAquireContext", resourceCulture);
            }
        }

        internal static string SignatureHelper_FailedToReadFile {
            get {
                return ResourceManager.GetString("SignatureHelper_FailedToReadFile", resourceCulture);
            }
        }

        internal static string SignatureHelper_FailedToReadSignatureFile {
            get {
                return ResourceManager.GetString("SignatureHelper_FailedToReadSignatureFile", resourceCulture);
            }
        }

        internal static string SignatureHelper_FailedToValidateSignature {
            get {
                return ResourceManager.GetString("SignatureHelper_FailedToValidateSignature", resourceCulture);
            }
        }

        internal static string SignatureHelper_FileModified {
            get {
                return ResourceManager.GetString("SignatureHelper_FileModified", resourceCulture);
            }
        }

        internal static string SignatureHelper_FileOrFolderNotFound {
            get {
                return ResourceManager.GetString("SignatureHelper_FileOrFolderNotFound", resourceCulture);
            }
        }

        internal static string TokenSignatureHelper_CertificateValidationError {
            get {
                return ResourceManager.GetString("TokenSignatureHelper_CertificateValidationError", resourceCulture);
            }
        }

        internal static string TokenSignatureHelper_UnableToLoadCertificates {
            get {
                return ResourceManager.GetString("TokenSignatureHelper_UnableToLoadCertificates", resourceCulture);
            }
        }
    }
}
