using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary> 
    ///	ServerRequest is an object used to track command info on the server that's executed
    /// by a specific user on a client.  The tag stores the majority of this info, but this
    /// class was created to make it easier to track and serialization.
    /// </summary>
    [DataContract]
    public class ServerRequest : IEcfSerializable
    {
        #region Constants

        /// <summary>
        /// Character used to delimit fields in a server request
        /// </summary>
        public const char FIELD_DELIM  = (char)0x01;

        /// <summary>
        /// Character used to delimit metrics in a server request
        /// </summary>
        public const char METRIC_DELIM = (char)0x5E;

        #endregion // Constants

        #region Historical Metrics Constants

        /// <summary>
        /// Each bucket maximum is inclusive. For example, GREF 999 lands in bucket 1 and 1000 in
        /// bucket 2. Anything above the last maximum goes to the final bucket, so each family
        /// always gets exactly one bucket.
        /// </summary>
        public const int GREF_BUCKET_1_MAX           = 999;
        public const int GREF_BUCKET_2_MAX           = 9999;
        public const int GREF_BUCKET_3_MAX           = 99999;
        public const int BLOCK_READ_BUCKET_1_MAX     = 49;
        public const int BLOCK_READ_BUCKET_2_MAX     = 249;
        public const int BLOCK_READ_BUCKET_3_MAX     = 999;
        public const int MEMORY_DIFFERENCE_BUCKET_1_MAX = 999;
        public const int MEMORY_DIFFERENCE_BUCKET_2_MAX = 9999;
        public const int MEMORY_DIFFERENCE_BUCKET_3_MAX = 99999;
        public const int DBTIME_BUCKET_1_MAX         = 249;
        public const int DBTIME_BUCKET_2_MAX         = 499;
        public const int DBTIME_BUCKET_3_MAX         = 999;
        public const int DBTIME_BUCKET_4_MAX         = 1999;
        public const int DBTIME_BUCKET_5_MAX         = 2999;
        public const int DBTIME_BUCKET_6_MAX         = 4999;
        public const int DBTIME_BUCKET_7_MAX         = 9999;
        public const int DBTIME_BUCKET_8_MAX         = 59999;
        public const int DBTIME_BUCKET_9_MAX         = 119999;

        #endregion // Historical Metrics Constants

        /// <summary>
        /// The tag of the request
        /// </summary>
        [DataMember]
        public string Tag { get; set; }

        /// <summary>
        /// The date of the request
        /// </summary>
        [DataMember]
        public string DTE { get; set; }

        /// <summary>
        /// The user ID that made the request
        /// </summary>
        [DataMember]
        public string UserId { get; set; }

        /// <summary>
        /// The WSID of the server that serviced the request
        /// </summary>
        [DataMember]
        public string ProcessId { get; set; }

        /// <summary>
        /// The server metrics for the request
        /// </summary>
        [DataMember]
        public ServerMetrics ServerMetrics { get; set; }

        /// <summary>
        /// The count of the number of times this exact request was made
        /// </summary>
        [DataMember]
        public int Count { get; set; }

        /// <summary>
        /// The count of requests with GREF counts lower than 1000 
        /// </summary>
        [DataMember]
        public int GrefBucket1 { get; set; }

        /// <summary>
        /// The count of requests with GREF counts between 1000 and 9999
        /// </summary>
        [DataMember]
        public int GrefBucket2 { get; set; }

        /// <summary>
        /// The count of requests with GREF counts between 10000 and 99999
        /// </summary>
        [DataMember]
        public int GrefBucket3 { get; set; }

        /// <summary>
        /// The count of requests with GREF counts above 99999
        /// </summary>
        [DataMember]
        public int GrefBucket4 { get; set; }

        /// <summary>
        /// The count of requests with block read counts lower than 50
        /// </summary>
        [DataMember]
        public int BlockReadBucket1 { get; set; }

        /// <summary>
        /// The count of requests with block read counts between 50 and 249
        /// </summary>
        [DataMember]
        public int BlockReadBucket2 { get; set; }

        /// <summary>
        /// The count of requests with block read counts between 250 and 999
        /// </summary>
        [DataMember]
        public int BlockReadBucket3 { get; set; }

        /// <summary>
        /// The count of requests with block read counts above 999
        /// </summary>
        [DataMember]
        public int BlockReadBucket4 { get; set; }

        /// <summary>
        /// The count of requests with memory difference amounts lower than 1000
        /// </summary>
        [DataMember]
        public int MemoryDifferenceBucket1 { get; set; }

        /// <summary>
        /// The count of requests with memory difference amounts between 1000 and 9999
        /// </summary>
        [DataMember]
        public int MemoryDifferenceBucket2 { get; set; }

        /// <summary>
        /// The count of requests with memory difference amounts between 10000 and 99999
        /// </summary>
        [DataMember]
        public int MemoryDifferenceBucket3 { get; set; }

        /// <summary>
        /// The count of requests with memory difference amounts above 99999
        /// </summary>
        [DataMember]
        public int MemoryDifferenceBucket4 { get; set; }

        /// <summary>
        /// The count of requests with DBTime amounts lower than 250
        /// </summary>
        [DataMember]
        public int DBTimeBucket1 { get; set; }

        /// <summary>
        /// The count of requests with DBTime amounts between 250 and 499
        /// </summary>
        [DataMember]
        public int DBTimeBucket2 { get; set; }

        /// <summary>
        /// The count of requests with DBTime amounts between 500 and 999
        /// </summary>
        [DataMember]
        public int DBTimeBucket3 { get; set; }

        /// <summary>
        /// The count of requests with DBTime amounts between 1000 and 1999
        /// </summary>
        [DataMember]
        public int DBTimeBucket4 { get; set; }

        /// <summary>
        /// The count of requests with DBTime amounts between 2000 and 2999
        /// </summary>
        [DataMember]
        public int DBTimeBucket5 { get; set; }

        /// <summary>
        /// The count of requests with DBTime amounts between 3000 and 4999
        /// </summary>
        [DataMember]
        public int DBTimeBucket6 { get; set; }

        /// <summary>
        /// The count of requests with DBTime amounts between 5000 and 9999
        /// </summary>
        [DataMember]
        public int DBTimeBucket7 { get; set; }

        /// <summary>
        /// The count of requests with DBTime amounts between 10000 and 59999
        /// </summary>
        [DataMember]
        public int DBTimeBucket8 { get; set; }

        /// <summary>
        /// The count of requests with DBTime amounts between 60000 and 119999
        /// </summary>
        [DataMember]
        public int DBTimeBucket9 { get; set; }

        /// <summary>
        /// The count of requests with DBTime amounts above 119999
        /// </summary>
        [DataMember]
        public int DBTimeBucket10 { get; set; }

        /// <summary>
        /// Same as the full constructor with ProcessId set to "", so requests built this way only
        /// aggregate with others that also have an empty ProcessId.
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
            int workflowEventDBTimeNum )
            : this(
                tagVal, 
                dteVal, 
                userIdVal,
                "",
                grefNum,
                blockReadNum,
                blockWriteNum,
                journalEntryNum,
                blockAllocNum,
                mCommandNum,
                locksGrantedNum,
                locksFailedNum,
                memoryDifferenceNum,
                DBTimeNum,
                ECFRequestTime,
                workflowEventGrefNum,
                workflowEventBlockReadNum,
                workflowEventDBTimeNum)
        {
            // Intentionally left empty
        }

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
            int workflowEventDBTimeNum )
        {
            Tag                     = tagVal;
            DTE                     = dteVal;
            UserId                  = userIdVal;
            ProcessId               = processId;
            ServerMetrics           = new ServerMetrics(
                                            grefNum,
                                            blockReadNum,
                                            blockWriteNum,
                                            journalEntryNum,
                                            blockAllocNum,
                                            mCommandNum,
                                            locksGrantedNum,
                                            locksFailedNum,
                                            memoryDifferenceNum,
                                            DBTimeNum,
                                            ECFRequestTime,
                                            workflowEventGrefNum,
                                            workflowEventBlockReadNum,
                                            workflowEventDBTimeNum
                                        );
            // A new request counts as one call. Every bucket starts at zero and the chain below
            // sets exactly one per family to 1, so each family's buckets sum to Count.
            Count                   = 1;
            GrefBucket1             = 0;
            GrefBucket2             = 0;
            GrefBucket3             = 0;
            GrefBucket4             = 0;
            BlockReadBucket1        = 0;
            BlockReadBucket2        = 0;
            BlockReadBucket3        = 0;
            BlockReadBucket4        = 0;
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

            // Set proper request metric bins for GREF
            if (grefNum <= GREF_BUCKET_1_MAX)
            {
                // Zero and negative values also fall into bucket 1, because there is no lower
                // bound.
                GrefBucket1 = 1;
            }
            else if (grefNum <= GREF_BUCKET_2_MAX)
            {
                GrefBucket2 = 1;
            }
            else if (grefNum <= GREF_BUCKET_3_MAX)
            {
                GrefBucket3 = 1;
            }
            else
            {
                GrefBucket4 = 1;
            }

            // Set proper request metric bins for block reads
            if (blockReadNum <= BLOCK_READ_BUCKET_1_MAX)
            {
                BlockReadBucket1 = 1;
            }
            else if (blockReadNum <= BLOCK_READ_BUCKET_2_MAX)
            {
                BlockReadBucket2 = 1;
            }
            else if (blockReadNum <= BLOCK_READ_BUCKET_3_MAX)
            {
                BlockReadBucket3 = 1;
            }
            else
            {
                BlockReadBucket4 = 1;
            }

            // Set proper request metric bins for memory difference
            if (memoryDifferenceNum <= MEMORY_DIFFERENCE_BUCKET_1_MAX)
            {
                MemoryDifferenceBucket1 = 1;
            }
            else if (memoryDifferenceNum <= MEMORY_DIFFERENCE_BUCKET_2_MAX)
            {
                MemoryDifferenceBucket2 = 1;
            }
            else if (memoryDifferenceNum <= MEMORY_DIFFERENCE_BUCKET_3_MAX)
            {
                MemoryDifferenceBucket3 = 1;
            }
            else
            {
                MemoryDifferenceBucket4 = 1;
            }

            // Set proper request metric bins for DBTime
            if ( DBTimeNum <= DBTIME_BUCKET_1_MAX )
            {
                DBTimeBucket1 = 1;
            }
            else if ( DBTimeNum <= DBTIME_BUCKET_2_MAX )
            {
                DBTimeBucket2 = 1;
            }
            else if ( DBTimeNum <= DBTIME_BUCKET_3_MAX )
            {
                DBTimeBucket3 = 1;
            }
            else if ( DBTimeNum <= DBTIME_BUCKET_4_MAX )
            {
                DBTimeBucket4 = 1;
            }
            else if ( DBTimeNum <= DBTIME_BUCKET_5_MAX )
            {
                DBTimeBucket5 = 1;
            }
            else if ( DBTimeNum <= DBTIME_BUCKET_6_MAX )
            {
                DBTimeBucket6 = 1;
            }
            else if ( DBTimeNum <= DBTIME_BUCKET_7_MAX )
            {
                DBTimeBucket7 = 1;
            }
            else if ( DBTimeNum <= DBTIME_BUCKET_8_MAX )
            {
                DBTimeBucket8 = 1;
            }
            else if ( DBTimeNum <= DBTIME_BUCKET_9_MAX )
            {
                // DBTime 60000 through 119999 lands here. For example, 75000 gives bucket 9 and
                // 120000 gives bucket 10.
                DBTimeBucket9 = 1;
            }
            else
            {
                DBTimeBucket10 = 1;
            }
        }

        /// <summary>
        /// This method aggregates two server requests together that have the same
        /// tag, date, ProcessId, and user ID.  The 
        /// metrics are combined.  The tag is unchanged.
        /// </summary>
        /// <param name="newRequest">The request that this request will combined with.</param>
        public void Aggregate(ServerRequest newRequest)
        {
            // Compare tag, dte, userID and ProcessId to see if we should aggregate
            if ((Tag == newRequest.Tag) &&
                (DTE == newRequest.DTE) &&
                (UserId == newRequest.UserId) &&
                (ProcessId == newRequest.ProcessId))
            {
                // Aggregate the metrics
                ServerMetrics.AggregateServerMetrics(newRequest.ServerMetrics);

                // Combine counts
                Count += newRequest.Count;

                // Combine bucket numbers
                GrefBucket1             += newRequest.GrefBucket1;
                // Runs only when Tag, DTE, UserId and ProcessId all match; otherwise the call
                // changes nothing and reports nothing. Adding bucket counts alongside Count keeps
                // each family's bucket sum equal to Count, provided both inputs kept that rule.
                GrefBucket2             += newRequest.GrefBucket2;
                GrefBucket3             += newRequest.GrefBucket3;
                GrefBucket4             += newRequest.GrefBucket4;
                BlockReadBucket1        += newRequest.BlockReadBucket1;
                BlockReadBucket2        += newRequest.BlockReadBucket2;
                BlockReadBucket3        += newRequest.BlockReadBucket3;
                BlockReadBucket4        += newRequest.BlockReadBucket4;
                MemoryDifferenceBucket1 += newRequest.MemoryDifferenceBucket1;
                MemoryDifferenceBucket2 += newRequest.MemoryDifferenceBucket2;
                MemoryDifferenceBucket3 += newRequest.MemoryDifferenceBucket3;
                MemoryDifferenceBucket4 += newRequest.MemoryDifferenceBucket4;
                DBTimeBucket1           += newRequest.DBTimeBucket1;
                DBTimeBucket2           += newRequest.DBTimeBucket2;
                DBTimeBucket3           += newRequest.DBTimeBucket3;
                DBTimeBucket4           += newRequest.DBTimeBucket4;
                DBTimeBucket5           += newRequest.DBTimeBucket5;
                DBTimeBucket6           += newRequest.DBTimeBucket6;
                DBTimeBucket7           += newRequest.DBTimeBucket7;
                DBTimeBucket8           += newRequest.DBTimeBucket8;
                DBTimeBucket9           += newRequest.DBTimeBucket9;
                DBTimeBucket10          += newRequest.DBTimeBucket10;
            }
        }

        /// <summary>
        /// Layout: Count and the twelve GREF, block-read and memory buckets, then the ten
        /// ServerMetrics values, all caret-separated. After that come Tag, DTE and UserId,
        /// separated by FIELD_DELIM. DBTime buckets and ProcessId are not part of this string.
        /// </summary>
        public string ToVB()
        {
            return
            (
                Count.ToString()                    + METRIC_DELIM +
                GrefBucket1.ToString()              + METRIC_DELIM +
                GrefBucket2.ToString()              + METRIC_DELIM +
                GrefBucket3.ToString()              + METRIC_DELIM +
                GrefBucket4.ToString()              + METRIC_DELIM +
                BlockReadBucket1.ToString()         + METRIC_DELIM +
                BlockReadBucket2.ToString()         + METRIC_DELIM +
                BlockReadBucket3.ToString()         + METRIC_DELIM +
                BlockReadBucket4.ToString()         + METRIC_DELIM +
                MemoryDifferenceBucket1.ToString()  + METRIC_DELIM +
                MemoryDifferenceBucket2.ToString()  + METRIC_DELIM +
                MemoryDifferenceBucket3.ToString()  + METRIC_DELIM +
                MemoryDifferenceBucket4.ToString()  + METRIC_DELIM +
                ServerMetrics.ToVB()                + FIELD_DELIM  +
                Tag                                 + FIELD_DELIM  +
                DTE                                 + FIELD_DELIM  +
                UserId
            );
        }

        #region IEcfSerializable Members

        /// <summary>
        /// False means only the property names added in BeforeSerialize are sent.
        /// </summary>
        bool IEcfSerializable.SerializeAllProperties { get { return false; } }

        void IEcfSerializable.BeforeSerialize(List<string> propertiesToSend)
        {
            // These fields will always be sent
            propertiesToSend.Add("Tag");
            // Identity fields, metrics and Count are listed unconditionally.
            propertiesToSend.Add("DTE");
            propertiesToSend.Add("UserId");
            propertiesToSend.Add("ProcessId");
            propertiesToSend.Add("ServerMetrics");
            propertiesToSend.Add("Count");

            // Historical metrics
            // Only send them if their counts are > 0
            if (GrefBucket1         > 0) propertiesToSend.Add("GrefBucket1");
            // Zero buckets are left out of the list, so each request normally sends just one
            // bucket per family.
            if (GrefBucket2         > 0) propertiesToSend.Add("GrefBucket2");
            if (GrefBucket3         > 0) propertiesToSend.Add("GrefBucket3");
            if (GrefBucket4         > 0) propertiesToSend.Add("GrefBucket4");
            if (BlockReadBucket1    > 0) propertiesToSend.Add("BlockReadBucket1");
            if (BlockReadBucket2    > 0) propertiesToSend.Add("BlockReadBucket2");
            if (BlockReadBucket3    > 0) propertiesToSend.Add("BlockReadBucket3");
            if (BlockReadBucket4    > 0) propertiesToSend.Add("BlockReadBucket4");
            if (MemoryDifferenceBucket1 > 0) propertiesToSend.Add("MemoryDifferenceBucket1");
            if (MemoryDifferenceBucket2 > 0) propertiesToSend.Add("MemoryDifferenceBucket2");
            if (MemoryDifferenceBucket3 > 0) propertiesToSend.Add("MemoryDifferenceBucket3");
            if (MemoryDifferenceBucket4 > 0) propertiesToSend.Add("MemoryDifferenceBucket4");
            if (DBTimeBucket1       > 0) propertiesToSend.Add("DBTimeBucket1");
            if (DBTimeBucket2       > 0) propertiesToSend.Add("DBTimeBucket2");
            if (DBTimeBucket3       > 0) propertiesToSend.Add("DBTimeBucket3");
            if (DBTimeBucket4       > 0) propertiesToSend.Add("DBTimeBucket4");
            if (DBTimeBucket5       > 0) propertiesToSend.Add("DBTimeBucket5");
            if (DBTimeBucket6       > 0) propertiesToSend.Add("DBTimeBucket6");
            if (DBTimeBucket7       > 0) propertiesToSend.Add("DBTimeBucket7");
            if (DBTimeBucket8       > 0) propertiesToSend.Add("DBTimeBucket8");
            if (DBTimeBucket9       > 0) propertiesToSend.Add("DBTimeBucket9");
            if (DBTimeBucket10      > 0) propertiesToSend.Add("DBTimeBucket10");
        }

        void IEcfSerializable.AfterSerialize()
        {
        }

        /// <summary>
        /// Auto-property required by the interface; nothing in this class reads it.
        /// </summary>
        bool IEcfSerializable.IsSerializing { get; set; }

        void IEcfSerializable.BeforeDeserialize(bool isNewInstance)
        {
        }

        void IEcfSerializable.AfterDeserialize()
        {
        }

        #endregion // IEcfSerializable Members

    }
}
