/*
 * Reads a network-status configuration and builds a list of unique hosts from it and from the data
 * filer connection URLs. On each run it probes every host by TCP connect and ICMP echo over IPv6
 * and IPv4, then writes the results to every filer connection. Initialize must succeed first: it
 * fills the shared static state (input, host list, per-method fail and retry counters, buffer
 * size), sets the enable flag that PingAndFile checks, and runs one pass right away.
 * GetNetworkPerformance resolves the hosts and tries up to four methods in a fixed order, stopping
 * at the first success, and DataSend turns its records into entry attributes. The counters persist
 * between runs, so a method that fails PingFailTimes times in a row is skipped for a number of
 * later runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Xml.Serialization;

using Epic.EnterpriseMonitoring.ApplicationData;
using static Epic.EnterpriseMonitoring.DataFilerAmbassador;
using Epic.EnterpriseMonitoring.WindowsDataProvider.Configuration;

namespace Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring
{
    /// <summary>
    /// Static class, so every field below is shared by the whole process and only one configuration
    /// can be active at a time.
    /// </summary>
    public static class NetworkStatusDataProvider
    {
        /// <summary>
        /// Payload length in bytes for ICMP echo requests; Initialize replaces it with the
        /// configured BufferSize.
        /// </summary>
        private static int buffersize = 32;
        /// <summary>
        /// Unique host names or addresses probed on each run, in insertion order: configured hosts
        /// first, then hosts taken from filer connection URLs.
        /// </summary>
        private static List<string> hosts;
        /// <summary>
        /// Set only after Initialize has loaded the configuration without error; PingAndFile does
        /// nothing while it is false.
        /// </summary>
        private static bool enable = false; 

        /// <summary>
        /// Reported as the source machine in every NetworkPerformance record and passed as the
        /// entity name when writing to filers.
        /// </summary>
        private static readonly string s_localhost = Environment.MachineName;

        /// <summary>
        /// Consecutive failures per host and method, keyed "name_1" to "name_4"; a count goes back
        /// to zero on success or when it reaches PingFailTimes.
        /// </summary>
        private static Dictionary<string, int> failCounts;
        /// <summary>
        /// Back-off state per host and method, using the same keys as failCounts: 0 means the
        /// method is tried, 1 to PingRetryTimes means it is skipped and counted up each run, and
        /// above PingRetryTimes it is reset to 0.
        /// </summary>
        private static Dictionary<string, int> retryCounts;
        /// <summary>
        /// Input kept for later runs; Initialize writes replacement values into it when the
        /// timeout, fail or retry settings are not positive.
        /// </summary>
        private static NetworkStatusDataProviderInput s_input;

        /// <summary>
        /// Initializes the Network Status Monitor module.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="warnings"></param>
        /// <param name="interval"></param>
        /// <returns></returns>
        public static bool Initialize(NetworkStatusDataProviderInput input, List<string> warnings, out int interval)
        {
            // Stored first because the checks below read and correct the settings through this
            // field, and every later run uses the corrected values.
            s_input = input;
            DateTime startTime = DateTime.Now;
            // Supplies the elapsed time for the warning and failure traces; the final success
            // trace passes zero instead.
            var xmlTimer = new System.Diagnostics.Stopwatch();
            xmlTimer.Start();
            TraceWDP("WDP Network Monitor Initialize Begin", startTime, TimeSpan.Zero);

            // An out parameter must be assigned on every path, and -1 is what callers receive on
            // each failure return.
            interval = -1;

            
            //initialize configuration file
            try
            {
                XmlSerializer ConfigSerializer = new XmlSerializer(typeof(NetworkStatusConfiguration));
                // The path is relative to the application path; a missing file or malformed XML
                // throws, is handled by the catch below, and makes Initialize return false.
                Stream config = new FileStream(Path.Combine(input.ApplicationPath, "Config\\NetworkStatus.config"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                NetworkStatusConfiguration networkStatus = (NetworkStatusConfiguration)ConfigSerializer.Deserialize(config);

                // A configuration with On set to false ends initialization with false and adds
                // nothing to the warnings list.
                if (networkStatus.On)
                {
                    // A non-positive timeout is replaced rather than rejected, and the replacement
                    // is written back into the stored input.
                    if (s_input.PingTimeoutMS <= 0)
                    {
                        TraceWDP("WDP Network Monitor Initialize Warning", startTime, xmlTimer.Elapsed, "Timeout value invalid. This setting has been defaulted to 10000 ms");
                        s_input.PingTimeoutMS = 100000;
                    }

                    // A missing or non-positive TCP port is the only setting that stops
                    // initialization; it is reported both in warnings and in the trace.
                    if (s_input.TCPPort <= 0)
                    {
                        warnings.Add("TCPPort value invalid.");
                        TraceWDP("WDP Network Monitor Initialize End", startTime, xmlTimer.Elapsed, "TCPPort value invalid.");
                        interval = -1;
                        return false;
                    }

                    // With a value of at least 1, the equality test against the fail count in
                    // GetNetworkPerformance is always reached, since that count starts at zero and
                    // rises by one per failure.
                    if (s_input.PingFailTimes <= 0)
                    {
                        TraceWDP("WDP Network Monitor Initialize Warning", startTime, xmlTimer.Elapsed, "pingFailTimes value invalid. This setting has been defaulted to 2");
                        s_input.PingFailTimes = 2;
                    }

                    // A non-positive retry setting is replaced rather than rejected; it sets how
                    // many runs a failed method sits out.
                    if (s_input.PingRetryTimes <= 0)
                    {
                        TraceWDP("WDP Network Monitor Initialize Warning", startTime, xmlTimer.Elapsed, "pingRetryTimes value invalid. This setting has been defaulted to 10");
                        s_input.PingRetryTimes = 20;
                    }

                    // Fresh collections on each successful configuration load, so calling
                    // Initialize again starts all counters from zero.
                    hosts = new List<string>();
                    failCounts = new Dictionary<string, int>();
                    retryCounts = new Dictionary<string, int>();
                    // convert to millisecond

                    // set input interval from config value
                    interval = Convert.ToInt32((networkStatus.Interval) * 60 * 1000);
                    // The interval above is read as minutes, e.g. 5 gives 5 * 60 * 1000 = 300000
                    // ms. The configured BufferSize becomes the ICMP payload length for all later
                    // runs.
                    buffersize = Convert.ToInt32(networkStatus.BufferSize);

                    // populate list of hosts to action
                    foreach (Host required in networkStatus.Hosts)
                    {
                        // List.Contains compares case-sensitively, so names that differ only in
                        // case are separate hosts; the check also keeps Dictionary.Add from
                        // throwing on a repeated key.
                        if (!hosts.Contains(required.Name))
                        {
                            hosts.Add(required.Name);
                            // slight change to key assignment in failcounts to accomodate ipv4/6 ping
                            // fails are recorded as :"host_1" for tcp ipv6, "host_2" for tcp ipv4,
                            // "host_3" for icmp ipv6, and "host_4" for icmp ipv4 respectively
                            for (int i = 1; i < 5; i++)
                            {                                
                                // Four keys per host, one per probe method; e.g. host "srv" gets
                                // srv_1 to srv_4 in both dictionaries, all starting at zero.
                                failCounts.Add(required.Name + "_" + i.ToString(), 0);
                                retryCounts.Add(required.Name + "_" + i.ToString(), 0);                         
                            }
                            
                        }
                    }

                    // Each filer connection key is treated as a URL, so the host each filer lives
                    // on is monitored as well.
                    foreach (string cnx in s_input.DataFilerConnections.Connections.Keys)
                    {
                        // GetHost returns "" for URIs that are not HTTP or HTTPS, and those are
                        // skipped; a key that is not a parseable absolute URI comes back unchanged
                        // and is used as a host name.
                        var host = GetHost(cnx);
                        // Skipping hosts already taken from the configuration keeps the counter
                        // keys unique.
                        if (host != "" && !hosts.Contains(host))
                        {
                            hosts.Add(host);
                            // slight change to key assignment in failcounts to accomodate ipv4/6 ping
                            // fails are recorded as :"host_1" for tcp ipv6, "host_2" for tcp ipv4,
                            // "host_3" for icmp ipv6, and "host_4" for icmp ipv4 respectively
                            for (int i = 1; i < 5; i++)
                            {
                                failCounts.Add(host + "_" + i.ToString(), 0);
                                retryCounts.Add(host + "_" + i.ToString(), 0);
                            }
                        }
                    }
                }
                else
                {
                    TraceWDP("WDP Network Monitor Initialize End", startTime, xmlTimer.Elapsed, "Monitor not enabled.");
                    interval = -1;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception from reading, deserializing or building the lists adds only its
                // message to warnings, while the full exception text goes to the trace.
                warnings.Add(ex.Message);
                TraceWDP("WDP Network Monitor Initialize End", startTime, xmlTimer.Elapsed, ex.ToString());
                interval = -1;
                return false;
            }
            // Enabled only after the host list and counters exist; the first probe pass runs
            // synchronously before Initialize returns, so its duration is part of initialization
            // time.
            enable = true;
            PingAndFile();

            xmlTimer.Stop();
            TraceWDP("WDP Network Monitor Initialize End", startTime, TimeSpan.Zero);
            return true;
        }

        /// <summary>
        /// Runs one probe-and-report pass using the state from Initialize, keeping counters across
        /// calls; warnings from the pass go only to the trace, not back to any caller list.
        /// </summary>
        public static void PingAndFile()
        {
            TraceWDP("WDP Network Monitor Ping&File Begin", DateTime.Now, TimeSpan.Zero);

            if (!enable)
            {
                TraceWDP("WDP Network Monitor Ping&File End", DateTime.Now, TimeSpan.Zero, "WDP Network Monitor has not successfully initialized");
                return;
            }

            try
            {
                List<string> tempWarnings = new List<string>();
                // Probing finishes before anything is written. Per-host and per-connection errors
                // are caught inside these two methods; an exception that still escapes ends the
                // pass here.
                DataSend(GetNetworkPerformance(tempWarnings), tempWarnings);

                //Transfer the warnings to the main program
                if (tempWarnings.Count > 0)
                {
                    foreach (string warning in tempWarnings)
                    {
                        TraceWDP("WDP Network Monitor Ping&File Warning", DateTime.Now, TimeSpan.Zero, warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // The finally block still runs after this return, so a failed pass logs two End
                // traces.
                TraceWDP("WDP Network Monitor Ping&File End", DateTime.Now, TimeSpan.Zero, ex.ToString());
                return;
            }
            finally
            {
                TraceWDP("WDP Network Monitor Ping&File End", DateTime.Now, TimeSpan.Zero, "");
            }
        }
        /// <summary>
        /// Ping machines according to configuartion file and return ping information.
        /// </summary>
        /// <returns></returns>
        private static List<NetworkPerformance> GetNetworkPerformance(List<string> warnings)
        {
            // Works in two phases: resolve every host into IPv6 and IPv4 address text, then probe
            // the resolved hosts. Each host normally yields one record, either from its first
            // successful method or a failure record.
            TraceWDP("WDP Network Monitor GetPerformance Begin", DateTime.Now, TimeSpan.Zero);

            List<NetworkPerformance> networkPerformance = new List<NetworkPerformance>();
            // Item1 is the name as listed, Item2 the IPv6 text and Item3 the IPv4 text; "" means
            // no address of that family, and the two methods for that family are not tried.
            List<Tuple<string, string, string>> hostref = new List<Tuple<string, string, string>>();
            foreach (string host in hosts)
            {
                try
                {
                   
                    IPAddress ipa;
                    // A literal address fills only its own family, so an IPv4 literal never gets
                    // IPv6 probes and the reverse.
                    if (IPAddress.TryParse(host, out ipa))
                    {
                        string addrv4 = "";
                        string addrv6 = "";
                        if (ipa.AddressFamily == AddressFamily.InterNetwork)
                        {                            
                            addrv4 = ipa.ToString();
                        }
                        if (ipa.AddressFamily == AddressFamily.InterNetworkV6)
                        {
                            addrv6 = ipa.ToString();
                        }
                        Tuple<string, string, string> hosttp = Tuple.Create(host, addrv6, addrv4);
                        hostref.Add(hosttp);
                    }
                    else
                    {
                        // A lookup failure throws and is caught below, turning the host into a
                        // resolution failure.
                        IPHostEntry entries = Dns.GetHostEntry(host);
                        string addrv4 = "";
                        string addrv6 = "";
                        // When several addresses of one family are returned, the last one in
                        // AddressList is probed; e.g. with two IPv4 entries the second wins.
                        foreach (IPAddress ipaddr in entries.AddressList)
                        {
                            if (ipaddr.AddressFamily == AddressFamily.InterNetwork)
                            {
                                addrv4 = ipaddr.ToString();
                            }
                            if (ipaddr.AddressFamily == AddressFamily.InterNetworkV6)
                            {
                                addrv6 = ipaddr.ToString();
                            }
                        }
                        Tuple<string, string, string> hosttp = Tuple.Create(host, addrv6, addrv4);
                        hostref.Add(hosttp);
                    }

                }
                catch (Exception)
                {
                    // Unresolved hosts get a Fail record with round trip -1 here and are left out
                    // of hostref, so they are not probed and their counters do not change.
                    warnings.Add(string.Format("Host {0} can not be resolved", host));
                    NetworkPerformance np = new NetworkPerformance(s_localhost, host, "Fail", -1, "Host can not be resolved");
                    networkPerformance.Add(np);
                    continue;
                }
            }

            // Methods are tried in the order TCP v6, TCP v4, ICMP v6, ICMP v4; the first success
            // adds its record and continue moves to the next host, skipping the remaining methods
            // and the failure record.
            foreach (Tuple<string, string, string> hostAddresses in hostref)
            {
                NetworkPerformance np;
                // create buffer
                byte[] buffer = new byte[buffersize];
                
                try
                {
                    // attempt tcp ping using IPv6 address
                    if (hostAddresses.Item2 != "")
                    {
                        // Back-off check for this method. Example with PingFailTimes 2 and
                        // PingRetryTimes 20: two failures in a row set the retry count to 1, the
                        // next 20 runs skip and raise it to 21, the run after that resets it to 0
                        // without probing, and probing resumes on the run after that.
                        if (retryCounts[hostAddresses.Item1 + "_1"] > s_input.PingRetryTimes)
                        {
                            // Only resets the count; the method is not probed in this same run.
                            retryCounts[hostAddresses.Item1 + "_1"] = 0;
                            TraceWDP("WDP Network Monitor", DateTime.Now, TimeSpan.Zero, "Retry ping " + hostAddresses + "again using TCP v6.");
                        }
                        else if (retryCounts[hostAddresses.Item1 + "_1"] > 0)
                        {
                            retryCounts[hostAddresses.Item1 + "_1"]++;
                            // The remaining count is computed after the increment; e.g. a retry
                            // count of 2 with PingRetryTimes 20 gives 20 - 2 + 1 = 19.
                            TraceWDP("WDP Network Monitor", DateTime.Now, TimeSpan.Zero, hostAddresses + "TCP v6 ping failed before, skip this time. Retry after " + (s_input.PingRetryTimes - retryCounts[hostAddresses.Item1 + "_1"] + 1).ToString() + " times");
                        }
                        else
                        {
                            var sw = new System.Diagnostics.Stopwatch();
                            // A new socket for each attempt, closed on both the success and the
                            // failure path below.
                            Socket tempsock = new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp);
                            IPAddress pingAddress = IPAddress.Parse(hostAddresses.Item2);
                            // measure time
                            sw.Start();
                            // The connect is asynchronous so that the wait below can enforce
                            // PingTimeoutMS; only the TCP handshake to the configured port is
                            // tested, and no data is sent.
                            var ar = tempsock.BeginConnect(pingAddress, s_input.TCPPort, null, null);
                            // WaitOne returns false on timeout. True only means the attempt
                            // finished, so EndConnect decides whether it connected, and a refused
                            // connection becomes a failure.
                            var rslt = ar.AsyncWaitHandle.WaitOne(s_input.PingTimeoutMS, true);
                            if (rslt)
                            {
                                try { tempsock.EndConnect(ar); }
                                catch (SocketException) { rslt = false; }
                            }
                            sw.Stop();
                            //determine if success
                            if (rslt)
                            {
                                // The time covers the connect handshake only and is truncated to
                                // whole milliseconds, e.g. 12.7 ms is reported as 12.
                                long roundtriptime = (long)sw.Elapsed.TotalMilliseconds;
                                np = new NetworkPerformance(s_localhost, hostAddresses.Item1, "Success", roundtriptime, "TCP v6");
                                networkPerformance.Add(np);
                                //clean
                                tempsock.Close();
                                // Success clears this method's consecutive failures; its retry
                                // count is already 0 on this path.
                                failCounts[hostAddresses.Item1 + "_1"] = 0;
                                TraceWDP("WDP Network Monitor", DateTime.Now, TimeSpan.Zero, hostAddresses + "TCP v6 ping success.");
                                continue;
                            }
                            else
                            {
                                failCounts[hostAddresses.Item1 + "_1"]++;
                                TraceWDP("WDP Network Monitor", DateTime.Now, TimeSpan.Zero, hostAddresses + "TCP v6 ping fail " + failCounts[hostAddresses.Item1 + "_1"] + " times.");
                                // Reaching the threshold starts the back-off for this method only;
                                // the host's other three methods keep their own counters.
                                if (failCounts[hostAddresses.Item1 + "_1"] == s_input.PingFailTimes)
                                {
                                    failCounts[hostAddresses.Item1 + "_1"] = 0;
                                    retryCounts[hostAddresses.Item1 + "_1"] = 1;
                                }
                                // Closing also abandons a connect that is still pending after a
                                // timeout.
                                tempsock.Close();
                            }
                        }
                    }
                    // attempt tcp ping with IPv4 address
                    if (hostAddresses.Item3 != "")
                    {
                        // Same back-off, probe and counting as the IPv6 TCP block with key suffix
                        // _2; reached only when the IPv6 TCP probe did not succeed, was skipped or
                        // had no address.
                        if (retryCounts[hostAddresses.Item1 + "_2"] > s_input.PingRetryTimes)
                        {
                            retryCounts[hostAddresses.Item1 + "_2"] = 0;
                            TraceWDP("WDP Network Monitor", DateTime.Now, TimeSpan.Zero, "Retry ping " + hostAddresses + "again using TCP v4.");
                        }
                        else if (retryCounts[hostAddresses.Item1 + "_2"] > 0)
                        {
                            retryCounts[hostAddresses.Item1 + "_2"]++;
                            TraceWDP("WDP Network Monitor", DateTime.Now, TimeSpan.Zero, hostAddresses + "TCP v4 ping failed before, skip this time. Retry after " + (s_input.PingRetryTimes - retryCounts[hostAddresses.Item1 + "_2"] + 1).ToString() + " times");
                        }
                        else
                        {
                            var sw = new System.Diagnostics.Stopwatch();
                            Socket tempsock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                            IPAddress pingAddress = IPAddress.Parse(hostAddresses.Item3);
                            // measure time
                            sw.Start();
                            var ar = tempsock.BeginConnect(pingAddress, s_input.TCPPort, null, null);
                            var rslt = ar.AsyncWaitHandle.WaitOne(s_input.PingTimeoutMS, true);
                            if (rslt)
                            {
                                try { tempsock.EndConnect(ar); }
                                catch (SocketException) { rslt = false; }
                            }
                            sw.Stop();
                            //determine if success
                            if (rslt)
                            {
                                long roundtriptime = (long)sw.Elapsed.TotalMilliseconds;
                                np = new NetworkPerformance(s_localhost, hostAddresses.Item1, "Success", roundtriptime, "TCP v4");
                                networkPerformance.Add(np);
                                //clean
                                tempsock.Close();
                                failCounts[hostAddresses.Item1 + "_2"] = 0;
                                TraceWDP("WDP Network Monitor", DateTime.Now, TimeSpan.Zero, hostAddresses + "TCP v4 ping success.");
                                continue;
                            }
                            else
                            {
                                failCounts[hostAddresses.Item1 + "_2"]++;
                                TraceWDP("WDP Network Monitor", DateTime.Now, TimeSpan.Zero, hostAddresses + "TCP v4 ping fail " + failCounts[hostAddresses.Item1 + "_2"] + " times.");
                                if (failCounts[hostAddresses.Item1 + "_2"] == s_input.PingFailTimes)
                                {
                                    failCounts[hostAddresses.Item1 + "_2"] = 0;
                                    retryCounts[hostAddresses.Item1 + "_2"] = 1;
                                }
                                tempsock.Close();
                            }
                        }
                    }


                    // followed operation if TCP port ping fails OR if no TCP port defined in config file

                    Ping pingSender = new Ping();

                    // attempt icmp ping using ipv6 address
                    if (hostAddresses.Item2 != "")
                    {
                        // ICMP uses the _3 counters and runs only when both TCP methods failed,
                        // were skipped or had no address; the TCP port plays no part here.
                        if (retryCounts[hostAddresses.Item1 + "_3"] > s_input.PingRetryTimes)
                        {
                            retryCounts[hostAddresses.Item1 + "_3"] = 0;
                            TraceWDP("WDP Network Monitor", DateTime.Now, TimeSpan.Zero, "Retry ping " + hostAddresses + "again using ICMP v6.");
                        }
                        else if (retryCounts[hostAddresses.Item1 + "_3"] > 0)
                        {
                            retryCounts[hostAddresses.Item1 + "_3"]++;
                            TraceWDP("WDP Network Monitor", DateTime.Now, TimeSpan.Zero, hostAddresses + "ICMP v6 ping failed before, skip this time. Retry after " + (s_input.PingRetryTimes - retryCounts[hostAddresses.Item1 + "_3"] + 1).ToString() + " times");
                        }
                        else
                        {
                            // A timeout comes back as a non-success status rather than an
                            // exception, while send errors throw and go to the catch below.
                            PingReply reply = pingSender.Send(hostAddresses.Item2, s_input.PingTimeoutMS, buffer);
                            if (reply.Status == IPStatus.Success)
                            {
                                // RoundtripTime is the reply's round trip in milliseconds; the
                                // details text records the payload size used.
                                np = new NetworkPerformance(s_localhost, hostAddresses.Item1, "Success", reply.RoundtripTime, "ICMP v6 with buffer size " + buffersize+ " Bytes");
                                networkPerformance.Add(np);
                                failCounts[hostAddresses.Item1 + "_3"] = 0;
                                TraceWDP("WDP Network Monitor", DateTime.Now, TimeSpan.Zero, hostAddresses + "ICMP v6 ping success.");
                                continue;
                            }
                            else
                            {
                                // Any status other than Success, such as TimedOut, counts as a
                                // failure.
                                failCounts[hostAddresses.Item1 + "_3"]++;
                                TraceWDP("WDP Network Monitor", DateTime.Now, TimeSpan.Zero, hostAddresses + "ICMP v6 ping fail " + failCounts[hostAddresses.Item1 + "_3"] + " times.");
                                if (failCounts[hostAddresses.Item1 + "_3"] == s_input.PingFailTimes)
                                {
                                    failCounts[hostAddresses.Item1 + "_3"] = 0;
                                    retryCounts[hostAddresses.Item1 + "_3"] = 1;
                                }
                            }
                        }

                    }
                    // attempt icmp ping using ipv4 address
                    if (hostAddresses.Item3 != "")
                    {
                        // Last method, with the _4 counters; a failure or skip here leads to the
                        // failure record below.
                        if (retryCounts[hostAddresses.Item1 + "_4"] > s_input.PingRetryTimes)
                        {
                            retryCounts[hostAddresses.Item1 + "_4"] = 0;
                            TraceWDP("WDP Network Monitor", DateTime.Now, TimeSpan.Zero, "Retry ping " + hostAddresses + "again using ICMP v4.");
                        }
                        else if (retryCounts[hostAddresses.Item1 + "_4"] > 0)
                        {
                            retryCounts[hostAddresses.Item1 + "_4"]++;
                            TraceWDP("WDP Network Monitor", DateTime.Now, TimeSpan.Zero, hostAddresses + "ICMP v4 ping failed before, skip this time. Retry after " + (s_input.PingRetryTimes - retryCounts[hostAddresses.Item1 + "_4"] + 1).ToString() + " times");
                        }
                        else
                        {
                            PingReply reply = pingSender.Send(hostAddresses.Item3, s_input.PingTimeoutMS, buffer);
                            if (reply.Status == IPStatus.Success)
                            {
                                np = new NetworkPerformance(s_localhost, hostAddresses.Item1, "Success", reply.RoundtripTime, "ICMP v4 with buffer size " + buffersize+ " Bytes");
                                networkPerformance.Add(np);
                                failCounts[hostAddresses.Item1 + "_4"] = 0;
                                TraceWDP("WDP Network Monitor", DateTime.Now, TimeSpan.Zero, hostAddresses + "ICMP v4 ping success.");
                                continue;
                            }
                            else
                            {
                                failCounts[hostAddresses.Item1 + "_4"]++;
                                TraceWDP("WDP Network Monitor", DateTime.Now, TimeSpan.Zero, hostAddresses + "ICMP v4 ping fail " + failCounts[hostAddresses.Item1 + "_4"] + " times.");
                                if (failCounts[hostAddresses.Item1 + "_4"] == s_input.PingFailTimes)
                                {
                                    failCounts[hostAddresses.Item1 + "_4"] = 0;
                                    retryCounts[hostAddresses.Item1 + "_4"] = 1;
                                }
                            }
                        }
                    }

                    // at this point all attempts to ping have been exhausted with no replies, this device is considered down
                    np = new NetworkPerformance(s_localhost, hostAddresses.Item1, "Fail", -1, "Timeout");
                    networkPerformance.Add(np);

                }
                catch (Exception ex)
                {
                    // The message is followed by the inner exception's full text; the remaining
                    // methods for this host are not tried in this run, and the counters of the
                    // method that threw are left unchanged.
                    string inEx = ex.Message;
                    if (ex.InnerException != null)
                    {
                        inEx += ex.InnerException.ToString();
                    }
                    np = new NetworkPerformance(s_localhost, hostAddresses.Item1, "Fail", -1, "Connection Error: " + inEx);
                    networkPerformance.Add(np);
                    TraceWDP("WDP Network Monitor", DateTime.Now, TimeSpan.Zero, hostAddresses + " exception caught and logged to SP: " + inEx);
                    // Also handed back as a warning, which PingAndFile writes to the trace.
                    warnings.Add(string.Format("Connection Error: {0}", inEx));
                }
            }
            TraceWDP("WDP Network Monitor GetPerformance End", DateTime.Now, TimeSpan.Zero, "");
            return networkPerformance;
        }

        /// <summary>
        /// Send data and filer connection data.
        /// </summary>
        /// <param name="performance"></param>
        /// <param name="warnings"></param>
        private static void DataSend(List<NetworkPerformance> performance, List<string> warnings)
        {
            // Builds one entry list from all records and writes that list to every filer
            // connection.
            TraceWDP("WDP Network Monitor DataSend Begin", DateTime.Now, TimeSpan.Zero);

            EntryList entries = new EntryList();
            foreach (NetworkPerformance w in performance)
            {
                // Exact, case-sensitive match with the status text set in GetNetworkPerformance;
                // every "Fail" record takes the else branch.
                if (w.Status.Equals("Success"))
                {
                    entries.AddAttribute("WDPPing", w.Host, "Status", w.Status);
                    entries.AddAttribute("WDPPing", w.Host, "RoundtripTime", w.Time.ToString());
                    entries.AddAttribute("WDPPing", w.Host, "Details", w.Type);
                }
                else
                {
                    entries.AddAttribute("WDPPing", w.Host, "Status", w.Status);
                    // Failure records carry an empty round trip instead of their -1, so -1 never
                    // reaches the filers; Status, RoundtripTime and Details are always all three
                    // present per host.
                    entries.AddAttribute("WDPPing", w.Host, "RoundtripTime", "");
                    entries.AddAttribute("WDPPing", w.Host, "Details", w.Type);
                }
            }

            // Use DataFilerConnections object
            foreach (KeyValuePair<string, IDataFilerAmbassador> connection in s_input.DataFilerConnections.Connections)
            {
                // Each connection is written independently; an exception from one is logged and
                // the loop goes on to the next.
                IDataFilerAmbassador dataFilerConnection = connection.Value;
                try
                {
                    // The UTC timestamp is taken per write, so connections can receive slightly
                    // different times for the same data.
                    dataFilerConnection.WriteEntryList(s_localhost, "", DateTime.UtcNow, entries);
                }
                catch (Exception ex)
                {
                    // Written to the console as well as the trace, so failed writes are visible
                    // even without tracing.
                    Console.WriteLine(ex.Message);
                    TraceWDP("WDP Network Monitor DataSend warning", DateTime.Now, TimeSpan.Zero, ex.Message);
                }
            }
            TraceWDP("WDP Network Monitor DataSend End", DateTime.Now, TimeSpan.Zero);
        }

        /// <summary>
        /// Trace WDP method doing what.
        /// This is a wrapper to make it easy to find and change all the logging in this class.
        /// </summary>
        /// <param name="eventName">Human readible event description</param>
        /// <param name="startTime">Event start time</param>
        /// <param name="elapsedTime">Event elapsed time</param>
        private static void TraceWDP(string eventName, DateTime startTime, TimeSpan elapsedTime, string errorMessage = null)
        {
            // Forwards to the shared tracer with zero and null for the fields this class does not
            // use; errorMessage defaults to null, so Begin traces carry no message.
            Monitoring.PerformanceCounterDataProvider.TraceWdp(eventName, 0, startTime, elapsedTime, null, null, null, null, errorMessage);
        }

        /// <summary>
        /// For an HTTP or HTTPS URI returns just the host name, without port or path; any other
        /// scheme returns "", which callers skip.
        /// </summary>
        private static string GetHost(string urlStr)
        {
            try
            {
                var uriObj = new System.Uri(urlStr);
                if (uriObj.Scheme == Uri.UriSchemeHttp || uriObj.Scheme == Uri.UriSchemeHttps)
                {
                    return uriObj.Host;
                }
                return "";
            }
            catch
            {
                // A string the Uri constructor rejects, e.g. a bare host name with no scheme, is
                // returned unchanged so it can still be monitored as a host.
                return urlStr;              
            }
        }

    }
}
