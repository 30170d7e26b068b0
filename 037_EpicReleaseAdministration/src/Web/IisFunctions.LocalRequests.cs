using System;
using System.Text.RegularExpressions;

namespace Epic.Release.Administration.Web
{
    // The members of IisFunctions that local web requests use (LocalWebRequestRebuilder, DefaultBindingInfo),
    // in a file of their own so that 075 can compile them with the request-rebuilding files while 037 is not built.
    public static partial class IisFunctions
    {
        public const Int32 HttpDefaultPort = 80;
        public const Int32 HttpsDefaultPort = 443;

        /// <summary>
        /// Matching ignores case. Any protocol other than http or https returns -1.
        /// </summary>
        public static Int32 GetDefaultPort(String protocol)
        {
            if (String.Equals(protocol, Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase))
            {
                return IisFunctions.HttpsDefaultPort;
            }
            if (String.Equals(protocol, Uri.UriSchemeHttp, StringComparison.OrdinalIgnoreCase))
            {
                return IisFunctions.HttpDefaultPort;
            }
            return -1;
        }

        /// <summary>
        /// A null name throws from Regex.IsMatch. An empty name fails because the pattern needs at
        /// least one character.
        /// </summary>
        public static Boolean IsValidWebsiteName(String websiteName)
        {
            return Regex.IsMatch(websiteName, @"^[^\u0000-\u001F\u007F-\u009F\\/\?;:@&=\+\$,\|""<>]+$");
        }
    }
}
