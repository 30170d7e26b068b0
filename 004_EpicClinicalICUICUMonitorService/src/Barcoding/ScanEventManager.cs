using System;
using System.Linq;
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.Services.Barcoding
{
    /// <summary>
    /// Manages proper memory handling for the event based processing of the barcodeservice
    /// taken wholesale from MSDN web documentatino for this type of event/intervention, and modified for our needs
    /// </summary>
    public class ScanEventManager : WeakEventManager
    {
        /// <summary>
        /// One manager per dispatcher is created on first use and then reused through the
        /// WeakEventManager registry.
        /// </summary>
        private static ScanEventManager CurrentManager
        {
            get
            {
                Type managerType = typeof(ScanEventManager);
                ScanEventManager manager = (ScanEventManager)GetCurrentManager(managerType);

                // at first use, create and register a new manager
                if (manager == null)
                {
                    manager = new ScanEventManager();
                    SetCurrentManager(managerType, manager);
                }
                return manager;
            }
        }

        /// <summary>
        /// provides the proper event listener
        /// </summary>
        /// <param name="source">the object subscribing to the barcodeservice's events</param>
        /// <param name="listener">an object</param>

        public static void AddListener(BarcodeService source, IWeakEventListener listener)
        {
            // The source holds only weak references to listeners, so subscribing does not keep a
            // listener alive.
            CurrentManager.ProtectedAddListener(source, listener);
        }

        /// <summary>
        /// Removes the proper event listener
        /// </summary>
        /// <param name="source">the object subscribing to the barcodeservice's events</param>
        /// <param name="listener">an object</param>
        public static void RemoveListener(BarcodeService source, IWeakEventListener listener)
        {
            CurrentManager.ProtectedRemoveListener(source, listener);
        }

        /// <summary>
        /// Start listening for the barcode service's event as source and subscribe to the event
        /// </summary>
        /// <param name="source"></param>
        protected override void StartListening(object source)
        {
            BarcodeService typedSource = (BarcodeService)source;
            // Only Scan is forwarded through this manager. ScanError listeners must subscribe
            // directly.
            typedSource.Scan += new EventHandler<ScanEventArgs>(BarcodeService_Scan);
        }

        /// <summary>
        /// stop listening for the barcode's service event as a source and unsubscribe to the event.
        /// </summary>
        /// <param name="source"></param>
        protected override void StopListening(object source)
        {
            BarcodeService typedSource = (BarcodeService)source;
            // Removal works with a new delegate because delegates with the same target and method
            // compare equal.
            typedSource.Scan -= new EventHandler<ScanEventArgs>(BarcodeService_Scan);
        }

        /// <summary>
        /// process the event as deliver it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BarcodeService_Scan(object sender, ScanEventArgs e)
        {
            // Passes the event to each listener that is still alive, through
            // IWeakEventListener.ReceiveWeakEvent.
            DeliverEvent(sender, e);
        }
    }
}
