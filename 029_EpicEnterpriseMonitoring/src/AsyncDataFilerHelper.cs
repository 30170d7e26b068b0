using System;
using System.Messaging;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;

namespace Epic.EnterpriseMonitoring
{
    /// <summary>
    /// This ambassador provides all the helper methods for managing an async Data Filer. It
    /// assumes that using AsyncDataFilerServiceClient will be the transport and will handle the
    /// details of which queue to use and sending the messages for you. Users of this class should
    /// be able to decide where to send logs and the specifics of how to log them, synchronously or
    /// not, should be left as an implementation detail of this class.
    /// </summary>
    public static class AsyncDataFilerHelper
    {
        #region Public Methods

        /// <summary>
        /// Get the queue BASE to use based on the URL.
        /// </summary>
        /// <param name="uriSegments">URI that contains the segments for getting the base from.</param>
        /// <returns>MSMQ base to use</returns>
        public static string GetMsmqBase(string[] uriSegments)
        {
            var msmqBase = "";
            if (uriSegments != null && uriSegments.Length > 1)
                msmqBase = uriSegments[1].Trim(new[] { '/' });

            // If its still empty, use the default then.
            if (string.IsNullOrEmpty(msmqBase))
                msmqBase = "EpicSystemPulse";

            return msmqBase;
        }

        /// <summary>
        /// Build the queue name for the async data filer.
        /// </summary>
        /// <param name="msmqBase">Base of the queue.</param>
        /// <param name="hostName">Host name to build a queue to.</param>
        /// <returns>MSMQ queue name for local async data filer.</returns>
        public static string BuildMsmqName(string msmqBase, string hostName)
        {
            // For base "SystemPulse" and host "web01" this gives "web01\Private$\SystemPulse", a
            // path name that MSMQ resolves by name.
            return hostName + "\\Private$\\" + msmqBase;
        }

        /// <summary>
        /// Build the queue name for the async data filer.
        /// </summary>
        /// <param name="msmqBase">Base of the queue.</param>
        /// <param name="hostName">Host name to build a queue to.</param>
        /// <returns>MSMQ queue name for local async data filer.</returns>
        public static string BuildMsmqDirectFormatName(string msmqBase, string hostName)
        {
            // The DIRECT=OS format name addresses the queue on the named host without a directory
            // lookup, for example "FormatName:DIRECT=OS:web01\Private$\SystemPulse".
            return "FormatName:DIRECT=OS:" + hostName + "\\Private$\\" + msmqBase;
        }

        /// <summary>
        /// Test whether the queue exists and can be written to. Don't log exceptions, we will want to
        /// use that fact the queue is missing potentially and just log an error.
        /// </summary>
        /// <param name="msmqDFName">Message Queue name to test.</param>
        /// <returns>True if the queue can be written to, false if not.</returns>
        public static bool TestLocalMSMQ(string msmqDFName)
        {
            var isGood = true;
            try
            {
                // The constructor does not touch the queue; a missing queue only shows up when
                // CanWrite is read, which throws InvalidOperationException.
                var dfQueue = new MessageQueue(msmqDFName);
                if (!dfQueue.CanWrite)
                {
                    // Might be a transient failure, right?
                    Thread.Sleep(10000);
                    // The retry uses a new MessageQueue instance, so the second CanWrite check is
                    // made afresh. Combined with the sleep, a failing check blocks the calling
                    // thread for about ten seconds.
                    var dfRetryQueue = new MessageQueue(msmqDFName);
                    isGood = dfRetryQueue.CanWrite;
                }
            }
            catch (InvalidOperationException)
            {
                // This will happen if the queue doesn't exist.
                isGood = false;
            }
            return isGood;
        }

        /// <summary>
        /// Look at whether the dataFilerUrl is well formed, if not return a fully qualified one.
        /// </summary>
        /// <param name="dataFilerUrl">URL to the data filer.</param>
        /// <returns>Well formed URL for the Data Filer</returns>
        public static string FormatDataFilerUrl(string dataFilerUrl)
        {
            // An absolute URL is returned unchanged, even when its path is not the data filer
            // service path.
            if (Uri.IsWellFormedUriString(dataFilerUrl, UriKind.Absolute))
                return dataFilerUrl;

            // It was not fully qualified, assume we just have a base name to go off of.
            dataFilerUrl = string.IsNullOrEmpty(dataFilerUrl) ? "localhost" : dataFilerUrl;
            var formattedDataFilerBaseUrl = "http://" + dataFilerUrl + "/SystemPulse/Services/DataFilerService.svc";

            // If the host text cannot form a valid absolute URI, for example because it contains
            // spaces, this throws instead of returning a bad address.
            if (!Uri.IsWellFormedUriString(formattedDataFilerBaseUrl, UriKind.Absolute))
                throw new System.ApplicationException("Invalid data filer URL: " + dataFilerUrl);

            return formattedDataFilerBaseUrl;
        }

        /// <summary>
        /// Get the MSMQ address to use for talking to the data filer
        /// </summary>
        /// <param name="dataFilerUrl">URL to the data filer.</param>
        /// <param name="useLocalHost">Whether to force using local host machine.</param>
        /// <returns>Returns a net.msmq address to describe how to to communicate with the data filer URL.</returns>
        public static string GetMsmqAddressFromUrl(string dataFilerUrl, bool useLocalHost)
        {
            var uri = new Uri(FormatDataFilerUrl(dataFilerUrl));

            // Read in the message queue and setup things to send messages that way instead
            var dataFilerBase = GetMsmqBase(uri.Segments);
            // uri.Host drops any port, so a port in the data filer URL is never part of the queue
            // address.
            var hostName = uri.Host;

            // Test if the name has been changed to something local. Hypothetically, we will probably always want to
            // use the direct:// address.
            if (useLocalHost || hostName.Equals("localhost", StringComparison.InvariantCultureIgnoreCase))
                hostName = System.Environment.MachineName;

            return "net.msmq://" + hostName + "/private/" + dataFilerBase;
        }
        #endregion
    }
}
