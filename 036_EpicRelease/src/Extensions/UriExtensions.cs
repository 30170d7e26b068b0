using System;

namespace Epic.Release.Extensions
{
	public static class UriExtensions
	{
		/// <summary>
		/// The same address with its path ending in '/', so relative endpoints resolve beneath it rather than
		/// replacing its last segment.
		/// </summary>
		public static Uri UriAsDirectoryPath(this Uri uri)
		{
			if (uri == null)
			{
				throw new ArgumentNullException(nameof(uri));
			}
			if (uri.AbsolutePath.EndsWith("/", StringComparison.Ordinal))
			{
				return uri;
			}
			UriBuilder builder = new UriBuilder(uri);
			builder.Path += "/";
			return builder.Uri;
		}
	}
}
