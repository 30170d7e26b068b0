using System;
using System.Diagnostics.CodeAnalysis;
using Epic.Release.Diagnostics;

namespace Epic.Release.Activation.Knowledgebase
{
    /// <summary>
    /// Represents an error that indicates the activator was not able to create an installer for the installation
    /// operations.
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors",
    Justification = "There is really not a proper way to provide the objects we need to give good error reporting in this framework without having placeholder names for the parameters.")]
    internal class AdapterCouldNotCreateInstallerErrorData : KnowledgebaseErrorData
    {
        /// <summary>
        /// Raised only when the installer is null and no other error was observed. The code and key
        /// strings are fixed identifiers for this error.
        /// </summary>
        public AdapterCouldNotCreateInstallerErrorData(InstallableBasedActivatorAdapterBase target)
            : base(
                new InvalidOperationException(
                    "The adapter was unable to create an installer object. Please contact your Epic representative."),
                "43010", "InstActAdaptCouldNotCreateInstaller", ErrorDataType.System, target)
        {
        }
    }
}
