/*
 * Holds per-command server counters (global references, block I/O, journal entries, locks, memory
 * and timings) and a parallel set of workflow-event counters. The full constructor records one
 * command's numbers and derives its network time. AggregateServerMetrics then adds later commands
 * into a running total and counts how many were added. ToVB flattens the core counters into a
 * caret-delimited string, which ServerRequest.ToVB embeds after its bucket counts.
 */
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary> 
    /// This class is a ServerRequest with the tag, dte, and userID removed as they
    /// are no longer relevant because the ServerMetrics has now been tied to a 
    /// command.
    /// </summary>
    [DataContract]
    public class ServerMetrics
    {
        /// <summary>
        /// Separates the values in ToVB output. It is the same character as
        /// ServerRequest.METRIC_DELIM (0x5E), so both strings split the same way.
        /// </summary>
        public const char METRIC_DELIM = '^';

        [DataMember]
        public int GREF { get; set; }
        [DataMember]
        public int BlockReads { get; set; }
        [DataMember]
        public int BlockWrites { get; set; }
        [DataMember]
        public int JournalEntries { get; set; }
        [DataMember]
        public int BlocksAllocated { get; set; }
        [DataMember]
        public int MCommands { get; set; }
        [DataMember]
        public int LocksGranted { get; set; }
        [DataMember]
        public int LocksFailed { get; set; }
        [DataMember]
        public int MemoryDifference { get; set; }
        [DataMember]
        public int DBTime { get; set; }
        [DataMember]
        public int ECFRequestTime { get; set; }
        [DataMember]
        public int ECFNetworkTime { get; set; }
        [DataMember]
        public int ECFRequestCount { get; set; }

        [DataMember]
        public int WorkflowEventGREF { get; set; }
        [DataMember]
        public int WorkflowEventBlockReads { get; set; }
        [DataMember]
        public int WorkflowEventDBTime { get; set; }
        [DataMember]
        public int WorkflowEventECFNetworkTime { get; set; }
        [DataMember]
        public int WorkflowEventECFRequestCount { get; set; }

        /// <summary>
        /// Every counter starts at zero, so a fresh instance can serve as an empty accumulator for
        /// AggregateServerMetrics.
        /// </summary>
        public ServerMetrics()
        {
            GREF = 0;
            BlockReads = 0;
            BlockWrites = 0;
            JournalEntries = 0;
            BlocksAllocated = 0;
            MCommands = 0;
            LocksGranted = 0;
            LocksFailed = 0;
            MemoryDifference = 0;
            DBTime = 0;
            ECFRequestTime = 0;
            ECFNetworkTime = 0;
            ECFRequestCount = 0;

            WorkflowEventGREF = 0;
            WorkflowEventBlockReads = 0;
            WorkflowEventDBTime = 0;
            WorkflowEventECFNetworkTime = 0;
            WorkflowEventECFRequestCount = 0;
        }

        /// <summary>
        /// Chains to the zeroing constructor first. ECFRequestCount, WorkflowEventECFNetworkTime
        /// and WorkflowEventECFRequestCount have no parameter, so they stay 0 until aggregation.
        /// </summary>
        public ServerMetrics(
            int grefNum,
            int blockReadNum,
            int blockWriteNum,
            int journalEntryNum,
            int blockAllocNum,
            int mCommandNum,
            int locksGrantedNum,
            int locksFailedNum,
            int memoryDifferenceNum,
            int DBTimeNum,
            int ECFRequestTime,
            int workflowEventGrefNum,
            int workflowEventBlockReadNum,
            int workflowEventDBTimeNum)
            : this()
        {
            GREF = grefNum;
            BlockReads = blockReadNum;
            BlockWrites = blockWriteNum;
            JournalEntries = journalEntryNum;
            BlocksAllocated = blockAllocNum;
            MCommands = mCommandNum;
            LocksGranted = locksGrantedNum;
            LocksFailed = locksFailedNum;
            MemoryDifference = memoryDifferenceNum;
            DBTime = DBTimeNum;
            // The parameter shadows the property, so `this.` is required here. The property must
            // be set before the next line reads it.
            this.ECFRequestTime = ECFRequestTime;
            // Network time is whatever part of the request time was not spent in the database. For
            // example, ECFRequestTime 120 and DBTime 80 give ECFNetworkTime 40. A DBTime larger
            // than the request time gives a negative value.
            ECFNetworkTime = this.ECFRequestTime - DBTime;
            WorkflowEventGREF = workflowEventGrefNum;
            WorkflowEventBlockReads = workflowEventBlockReadNum;
            WorkflowEventDBTime = workflowEventDBTimeNum;
        }

        /// <summary>
        /// Same as passing false, so the workflow-event counters are always accumulated.
        /// </summary>
        public void AggregateServerMetrics(ServerMetrics lastCommand)
        {
            AggregateServerMetrics(lastCommand, false);
        }

        /// <summary>
        /// Aggregates the metrics from the last ECF request processed into
        /// this ServerMetrics object's metrics.
        /// </summary>
        /// <param name="lastCommand">The last command processed by the
        /// server and returned in the ECF response.</param>
        /// <param name="skipWorkflowEventMetrics">If a perf event is set, copying WE metrics
        /// should also be skipped.  The event will have captured the metrics.</param>
        public void AggregateServerMetrics(ServerMetrics lastCommand, bool skipWorkflowEventMetrics)
        {
            // A null command is ignored: no totals change and ECFRequestCount is not incremented.
            if (lastCommand != null)
            {
                GREF += lastCommand.GREF;
                BlockReads += lastCommand.BlockReads;
                BlockWrites += lastCommand.BlockWrites;
                JournalEntries += lastCommand.JournalEntries;
                BlocksAllocated += lastCommand.BlocksAllocated;
                MCommands += lastCommand.MCommands;
                LocksGranted += lastCommand.LocksGranted;
                LocksFailed += lastCommand.LocksFailed;
                MemoryDifference += lastCommand.MemoryDifference;
                DBTime += lastCommand.DBTime;
                ECFRequestTime += lastCommand.ECFRequestTime;
                ECFNetworkTime += lastCommand.ECFNetworkTime;
                // Counts calls rather than adding lastCommand.ECFRequestCount. Merging an
                // already-aggregated object therefore raises the count by one.
                ECFRequestCount += 1;

                // When true, only the workflow-event totals are left unchanged; the core totals
                // above are still added.
                if (!skipWorkflowEventMetrics)
                {
                    WorkflowEventGREF += lastCommand.WorkflowEventGREF;
                    WorkflowEventBlockReads += lastCommand.WorkflowEventBlockReads;
                    WorkflowEventDBTime += lastCommand.WorkflowEventDBTime;
                    // Adds the command's overall ECFNetworkTime, not its
                    // WorkflowEventECFNetworkTime.
                    WorkflowEventECFNetworkTime += lastCommand.ECFNetworkTime;
                    WorkflowEventECFRequestCount += 1;
                }
            }
        }

        /// <summary>
        /// Emits ten fields in a fixed order, ending with DBTime. For example, GREF 5, BlockReads
        /// 2, MCommands 10, LocksGranted 1, DBTime 80 and all else 0 gives "5^2^0^0^0^10^1^0^0^80".
        /// The ECF and workflow-event counters are not included, so readers of this string depend
        /// on this field order.
        /// </summary>
        public string ToVB()
        {
            return
            (
                GREF.ToString()                       + METRIC_DELIM +
                BlockReads.ToString()                 + METRIC_DELIM +
                BlockWrites.ToString()                + METRIC_DELIM +
                JournalEntries.ToString()             + METRIC_DELIM +
                BlocksAllocated.ToString()            + METRIC_DELIM +
                MCommands.ToString()                  + METRIC_DELIM +
                LocksGranted.ToString()               + METRIC_DELIM +
                LocksFailed.ToString()                + METRIC_DELIM +
                MemoryDifference.ToString()           + METRIC_DELIM +
                DBTime.ToString()
            );
        }
    }
}
