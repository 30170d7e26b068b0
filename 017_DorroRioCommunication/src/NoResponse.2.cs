#region Using Clauses
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
#endregion

namespace DorroRio.Communication
{
    /// <summary>
    /// Indicates that there was no DataContract response from the javascript request
    /// </summary>
    /// <exclude />
    /// <doc-internal-only />  
    [DataContract]
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]    // constructed via serialization
    public class NoResponse
    {
        /// <summary>
        /// NoResponse
        /// </summary>
        /// <doc-rest-ignore />
        public NoResponse()
        {
        }
    }
}
