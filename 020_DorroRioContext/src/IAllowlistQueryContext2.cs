/*
 * Declares a context contract, extending IEpicContext, whose single query returns a bool for a
 * navigation destination, a requestor descriptor and two flags.
 */
using System.Runtime.CompilerServices;
using System.Reflection.Emit;
using DorroRio.Communication;
using DorroRio;
namespace DorroRio.Context
{
    #region Interfaces

    public interface IAllowlistQueryContext2 : IEpicContext
    {
        bool QueryNavigationAllowlist(string destination, string requestorDescriptor, bool isUserContentSource, bool isSubsequent);    
    }

    #endregion Interfaces
}
