using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Epic.Release.Distributed.ProcessorQueues;
using Epic.Release.Extensions;

namespace Epic.Release.Distributed.ActionJobs
{
    /// <summary>
    /// Descriptor of an action.
    /// </summary>
    [DataContract]
    public class DistributedActionJob
    {
        /// <summary>
        /// Backing list for DependsOnActionIds. Callers only get a read-only view of it.
        /// </summary>
        private List<long> _dependsOnActionIds;

        public DistributedActionJob()
        {
            SetDefaults();
        }

        /// <summary>
        /// Id must be at least 1 and both type names non-blank. The dependencies, data string and
        /// credential are not validated here.
        /// </summary>
        public DistributedActionJob(
            long id,
            string workerTypeName,
            string queueTypeName,
            IEnumerable<long> dependsOnIds,
            string dataStr,
            bool isDowntimeTolerant,
            JobCredential impersonationCredential) : this()
        {
            if (id < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(id), "Must be positive");
            }

            if (string.IsNullOrWhiteSpace(workerTypeName))
            {
                throw new ArgumentNullException(nameof(workerTypeName));
            }

            if (string.IsNullOrWhiteSpace(queueTypeName))
            {
                throw new ArgumentNullException(nameof(queueTypeName));
            }

            Id = id;
            WorkerTypeName = workerTypeName;
            QueueTypeName = queueTypeName;
            AddDependencies(dependsOnIds);
            DataString = dataStr;
            IsDowntimeTolerant = isDowntimeTolerant;
            ImpersonationCredential = impersonationCredential;
        }

        /// <summary>
        /// The protected setter lets derived types assign Id without the constructor's positive
        /// check.
        /// </summary>
        [DataMember]
        public long Id { get; protected set; }

        /// <summary>
        /// Name of the type of worker to handle this action.
        /// </summary>
        [DataMember]
        public string WorkerTypeName { get; private set; }

        /// <summary>
        /// Name of the type queue to use when scheduling this action.
        /// </summary>
        [DataMember]
        public string QueueTypeName { get; private set; }

        /// <summary>
        /// The private setter lets deserialization fill the dependencies. It always starts a new
        /// list, so ids are never appended to earlier ones.
        /// </summary>
        [DataMember]
        public IReadOnlyList<long> DependsOnActionIds
        {
            get
            {
                // AsReadOnly wraps the live list, so the view reflects later changes to the
                // backing list.
                return _dependsOnActionIds.AsReadOnly();
            }

            private set
            {
                _dependsOnActionIds = new List<long>();
                AddDependencies(value);
            }
        }

        [DataMember]
        public string DataString { get; private set; }

        /// <summary>
        /// If true, this action MAY run even while the maintenance window is closed.
        /// If false, then this action MUST NOT run outside the maintenance window.
        /// </summary>
        [DataMember]
        public bool IsDowntimeTolerant { get; set; }

        /// <summary>
        /// The impersonation credential for the action, which MAY be null.
        /// </summary>
        [DataMember]
        public JobCredential ImpersonationCredential { get; set; }

        /// <summary>
        /// If true, action should NOT mark warnings as failures.
        /// If false, action SHOULD mark warnings as failures.
        /// </summary>
        [DataMember]
        public bool IgnoreWarnings { get; set; }

        private void AddDependencies(IEnumerable<long> dependsOnIds)
        {
            _dependsOnActionIds.AddNoNulls(dependsOnIds);
        }

        /// <summary>
        /// Runs before members are read, so an absent QueueTypeName keeps the software update queue
        /// and the dependency list is never null.
        /// </summary>
        [OnDeserializing]
        private void SetDefaults(StreamingContext sc)
        {
            SetDefaults();
        }

        /// <summary>
        /// Shared by both constructors: a job uses the software update queue until a queue type is
        /// given.
        /// </summary>
        private void SetDefaults()
        {
            _dependsOnActionIds = new List<long>();
            QueueTypeName = typeof(SoftwareUpdateQueueProcessor).FullName;
        }
    }
}
