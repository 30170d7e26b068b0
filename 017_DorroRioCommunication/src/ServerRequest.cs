/*
 * Records one server request for journaling, keyed by tag, DTE, user ID and process ID, together
 * with its ServerMetrics and a set of histogram buckets. The constructor sorts the request's
 * grefs, block reads, memory difference and dbTime into range buckets. It sets exactly one bucket
 * to 1 in each family and sets Count to 1. Aggregate then folds in other requests with the same
 * four keys by summing metrics, Count and every bucket, so each bucket becomes a count of requests
 * in that range. ToVB renders the totals as a delimited message. The IEcfSerializable members send
 * the key fields, the metrics, Count and only those buckets that are non-zero.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    //ServerRequest DataContract - used to tell the server what tag, context, and user this entry in the server request journal would like to be made for.
    //                           - also has metric buckets arrays that determines how what the server should specifically log vs just aggregate.
    [DataContract]
    public class ServerRequest : IEcfSerializable
    {
        // Foundation Server Metrics Bucket Definitions \\
        #region Foundation Server Metrics Bucket Definitions

        // G-Ref Metrics Buckets \\
        #region G-Ref Metrics Buckets
        //G-Ref buckets count requests by the number of global references made during the request.
        public const int GREF_BUCKET_1_MAX = 999;
        /// <summary>
        /// The bounds are inclusive upper limits checked in order. Gref bucket 1 holds up to 999
        /// (including zero and negative values), bucket 2 holds 1000 to 9999, bucket 3 holds 10000
        /// to 99999, and bucket 4 holds anything above.
        /// </summary>
        public const int GREF_BUCKET_2_MAX = 9999;
        public const int GREF_BUCKET_3_MAX = 99999;
        #endregion

        // Block Read Metrics Buckets \\
        #region Block Read Metrics Buckets
        //Block Read buckets are per request buckets counting the number of block reads during the request.
        public const int BLOCK_READ_BUCKET_1_MAX = 49;
        /// <summary>
        /// Block reads fall into four ranges: up to 49, 50 to 249, 250 to 999, and 1000 or more in
        /// bucket 4.
        /// </summary>
        public const int BLOCK_READ_BUCKET_2_MAX = 249;
        public const int BLOCK_READ_BUCKET_3_MAX = 999;
        #endregion

        // Memory Use Metrics Buckets \\
        #region Memory Use Metrics Buckets
        //Memory Use buckets are per request buckets counting how much the process' memory grows each request. 
        public const int MEMORY_DIFFERENCE_BUCKET_1_MAX = 999;
        /// <summary>
        /// Memory difference uses the same limits as grefs. Only upper bounds are tested, so a
        /// negative difference lands in bucket 1.
        /// </summary>
        public const int MEMORY_DIFFERENCE_BUCKET_2_MAX = 9999;
        public const int MEMORY_DIFFERENCE_BUCKET_3_MAX = 99999;
        #endregion

        // DBTime Metrics Buckets \\
        #region DBTime Metrics Buckets
        // DBTime is a measurement of service time spent in the cache engine
        public const int DBTIME_BUCKET_1_MAX = 249;
        /// <summary>
        /// These nine DBTime limits define ten buckets. Any value above DBTIME_BUCKET_9_MAX goes to
        /// DBTimeBucket10.
        /// </summary>
        public const int DBTIME_BUCKET_2_MAX = 499;
        public const int DBTIME_BUCKET_3_MAX = 999;
        public const int DBTIME_BUCKET_4_MAX = 1999;
        public const int DBTIME_BUCKET_5_MAX = 2999;
        public const int DBTIME_BUCKET_6_MAX = 4999;
        public const int DBTIME_BUCKET_7_MAX = 9999;
        public const int DBTIME_BUCKET_8_MAX = 59999;
        public const int DBTIME_BUCKET_9_MAX = 119999;
        #endregion
        #endregion

        // Delimiter char used to split string based pieces of the FCF server request messages into a list
        public const char FIELD_DELIM = '\x0001';

        // Metric delimiter char used to split string based pieces of the metrics from the FCF server request message into a list
        public const char METRIC_DELIM = '^';

        /// <summary>
        /// The tag
        /// </summary>
        /// <remarks>This is max 32 characters and is the category field in workflow logging</remarks>
        [DataMember]
        public string Tag { get; set; }

        //DataMembers are mutable, however, the name the client expects without configuration must be maintained on both ends (for compatibility)
        [DataMember]
        public string DTE { get; set; }

        /// <summary>
        /// UserId is one of the four keys that Aggregate compares exactly.
        /// </summary>
        [DataMember]
        public string UserId { get; set; }

        /// <summary>
        /// The shorter constructor passes "" for this field. Such requests merge only with others
        /// whose ProcessId is also "", and never with ones whose value is null.
        /// </summary>
        [DataMember]
        public string ProcessId { get; set; }

        /// <summary>
        /// The constructor creates this object. Aggregate and ToVB both dereference it, so it must
        /// be non-null on any instance they are called on.
        /// </summary>
        [DataMember]
        public ServerMetrics ServerMetrics { get; set; }

        #region G-Ref Metrics Buckets
        //G-Ref buckets
        [DataMember]
        public int Count { get; set; }

        /// <summary>
        /// Each bucket counts the requests whose value fell in its range. A freshly constructed
        /// request has exactly one 1 per family, and Aggregate adds these counts together.
        /// </summary>
        [DataMember]
        public int GrefBucket1 { get; set; }

        [DataMember]
        public int GrefBucket2 { get; set; }

        [DataMember]
        public int GrefBucket3 { get; set; }

        [DataMember]
        public int GrefBucket4 { get; set; }
        #endregion

        #region Block Read Metrics Buckets
        //Block Read buckets
        [DataMember]
        public int BlockReadBucket1 { get; set; }

        [DataMember]
        public int BlockReadBucket2 { get; set; }

        [DataMember]
        public int BlockReadBucket3 { get; set; }

        [DataMember]
        public int BlockReadBucket4 { get; set; }
        #endregion

        #region Memory Use Metrics Buckets
        //Memory Use buckets
        [DataMember]
        public int MemoryDifferenceBucket1 { get; set; }

        [DataMember]
        public int MemoryDifferenceBucket2 { get; set; }

        [DataMember]
        public int MemoryDifferenceBucket3 { get; set; }

        [DataMember]
        public int MemoryDifferenceBucket4 { get; set; }
        #endregion

        #region DBTime Metrics Buckets
        //DBTime buckets
        [DataMember]
        public int DBTimeBucket1 { get; set; }

        [DataMember]
        public int DBTimeBucket2 { get; set; }

        [DataMember]
        public int DBTimeBucket3 { get; set; }

        [DataMember]
        public int DBTimeBucket4 { get; set; }

        [DataMember]
        public int DBTimeBucket5 { get; set; }

        [DataMember]
        public int DBTimeBucket6 { get; set; }

        [DataMember]
        public int DBTimeBucket7 { get; set; }

        [DataMember]
        public int DBTimeBucket8 { get; set; }

        [DataMember]
        public int DBTimeBucket9 { get; set; }

        [DataMember]
        public int DBTimeBucket10 { get; set; }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerRequest"/> class.
        /// </summary>
        public ServerRequest(
            string tagVal,
            string dteVal,
            string userIdVal,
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
            : this(tagVal, dteVal, userIdVal, "", grefNum, blockReadNum, blockWriteNum, journalEntryNum, blockAllocNum, mCommandNum,
            locksGrantedNum, locksFailedNum, memoryDifferenceNum, DBTimeNum, ECFRequestTime, workflowEventGrefNum,
            workflowEventBlockReadNum, workflowEventDBTimeNum)
        {
        }

        /// <summary>
        /// Forwards to the full constructor with networkUpdates, networkCacheMisses, lockWait and
        /// dbCPUTime all set to zero.
        /// </summary>
        public ServerRequest(
            string tagVal,
            string dteVal,
            string userIdVal,
            string processId,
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
            : this(tagVal, dteVal, userIdVal, processId, grefNum, blockReadNum, blockWriteNum, journalEntryNum, blockAllocNum,
            mCommandNum, locksGrantedNum, locksFailedNum, memoryDifferenceNum, DBTimeNum, ECFRequestTime,
            workflowEventGrefNum, workflowEventBlockReadNum, workflowEventDBTimeNum, 0, 0, 0.0, 0)
        {
        }

        /// <summary>
        /// Only grefs, blockReads, memoryDifference and dbTime choose buckets. All the other
        /// numbers go only into ServerMetrics.
        /// </summary>
        public ServerRequest(
            string tag,
            string dte,
            string userId,
            string processId,
            int grefs,
            int blockReads,
            int blockWrites,
            int journalEntries,
            int blocksAlloc,
            int mCommands,
            int locksGranted,
            int locksFailed,
            int memoryDifference,
            int dbTime,
            int ecfRequestTime,
            int workflowEventGrefs,
            int workflowEventBlockReads,
            int workflowEventDbTime,
            int networkUpdates,
            int networkCacheMisses,
            double lockWait,
            int dbCPUTime)
        {
            // These four values form the identity that Aggregate requires to match before it
            // merges anything.
            Tag = tag;
            DTE = dte;
            UserId = userId;
            ProcessId = processId;

            // Create our object to house the server metrics
            ServerMetrics = new ServerMetrics(grefs, blockReads, blockWrites, journalEntries,
                blocksAlloc, mCommands, locksGranted, locksFailed, memoryDifference,
                dbTime, ecfRequestTime, workflowEventGrefs, workflowEventBlockReads, workflowEventDbTime,
                networkUpdates, networkCacheMisses, lockWait, dbCPUTime);

            //Default all of the Bucket Counts to 0
            Count = 1;
            // Every bucket starts at zero, so the range checks below leave exactly one 1 per
            // family. Those checks only ever set a bucket to 1 and never clear one.
            GrefBucket1 = 0;
            GrefBucket2 = 0;
            GrefBucket3 = 0;
            GrefBucket4 = 0;
            BlockReadBucket1 = 0;
            BlockReadBucket2 = 0;
            BlockReadBucket3 = 0;
            BlockReadBucket4 = 0;
            MemoryDifferenceBucket1 = 0;
            MemoryDifferenceBucket2 = 0;
            MemoryDifferenceBucket3 = 0;
            MemoryDifferenceBucket4 = 0;
            DBTimeBucket1 = 0;
            DBTimeBucket2 = 0;
            DBTimeBucket3 = 0;
            DBTimeBucket4 = 0;
            DBTimeBucket5 = 0;
            DBTimeBucket6 = 0;
            DBTimeBucket7 = 0;
            DBTimeBucket8 = 0;
            DBTimeBucket9 = 0;
            DBTimeBucket10 = 0;

            //Gref Buckets
            if (grefs <= GREF_BUCKET_1_MAX)
            {
                // For example, grefs = 500 lands here, while grefs = 5000 fails the 999 test and
                // passes the 9999 test, landing in GrefBucket2.
                GrefBucket1 = 1;
            }
            else if (grefs <= GREF_BUCKET_2_MAX)
            {
                GrefBucket2 = 1;
            }
            else if (grefs <= GREF_BUCKET_3_MAX)
            {
                GrefBucket3 = 1;
            }
            else
            {
                // Reached only when grefs is above 99999, for example 100000.
                GrefBucket4 = 1;
            }

            //Block Buckets
            if (blockReads <= BLOCK_READ_BUCKET_1_MAX)
            {
                // The boundary is inclusive: 49 block reads land here and 50 land in
                // BlockReadBucket2.
                BlockReadBucket1 = 1;
            }
            else if (blockReads <= BLOCK_READ_BUCKET_2_MAX)
            {
                BlockReadBucket2 = 1;
            }
            else if (blockReads <= BLOCK_READ_BUCKET_3_MAX)
            {
                BlockReadBucket3 = 1;
            }
            else
            {
                BlockReadBucket4 = 1;
            }

            //Memory Buckets
            if (memoryDifference <= MEMORY_DIFFERENCE_BUCKET_1_MAX)
            {
                // Any memoryDifference of 999 or less lands here, including zero and negative
                // growth.
                MemoryDifferenceBucket1 = 1;
            }
            else if (memoryDifference <= MEMORY_DIFFERENCE_BUCKET_2_MAX)
            {
                MemoryDifferenceBucket2 = 1;
            }
            else if (memoryDifference <= MEMORY_DIFFERENCE_BUCKET_3_MAX)
            {
                MemoryDifferenceBucket3 = 1;
            }
            else
            {
                MemoryDifferenceBucket4 = 1;
            }

            //DBTime Buckets
            if (dbTime <= DBTIME_BUCKET_1_MAX)
            {
                // As a trace, dbTime = 2500 fails 249, 499, 999 and 1999, then passes 2999, so it
                // lands in DBTimeBucket5.
                DBTimeBucket1 = 1;
            }
            else if (dbTime <= DBTIME_BUCKET_2_MAX)
            {
                DBTimeBucket2 = 1;
            }
            else if (dbTime <= DBTIME_BUCKET_3_MAX)
            {
                DBTimeBucket3 = 1;
            }
            else if (dbTime <= DBTIME_BUCKET_4_MAX)
            {
                DBTimeBucket4 = 1;
            }
            else if (dbTime <= DBTIME_BUCKET_5_MAX)
            {
                DBTimeBucket5 = 1;
            }
            else if (dbTime <= DBTIME_BUCKET_6_MAX)
            {
                DBTimeBucket6 = 1;
            }
            else if (dbTime <= DBTIME_BUCKET_7_MAX)
            {
                DBTimeBucket7 = 1;
            }
            else if (dbTime <= DBTIME_BUCKET_8_MAX)
            {
                DBTimeBucket8 = 1;
            }
            else if (dbTime <= DBTIME_BUCKET_9_MAX)
            {
                DBTimeBucket9 = 1;
            }
            else
            {
                // Reached only when dbTime is above 119999. There is no upper limit, so the
                // largest int also lands here.
                DBTimeBucket10 = 1;
            }
        }

        /// <summary>
        /// Accumulates request's metrics and bucket counts together with the host ServerRequest object's metrics and buckcet counts
        /// if the tags, dtes, and userIds are identical.
        /// </summary>
        /// <param name="newRequest">The new ServerRequest to Aggregate into itself.</param>
        public void Aggregate(ServerRequest newRequest)
        {
            // String equality is ordinal, and two null values count as equal. If any key differs,
            // the call returns without changing anything or signalling an error. A null newRequest
            // throws.
            if (Tag == newRequest.Tag && DTE == newRequest.DTE && UserId == newRequest.UserId && ProcessId == newRequest.ProcessId)
            {
                // Metric totals are combined by ServerMetrics itself, while the counters below are
                // summed here.
                ServerMetrics.AggregateServerMetrics(newRequest.ServerMetrics);
                // For example, merging requests with grefs 10, 5000 and 20 yields Count 3,
                // GrefBucket1 = 2 and GrefBucket2 = 1. Each family's buckets always sum to Count
                // as long as every input came from the constructor.
                Count += newRequest.Count;
                GrefBucket1 += newRequest.GrefBucket1;
                GrefBucket2 += newRequest.GrefBucket2;
                GrefBucket3 += newRequest.GrefBucket3;
                GrefBucket4 += newRequest.GrefBucket4;
                BlockReadBucket1 += newRequest.BlockReadBucket1;
                BlockReadBucket2 += newRequest.BlockReadBucket2;
                BlockReadBucket3 += newRequest.BlockReadBucket3;
                BlockReadBucket4 += newRequest.BlockReadBucket4;
                MemoryDifferenceBucket1 += newRequest.MemoryDifferenceBucket1;
                MemoryDifferenceBucket2 += newRequest.MemoryDifferenceBucket2;
                MemoryDifferenceBucket3 += newRequest.MemoryDifferenceBucket3;
                MemoryDifferenceBucket4 += newRequest.MemoryDifferenceBucket4;
                // The DBTime buckets are summed and serialized like the others, but ToVB does not
                // include them in its message.
                DBTimeBucket1 += newRequest.DBTimeBucket1;
                DBTimeBucket2 += newRequest.DBTimeBucket2;
                DBTimeBucket3 += newRequest.DBTimeBucket3;
                DBTimeBucket4 += newRequest.DBTimeBucket4;
                DBTimeBucket5 += newRequest.DBTimeBucket5;
                DBTimeBucket6 += newRequest.DBTimeBucket6;
                DBTimeBucket7 += newRequest.DBTimeBucket7;
                DBTimeBucket8 += newRequest.DBTimeBucket8;
                DBTimeBucket9 += newRequest.DBTimeBucket9;
                DBTimeBucket10 += newRequest.DBTimeBucket10;
            }
        }

        /// <summary>
        /// Generates the server request message that must be sent to the server manager to perform the server request journaling.
        /// </summary>
        /// <returns>A string message representing the server request.</returns>
        public string ToVB()
        {
            //Create a list to contain all of the bucket values
            List<int> bucketValues = new List<int> { Count, GrefBucket1, GrefBucket2, GrefBucket3, GrefBucket4, BlockReadBucket1, BlockReadBucket2, BlockReadBucket3,
                                                     BlockReadBucket4, MemoryDifferenceBucket1, MemoryDifferenceBucket2, MemoryDifferenceBucket3, MemoryDifferenceBucket4 };

            // Join the buckets and metrics together into one message string.
            // This string will be sent to the server manager to perform the server request journaling
            return string.Join(METRIC_DELIM.ToString(), bucketValues) + METRIC_DELIM + ServerMetrics.ToVB() + 
                FIELD_DELIM + Tag + FIELD_DELIM + DTE + FIELD_DELIM + UserId;
        }

        #region IEcfSerialize Members

        /// <summary>
        /// Returns false, and BeforeSerialize builds the list of property names to send. Those
        /// names are literal strings, so renaming a property means updating the matching string.
        /// </summary>
        bool IEcfSerializable.SerializeAllProperties { get { return false; } }

        /// <summary>
        /// The key fields, ServerMetrics and Count are always listed, while each bucket is listed
        /// only when it is above zero. A freshly constructed request therefore lists four buckets,
        /// one per family.
        /// </summary>
        void IEcfSerializable.BeforeSerialize(List<string> propertiesToSend)
        {
            propertiesToSend.Add("Tag");
            propertiesToSend.Add("DTE");
            propertiesToSend.Add("UserId");
            propertiesToSend.Add("ProcessId");
            propertiesToSend.Add("ServerMetrics");
            propertiesToSend.Add("Count");

            // Gref buckets are listed only when non-zero, and the same rule applies to each family
            // below.
            if (GrefBucket1 > 0)
            {
                propertiesToSend.Add("GrefBucket1");
            }

            if (GrefBucket2 > 0)
            {
                propertiesToSend.Add("GrefBucket2");
            }

            if (GrefBucket3 > 0)
            {
                propertiesToSend.Add("GrefBucket3");
            }

            if (GrefBucket4 > 0)
            {
                propertiesToSend.Add("GrefBucket4");
            }

            if (BlockReadBucket1 > 0)
            {
                propertiesToSend.Add("BlockReadBucket1");
            }

            if (BlockReadBucket2 > 0)
            {
                propertiesToSend.Add("BlockReadBucket2");
            }

            if (BlockReadBucket3 > 0)
            {
                propertiesToSend.Add("BlockReadBucket3");
            }

            if (BlockReadBucket4 > 0)
            {
                propertiesToSend.Add("BlockReadBucket4");
            }

            if (MemoryDifferenceBucket1 > 0)
            {
                propertiesToSend.Add("MemoryDifferenceBucket1");
            }

            if (MemoryDifferenceBucket2 > 0)
            {
                propertiesToSend.Add("MemoryDifferenceBucket2");
            }

            if (MemoryDifferenceBucket3 > 0)
            {
                propertiesToSend.Add("MemoryDifferenceBucket3");
            }

            if (MemoryDifferenceBucket4 > 0)
            {
                propertiesToSend.Add("MemoryDifferenceBucket4");
            }

            // The DBTime buckets follow the same non-zero rule across all ten buckets.
            if (DBTimeBucket1 > 0)
            {
                propertiesToSend.Add("DBTimeBucket1");
            }

            if (DBTimeBucket2 > 0)
            {
                propertiesToSend.Add("DBTimeBucket2");
            }

            if (DBTimeBucket3 > 0)
            {
                propertiesToSend.Add("DBTimeBucket3");
            }

            if (DBTimeBucket4 > 0)
            {
                propertiesToSend.Add("DBTimeBucket4");
            }

            if (DBTimeBucket5 > 0)
            {
                propertiesToSend.Add("DBTimeBucket5");
            }

            if (DBTimeBucket6 > 0)
            {
                propertiesToSend.Add("DBTimeBucket6");
            }

            if (DBTimeBucket7 > 0)
            {
                propertiesToSend.Add("DBTimeBucket7");
            }

            if (DBTimeBucket8 > 0)
            {
                propertiesToSend.Add("DBTimeBucket8");
            }

            if (DBTimeBucket9 > 0)
            {
                propertiesToSend.Add("DBTimeBucket9");
            }

            if (DBTimeBucket10 > 0)
            {
                propertiesToSend.Add("DBTimeBucket10");
            }
        }

        /// <summary>
        /// No work is needed after serialization, because BeforeSerialize changes no state on this
        /// object.
        /// </summary>
        void IEcfSerializable.AfterSerialize()
        {
        }

        /// <summary>
        /// This property is stored here but is not read anywhere in this class.
        /// </summary>
        bool IEcfSerializable.IsSerializing { get; set; }

        /// <summary>
        /// Both deserialization hooks are empty, so no fields are reset or rebuilt around
        /// deserialization.
        /// </summary>
        void IEcfSerializable.BeforeDeserialize(bool isNewInstance)
        {
        }

        void IEcfSerializable.AfterDeserialize()
        {
        }

        #endregion
    }
}
