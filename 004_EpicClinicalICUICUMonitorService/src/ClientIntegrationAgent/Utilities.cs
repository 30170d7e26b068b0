/*
 * Helpers for a dynamic client's sign-in: reading a per-environment client ID from the local
 * machine registry, finding the single client certificate in the machine's personal store, and
 * building a signed JWT. The JWT helpers run in order. CreateJWTHeader and CreateJWTBody each
 * return a Base64Url segment, and CreateJWTSignature signs those two exact strings with the
 * certificate's RSA private key. The registry and certificate lookups log failures at Information
 * level and return false, empty or null instead of throwing.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json.Linq;
using System.IO;

namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent
{
    public static class Utilities
    {
        internal static class JWTUtils
        {
            internal static string CreateJWTHeader()
            {
                JObject headerObject = new JObject();
                // RS384 must match the SHA-384 hash and PKCS#1 v1.5 padding used in
                // CreateJWTSignature, or a verifier will reject the token.
                headerObject.Add("alg", "RS384");
                headerObject.Add("typ", "JWT");
                // Formatting.None gives compact JSON, which fixes the segment text here; that text
                // must reach CreateJWTSignature unchanged, because the signature covers its exact
                // bytes.
                string headerStr = Base64UrlEncode(Encoding.UTF8.GetBytes(headerObject.ToString(Newtonsoft.Json.Formatting.None)));
                return headerStr;
            }
            internal static string CreateJWTBody(string issuer, string subject, string endpointUri)
            {
                // "exp" (Expiration Time) Claim - The token cannot be used after this time.

                JObject bodyObject = new JObject();
                bodyObject.Add("iss", issuer);
                bodyObject.Add("sub", subject);
                bodyObject.Add("aud", endpointUri);
                // "exp" is written as a JSON number of Unix seconds. For example,
                // 5 minutes after 1700000000 gives 1700000300.
                bodyObject.Add("exp", DateTimeOffset.UtcNow.AddMinutes(5).ToUnixTimeSeconds());
                // Path.GetRandomFileName returns a random short name string that serves only as a
                // per-token unique ID; it creates no file.
                bodyObject.Add("jti", Path.GetRandomFileName());
                string bodyStr = Base64UrlEncode(Encoding.UTF8.GetBytes(bodyObject.ToString(Newtonsoft.Json.Formatting.None)));
                return bodyStr;
            }

            internal static string CreateJWTSignature(string headerJsonBase64Url, string bodyJsonBase64Url, X509Certificate2 cert)
            {
                using (System.Security.Cryptography.RSA rsa = cert.GetRSAPrivateKey())
                {
                    // Signs the UTF-8 bytes of header + "." + body, which is the JWT signing
                    // input; the result becomes the third dot-separated segment.
                    byte[] signature = rsa.SignData(Encoding.UTF8.GetBytes(headerJsonBase64Url + "." + bodyJsonBase64Url),
                        System.Security.Cryptography.HashAlgorithmName.SHA384, System.Security.Cryptography.RSASignaturePadding.Pkcs1);
                    string signatureBase64Url = Base64UrlEncode(signature);
                    return signatureBase64Url;
                }
            }

            /// <summary>
            /// Base64Url is standard Base64 with '+' changed to '-', '/' changed to '_' and '='
            /// padding dropped. For example, bytes 0xFB 0xFF give "+/8=" in Base64 and "-_8" here.
            /// </summary>
            private static string Base64UrlEncode(byte[] data)
            {
                return Convert.ToBase64String(data)
                    .Replace('+', '-')
                    .Replace('/', '_')
                    .Replace("=","");
            }
        }

        internal static class RegistryUtils
        {
            private const string EPIC_ROOT_REGISTRY_NODE = @"SOFTWARE\WOW6432Node\Epic Systems Corporation";
            private const string EPIC_MONITOR_REGISTRY_SUBNODE = @"Epic Monitor";
            private const string EPIC_MONITOR_DYNAMIC_CLIENT_REGISTRY_SUBNODE = @"Dynamic Clients";
            /// <summary>
            /// The full path joins the root node, the monitor subnode and the dynamic client
            /// subnode with backslashes, under the 32-bit view path of HKEY_LOCAL_MACHINE.
            /// </summary>
            private static string EPIC_MONITOR_REGISTRY_FULLNODE { get { return EPIC_ROOT_REGISTRY_NODE + @"\" + EPIC_MONITOR_REGISTRY_SUBNODE; } }
            private static string EPIC_MONITOR_DYNAMIC_CLIENT_REGISTRY_FULLNODE { get { return EPIC_MONITOR_REGISTRY_FULLNODE + @"\" + EPIC_MONITOR_DYNAMIC_CLIENT_REGISTRY_SUBNODE; } }

            /// <summary>
            /// Returns true only when the subkey opens. A missing key gives null and so false, and
            /// any exception, such as denied access, is logged and also gives false.
            /// </summary>
            internal static bool CheckDynamicClientRegistryKeyExists()
            {
                try
                {
                    using (var hklmDynamicClientKey = Registry.LocalMachine.OpenSubKey(EPIC_MONITOR_DYNAMIC_CLIENT_REGISTRY_FULLNODE, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.ExecuteKey))
                    {
                        return hklmDynamicClientKey != null;
                    }
                }
                catch (Exception ex)
                {
                    HyperdriveConstants.LogMessage($"Error accessing Dynamic Clients registry key: {ex.Message}", System.Diagnostics.TraceEventType.Information);
                    return false;
                }
            }

            /// <summary>
            /// Returns empty for a null or empty GUID or on any exception. Returns null when the
            /// key exists but has no value named by the GUID. Otherwise it returns the value as
            /// text.
            /// </summary>
            internal static string GetDynamicClientForEnvironment(string environmentGUID)
            {
                if (string.IsNullOrEmpty(environmentGUID))
                {
                    return string.Empty;
                }
                try
                {
                    using (var hklmDynamicClientKey = Registry.LocalMachine.OpenSubKey(EPIC_MONITOR_DYNAMIC_CLIENT_REGISTRY_FULLNODE, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.QueryValues))
                    {
                        object regValue = hklmDynamicClientKey.GetValue(environmentGUID);
                        return regValue?.ToString();
                    }
                }
                catch (Exception ex)
                {
                    HyperdriveConstants.LogMessage($"Error accessing registry value for environment GUID {environmentGUID} in Dynamic Clients registry key: {ex.Message}", System.Diagnostics.TraceEventType.Information);
                    return string.Empty;
                }
            }
        }

        internal static class CertificateUtils
        {
            private const string EPIC_MONITOR_DYNAMIC_CLIENT_CERT_IDENTIFIER = @"Epic Monitor Dynamic Client";
            private const StoreName DYNAMIC_CLIENT_CERT_STORE_NAME = StoreName.My;
            private const StoreLocation DYNAMIC_CLIENT_CERT_STORE_LOCATION = StoreLocation.LocalMachine;

            /// <summary>
            /// Scans every certificate in the store and compares Subject exactly with a single CN.
            /// Zero matches give null and one match gives that certificate. A second match logs and
            /// returns null at once, so the result is either the sole match or null.
            /// </summary>
            internal static X509Certificate2 GetEpicMonitorDynamicClientCertificate()
            {
                X509Certificate2 validEpicMonitorDynamicClientCert = null;
                bool multipleCertFound = false;

                // Access the local machine's certificate store
                using (X509Store store = new X509Store(DYNAMIC_CLIENT_CERT_STORE_NAME, DYNAMIC_CLIENT_CERT_STORE_LOCATION))
                {
                    store.Open(OpenFlags.ReadOnly);

                    // Search for the certificate by subject name
                    var certificates = store.Certificates;
                    foreach (var cert in certificates)
                    {
                        //if there are multiple certs, return null. We expect there to be _only_ the 1 cert
                        if (cert.Subject == $"CN={EPIC_MONITOR_DYNAMIC_CLIENT_CERT_IDENTIFIER}")
                        {
                            if (multipleCertFound)
                            {
                                //multiple certs found is invalid state
                                HyperdriveConstants.LogMessage("Multiple Epic Monitor certificates for Dynamic Client found", System.Diagnostics.TraceEventType.Information);
                                return null;
                            }
                            validEpicMonitorDynamicClientCert = cert;
                            // Set after the first match, so any later match takes the branch
                            // above.
                            multipleCertFound = true;
                        }
                    }
                }
                return validEpicMonitorDynamicClientCert;
            }
        }
    }
}
