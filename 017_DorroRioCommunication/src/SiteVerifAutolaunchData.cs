using System;

namespace DorroRio.Communication
{
	/// <summary>
	/// This stores the site verification date and is used to support garbage collector.
	/// </summary>
	/// <remarks>The site verification data is stored as a session value so it can be retrived later.</remarks>
	/// <preliminary>This class has not undergone a code review</preliminary>
	[Serializable]
	public class SiteVerifAutolaunchData
	{
		/// <summary>
		/// The session value key to garbage collect session.
		/// </summary>
		public const string SESSION_KEY = "EpicCareLinkSiteVerification";

        /// <summary>
        /// Used to notify the server that the site verification screen has not been turned off by admin
        /// </summary>
        public bool ShowSiteVerif { get; set; }

        /// <summary>
        /// Used to notify the server that the site verification screen has been forcibly turned on by admin
        /// </summary>
        public bool ForceSiteVerif { get; set; }
	}
}
