using Epic.Release.Diagnostics;
using System;

namespace Epic.Release.Remoting
{
    /// <summary>
    /// The errors of the remoting configuration.
    /// </summary>
    internal static class Knowledgebase
    {
        /// <summary>
        /// The trusted hosts list is set by group policy, so it can't be changed here.
        /// </summary>
        internal static InvalidOperationException SetTrustedHostsGPO()
        {
            return KnowledgebaseProviderBase.SetErrorId(new InvalidOperationException("The WinRM trusted hosts list is set by group policy and cannot be changed locally."), "TrustedHostsGPO");
        }
    }
}
