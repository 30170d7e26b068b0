/*
 * Parses a token of three dot-separated parts into handshake fields. The Base64 middle part is
 * JSON claims that fill the JSON-mapped properties. The first two parts form SignedData, and the
 * decoded third part becomes Signature. The remaining properties come straight from constructor
 * arguments, and every property is marked for data-contract serialization.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Text;
using DorroRio.Diagnostics;
using Newtonsoft.Json;

namespace DorroRio.Context.Host
{
    [DataContract]
    [Serializable]
    public class HandshakeRequest
    {
        #region Public Constants

        private const int SupportedHandshakeVersion = 2;

        public static int MaxSupportedHandshakeVersion => SupportedHandshakeVersion;

        #endregion Public Constants

        #region Constructors

        [SuppressMessage("ReSharper", "StringLastIndexOfIsCculturalCaseSensitive")]
        public HandshakeRequest(string combinedRequest, string handshakeSessionInfo, string uniqueProcessId, string sessionId,  // CodeQuality IGNORE ExcessiveParameterList
            string clientRequestedWorkstation, bool updateServerVariables, HyperdriveRecognitionOverrideRequestLevel recognitionRequestLevel)
        {
            string[] sections = combinedRequest.Split('.');

            // Anything but exactly three sections leaves the object unpopulated without an
            // exception: Version stays 1 and the other properties keep their defaults.
            if (sections.Length != 3)
            {
                return;
            }

            // The section is decoded as standard Base64, then read as UTF-8 JSON. PopulateObject
            // writes the matching keys through the private setters, using the JsonProperty names.
            string claims = Encoding.UTF8.GetString(Convert.FromBase64String(sections[1]));
            JsonConvert.PopulateObject(claims, this);

            // A newer client version is capped at the highest supported one, while lower versions
            // are kept. For example, ver 3 becomes 2 and ver 1 stays 1.
            if (Version != SupportedHandshakeVersion)
            {
                Version = Math.Min(Version, SupportedHandshakeVersion);
            }

            // The first two sections are rejoined exactly as received, still in their encoded
            // form.
            SignedData = sections[0] + "." + sections[1];
            Signature = Encoding.UTF8.GetString(Convert.FromBase64String(sections[2]));
            HandshakeSessionInfo = handshakeSessionInfo;
            UniqueProcessId = uniqueProcessId;
            SessionID = sessionId;
            UpdateServerVariables = updateServerVariables;
            WorkstationId = clientRequestedWorkstation;
            RecognitionRequestLevel = recognitionRequestLevel;
        }

        #endregion Constructors

        #region Public Properties

        [DataMember]
        [JsonProperty("iss")]
        public string Guid { get; private set; }

        [DataMember]
        [JsonProperty("n")]
        public string Nonce { get; private set; }

        [DataMember]
        [JsonProperty("iat")]
        public DateTime Timestamp { get; private set; }

        /// <summary>
        /// Stays 1 when the claims carry no ver key.
        /// </summary>
        [DataMember]
        [JsonProperty("ver")]
        public int Version { get; private set; } = 1;

        [DataMember]
        [JsonProperty("pubk")]
        public string PublicKey { get; private set; }

        [DataMember]
        [JsonIgnore]
        public string Signature { get; }

        [DataMember]
        [JsonIgnore]
        public string SignedData { get; }

        [DataMember]
        [JsonIgnore]
        public bool UpdateServerVariables { get; }

        [DataMember]
        [JsonIgnore]
        public string HandshakeSessionInfo { get; }

        [DataMember]
        [JsonIgnore]
        public string UniqueProcessId { get; }

        [DataMember]
        [JsonIgnore]
        public string SessionID { get; }

        [DataMember]
        [JsonIgnore]
        public string WorkstationId { get; }

        [DataMember]
        [JsonIgnore]
        public HyperdriveRecognitionOverrideRequestLevel RecognitionRequestLevel { get; }
        #endregion
    }
}
