using System;

namespace DorroRio.Attributes
{
    /// <summary>
    /// Sets the flag that allows <see cref="VBControl">VBControls</see> to be closed outside of the Message Control. One can close a workspace without interacting with the Message Control by calling RequestClose on the Parent Container.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class AllowWorkspaceCloseAttribute : Attribute
    { }
}
