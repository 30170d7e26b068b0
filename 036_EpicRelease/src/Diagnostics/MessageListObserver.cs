/*
 * Collects log messages raised by automation objects into an in-memory list. SubscribeTo attaches
 * one handler for each event kind (error, warning, verbose and debug) to an observable. Each
 * handler wraps the incoming message with its MessageType and enqueues it. The returned disposable
 * detaches those same handlers. GetMessages and HasErrors read the shared queue, which other
 * threads may still be adding to while they run.
 */
using System;
using System.Linq;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Epic.Release.Diagnostics
{
    public class MessageListObserver
    {
        /// <summary>
        /// SubscribeTo returns this object. The _disposed flag lets only the first Dispose detach
        /// the handlers, so a second Dispose does not run the removal again.
        /// </summary>
        private class Unsubscriber : IDisposable
        {
            private readonly MessageListObserver _observer;
            private readonly IAutomationObservable _observable;
            private bool _disposed;

            public Unsubscriber(MessageListObserver observer, IAutomationObservable observable)
            {
                _observer = observer;
                _observable = observable;
            }

            public void Dispose()
            {
                if (!_disposed)
                {
                    _disposed = true;
                    _observer.UnsubscribeFromEvents(_observable);
                }
            }
        }

        /// <summary>
        /// Nothing in this class removes entries, so messages from every subscription pile up in
        /// arrival order for as long as the observer lives.
        /// </summary>
        private readonly ConcurrentQueue<ObservedMessage> _messages = new ConcurrentQueue<ObservedMessage>();

        public MessageListObserver()
        {
        }

        public IReadOnlyList<ObservedMessage> GetMessages()
        {
            // Copies the queue's current contents into a new list, so callers get a fixed snapshot
            // that later enqueues do not change.
            return new List<ObservedMessage>(_messages);
        }

        public bool HasErrors()
        {
            // Scans every queued message and returns false when the queue is empty.
            return _messages.Any(x => x.Type == MessageType.Error);
        }

        public IDisposable SubscribeTo(IAutomationObservable observable)
        {
            if (observable == null)
            {
                throw new ArgumentNullException(nameof(observable));
            }

            SubscribeToEvents(observable);

            return new Unsubscriber(this, observable);
        }

        private void SubscribeToEvents(IAutomationObservable observable)
        {
            observable.ErrorLogged   += Observable_ErrorLogged;
            observable.WarningLogged += Observable_WarningLogged;
            observable.VerboseLogged += Observable_VerboseLogged;
            observable.DebugLogged   += Observable_DebugLogged;
        }

        private void UnsubscribeFromEvents(IAutomationObservable observable)
        {
            observable.ErrorLogged   -= Observable_ErrorLogged;
            observable.WarningLogged -= Observable_WarningLogged;
            observable.VerboseLogged -= Observable_VerboseLogged;
            observable.DebugLogged   -= Observable_DebugLogged;
        }

        private void Observable_ErrorLogged(object sender, MessageEventArgs<ErrorData> e)
        {
            _messages.Enqueue(new ObservedMessage(MessageType.Error, e.Message));
        }

        private void Observable_WarningLogged(object sender, MessageEventArgs<ErrorData> e)
        {
            _messages.Enqueue(new ObservedMessage(MessageType.Warning, e.Message));
        }

        private void Observable_VerboseLogged(object sender, MessageEventArgs<string> e)
        {
            _messages.Enqueue(new ObservedMessage(MessageType.Verbose, e.Message));
        }

        private void Observable_DebugLogged(object sender, MessageEventArgs<string> e)
        {
            _messages.Enqueue(new ObservedMessage(MessageType.Debug, e.Message));
        }
    }
}
