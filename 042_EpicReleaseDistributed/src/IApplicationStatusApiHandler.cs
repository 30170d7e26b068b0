using System;
using System.Collections.Generic;
using Epic.Release.Distributed.AppSync;
using Epic.Release.Distributed.ClientApi;

namespace Epic.Release.Distributed
{
    interface IApplicationStatusApiHandler
    {
        void AddApplicationNotToClear(Version version, Application application);

        void RemoveApplicationNotToClear(Version version, Application application);

        void SetUpdateStatus(Version majorVersion, Application application, ApplicationUpdateStatus status);

        void DeleteUpdateStatus(Version version, Application application);

        void ClearAllApplicationUpdateStatuses();

        void SetRegistryEntriesAsThoseApplicationNotToClear();

        void SetForcedUpdateResults(Tuple<IReadOnlyList<Application>, IReadOnlyList<string>> forcedApps, ForceUpdateResult result);
    }
}
