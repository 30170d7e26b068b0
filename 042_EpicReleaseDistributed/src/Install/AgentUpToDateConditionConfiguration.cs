/*
 * Carries the target version that the up-to-date check compares the client's version against.
 */
using System;

namespace Epic.Release.Distributed.Install;

public class AgentUpToDateConditionConfiguration
{
    public Version InstallingVersion { get; set; }
}
