/*
 * Shared model for symbolic link actions, holding the application name, full name and link type,
 * plus the distributed file info that the uninstaller resolves into a base path.
 */
using System;
using Epic.Release.Administration.SymbolicLinks;
using Epic.Release.Distributed.IO;

namespace Epic.Release.Distributed.Actions.IO
{
    public class SymbolicLinkActionModelBase : ISymbolicLinkInstallerInput
    {
        /// <summary>
        /// Copy constructor used by derived models; it assigns references, so BaseFileInfo is
        /// shared with the source model rather than duplicated.
        /// </summary>
        public SymbolicLinkActionModelBase(SymbolicLinkActionModelBase baseModel) :this()
        {
            ApplicationName = baseModel.ApplicationName;
            Type = baseModel.Type;
            FullName = baseModel.FullName;
            BaseFileInfo = baseModel.BaseFileInfo;
        }
        public SymbolicLinkActionModelBase()
        {
        }
        public string ApplicationName
        {
            get;
            set;
        }

        public string FullName
        {
            get;
            set;
        }

        public DistributedFileInfo BaseFileInfo
        {
            get;
            set;
        }

        public SymbolicLinkType Type
        {
            get;
            set;
        }
    }
}
