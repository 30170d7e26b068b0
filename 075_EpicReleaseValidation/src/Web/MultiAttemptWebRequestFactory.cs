/*
 * Creates a new retrying HTTP operation on each call to Create. A fresh request sequence from the
 * shared WebRequestBuilder is wrapped in a WebRequestAttempt bounded by the configured maximum
 * timeout, and that attempt is passed with the configuration to MultiAttemptOperation. Operations
 * from separate calls share no attempt counts, requests or timeouts.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Epic.Release.Validation.Web
{
    internal class MultiAttemptWebRequestFactory : IMultiAttemptWebRequestFactory
    {
        private readonly WebRequestBuilder               _builder;
        private readonly IWebRequestValidationConfiguration _configuration;

        public MultiAttemptWebRequestFactory(IWebRequestValidationConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException("configuration");
            }

            _builder = new WebRequestBuilder(configuration);
            _configuration = configuration;
        }

        public Epic.Release.Diagnostics.IObservableOperation<RequestedHttpWebResponse> Create()
        {
            var attempt = new WebRequestAttempt(_builder.BuildRequests(), _configuration.MaximumTimeout);
            return new Epic.Release.Diagnostics.MultiAttemptOperation<RequestedHttpWebResponse>(_configuration, attempt);
        }
    }
}
