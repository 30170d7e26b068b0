/*
 * Input for the setter: the status to write for an application and version, and whether to also
 * put that application on the not-to-clear list.
 */
using System;
using Epic.Release.Distributed.AppSync;
using Epic.Release.Distributed.ClientApi;

namespace Epic.Release.Distributed.Actions.API
{
    class ApplicationApiStatusSetterModel
    {
        public Application Application { get; set; }

        public bool PersistStatusAfterAgentRunEnds { get; set; }

        public ApplicationUpdateStatus Status { get; set; }

        public Version Version { get; set; }
    }
}
