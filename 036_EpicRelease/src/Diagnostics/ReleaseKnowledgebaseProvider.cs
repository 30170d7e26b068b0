using System;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Turns the knowledge base id an exception carries (set by SetErrorId) into the article's address and back.
    /// </summary>
    public class ReleaseKnowledgebaseProvider : KnowledgebaseProviderBase
    {
        private const string UrlPrefix = "urn:knowledgebase:";

        public static ReleaseKnowledgebaseProvider Provider { get; } = new ReleaseKnowledgebaseProvider();

        /// <summary>
        /// The article address for the exception's knowledge base id, or null when it carries none.
        /// </summary>
        public Uri GetErrorUrl(Exception exception)
        {
            string errorId = exception?.Data[ErrorIdKey] as string;
            return string.IsNullOrEmpty(errorId) ? null : new Uri(UrlPrefix + Uri.EscapeDataString(errorId));
        }

        /// <summary>
        /// The knowledge base id an address from GetErrorUrl names, or null for none.
        /// </summary>
        public string GetErrorId(string url)
        {
            if (string.IsNullOrEmpty(url) || !url.StartsWith(UrlPrefix, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            return Uri.UnescapeDataString(url.Substring(UrlPrefix.Length));
        }
    }
}
