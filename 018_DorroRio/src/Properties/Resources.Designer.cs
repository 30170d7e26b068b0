namespace DorroRio.Communication.Interop.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("DorroRio.Communication.Interop.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string EcfCommServer_ConnectionFailed
        {
            get
            {
                return ResourceManager.GetString("EcfCommServer_ConnectionFailed", resourceCulture);
            }
        }

        internal static string EcfCommServer_EcfConnectionToEnvFailed
        {
            get
            {
                return ResourceManager.GetString("EcfCommServer_EcfConnectionToEnvFailed", resourceCulture);
            }
        }

        internal static string EcfCommServer_FromEpicCommConfig
        {
            get
            {
                return ResourceManager.GetString("EcfCommServer_FromEpicCommConfig", resourceCulture);
            }
        }

        internal static string EcfCommServer_InvalidPort
        {
            get
            {
                return ResourceManager.GetString("EcfCommServer_InvalidPort", resourceCulture);
            }
        }

        internal static string EcfCommServer_NoFixedKey
        {
            get
            {
                return ResourceManager.GetString("EcfCommServer_NoFixedKey", resourceCulture);
            }
        }

        internal static string EcfCommServer_NoHostName
        {
            get
            {
                return ResourceManager.GetString("EcfCommServer_NoHostName", resourceCulture);
            }
        }

        internal static string EcfCommServer_NoHostNameOrEnvironmentID
        {
            get
            {
                return ResourceManager.GetString("EcfCommServer_NoHostNameOrEnvironmentID", resourceCulture);
            }
        }

        internal static string EcfCommServer_WorkstationIdSetFailed
        {
            get
            {
                return ResourceManager.GetString("EcfCommServer_WorkstationIdSetFailed", resourceCulture);
            }
        }
    }
}
