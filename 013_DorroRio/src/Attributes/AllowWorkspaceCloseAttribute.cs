using System;

namespace DorroRio.Attributes
{
    /// <summary>
    /// If this attribute is assigned to a Type, the Workspace can be closed at any time by the EMR.
    /// Business logic must exist to deal with a closed workspace.
    /// </summary>
    /// <remarks>
    ///     Workspaces can be closed at anytime. IP working has always been aware of this but we've never before
    ///     exposed this fact as a framework capability.
    ///     By default, ipworking will prevent workspaces from being closed but this attribute allows developers to
    ///     indicate that a Workspace can be closed. Once a Workspace has been allowed to close any server code running
    ///     within the Workspace should be prepared to spin down gracefully.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class AllowWorkspaceCloseAttribute : Attribute
    {
    }
}
