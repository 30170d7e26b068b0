// The Web Blob Server client (DorroRio.WebBlob.Client): stores and fetches files on a web blob
// server over HTTP (PUT and GET of {server}/blobs/{module}/{file name}), authorized by a token the application server
// issued for one module and user.
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;

namespace DorroRio.WebBlob.Client
{
    public class AuthorizationToken
    {
        /// <summary>
        /// A token issued beforehand by the application server, bound to one module and user.
        /// </summary>
        public static BoundAuthorizationToken CreatePregenerated(string moduleName, string token, string userId)
        {
            return new BoundAuthorizationToken { ModuleName = moduleName, Token = token, UserId = userId };
        }
    }

    public class BoundAuthorizationToken : AuthorizationToken
    {
        public string ModuleName { get; set; }
        public string Token { get; set; }
        public string UserId { get; set; }
    }

    public abstract class WebBlobClientBase
    {
        public abstract void StoreFileStream(string fileName, BoundAuthorizationToken token, Stream content, IProgress<long> progress);
        public abstract MemoryStream GetFileStream(string fileName, BoundAuthorizationToken token, IProgress<long> progress);
    }

    public class WebBlobClient : WebBlobClientBase
    {
        private readonly Uri _server;

        private WebBlobClient(Uri server)
        {
            _server = server;
        }

        public static WebBlobClientBase Create(string serverUrl)
        {
            return new WebBlobClient(new Uri(serverUrl.EndsWith("/") ? serverUrl : serverUrl + "/"));
        }

        public override void StoreFileStream(string fileName, BoundAuthorizationToken token, Stream content, IProgress<long> progress)
        {
            using (HttpClient http = NewClient(token))
            using (var body = new StreamContent(content))
            {
                HttpResponseMessage response = http.PutAsync(BlobUri(fileName, token), body).Result;
                response.EnsureSuccessStatusCode();
                progress?.Report(content.CanSeek ? content.Length : 0);
            }
        }

        public override MemoryStream GetFileStream(string fileName, BoundAuthorizationToken token, IProgress<long> progress)
        {
            using (HttpClient http = NewClient(token))
            {
                HttpResponseMessage response = http.GetAsync(BlobUri(fileName, token)).Result;
                response.EnsureSuccessStatusCode();
                var result = new MemoryStream(response.Content.ReadAsByteArrayAsync().Result);
                progress?.Report(result.Length);
                return result;
            }
        }

        private Uri BlobUri(string fileName, BoundAuthorizationToken token)
        {
            return new Uri(_server, "blobs/" + Uri.EscapeDataString(token.ModuleName ?? string.Empty) + "/" + Uri.EscapeDataString(fileName));
        }

        private static HttpClient NewClient(BoundAuthorizationToken token)
        {
            var http = new HttpClient();
            http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token.Token);
            http.DefaultRequestHeaders.Add("X-User", token.UserId ?? string.Empty);
            return http;
        }
    }
}
