/*
 * Records one server request's metrics and sorts its raw counts into histogram buckets. The
 * constructor stores the identifying strings and builds a ServerMetrics from all raw counts. It
 * then sets Count to 1 and sets exactly one bucket to 1 in each of the gref, block-read,
 * memory-difference and DB-time groups. Aggregate folds another request with the same Tag, DTE,
 * UserId and ProcessId into this one by summing. ToVB and the IEcfSerializable members turn the
 * accumulated totals into outgoing data.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
	/// <summary>
	/// This class will represent a server side request. It is meant to take the form of: 
	/// tag~DTE~userId~ServerMetrics~Count~GrefBucket1~GrefBucket2~GrefBucket3~BlockReadBucket1~BlockReadBucket2~BlockReadBucket3~memoryDifferenceBucket1~memoryDifferenceBucket2     
	/// </summary>
	[DataContract]
	public class ServerRequest : IEcfSerializable
	{
		#region Constants
		/// <summary>
		/// Control character 1, used in ToVB to separate the metric block, Tag, DTE and UserId from
		/// one another.
		/// </summary>
		public const char FIELD_DELIM = (char)1;
		/// <summary>
		/// Separates the individual numeric values inside the metric block of ToVB.
		/// </summary>
		public const char METRIC_DELIM = '^';
		/// <summary>
		/// Bucket bounds are inclusive upper limits checked in ascending order, and anything above
		/// the third limit lands in bucket 4. For example, a gref count of 999 goes to bucket 1,
		/// 1000 to bucket 2, and 100000 to bucket 4. Zero or negative values fall into bucket 1.
		/// </summary>
		public const int GREF_BUCKET_1_MAX = 999;
		public const int GREF_BUCKET_2_MAX = 9999;
		public const int GREF_BUCKET_3_MAX = 99999;
		/// <summary>
		/// A block-read count of 49 goes to bucket 1, 50 to bucket 2, 250 to bucket 3, and 1000 to
		/// bucket 4.
		/// </summary>
		public const int BLOCK_READ_BUCKET_1_MAX = 49;
		public const int BLOCK_READ_BUCKET_2_MAX = 249;
		public const int BLOCK_READ_BUCKET_3_MAX = 999;
		public const int MEMORY_DIFFERENCE_BUCKET_1_MAX = 999;
		public const int MEMORY_DIFFERENCE_BUCKET_2_MAX = 9999;
		public const int MEMORY_DIFFERENCE_BUCKET_3_MAX = 99999;
		/// <summary>
		/// The nine DB-time limits split values into ten buckets, and anything above 119999 lands
		/// in DBTimeBucket10.
		/// </summary>
		public const int DBTIME_BUCKET_1_MAX = 249;
		public const int DBTIME_BUCKET_2_MAX = 499;
		public const int DBTIME_BUCKET_3_MAX = 999;
		public const int DBTIME_BUCKET_4_MAX = 1999;
		public const int DBTIME_BUCKET_5_MAX = 2999;
		public const int DBTIME_BUCKET_6_MAX = 4999;
		public const int DBTIME_BUCKET_7_MAX = 9999;
		public const int DBTIME_BUCKET_8_MAX = 59999;
		public const int DBTIME_BUCKET_9_MAX = 119999;
		#endregion

		#region Data members

		[DataMember]
		public string Tag { get; set; }

		[DataMember]
		public string DTE { get; set; }

		[DataMember]
		public string UserId { get; set; }

		[DataMember]
		public string ProcessId { get; set; }

		[DataMember]
		public ServerMetrics ServerMetrics { get; set; }

		/// <summary>
		/// Holds the number of requests merged into this instance. It starts at 1 and grows by the
		/// other request's Count on each Aggregate.
		/// </summary>
		[DataMember]
		public int Count { get; set; }

		/// <summary>
		/// Each bucket counts how many merged requests fell into its range. When only the
		/// constructor and Aggregate change these values, the four buckets of a group add up to
		/// Count.
		/// </summary>
		[DataMember]
		public int GrefBucket1 { get; set; }

		[DataMember]
		public int GrefBucket2 { get; set; }

		[DataMember]
		public int GrefBucket3 { get; set; }

		[DataMember]
		public int GrefBucket4 { get; set; }

		[DataMember]
		public int BlockReadBucket1 { get; set; }

		[DataMember]
		public int BlockReadBucket2 { get; set; }

		[DataMember]
		public int BlockReadBucket3 { get; set; }

		[DataMember]
		public int BlockReadBucket4 { get; set; }

		[DataMember]
		public int MemoryDifferenceBucket1 { get; set; }

		[DataMember]
		public int MemoryDifferenceBucket2 { get; set; }

		[DataMember]
		public int MemoryDifferenceBucket3 { get; set; }

		[DataMember]
		public int MemoryDifferenceBucket4 { get; set; }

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

		#region Constructors

		/// <summary>
		/// The constructor takes all the fields of the ServerMetrics object then determines the corresponding buckets to increment
		/// </summary>
		/// <param name="tagVal"></param>
		/// <param name="dteVal"></param>
		/// <param name="userIdVal"></param>
		/// <param name="grefNum"></param>
		/// <param name="blockReadNum"></param>
		/// <param name="blockWriteNum"></param>
		/// <param name="journalEntryNum"></param>
		/// <param name="blockAllocNum"></param>
		/// <param name="mCommandNum"></param>
		/// <param name="locksGrantedNum"></param>
		/// <param name="locksFailedNum"></param>
		/// <param name="memoryDifferenceNum"></param>
		/// <param name="DBTimeNum"></param>
		/// <param name="ECFRequestTime"></param>
		public ServerRequest(string tagVal, string dteVal, string userIdVal, int grefNum, int blockReadNum, int blockWriteNum, int journalEntryNum, int blockAllocNum, int mCommandNum, int locksGrantedNum,
			int locksFailedNum, int memoryDifferenceNum, int DBTimeNum, int ECFRequestTime, int workflowEventGrefNum, int workflowEventBlockReadNum, int workflowEventDBTimeNum) :
			this(tagVal, dteVal, userIdVal, "", grefNum, blockReadNum, blockWriteNum, journalEntryNum, blockAllocNum, mCommandNum, locksGrantedNum,
			locksFailedNum, memoryDifferenceNum, DBTimeNum, ECFRequestTime, workflowEventGrefNum, workflowEventBlockReadNum, workflowEventDBTimeNum)
		{
		}

		/// <summary>
		/// The shorter constructor passes an empty string as processId. Because Aggregate compares
		/// ProcessId, those requests merge only with others that also have an empty ProcessId.
		/// </summary>
		public ServerRequest(string tagVal, string dteVal, string userIdVal, string processId, int grefNum, int blockReadNum, int blockWriteNum, int journalEntryNum, int blockAllocNum, int mCommandNum, int locksGrantedNum,
			int locksFailedNum, int memoryDifferenceNum, int DBTimeNum, int ECFRequestTime, int workflowEventGrefNum, int workflowEventBlockReadNum, int workflowEventDBTimeNum)
		{
			Tag = tagVal;
			DTE = dteVal;
			UserId = userIdVal;
			ProcessId = processId;

			// All raw counts are handed to ServerMetrics. Only gref, block read, memory difference
			// and DB time are bucketed in this class.
			ServerMetrics = new ServerMetrics(grefNum, blockReadNum, blockWriteNum, journalEntryNum, blockAllocNum, mCommandNum, locksGrantedNum, locksFailedNum,
				memoryDifferenceNum, DBTimeNum, ECFRequestTime, workflowEventGrefNum, workflowEventBlockReadNum, workflowEventDBTimeNum);

			// A freshly built instance stands for a single request, so its buckets and Count stay
			// consistent from the start.
			Count = 1;
			// Every bucket is reset so that, after the chains below, exactly one bucket per group
			// holds 1 and the rest hold 0.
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

			// The first matching limit wins, which is why the checks must stay in ascending order.
			if (grefNum <= GREF_BUCKET_1_MAX)
			{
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

			// For example, a DBTimeNum of 500 fails the 249 and 499 checks and passes the 999
			// check, so DBTimeBucket3 is set.
			if (DBTimeNum <= DBTIME_BUCKET_1_MAX)
			{
				DBTimeBucket1 = 1;
			}
			else if (DBTimeNum <= DBTIME_BUCKET_2_MAX)
			{
				DBTimeBucket2 = 1;
			}
			else if (DBTimeNum <= DBTIME_BUCKET_3_MAX)
			{
				DBTimeBucket3 = 1;
			}
			else if (DBTimeNum <= DBTIME_BUCKET_4_MAX)
			{
				DBTimeBucket4 = 1;
			}
			else if (DBTimeNum <= DBTIME_BUCKET_5_MAX)
			{
				DBTimeBucket5 = 1;
			}
			else if (DBTimeNum <= DBTIME_BUCKET_6_MAX)
			{
				DBTimeBucket6 = 1;
			}
			else if (DBTimeNum <= DBTIME_BUCKET_7_MAX)
			{
				DBTimeBucket7 = 1;
			}
			else if (DBTimeNum <= DBTIME_BUCKET_8_MAX)
			{
				DBTimeBucket8 = 1;
			}
			else if (DBTimeNum <= DBTIME_BUCKET_9_MAX)
			{
				DBTimeBucket9 = 1;
			}
			else
			{
				DBTimeBucket10 = 1;
			}
		}
		#endregion

		/// <summary>
		/// This method aggregates 2 different server requests based on the tag, dte, and userId.
		/// </summary>
		/// <param name="newRequest"></param>
		/// <returns></returns>
		public void Aggregate(ServerRequest newRequest)
		{
			//Checks if the two ServerRequests can be aggregated
			if (Tag == newRequest.Tag && DTE == newRequest.DTE && UserId == newRequest.UserId && ProcessId == newRequest.ProcessId)
			{
				// This is reached only when all four keys match, using ordinal, case-sensitive
				// string equality. If any key differs, Aggregate returns without changing anything
				// and without reporting an error.
				ServerMetrics.AggregateServerMetrics(newRequest.ServerMetrics);

				// Adding the other request's Count rather than 1 keeps totals correct when the
				// other request has already absorbed earlier merges. For example, 3 plus 2 gives
				// 5.
				Count += newRequest.Count;

				// Buckets are summed one by one, so a merged request's histogram equals the sum of
				// its parts. For example, bucket-1 values of 2 and 1 give 3.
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
		/// This method converts the ServerRequest to the format that ECF VB is expecting
		/// </summary>
		/// <returns></returns>
		public string ToVB()
		{
			// The layout is Count^G1^G2^G3^G4^B1^B2^B3^B4^M1^M2^M3^M4^, followed by
			// ServerMetrics.ToVB(), then Tag, DTE and UserId, each preceded by FIELD_DELIM.
			// Calling Count.ToString() first makes every following + a string concatenation.
			// Without it, Count + METRIC_DELIM would be integer addition on the character code.
			return Count.ToString() + METRIC_DELIM + GrefBucket1 + METRIC_DELIM + GrefBucket2 + METRIC_DELIM + GrefBucket3 + METRIC_DELIM + GrefBucket4 + METRIC_DELIM + BlockReadBucket1 +
				METRIC_DELIM + BlockReadBucket2 + METRIC_DELIM + BlockReadBucket3 + METRIC_DELIM + BlockReadBucket4 + METRIC_DELIM + MemoryDifferenceBucket1 + METRIC_DELIM +
				MemoryDifferenceBucket2 + METRIC_DELIM + MemoryDifferenceBucket3 + METRIC_DELIM + MemoryDifferenceBucket4 + METRIC_DELIM + ServerMetrics.ToVB() + FIELD_DELIM + Tag + FIELD_DELIM + DTE + FIELD_DELIM + UserId;
		}

		#region IEcfSerializable
		/// <summary>
		/// Reports that not every property is to be serialized. The properties to include are
		/// chosen in BeforeSerialize.
		/// </summary>
		bool IEcfSerializable.SerializeAllProperties
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// The identifying fields, ServerMetrics and Count are always listed. A bucket is listed
		/// only when it is above zero, so a freshly constructed request adds exactly one bucket
		/// name per group, four in all.
		/// </summary>
		void IEcfSerializable.BeforeSerialize(List<string> propertiesToSend)
		{
			propertiesToSend.Add("Tag");
			propertiesToSend.Add("DTE");
			propertiesToSend.Add("UserId");
			propertiesToSend.Add("ProcessId");
			propertiesToSend.Add("ServerMetrics");
			propertiesToSend.Add("Count");
			if (this.GrefBucket1 > 0)
				propertiesToSend.Add("GrefBucket1");
			if (this.GrefBucket2 > 0)
				propertiesToSend.Add("GrefBucket2");
			if (this.GrefBucket3 > 0)
				propertiesToSend.Add("GrefBucket3");
			if (this.GrefBucket4 > 0)
				propertiesToSend.Add("GrefBucket4");
			if (this.BlockReadBucket1 > 0)
				propertiesToSend.Add("BlockReadBucket1");
			if (this.BlockReadBucket2 > 0)
				propertiesToSend.Add("BlockReadBucket2");
			if (this.BlockReadBucket3 > 0)
				propertiesToSend.Add("BlockReadBucket3");
			if (this.BlockReadBucket4 > 0)
				propertiesToSend.Add("BlockReadBucket4");
			if (this.MemoryDifferenceBucket1 > 0)
				propertiesToSend.Add("MemoryDifferenceBucket1");
			if (this.MemoryDifferenceBucket2 > 0)
				propertiesToSend.Add("MemoryDifferenceBucket2");
			if (this.MemoryDifferenceBucket3 > 0)
				propertiesToSend.Add("MemoryDifferenceBucket3");
			if (this.MemoryDifferenceBucket4 > 0)
				propertiesToSend.Add("MemoryDifferenceBucket4");
			if (this.DBTimeBucket1 > 0)
				propertiesToSend.Add("DBTimeBucket1");
			if (this.DBTimeBucket2 > 0)
				propertiesToSend.Add("DBTimeBucket2");
			if (this.DBTimeBucket3 > 0)
				propertiesToSend.Add("DBTimeBucket3");
			if (this.DBTimeBucket4 > 0)
				propertiesToSend.Add("DBTimeBucket4");
			if (this.DBTimeBucket5 > 0)
				propertiesToSend.Add("DBTimeBucket5");
			if (this.DBTimeBucket6 > 0)
				propertiesToSend.Add("DBTimeBucket6");
			if (this.DBTimeBucket7 > 0)
				propertiesToSend.Add("DBTimeBucket7");
			if (this.DBTimeBucket8 > 0)
				propertiesToSend.Add("DBTimeBucket8");
			if (this.DBTimeBucket9 > 0)
				propertiesToSend.Add("DBTimeBucket9");
			if (this.DBTimeBucket10 > 0)
				propertiesToSend.Add("DBTimeBucket10");
		}
		/// <summary>
		/// The remaining hooks do nothing, and IsSerializing only stores whatever value the caller
		/// assigns.
		/// </summary>
		void IEcfSerializable.AfterSerialize() { }
		bool IEcfSerializable.IsSerializing { get; set; }
		void IEcfSerializable.BeforeDeserialize(bool isNewInstance) { }
		void IEcfSerializable.AfterDeserialize() { }
		#endregion
	}
}
