using Epic.Release.Data;
using Epic.Release.Diagnostics;
using System;
using System.Collections.Generic;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// A factory for creating instances of <see cref="LocatedTargetShortcutCreator"/>.
    /// </summary>
    public class LocatedTargetShortcutCreatorFactory : OrderedFallbackSerializedBuilder<IObservableOperation>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LocatedTargetShortcutCreatorFactory"/> class.
        /// </summary>
        public LocatedTargetShortcutCreatorFactory() : base(new InnerBuilder(), new SingleValueToCollectionSerializedBuilderAdapter<LocatedTargetShortcutModel, IObservableOperation>(new InnerBuilder()))
        {
        }

        #endregion Constructors

        #region Nested Types

        /// <summary>
        /// A class for configuring multiple <see cref="LocatedTargetShortcutModel"/> instances.
        /// </summary>
        private class InnerBuilder : SerializedBuilderBase<IEnumerable<LocatedTargetShortcutModel>, IObservableOperation>
        {
            #region Methods

            /// <summary>
            /// Builds an <see cref="LocatedTargetShortcutCreator"/> using the provided configuration.
            /// </summary>
            /// <param name="configuration">The configuration of the <see cref="LocatedTargetShortcutCreator"/> being built.</param>
            /// <returns>The <see cref="IObservableOperation"/> built from the provided parameters.</returns>
            /// <exception cref="ArgumentNullException"><paramref name="configuration"/> is <see langword="null"/>.</exception>
            public override IObservableOperation Build(IEnumerable<LocatedTargetShortcutModel> configuration)
            {
                if (configuration == null)
                {
                    throw new ArgumentNullException(nameof(configuration));
                }

                List<IObservableOperation> operations = new List<IObservableOperation>();

                // A null element makes the creator's constructor throw ArgumentNullException, so
                // no set is returned.
                foreach (var model in configuration)
                {
                    // The model implements both IShortcutInstallerInput and IDistributedFileInfo,
                    // so it serves as the shortcut input and the target description. Locations is
                    // copied because the creator otherwise defaults to the current user's desktop.
                    LocatedTargetShortcutCreator operation = new LocatedTargetShortcutCreator(model, model)
                    {
                        Locations = model.Locations
                    };

                    operations.Add(operation);
                }

                // Each model becomes one operation in a single set, in the order given; an empty
                // collection yields an empty set.
                return new ObservableOperationSet(operations);
            }

            #endregion Methods
        }

        #endregion Nested Types
    }
}
