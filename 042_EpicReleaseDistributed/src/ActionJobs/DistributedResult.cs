using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using DorroRio.Serialization;
using Epic.Release.Diagnostics;
using Epic.Release.Extensions;

namespace Epic.Release.Distributed.ActionJobs
{
    /// <summary>
    /// Contains the result data for a single action that was processed by a distributed client
    /// </summary>
    [DataContract]
    public class DistributedResult
    {
        /// <summary>
        /// Never null once construction finishes, because every constructor chains to this().
        /// DataContract deserialization skips constructors, so the ObservedMessages setter
        /// allocates its own list.
        /// </summary>
        private List<ObservedMessage> _observedMsgs;

        /// <summary>
        /// The id of the action that was processed
        /// </summary>
        /// <remarks>
        /// This should match the DistributedAction.Id for the request that was processed
        /// </remarks>
        [DataMember]
        public long ActionId { get; private set; }

        /// <summary>
        /// The status of the action that was processed
        /// </summary>
        [DataMember]
        public DistributedActionStatus Status { get; set; }

        /// <summary>
        /// The incoming list of messages observed from processing the action 
        /// </summary>
        [DataMember]
        public IReadOnlyList<ObservedMessage> ObservedMessages
        {
            get
            {
                // A read-only wrapper over the live list, not a copy. Callers see later additions
                // but can only add through AddObservedMessage(s), which reject null.
                return _observedMsgs.AsReadOnly();
            }
            private set
            {
                // The setter runs during deserialization, when no constructor has created the
                // list. Replacing the list drops anything added earlier.
                _observedMsgs = new List<ObservedMessage>();
                // A null collection throws ArgumentNullException, so deserialized data has to
                // carry the member as a list, even an empty one.
                AddObservedMessages(value);
            }
        }

        /// <summary>
        /// Data that the client wishes to send back to the server, which must be parsed on arrival.
        /// </summary>
        /// <remarks>
        /// Only certain actions which provide return data will supply this value.
        /// </remarks>
        [DataMember]
        public string DataString { get; set; }

        /// <summary>
        /// Indicates that this is a result that indicates the client wants to receive the next available job, and isn't a report of a completed action
        /// </summary>
        public bool IsDefaultResponse { get; set; }

        /// <summary>
        /// Creates a new, empty distributed result
        /// </summary>
        public DistributedResult()
        {
            _observedMsgs = new List<ObservedMessage>();
        }

        /// <summary>
        /// Creates a new distributed result without any messages
        /// </summary>
        /// <param name="actionId">The action id from the distributed client API</param>
        /// <param name="status">A status stating if the action was successful</param>
        public DistributedResult(long actionId, DistributedActionStatus status) : this()
        {
            // Ids start at 1, so zero and negatives are rejected. Only the parameterless
            // constructor leaves ActionId at 0.
            if (actionId < 1)
            {
                throw new ArgumentOutOfRangeException("actionId", "Must be positive");
            }

            ActionId = actionId;
            Status = status;
        }

        /// <summary>
        /// Creates a new distributed result to submit to the server
        /// </summary>
        /// <param name="actionId">The action id from the distributed client API</param>
        /// <param name="status">A status stating if the action was successful</param>
        /// <param name="msg">A string containing the full message</param>
        public DistributedResult(long actionId, DistributedActionStatus status, string msg) 
            : this(actionId, status)
        {
            // The message type comes from the status, e.g. Warning gives a Warning message. Any
            // status missing from TranslateStatusToMessageType, None included, throws here.
            AddObservedMessage(new ObservedMessage(TranslateStatusToMessageType(status), msg));
        }

        /// <summary>
        /// Creates a new distributed result to submit to the server
        /// </summary>
        /// <param name="actionId">The action id from the distributed client API</param>
        /// <param name="status">A status stating if the action was successful</param>
        /// <param name="msg">A string containing the full message</param>
        /// <param name="isDefaultResponse">Whether this is a request for the next available job</param>
        public DistributedResult(long actionId, DistributedActionStatus status, string msg, bool isDefaultResponse)
            : this(actionId, status)
        {
            AddObservedMessage(new ObservedMessage(TranslateStatusToMessageType(status), msg));
            // IsDefaultResponse has no DataMember attribute, so it is not part of the data
            // contract.
            IsDefaultResponse = isDefaultResponse;
        }

        /// <summary>
        /// Creates a new distributed result to submit to the server with results pulled from an exception
        /// </summary>
        /// <param name="actionId">The action id from the distributed client API</param>
        /// <param name="data">The ErrorData that the message should be generated from</param>
        /// <param name="status">A status stating if the action was successful</param>
        public DistributedResult(long actionId, DistributedActionStatus status, ErrorData data)
            : this(actionId, status, data, true)
        {
            // The true logs the exception as debug
        }

