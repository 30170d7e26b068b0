/*
 * Holds counters and timings reported by a server for one request, adds them up across requests,
 * and writes part of the totals as caret-delimited text. The constructors fill a one-request
 * snapshot; they never set ECFRequestCount, WorkflowEventECFRequestCount or
 * WorkflowEventECFNetworkTime, which stay zero, and they work out ECFNetworkTime as ECFRequestTime
 * minus DBTime. AggregateServerMetrics folds another snapshot into this instance, so a running
 * total starts from the parameterless constructor and takes each request's snapshot in turn.
 */
using System;
using System.Runtime.Serialization;

// ReSharper disable once CheckNamespace
namespace DorroRio.Communication
{
    [DataContract]
    public class ServerMetrics
    {
        /// <summary>
        /// Being a char, adding it to a string joins text instead of summing numbers.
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
        /// The only fractional metric, summed as a double when aggregated.
        /// </summary>
        [DataMember]
        public double LockWait { get; set; }

        [DataMember]
        public int NetworkUpdates { get; set; }

        [DataMember]
        public int NetworkCacheMisses { get; set; }

        [DataMember]
        public int DatabaseCPUTime { get; set; }
        
        /// <summary>
        /// Initializes the ECFServerMetrics object.
        /// </summary>
        public ServerMetrics()
        {
            // These match the default zero of int and double; the other constructors chain here
            // first, so any metric they skip stays zero.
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
            NetworkCacheMisses = 0;
            NetworkUpdates = 0;
            DatabaseCPUTime = 0;
            LockWait = 0.0;
        }
        /// <summary>
        /// Updates metrics to instance.
        /// </summary>
        public ServerMetrics(int grefNum, int blockReadNum, int blockWriteNum, int journalEntryNum, int blockAllocNum,
                           int mCommandNum, int locksGrantedNum, int locksFailedNum, int memoryDifferenceNum, int DBTimeNum, int ECFRequestTime, int workflowEventGrefNum, int workflowEventBlockReadNum, int workflowEventDBTimeNum)
            : this()
        {
            // Network updates, cache misses, lock wait and database CPU time stay zero in this
            // form.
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
            // The parameter shares the property's name, so this. selects the property; without it
            // the parameter would be assigned to itself and the property would stay zero.
            this.ECFRequestTime = ECFRequestTime;
            // With ECFRequestTime 120 and DBTime 45 this is 75; a DBTime above the request time
            // gives a negative value.
            ECFNetworkTime = this.ECFRequestTime - DBTime;
            WorkflowEventGREF = workflowEventGrefNum;
            WorkflowEventBlockReads = workflowEventBlockReadNum;
            WorkflowEventDBTime = workflowEventDBTimeNum;
        }

        /// <summary>
        /// Also takes network updates, cache misses, lock wait and database CPU time, and works out
        /// ECFNetworkTime the same way.
        /// </summary>
        public ServerMetrics(int grefs, int blockReads, int blockWrites, int journalEntries, int blocksAlloc,
            int mCommands, int locksGranted, int locksFailed, int memoryDifference, int dbTime, int ecfRequestTime,
            int workflowEventGrefs, int workflowEventBlockReads, int workflowEventDbTime, int networkUpdates, int networkCacheMisses, double lockWait, int dbCPUTime)
            : this()
        {
            GREF = grefs;
            BlockReads = blockReads;
            BlockWrites = blockWrites;
            JournalEntries = journalEntries;
            BlocksAllocated = blocksAlloc;
            MCommands = mCommands;
            LocksGranted = locksGranted;
            LocksFailed = locksFailed;
            NetworkUpdates = networkUpdates;
            NetworkCacheMisses = networkCacheMisses;
            MemoryDifference = memoryDifference;
            DBTime = dbTime;
            ECFRequestTime = ecfRequestTime;
            ECFNetworkTime = ECFRequestTime - DBTime;
            WorkflowEventGREF = workflowEventGrefs;
            WorkflowEventBlockReads = workflowEventBlockReads;
            WorkflowEventDBTime = workflowEventDbTime;
            LockWait = lockWait;
            DatabaseCPUTime = dbCPUTime;
        }

        /// <summary>
        /// Calls ECFServerMetrics.AggregateServerMetrics(lastCommand, false).
        /// </summary>
        public void AggregateServerMetrics(ServerMetrics lastCommand)
        {
            // Passing false also adds the workflow-event metrics.
            AggregateServerMetrics(lastCommand, false);
        }

        /// <summary>
        /// Aggregates server metrics to instance.
        /// </summary>
        public void AggregateServerMetrics(ServerMetrics lastCommand, bool skipWorkflowEventMetrics)
        {
            // A null snapshot is ignored, and neither request count moves.
            if(lastCommand != null)
            {
                // Integer sums wrap to negative past int.MaxValue in the default unchecked
                // context.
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
                // Summing the stored differences matches subtracting the totals:
                // (120-45)+(80-30)=125=200-75.
                ECFNetworkTime += lastCommand.ECFNetworkTime;
                // Adds one per call whatever the snapshot's own ECFRequestCount, so folding one
                // total into another adds one, not its count.
                ECFRequestCount += 1;
                LockWait += lastCommand.LockWait;
                NetworkUpdates += lastCommand.NetworkUpdates;
                NetworkCacheMisses += lastCommand.NetworkCacheMisses;
                DatabaseCPUTime += lastCommand.DatabaseCPUTime;
                // When skipped, the workflow-event totals and their count stay unchanged while
                // every other total still grows.
                if(!skipWorkflowEventMetrics)
                {
                    WorkflowEventGREF += lastCommand.WorkflowEventGREF;
                    WorkflowEventBlockReads += lastCommand.WorkflowEventBlockReads;
                    WorkflowEventDBTime += lastCommand.WorkflowEventDBTime; 
                    WorkflowEventECFNetworkTime += lastCommand.ECFNetworkTime;
                    WorkflowEventECFRequestCount += 1;
                }
            }
        }

        /// <summary>
        /// Returns ECFServerMetrics as a string. Used by Visual Basic.
        /// </summary>
        /// <returns>String of ECFServerMetrics.</returns>
        public string ToVB()
        {
            // Emits ten values, GREF first and DBTime last, joined by caret with none at either
            // end, as in 1^2^3^4^5^6^7^8^9^10; the other twelve metrics are not included.
            var result = GREF.ToString() + METRIC_DELIM +
                BlockReads.ToString() + METRIC_DELIM + 
                BlockWrites.ToString() + METRIC_DELIM +
                JournalEntries.ToString() + METRIC_DELIM +
                BlocksAllocated.ToString() + METRIC_DELIM +
                MCommands.ToString() + METRIC_DELIM +
                LocksGranted.ToString() + METRIC_DELIM + 
                LocksFailed.ToString() + METRIC_DELIM +
                MemoryDifference.ToString() + METRIC_DELIM +
                DBTime.ToString();

            return result;
        }
    }
}
