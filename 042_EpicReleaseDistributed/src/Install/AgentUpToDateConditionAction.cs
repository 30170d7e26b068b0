/*
 * Answers whether the running client's version matches the version being installed. The factory
 * supplies the configuration and the client context, and Execute compares the two.
 */
using Epic.Release.Diagnostics;
using System;

namespace Epic.Release.Distributed.Install;

internal class AgentUpToDateConditionAction : ObservableOperationBase<bool>
{
    private readonly AgentUpToDateConditionConfiguration _configuration;
    private readonly IClientContext _clientContext;

    public AgentUpToDateConditionAction(AgentUpToDateConditionConfiguration configuration, IClientContext clientContext)
    {
        _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        _clientContext = clientContext ?? throw new ArgumentNullException(nameof(clientContext));
    }

    public override bool Execute()
    {
        // Only an exact match returns true, so a client that is newer or older than
        // InstallingVersion both give false.
        return _clientContext.Version == _configuration.InstallingVersion;
    }
}