        /// <summary>
        /// Creates a new distributed result to submit to the server with results pulled from an exception
        /// </summary>
        /// <param name="actionId">The action id from the distributed client API</param>
        /// <param name="data">The ErrorData that the message should be generated from</param>
        /// <param name="logExceptionDebug">If true, logs the exception as a debug</param>
        /// <param name="status">A status stating if the action was successful</param>
        public DistributedResult(long actionId, DistributedActionStatus status, ErrorData data, bool logExceptionDebug)
            : this(actionId, status)
        {
            // Throws for unmapped statuses before any message is added.
            var msgType = TranslateStatusToMessageType(status);
            AddObservedMessage(new ObservedMessage(msgType, data));

            if (logExceptionDebug)
            {
                // Added after the main message, so the debug text with the stack trace always
                // comes second. When logExceptionDebug is true, data.Exception must be non-null.
                AddObservedMessage(new ObservedMessage(MessageType.Debug, data.Exception.ToString()));
            }
        }

        /// <summary>
        /// Creates a new distributed result to submit to the server with results taken from a list of observed messages
        /// </summary>
        /// <param name="actionId">The action id from the distributed client API</param>
        /// <param name="msgs">The list of observed messages</param>
        /// <param name="status">A status stating if the action was successful</param>
        public DistributedResult(long actionId, DistributedActionStatus status, IEnumerable<ObservedMessage> msgs)
            : this(actionId, status)
        {
            // Messages keep their given order. A null collection throws.
            AddObservedMessages(msgs);
        }

        /// <summary>
        /// Gets a distributed result that defines the action as a success
        /// </summary>
        /// <param name="actionId">The action id.</param>
        /// <returns>A new DistributedResult object</returns>
        public static DistributedResult CreateSuccess(long actionId)
        {
            return new DistributedResult(actionId, DistributedActionStatus.Success);
        }

        /// <summary>
        /// Calculates whether the status contained by this result is a 'completed' status.
        /// </summary>
        /// <returns>True for a 'completed' status, false for any other status.</returns>
        public bool HasCompletedStatus()
        {
            // Only Warning and Success count as completed. Skipped, Error and the retry statuses
            // do not.
            switch (Status)
            {
                case DistributedActionStatus.Warning:
                case DistributedActionStatus.Success:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Calculates whether the status contained by this result does not obey the max retries for an action.
        /// </summary>
        /// <returns>True for a status that is not limited by the max retries for an action.</returns>
        public bool HasStatusThatDoesNotObeyMaxRetries()
        {
            // HasFlag tests bits, not equality. It is true when every bit of the argument is set
            // in Status, so a zero-valued member would match every status.
            return Status.HasFlag(DistributedActionStatus.Created)
                || Status.HasFlag(DistributedActionStatus.Sent)
                || Status.HasFlag(DistributedActionStatus.ServerBusy)
                || Status.HasFlag(DistributedActionStatus.ManualRetry)
                || Status.HasFlag(DistributedActionStatus.AwaitingAction);
        }

        /// <summary>
        /// Adds a new ObservedMessage to the DistributedResult.
        /// </summary>
        /// <param name="msg">The ObservedMessage that should be added.</param>
        public void AddObservedMessage(ObservedMessage msg)
        {
            // Nulls are rejected so that consumers of ObservedMessages never see a null entry.
            if (msg == null)
            {
                throw new ArgumentNullException("msg");
            }

            _observedMsgs.Add(msg);
        }

        /// <summary>
        /// Adds multiple ObservedMessages to the DistributedResult's ObservedMessages collection.
        /// </summary>
        /// <param name="msgs">The collection of ObservedMessages that should be added.</param>
        public void AddObservedMessages(IEnumerable<ObservedMessage> msgs)
        {
            if (msgs == null)
            {
                throw new ArgumentNullException("msgs");
            }

            _observedMsgs.AddAndThrowNulls(msgs);
        }

        /// <summary>
        /// Every failing status maps to Error. Every in-progress, retry or skipped status maps to
        /// Success. Values not listed, None included, throw ArgumentOutOfRangeException.
        /// </summary>
        private MessageType TranslateStatusToMessageType(DistributedActionStatus status)
        {
            switch (status)
            {
                case DistributedActionStatus.Error:
                case DistributedActionStatus.MaxAttemptsReached:
                case DistributedActionStatus.MaxAttemptsWithIgnorableWarnings:
                case DistributedActionStatus.FailedWithIgnorableWarnings:
                    return MessageType.Error;

                case DistributedActionStatus.Warning:
                    return MessageType.Warning;

                case DistributedActionStatus.Skipped:
                case DistributedActionStatus.Sent:
                case DistributedActionStatus.ManualRetry:
                case DistributedActionStatus.Success:
                case DistributedActionStatus.ServerBusy:
                case DistributedActionStatus.Created:
                case DistributedActionStatus.AwaitingAction:
                    return MessageType.Success;

                default:
                    throw new ArgumentOutOfRangeException("status");
            }
        }
    }
} 
