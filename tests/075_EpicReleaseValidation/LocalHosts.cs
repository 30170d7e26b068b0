using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Epic.Release.Data;
using Epic.Release.Validation;
using Xunit;

namespace Proofs.Tests.EpicReleaseValidation
{
    /// <summary>
    /// The admin-side parameters, built as 042's ValidationData.Build builds them: both type names assembly-qualified, the
    /// configuration as JSON.
    /// </summary>
    public class SetParameters : IValidationParameters
    {
        public string ValidationSetTypeName { get; set; }
        public string ValidationSetConfigurationTypeName { get; set; }
        public string ValidationSetConfigurationData { get; set; }

        public static ValidationResultSet Run(Type setType, object configuration) => new ValidationSetRunner(new SetParameters
        {
            ValidationSetTypeName              = setType.AssemblyQualifiedName,
            ValidationSetConfigurationTypeName = configuration.GetType().AssemblyQualifiedName,
            ValidationSetConfigurationData     = JsonSerializationHelper.ConvertToJson(configuration)
        }).Run();

        /// <summary>"Category/Item=Status" of each result, to assert on in one line.</summary>
        public static string Summary(ValidationResultSet set) =>
            string.Join("; ", set.InnerResults.Select(r => $"{r.CategoryName}/{r.ItemName}={r.SimpleResult.Status}"));
    }

    /// <summary>
    /// IIS on this machine: an applicationHost.config under %windir% that the Microsoft.Web.Administration stand-in reads.
    /// Tests that write it run one at a time (collection "IIS").
    /// </summary>
    public static class LocalIis
    {
        public static readonly string Windir = ProgramRunner.TempFolder("windir");

        /// <summary>
        /// sites: (name, port, apps: (path, physicalPath, pool)); pools: (name, started).
        /// </summary>
        public static void Configure(IEnumerable<(string Site, int Port, (string Path, string PhysicalPath, string Pool)[] Apps)> sites,
            params (string Name, bool Started)[] pools)
        {
            Environment.SetEnvironmentVariable("windir", Windir);
            string dir = Path.Combine(Windir, "System32", "inetsrv", "config");
            Directory.CreateDirectory(dir);
            var xml = new StringBuilder("<configuration><system.applicationHost><applicationPools>");
            foreach (var pool in pools)
            {
                xml.Append($"<add name=\"{pool.Name}\" autoStart=\"{pool.Started.ToString().ToLowerInvariant()}\" />");
            }

            xml.Append("</applicationPools><sites>");
            int id = 1;
            foreach (var site in sites)
            {
                xml.Append($"<site name=\"{site.Site}\" id=\"{id++}\"><application path=\"/\"><virtualDirectory path=\"/\" physicalPath=\"{Windir}\" /></application>");
                foreach (var app in site.Apps)
                {
                    xml.Append($"<application path=\"{app.Path}\" applicationPool=\"{app.Pool}\"><virtualDirectory path=\"/\" physicalPath=\"{app.PhysicalPath}\" /></application>");
                }

                xml.Append($"<bindings><binding protocol=\"http\" bindingInformation=\"127.0.0.1:{site.Port}:\" /></bindings></site>");
            }

            xml.Append("</sites></system.applicationHost></configuration>");
            File.WriteAllText(Path.Combine(dir, "applicationHost.config"), xml.ToString());
        }
    }

    /// <summary>
    /// Stands for a web application outside the project: an HttpListener on 127.0.0.1 at a free port, answering each
    /// request with the status and body the handler computes from its path and query.
    /// </summary>
    public sealed class LocalWebApp : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<HttpListenerRequest, (int Status, string Body)> _handler;
        public readonly List<string> Requests = new List<string>();

        public LocalWebApp(Func<HttpListenerRequest, (int Status, string Body)> handler)
        {
            _handler = handler;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port { get; }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                lock (Requests)
                {
                    Requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
                }

                var (status, body) = _handler(context.Request);
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/plain; charset=utf-8";
                if (context.Request.HttpMethod != "HEAD")
                {
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }

                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }

    [CollectionDefinition("IIS", DisableParallelization = true)]
    public class IisCollection
    {
    }
}
