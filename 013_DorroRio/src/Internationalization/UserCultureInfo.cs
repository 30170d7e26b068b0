using System.Globalization;

namespace DorroRio.Internationalization
{
    /// <summary>
    /// Static class that exposes a CultureInfo that represents the user's current language.  
    /// This will not represent the country's language it represents chosen user language.
    /// </summary>
    public static class UserCultureInfo
    {
        /// <summary>
        /// A CultureInfo that represents the user's current locale.  This will not represent the country's language 
        /// it represents chosen user language.  Will default to invariant culture en-US.
        /// </summary>
        public static CultureInfo Current
        {
            // This static utility class only exposes a getter meant for read purposes only.  DO NOT EXTEND this functionality
            // to expose a static setter or else other threads will be subject to unexpected data modifications.
            get { return GlobalCultureInfoManager.GetSessionCultureInfo(); }
        }
    }
}
