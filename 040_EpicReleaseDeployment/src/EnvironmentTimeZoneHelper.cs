/*
 * Builds display names for environments by pairing each environment name with its time zones. The
 * public overload checks its arguments and hands each name to the private overload. That overload
 * either keeps the name as it is or, through GetEnvironmentName, appends a space and the time zone
 * with its slashes turned into dashes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Epic.Release.Deployment
{
	public static class EnvironmentTimeZoneHelper
	{
		private const string TimeZoneSeparator = " ";

		public static IEnumerable<string> GetEnvironmentNames(
			IEnumerable<string> envNames,
			IEnumerable<string> envTimeZones)
		{
			if (envNames == null)
			{
				throw new ArgumentNullException(nameof(envNames));
			}

			if (envTimeZones == null)
			{
				throw new ArgumentNullException(nameof(envTimeZones));
			}

			var retVal = new List<string>();

			foreach (string envName in envNames)
			{
				if (string.IsNullOrWhiteSpace(envName))
				{
					// A blank entry aborts the whole call, so no names are returned even for
					// entries before it.
					throw new ArgumentNullException(nameof(envName));
				}

				retVal.AddRange(GetEnvironmentNames(envName, envTimeZones));
			}

			return retVal;
		}

		private static IEnumerable<string> GetEnvironmentNames(
			string envName,
			IEnumerable<string> envTimeZones)
		{
			var retVal = new List<string>();

			// With zero or one time zone the name stays unchanged, so "PRD" gives just "PRD". With
			// "America/Chicago" and "Europe/London" it gives "PRD America-Chicago" and "PRD
			// Europe-London".
			if (envTimeZones.Count() > 1)
			{
				foreach (string t in envTimeZones)
				{
					retVal.Add(GetEnvironmentName(envName, t));
				}

				return retVal;
			}
			
			return new List<string> {envName};
		}

		public static string GetEnvironmentName(string envName, string envTimezone)
		{
			if (string.IsNullOrWhiteSpace(envName))
			{
				throw new ArgumentNullException(nameof(envName));
			}

			if (string.IsNullOrWhiteSpace(envTimezone))
			{
				throw new ArgumentNullException(nameof(envTimezone));
			}

			return envName + TimeZoneSeparator + GetFormattedTimezone(envTimezone);
		}

		public static string GetFormattedTimezone(string envTimezone)
		{
			// Every '/' becomes '-', so "America/Chicago" gives "America-Chicago".
			return string.Join("-", envTimezone.Split('/'));
		}
	}
}
