/*
 * Obtains an access token by sending a self-signed JWT to a Subspace endpoint and maps the JSON
 * reply onto result classes. RetrieveToken encodes the header once. On each attempt it builds a
 * fresh body, signs header and body with the certificate's RSA private key, and posts the three
 * base64url parts joined by dots. PerformWebRequestWithTimeout bounds each attempt by turning a
 * slow request into a TimeoutException, and failed attempts are retried with a growing delay. A
 * successful reply is deserialized into RetrieveTokenGoodResult, and the register-client and JSON
 * web key classes are plain JSON mapping shapes of the same kind.
 */
using Epic.Clinical.ICU.ICUMonitor;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.HyperspaceMessagingManager;

namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent
{
    internal static class AuthActions
    {
        /// <summary>
        /// Sends a signed JWT to the Subspace service layer to retrieve an access token.
        /// </summary>
        internal static async Task<RetrieveTokenResult> RetrieveToken(string clientID, X509Certificate2 cert, string subspaceUrl, HttpClient httpClient)
        {
            // The header never changes between attempts, so it is encoded once outside the retry
            // loop.
            string headerJsonBase64Url = CreateJWTHeader();
            HttpRequestMessage request = null;

            try
            {
                HttpResponseMessage response = null;
                int retries = 0;
                // At most 15 attempts are made, and response ends non-null only when an attempt
                // succeeded.
                while (retries < 15)
                {
                    // build JWT
                    System.Diagnostics.Stopwatch stopwatch = Stopwatch.StartNew();
                    // Despite its name this value is in milliseconds: attempt 1 allows 500 ms and
                    // attempt 15 allows 7500 ms, so the padded waits add up to about 500 ×
                    // (1+2+…+15) = 60000 ms before giving up.
                    int timeoutSeconds = (retries + 1) * 500;

                    try
                    {
                        // The body is rebuilt on every attempt, so each JWT carries a new jti and
                        // an exp one minute after this attempt rather than one that could lapse
                        // during retries.
                        string bodyJsonBase64Url = CreateJWTBody(clientID, ServiceLayer.Instance.StaticClientID, ServiceLayer.Instance.EndpointForInterconnectAuthentication);
                        var encodedCertificateSignature = CreateJWTSignature(headerJsonBase64Url, bodyJsonBase64Url, cert);

                        // Compact JWT form is header.body.signature, each part base64url-encoded.
                        string contentString = headerJsonBase64Url + "." + bodyJsonBase64Url + "." + encodedCertificateSignature;

                        // make request to Subspace
                        HyperdriveConstants.LogMessage("Sending JWT", TraceEventType.Information);
                        request = new HttpRequestMessage
                        {
                            RequestUri = new Uri(subspaceUrl + "/getaccess"),
                            Method = HttpMethod.Post,
                            Content = new StringContent(contentString)
                        };
                        response = await PerformWebRequestWithTimeout(httpClient, request, timeoutSeconds);
                        if (response != null && response.IsSuccessStatusCode)
                        {
                            // Breaking here skips the padding wait below, so a success returns at
                            // once.
                            break;
                        }
                        string responseContent = await response?.Content?.ReadAsStringAsync();
                        string errorDetails = $"\tStatus Code: {response?.StatusCode}{Environment.NewLine}" +
                            $"\tReason: {response?.ReasonPhrase}{Environment.NewLine}" +
                            $"\tContent: {responseContent}";
                        HyperdriveConstants.LogMessage($"Bad response to JWT web request: {Environment.NewLine}{errorDetails}", TraceEventType.Information);

                        // Clearing the response marks this attempt as failed, so if every attempt
                        // fails the check after the loop returns null.
                        response = null;
                    }
                    catch (TimeoutException)
                    {
                        HyperdriveConstants.LogMessage($"Timed out attempt {retries + 1} to send web request to Subspace", TraceEventType.Information);
                    }
                    catch (Exception ex)
                    {
                        HyperdriveConstants.LogMessage($"Unexpected error attempting to send web request to Subspace: {ex.Message}", TraceEventType.Information);
                    }

                    // wait and retry
                    while (stopwatch.ElapsedMilliseconds < timeoutSeconds)
                    {
                        // The stopwatch includes the request time, so each attempt is padded out
                        // to its timeout. For example, a request that fails after 300 ms in
                        // attempt 1 still sleeps until 500 ms have passed, in 200 ms steps that
                        // may overshoot slightly.
                        Thread.Sleep(200);
                    }
                    retries++;
                }

                if (response == null)
                {
                    HyperdriveConstants.LogMessage("Unable to load token", TraceEventType.Information);
                    // Callers get null both here and when an exception reaches the outer catch, so
                    // a null result must be handled.
                    return null;
                }

                HyperdriveConstants.LogMessage("JWT response received", TraceEventType.Information);

                // return results
                if (response.IsSuccessStatusCode)
                {
                    var responseString = await response.Content.ReadAsStringAsync();
                    // Newtonsoft builds the object through its parameterless constructor, which
                    // sets WasSuccessful to true before the JSON fields are filled in.
                    return JsonConvert.DeserializeObject<RetrieveTokenGoodResult>(responseString);
                }

                var responseStringBad = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<RetrieveTokenBadResult>(responseStringBad);
            }
            catch (Exception ex)
            {
                HyperdriveConstants.LogMessage($"Error occurred sending/parsing JWT: {ex.Message}", TraceEventType.Information);
                return null;
            }
        }

        /// <summary>
        /// Will either return the results of the web request (without throwing a timeout exception) or throw a timeout exception if the 
        /// request takes too long to return.
        /// </summary>
        private static async Task<HttpResponseMessage> PerformWebRequestWithTimeout(HttpClient webHandler, HttpRequestMessage request, int timeoutMilliseconds)
        {
            using (CancellationTokenSource timeoutCancellor = new CancellationTokenSource())
            {
                // The same token drives both the request and the delay, so the Cancel call after
                // WhenAny stops whichever of the two is still running.
                Task<HttpResponseMessage> webRequest = webHandler.SendAsync(request, timeoutCancellor.Token);
                Task webRequestWasCancelled = Task.Delay(timeoutMilliseconds, timeoutCancellor.Token);

                Task firstTaskToComplete = await Task.WhenAny(webRequest, webRequestWasCancelled);
                timeoutCancellor.Cancel();

                if (firstTaskToComplete == webRequest)
                {
                    // Awaiting the finished request rethrows any failure it had, which the
                    // caller's general catch logs before retrying.
                    return await webRequest;
                }

                // RetrieveToken catches this TimeoutException, logs the attempt number and
                // retries.
                throw new TimeoutException("Timed out waiting for web request to Subspace to return");
            }
        }

        /// <summary>
        /// This constructs the JWT header and returns it as a string of JSON.
        /// </summary>
        private static string CreateJWTHeader()
        {
            JObject jwtHeader = new JObject
            {
                { "alg", "RS384" },
                { "typ", "JWT" }
            };
            // Formatting.None keeps the JSON compact, and these encoded bytes are exactly what
            // gets signed and sent.
            return Base64UrlEncode(Encoding.UTF8.GetBytes(jwtHeader.ToString(Formatting.None)));
        }

        /// <summary>
        /// This constructs the JWT body and returns it as a string of JSON.
        /// </summary>
        private static string CreateJWTBody(string issuer, string subject, string endpointUri)
        {
            // Path.GetRandomFileName yields a random short string, used here as the token's unique
            // jti.
            var jti = Path.GetRandomFileName();
            // iss is the caller's client ID, sub the static client ID from ServiceLayer, aud the
            // authentication endpoint, and exp is in Unix seconds.
            JObject jwtBody = new JObject
            {
                { "iss", issuer },
                { "sub", subject },
                { "aud", endpointUri },
                { "exp", GetUTCTimestamp(DateTime.UtcNow.AddMinutes(1)) },
                { "jti", jti }
            };
            return Base64UrlEncode(Encoding.UTF8.GetBytes(jwtBody.ToString(Formatting.None)));
        }

        /// <summary>
        /// Signs data with the certificate's private key.
        /// </summary>
        private static string CreateJWTSignature(string headerJsonBase64Url, string bodyJsonBase64Url, X509Certificate2 cert)
        {
            // The RSA key object is disposed once the single signature has been produced.
            using (RSA rsa = cert.GetRSAPrivateKey())
            {
                // RS384 in the header means RSA with PKCS#1 v1.5 padding and SHA-384, applied here
                // to the UTF-8 bytes of the text header.body.
                return Base64UrlEncode(rsa.SignData(Encoding.UTF8.GetBytes(headerJsonBase64Url + "." + bodyJsonBase64Url),
                    HashAlgorithmName.SHA384,
                    RSASignaturePadding.Pkcs1
                ));
            }
        }

        /// <summary>
        /// Returns the given date and time as an epoch in seconds.
        /// </summary>
        private static long GetUTCTimestamp(DateTime dateTime)
        {
            // Casting to long truncates the fraction, so 90.7 seconds after the epoch becomes 90.
            return (long)(dateTime - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        #region Utilities

        internal static string Base64UrlEncode(byte[] data)
        {
            string b64encoded = Convert.ToBase64String(data);
            // Need url safe string
            string urlEncodedString = b64encoded.Replace('+', '-').Replace('/', '_').Replace("=", "");
            return urlEncodedString;
        }
        #endregion
    }

    internal abstract class RetrieveTokenResult
    {
        /// <summary>
        /// Set only by the subclass constructors, so the flag always matches the runtime type that
        /// was deserialized.
        /// </summary>
        public bool WasSuccessful { get; set; }
    }

    internal class RetrieveTokenGoodResult : RetrieveTokenResult
    {
        public RetrieveTokenGoodResult()
        {
            WasSuccessful = true;
        }
        /// <summary>
        /// JsonProperty maps the snake_case fields of the token reply onto these properties.
        /// </summary>
        [JsonProperty(PropertyName = "access_token")]
        public string AccessToken { get; set; }
        [JsonProperty(PropertyName = "expires_in")]
        public string ExpiresIn { get; set; }
        [JsonProperty(PropertyName = "scope")]
        public string Scopes { get; set; }
        [JsonProperty(PropertyName = "token_type")]
        public string Type { get; set; }
    }

    internal class RetrieveTokenBadResult : RetrieveTokenResult
    {
        public RetrieveTokenBadResult()
        {
            WasSuccessful = false;
        }
        [JsonProperty(PropertyName = "error")]
        public string ErrorCode { get; set; }
        [JsonProperty(PropertyName = "error_description")]
        public string ErrorMessage { get; set; }
    }

    internal abstract class RegisterClientResult
    {
        public bool WasSuccessful { get; set; }
    }

    internal class RegisterClientGoodResult : RegisterClientResult
    {
        public RegisterClientGoodResult()
        {
            // As with the token results, the flag comes from the constructor rather than from a
            // JsonProperty mapping.
            WasSuccessful = true;
        }
        [JsonProperty(PropertyName = "client_id")]
        public string ClientId { get; set; }
    }

    internal class RegisterClientBadResult : RegisterClientResult
    {
        public RegisterClientBadResult()
        {
            WasSuccessful = false;
        }
        [JsonProperty(PropertyName = "error")]
        public string ErrorCode { get; set; }
        [JsonProperty(PropertyName = "error_description")]
        public string ErrorMessage { get; set; }
    }

    internal class RSAJsonWebKey
    {
        /// <summary>
        /// Maps the JSON Web Key member names n, e, kty and kid onto readable property names.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "n")]
        public string Modulus { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "e")]
        public string Exponent { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "kty")]
        public string KeyType { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "kid")]
        public string KeyId { get; set; }
    }
}
