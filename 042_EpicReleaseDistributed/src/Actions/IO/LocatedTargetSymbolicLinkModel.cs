using Epic.Release.Distributed.IO;
using System;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// Represents a recipe or configuration for creating a symbolic link whose
    /// base and target paths is based on a <see cref="DistributedFileInfo"/>.
    /// </summary>
    public class LocatedTargetSymbolicLinkModel : SymbolicLinkActionModelBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LocatedTargetSymbolicLinkModel"/> class.
        /// </summary>
        /// <param name="baseModel">The model to base this instance of <see cref="LocatedTargetSymbolicLinkModel"/> upon.</param>
        /// <exception cref="ArgumentNullException"><paramref name="baseModel"/> is <see langword="null"/>.</exception>
        public LocatedTargetSymbolicLinkModel(SymbolicLinkActionModelBase baseModel)
            : base(baseModel)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocatedTargetSymbolicLinkModel"/> class.
        /// </summary>
        public LocatedTargetSymbolicLinkModel()
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the file information containing the located target path.
        /// </summary>
        public DistributedFileInfo TargetFileInfo { get; set; }

        /// <summary>
        /// Gets or sets the helper type used to locate the target path.
        /// </summary>
        public Type TargetLocatorHelperType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this is an install action.
        /// </summary>
        public bool IsInstallAction { get; set; }

        #endregion Properties
    }
}
