using System;
using Epic.Release.Data;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.ActionData
{
    /// <summary>
    /// Helper class for transforming code-defined actions into <see cref="CodeData"/> instances.
    /// </summary>
    public static class CodeDataHelper
    {
        /// <summary>
        /// Generates a CodeData instance from a builder type and a configuration.
        /// </summary>
        /// <remarks>
        /// Observable operations allow debug messages from internal operations to be captured by the Satellite post/result cycle.
        /// The debug messages allow for robust debugging in both client and server logs.
        /// </remarks>
        /// <typeparam name="TFactory">The builder type to build an observable operation</typeparam>
        /// <typeparam name="TConfiguration">The configuration type that needs to be passed to the builder to create an observable operation</typeparam>
        /// <param name="configuration">The instance that needs to be serialized and passed to the observable operation builder</param>
        /// <param name="overrideDefaultImpersonation">Whether or not to allow Satellite to impersonate the a service account when calling the code and instead allows it to run under the Satellite administrator user</param>
        /// <param name="contextRequirements">The requirements for additional context from Satellite that must be provided when the code is invoked</param>
        public static CodeData Build<TFactory, TConfiguration>(TConfiguration configuration, bool overrideDefaultImpersonation = false, CodeActionContextRequirements contextRequirements = CodeActionContextRequirements.None)
            where TFactory : ISerializedBuilder<TConfiguration, IObservableOperation>
        {
            // The third type argument fixes which operation interface is recorded in the
            // specification. The configured overloads differ only in this argument and in the
            // builder constraint.
            return BuildWithConfigurationInternal<TFactory, TConfiguration, IObservableOperation>(configuration, overrideDefaultImpersonation, contextRequirements);
        }

        /// <summary>
        /// Generate a CodeData instance from a builder type and a configuration.
        /// </summary>
        /// <remarks>
        /// Observable operations allow debug messages from internal operations to be captured by the Satellite post/result cycle.
        /// The debug messages allow for robust debugging in both client and server logs.
        /// </remarks>
        /// <typeparam name="TFactory">The builder type to build an observable operation</typeparam>
        /// <typeparam name="TConfiguration">The configuration type that needs to be passed to the builder to create an observable operation</typeparam>
        /// <typeparam name="TOutput">The output type of the observable operation built by the builder</typeparam>
        /// <param name="configuration">The instance that needs to be serialized and passed to the observable operation builder</param>
        /// <param name="overrideDefaultImpersonation">Whether or not to allow Satellite to impersonate the a service account when calling the code and instead allows it to run under the Satellite administrator user</param>
        /// <param name="contextRequirements">The requirements for additional context from Satellite that must be provided when the code is invoked</param>
        public static CodeData Build<TFactory, TConfiguration, TOutput>(TConfiguration configuration, bool overrideDefaultImpersonation = false, CodeActionContextRequirements contextRequirements = CodeActionContextRequirements.None)
            where TFactory : ISerializedBuilder<TConfiguration, IObservableOperation<TOutput>>
        {
            // Records IObservableOperation<TOutput>, so the built operation's result type is part
            // of the specification.
            return BuildWithConfigurationInternal<TFactory, TConfiguration, IObservableOperation<TOutput>>(configuration, overrideDefaultImpersonation, contextRequirements);
        }

        /// <summary>
        /// Generates a CodeData instance from a builder type and a configuration.
        /// </summary>
        /// <remarks>
        /// Observable operations allow debug messages from internal operations to be captured by the Satellite post/result cycle.
        /// The debug messages allow for robust debugging in both client and server logs.
        /// </remarks>
        /// <typeparam name="TFactory">The builder type to build an observable operation</typeparam>
        /// <typeparam name="TConfiguration">The configuration type that needs to be passed to the builder to create an observable operation</typeparam>
        /// <param name="configuration">The instance that needs to be serialized and passed to the observable operation builder</param>
        /// <param name="overrideDefaultImpersonation">Whether or not to allow Satellite to impersonate the a service account when calling the code and instead allows it to run under the Satellite administrator user</param>
        /// <param name="contextRequirements">The requirements for additional context from Satellite that must be provided when the code is invoked</param>
        public static CodeData AsyncBuild<TFactory, TConfiguration>(TConfiguration configuration, bool overrideDefaultImpersonation = false, CodeActionContextRequirements contextRequirements = CodeActionContextRequirements.None)
            where TFactory : ISerializedBuilder<TConfiguration, IAsyncObservableOperation>
        {
            // Records IAsyncObservableOperation in place of the synchronous interface. The
            // configuration handling is otherwise the same as Build.
            return BuildWithConfigurationInternal<TFactory, TConfiguration, IAsyncObservableOperation>(configuration, overrideDefaultImpersonation, contextRequirements);
        }

        /// <summary>
        /// Generate a CodeData instance from a builder type and a configuration.
        /// </summary>
        /// <remarks>
        /// Observable operations allow debug messages from internal operations to be captured by the Satellite post/result cycle.
        /// The debug messages allow for robust debugging in both client and server logs.
        /// </remarks>
        /// <typeparam name="TFactory">The builder type to build an observable operation</typeparam>
        /// <typeparam name="TConfiguration">The configuration type that needs to be passed to the builder to create an observable operation</typeparam>
        /// <typeparam name="TOutput">The output type of the observable operation built by the builder</typeparam>
        /// <param name="configuration">The instance that needs to be serialized and passed to the observable operation builder</param>
        /// <param name="overrideDefaultImpersonation">Whether or not to allow Satellite to impersonate the a service account when calling the code and instead allows it to run under the Satellite administrator user</param>
        /// <param name="contextRequirements">The requirements for additional context from Satellite that must be provided when the code is invoked</param>
        public static CodeData AsyncBuild<TFactory, TConfiguration, TOutput>(TConfiguration configuration, bool overrideDefaultImpersonation = false, CodeActionContextRequirements contextRequirements = CodeActionContextRequirements.None)
            where TFactory : ISerializedBuilder<TConfiguration, IAsyncObservableOperationWithResult<TOutput>>
        {
            // Records IAsyncObservableOperationWithResult<TOutput>, so the async operation's
            // result type is part of the specification.
            return BuildWithConfigurationInternal<TFactory, TConfiguration, IAsyncObservableOperationWithResult<TOutput>>(configuration, overrideDefaultImpersonation, contextRequirements);
        }

        /// <summary>
        /// The single path for every configured overload. The constraint ties TFactory to both
        /// TConfiguration and the recorded interface, so a mismatched builder fails to compile.
        /// </summary>
        private static CodeData BuildWithConfigurationInternal<TFactory, TConfiguration, TInterface>(TConfiguration configuration, bool overrideDefaultImpersonation, CodeActionContextRequirements contextRequirements) 
            where TFactory : ISerializedBuilder<TConfiguration, TInterface>
        {
            // For a non-nullable value type TConfiguration this comparison is always false. Only
            // reference and nullable configurations can be rejected here.
            if (configuration == null)
            {
                throw new ArgumentNullException("configuration");
            }

            // A new serializer per call, so no state is shared between builds. The specification
            // carries the builder type and the serialized configuration.
            var specification = new JsonSpecificationSerializer<TConfiguration, TFactory, TInterface>().GetSpecification(configuration);
            // Sets BuilderSpecification directly, so the legacy setters and their default
            // specification are never involved.
            return new CodeData
            {
                BuilderSpecification = specification,
                OverrideDefaultImpersonation = overrideDefaultImpersonation,
                ContextRequirements = contextRequirements
            };
        }

        /// <summary>
        /// Generates a CodeData instance from a builder type.
        /// </summary>
        /// <remarks>
        /// Observable operations allow debug messages from internal operations to be captured by the Satellite post/result cycle.
        /// The debug messages allow for robust debugging in both client and server logs.
        /// </remarks>
        /// <typeparam name="TFactory">The builder type to build an observable operation</typeparam>
        /// <param name="overrideDefaultImpersonation">Whether or not to allow Satellite to impersonate the a service account when calling the code and instead allows it to run under the Satellite administrator user</param>
        /// <param name="contextRequirements">The requirements for additional context from Satellite that must be provided when the code is invoked</param>
        public static CodeData Build<TFactory>(bool overrideDefaultImpersonation = false, CodeActionContextRequirements contextRequirements = CodeActionContextRequirements.None)
            where TFactory : SerializedBuilderBase<IObservableOperation>
        {
            // Builders without configuration are serialized from the type alone. TFactory must
            // derive from SerializedBuilderBase of the synchronous interface.
            var serializer = new StaticSpecificationSerializer<TFactory, IObservableOperation>();
            var specification = serializer.GetSpecification();
            // With the defaults, impersonation is not overridden and no extra context is
            // requested.
            return new CodeData
            {
                BuilderSpecification = specification,
                OverrideDefaultImpersonation = overrideDefaultImpersonation,
                ContextRequirements = contextRequirements
            };
        }

        /// <summary>
        /// Generates a CodeData instance from a builder type.
        /// </summary>
        /// <remarks>
        /// Observable operations allow debug messages from internal operations to be captured by the Satellite post/result cycle.
        /// The debug messages allow for robust debugging in both client and server logs.
        /// </remarks>
        /// <typeparam name="TFactory">The builder type to build an observable operation</typeparam>
        /// <param name="overrideDefaultImpersonation">Whether or not to allow Satellite to impersonate the a service account when calling the code and instead allows it to run under the Satellite administrator user</param>
        /// <param name="contextRequirements">The requirements for additional context from Satellite that must be provided when the code is invoked</param>
        public static CodeData AsyncBuild<TFactory>(bool overrideDefaultImpersonation = false, CodeActionContextRequirements contextRequirements = CodeActionContextRequirements.None)
            where TFactory : SerializedBuilderBase<IAsyncObservableOperation>
        {
            // The async form of the configuration-free build. It records IAsyncObservableOperation
            // as the interface.
            var serializer = new StaticSpecificationSerializer<TFactory, IAsyncObservableOperation>();
            var specification = serializer.GetSpecification();
            return new CodeData
            {
                BuilderSpecification = specification,
                OverrideDefaultImpersonation = overrideDefaultImpersonation,
                ContextRequirements = contextRequirements
            };
        }
    }
}
