using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace DorroRio.Communication.Internal
{
    /// <summary>
    /// Keeps one pool of idle SCP connections per host and port in s_allPools. A shared timer
    /// closes streams idle longer than IdleLifetime or older than MaxLifetime.
    /// </summary>
    internal class ReusableNetworkStreams
    {
        /// <summary>
        /// The timer fires every 30 s, but only while some pool is non-empty.
        /// </summary>
        private const int CloseTimerInterval = 30 * 1000; // 30 seconds
        private const int IdleLifetime = 5; // in minutes
        private const int MaxLifetime = 45; // in minutes

        /// <summary>
        /// This encoding is used to convert some ASCII chars to bytes.
        /// Normally we'd use UTF8Encoding.UTF8, but that's non-standard
        /// ASCII that will convert a few non-7-bit chars to bytes in the
        /// byte stream, and we don't want that to happen. 
        /// </summary>
        private static readonly Encoding HandshakeEncoding = DorroRio.Extensions.EncodingHelper.GetEncoding(1252);

        private readonly string _scpHostName;
        private readonly int _scpPort;
        private readonly Stack<INetworkStream> _items = new Stack<INetworkStream>();

        /// <summary>
        /// Get an unused <see cref="INetworkStream"/> that connects to the
        /// specified server and is associated with the specified session. If
        /// there is one available and not in use then it will be given.
        /// If not then a new connection will be created with the SCP.
        /// </summary>
        /// <param name="scpHostName">The host name for the SCP server.</param>
        /// <param name="scpPort">The port that the SCP server is listening on.</param>
        /// <param name="scpSessionId">An identifier for the session. For an EpicCare
        /// connection, this is a concatenation of the {LOGONID} and the {SERVERSIDEWORKSTATION}.</param>
        /// <param name="serverHostName">The host name of the {PRODSERVER} for EpicCare.</param>
        /// <param name="serverPort">The service port of the {PRODSERVER} for EpicCare.</param>
        /// <returns></returns>
        internal static INetworkStream GetOne(string scpHostName, int scpPort, string scpSessionId, string serverHostName, int serverPort)
        {
            bool created;

            // Form a server identifier string consisting of the hostname, port, and session separated by commas.
            byte[] serverIdBytes = HandshakeEncoding.GetBytes(serverHostName.ToLower() + "," + serverPort.ToString() + "," + scpSessionId);
            // The host name is lowercased so case variants form the same identifier. The length
            // goes out as a two-byte prefix, so it must fit in 16 bits (at most 65535 bytes).
            if (serverIdBytes.Length > UInt16.MaxValue)
            {
                throw new ArgumentException("serverHostName,serverPort,scpSessionId is way too long.");
            }

            ReusableNetworkStreams instance = GetInstance(scpHostName, scpPort);

            INetworkStream stream;
            // A pooled stream may have been dropped by the server while idle. If writing to it
            // fails, it is discarded and the next one is tried. A failure on a newly created
            // stream is rethrown, so the loop ends once the pool is empty.
            while (true)
            {
                stream = instance.GetOne(out created, serverIdBytes);

                // The length is little-endian, low byte first: 300 bytes are sent as 44, 1.
                try
                {
                    //send the length of ServerIdentifier as the first 2 bytes
                    stream.Write(new byte[]{(byte)(serverIdBytes.Length % 256),
                                                    (byte)(serverIdBytes.Length / 256)}, 0, 2);
                    //send identifier string
                    stream.Write(serverIdBytes, 0, serverIdBytes.Length);
                    //return stream
                    break;
                }
                catch (EcfConnectionException)
                {
                    if (created) throw;
                    // NOT created here. Loop around again and try to get a different one.
                }
            }
            return stream;
        }

        internal static void ReturnToPool(INetworkStream networkStream)
        {
            // The pool is found from the stream's own host and port. These must match the values
            // given to GetOne for the stream to be reused.
            GetInstance(networkStream.HostName, networkStream.Port).ReturnToPoolInstance(networkStream);
        }

        private static ReusableNetworkStreams GetInstance(string scpHostName, int scpPort)
        {
            // The key is "host:port". Host case is not normalized here, so differently cased names
            // get separate pools.
            string key = scpHostName + ":" + scpPort.ToString();
            // Most lookups take only the read lock. Under the write lock the dictionary is checked
            // again, because another thread may have added the pool between the two locks.
            s_rwlsAllPools.EnterReadLock();
            try
            {
                ReusableNetworkStreams poolFound;
                if (s_allPools.TryGetValue(key, out poolFound))
                {
                    return poolFound;
                }
            }
            finally
            {
                s_rwlsAllPools.ExitReadLock();
            }

            s_rwlsAllPools.EnterWriteLock();
            try
            {
                ReusableNetworkStreams poolFound;
                if (s_allPools.TryGetValue(key, out poolFound))
                {
                    return poolFound;
                }
                ReusableNetworkStreams pool = new ReusableNetworkStreams(scpHostName, scpPort);
                s_allPools[key] = pool;
                return pool;
            }
            finally
            {
                s_rwlsAllPools.ExitWriteLock();
            }
        }


        private ReusableNetworkStreams(string scpHostName, int scpPort)
        {
            _scpHostName = scpHostName;
            _scpPort = scpPort;
        }

        /// <summary>
        /// Get any INetworkStream that's available.  If none available, a new one is
        /// created.
        /// </summary>
        /// <returns>A NetworkStream that is OK to use.</returns>
        private INetworkStream GetOne(out bool created, byte[] scpSessionIdBytes)
        {
            // Last in, first out: the most recently returned stream is handed out first, so the
            // older ones age out through the timer.
            lock (_items)
            {
                if (_items.Count > 0)
                {
                    created = false;
                    return _items.Pop();
                }
            }
            //if it was external call CreateOne
            created = true;
            // The stream is created outside the lock because the handshake blocks on network
            // reads.
            return CreateOne(scpSessionIdBytes);
        }

        private INetworkStream CreateOne(byte[] scpSessionIdBytes)
        {
            byte[] byBuffer = new byte[32];
            // 300 is the timeout given to the factory. Both handshake reads share one separate
            // 10-second deadline.
            INetworkStream networkStream = NetworkStreamFactory.Create(_scpHostName, _scpPort, 300);

            long endTime = GetEndTimeForRead(10);

            //read "2" from server
            networkStream.Read(byBuffer, 0, 1, endTime);

            // The first byte from an SCP must be ASCII '2'. Any other byte means the port is not
            // an SCP.
            if (byBuffer[0] != 50)
            {
                throw new IOException(string.Format(Properties.Resources.ReusableNetworkStream_HostIsNotSCP, _scpHostName, _scpPort.ToString()));
            }

            string buffLine = "<EPICCF>:R:T";
            // n is the number of bytes written, and the separator goes right after them. byBuffer
            // must therefore hold the text plus one byte: 13 of its 32.
            int n = HandshakeEncoding.GetBytes(buffLine, 0, buffLine.Length, byBuffer, 0);
            byBuffer[n++] = (byte)'\x001C';

            //send "<EPICCF>:R:T" + chr(28) to server
            networkStream.Write(byBuffer, 0, n);

            //send ServerIdentifier size
            networkStream.Write(new byte[]{(byte)(scpSessionIdBytes.Length % 256),
                                                    (byte)(scpSessionIdBytes.Length / 256)}, 0, 2);
            //send ServerIdentifier to server
            networkStream.Write(scpSessionIdBytes, 0, scpSessionIdBytes.Length);
            //receive byte, 49-> Secure, 50->Unsecure

            //read "2" or "1" from server
            networkStream.Read(byBuffer, 0, 1, endTime);

            // Any reply other than '1' leaves TLS off.
            if (byBuffer[0] == 49)
            {
                networkStream.TransportLayerSecurity = true;
            }

            return networkStream;
        }

        private void ReturnToPoolInstance(INetworkStream networkStream)
        {
            // Age is measured from creation, not from last use, so a stream past MaxLifetime is
            // closed instead of pooled.
            if (networkStream.TimeCreated.AddMinutes(MaxLifetime) < DateTime.Now)
            {
                networkStream.Close();
                return;
            }

            lock (_items)
            {
                // The idle age restarts on each return. CloseInactiveStreams measures IdleLifetime
                // from this time.
                networkStream.TimeAddedToPool = DateTime.Now;

                // The first return after the timer stopped starts it again, with both due time and
                // period set to CloseTimerInterval.
                if (!s_closeTimerActive)
                {
                    s_closeTimerActive = true;
                    s_closeTimer.Change(CloseTimerInterval, CloseTimerInterval);
                }
                _items.Push(networkStream);
            } 
        }

        private bool CloseInactiveStreams()
        {
            DateTime now = DateTime.Now;
            // We need to rotate the stack so that its order is unchanged after this
            // method is done. We pop everything, check expiration based on age in the
            // pool, and close expired items. We keep the non-expired items on this
            // tempStack. Then, when we're done, we pop everything off tempStack and
            // push it back on the original stack.
            Stack<INetworkStream> tempStack = new Stack<INetworkStream>();
            lock (_items)
            {
                while (_items.Count > 0)
                {
                    INetworkStream networkStream = _items.Pop();
                    // A stream expires on either rule: more than 5 minutes since it was returned,
                    // or more than 45 minutes since it was created.
                    if (networkStream.TimeAddedToPool.AddMinutes(IdleLifetime) < now
                            || networkStream.TimeCreated.AddMinutes(MaxLifetime) < now)
                    {
                        networkStream.Close();
                    }
                    else
                    {
                        tempStack.Push(networkStream);
                    }
                }

                while (tempStack.Count > 0)
                {
                    _items.Push(tempStack.Pop());
                }

                // Reports whether this pool still holds streams, so the callback can stop the
                // timer once every pool is empty.
                return _items.Count > 0;
            }
        }

        private static void CloseTimerCallback(object state)
        {
            // Get readonly list of all pools, copying this here so that we don't
            // hog those locks when doing our entire cleanup.
            List<ReusableNetworkStreams> pools = new List<ReusableNetworkStreams>();
            s_rwlsAllPools.EnterReadLock();
            try
            {
                pools.AddRange(s_allPools.Values);
            }
            finally
            {
                s_rwlsAllPools.ExitReadLock();
            }

            bool anyNonEmptyPools = false;
            foreach (ReusableNetworkStreams pool in pools)
            {
                bool thisPoolIsNonempty = pool.CloseInactiveStreams();
                if (thisPoolIsNonempty)
                {
                    anyNonEmptyPools = true;
                }
            }

            // Stopping is undone by ReturnToPoolInstance, which restarts the timer on the next
            // return.
            if (!anyNonEmptyPools)
            {
                s_closeTimer.Change(Timeout.Infinite, Timeout.Infinite);
                s_closeTimerActive = false;
            }
        }

        private static long GetEndTimeForRead(int seconds)
        {
            // A tick is 100 ns, so one second is 10,000,000 ticks. 10 s gives now plus
            // 100,000,000.
            return DateTime.Now.Ticks + (seconds* 10000000l);
        }

        private static readonly Dictionary<string, ReusableNetworkStreams> s_allPools = new Dictionary<string, ReusableNetworkStreams>();
        private static readonly ReaderWriterLockSlim s_rwlsAllPools = new ReaderWriterLockSlim();
        /// <summary>
        /// Created stopped, with Infinite due time and period. It starts only when a stream enters
        /// a pool.
        /// </summary>
        private static readonly Timer s_closeTimer = new Timer(CloseTimerCallback, null, Timeout.Infinite, Timeout.Infinite);
        private static bool s_closeTimerActive = false;
    }
}
