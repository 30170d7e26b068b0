/*
 * Extends the context with allowlist queries. These are navigation checks that take a growing set
 * of optional flags, an action check by category and parameter, and builders for the
 * blocked-navigation message, one of which also returns a header through an out parameter.
 */
namespace DorroRio.Context
{
    public interface IAllowlistQueryContext : IEpicContext
    {
        bool QueryNavigationAllowlist(string destination, string requestorDescriptor);

        bool QueryNavigationAllowlist(string destination, string requestorDescriptor, bool isUserContentSource);

        bool QueryNavigationAllowlist(string destination, string requestorDescriptor, bool isUserContentSource, bool isSubsequent);

        bool QueryNavigationAllowlist(string destination, string requestorDescriptor, bool isUserContentSource, bool isSubsequent, bool usePermissiveExtensionCheck);

        bool QueryActionAllowlist(string source, string actionCategory, string actionParameter, string requestorDescriptor);

        string GetFullNavigationBlockedDialogMessage(string uri, out string header);

        string GetFullNavigationBlockedDialogMessage(string uri);
    }
}
