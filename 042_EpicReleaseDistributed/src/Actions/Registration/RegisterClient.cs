using System;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.WebRequests;
using Epic.Release.Distributed.WebRequests.AppRegistration;
using Epic.Release.Management.Distributed;

namespace Epic.Release.Distributed.Actions.Registration
{
    /// <summary>
    /// Registers a client application with its server: asks the management server for a registration token for the
    /// model's environment and application, and hands it to the application's provider; without a token, the provider
    /// registers without one where it can.
    /// </summary>
    public class RegisterClient : ObservableOperationBase
    {
        private readonly IRegisterClientModel _model;
        private readonly IRegisterClientApplicationProvider _provider;
        private readonly Func<IWebRequestRunner> _webRequestRunner;

        public RegisterClient(IRegisterClientModel model, IRegisterClientApplicationProvider provider)
            : this(model, provider, () => ClientContextFactory.GetClientContext().WebRequestRunner)
        {
        }

        internal RegisterClient(IRegisterClientModel model, IRegisterClientApplicationProvider provider, Func<IWebRequestRunner> webRequestRunner)
        {
            _model = model ?? throw new ArgumentNullException(nameof(model));
            _provider = provider ?? throw new ArgumentNullException(nameof(provider));
            _webRequestRunner = webRequestRunner ?? throw new ArgumentNullException(nameof(webRequestRunner));
        }

        public override void Execute()
        {
            using (SubscribeTo(_provider))
            {
                if (!_provider.ShouldRegistrationTokenBeRetrieved(out string loggingMessage))
                {
                    OnVerbose(loggingMessage);
                    return;
                }

                GetAppRegistrationTokenResponse response;
                try
                {
                    response = _webRequestRunner().ExecuteWebRequestAsync<GetAppRegistrationTokenResponse>(
                        new GetAppRegistrationToken(_model.EnvironmentId, _model.ApplicationName)).GetAwaiter().GetResult();
                }
                catch (Exception ex)
                {
                    OnDebug(ex);
                    OnError(Knowledgebase.GetClientRegistrationTokenRetrievalError(ex, this));
                    return;
                }

                try
                {
                    RegistrationResult result;
                    if (response?.Succeeded == true)
                    {
                        result = _provider.TryRegisterClientWithTokenAsync(response.RegistrationToken).GetAwaiter().GetResult();
                    }
                    else if (_provider.SupportsTokenlessRegistration)
                    {
                        OnVerbose(response?.EnvironmentUnsupported == true
                            ? "The environment does not support registration tokens. Registering without a token."
                            : "No registration token was retrieved. Registering without a token.");
                        result = _provider.TryRegisterClientWithoutTokenAsync().GetAwaiter().GetResult();
                    }
                    else
                    {
                        OnError(Knowledgebase.GetTokenlessRegistrationNotSupportedError(this));
                        return;
                    }

                    OnVerbose($"Client registration of {_model.ApplicationName} finished: {result}.");
                }
                catch (Exception ex)
                {
                    OnDebug(ex);
                    OnError(_provider.GetUnexpectedErrorMessage(ex, this));
                }
            }
        }
    }
}
