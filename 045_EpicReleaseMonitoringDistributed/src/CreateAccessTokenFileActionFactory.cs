using System;

using Epic.Release.Diagnostics;
using Epic.Release.Distributed.OpenTelemetry;

namespace Epic.Release.Monitoring.Distributed
{
    /// <summary> Factory class for building <see cref="CreateAccessTokenFileAction"/> instances. </summary>
    public sealed class CreateAccessTokenFileActionFactory :
        AsyncObservableOperationBuilderBase<CreateAccessTokenFileActionData>
    {
        /// <summary>
        /// The same retriever and writer instances are passed to every action this factory builds,
        /// so any state they hold is shared by all of those actions.
        /// </summary>
        private readonly IAccessTokenRetriever _tokenRetriever;
        private readonly IAccessTokenFileWriter _tokenWriter;

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateAccessTokenFileActionFactory"/> class.
        /// </summary>
        /// <param name="tokenRetriever">
        ///     The access token retriever instance to use when building actions.
        /// </param>
        /// <param name="tokenWriter"> The access token writer instance to use when building actions. </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="tokenRetriever"/> or <paramref name="tokenWriter"/> is <see langword="null"/>.
        /// </exception>
        public CreateAccessTokenFileActionFactory(
            IAccessTokenRetriever tokenRetriever,
            IAccessTokenFileWriter tokenWriter)
        {
            // Nulls are rejected here, once, so Build can hand both fields to each action without
            // checking them again. The parameterless constructor also passes through these checks
            // with the default cloud service implementations.
            _tokenRetriever = tokenRetriever ?? throw new ArgumentNullException(paramName: nameof(tokenRetriever));
            _tokenWriter = tokenWriter ?? throw new ArgumentNullException(paramName: nameof(tokenWriter));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateAccessTokenFileActionFactory"/> class.
        /// </summary>
        public CreateAccessTokenFileActionFactory()
            : this(
                tokenRetriever: new CloudServiceAccessTokenRetriever(),
                tokenWriter: new CloudServiceAccessTokenFileWriter())
        { }

        /// <summary> Builds an <see cref="CreateAccessTokenFileAction"/> instance from the given data. </summary>
        /// <param name="configuration"> The data to use to initialize the new instance. </param>
        /// <returns> The new instance. </returns>
        public override IAsyncObservableOperation Build(CreateAccessTokenFileActionData configuration) =>
            new CreateAccessTokenFileAction(configuration, _tokenRetriever, _tokenWriter);
    }
}
