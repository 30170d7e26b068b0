using Epic.Release.Validation;
using Epic.Release.Validation.Web;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Epic.Kiosk.Distributed
{
	/// <summary>
	/// Makes a request to the health page and reports if it is successful.
	/// </summary>
	public class WelcomeWebHealthPageValidation : JsonWebRequestValidationBase<WelcomeWebHealthCheckResult[]>
	{
		private const string HealthPageUrl = "/ServerHealth/GetDetailedStatus";
		private const string UserHealthPageUrl = "/ServerHealth/UI";

		private readonly string _webAppName;
		private readonly bool _activeVersion;

		/// <summary>
		/// Initializes a new instance of <see cref="WelcomeWebHealthPageValidation"/> class.
		/// </summary>
		/// <param name="websiteName">The name of the website.</param>
		/// <param name="webAppName">The name of the web application.</param>
		public WelcomeWebHealthPageValidation(string websiteName, string webAppName, bool activeVersion)
			: base(GetConfiguration(websiteName, webAppName, activeVersion))
		{
			_webAppName = webAppName;
			_activeVersion = activeVersion;
		}

		/// <summary>
		/// The category name of this validation. 
		/// </summary>
		public override string CategoryName
		{
			get { return "Health"; }
		}

		/// <summary>
		/// The <see cref="WelcomeWebHealthCheckResult[]"/> is 0 or more groups with a type, 
		/// name, and 0 or more items with an id, description, and status.
		/// </summary>
		/// <example>
		/// {[GroupType, GroupName, [{Id, Description, Status, Status Message},{...}]],[GroupType, GroupName, [{...}],[{...}]]}
		/// </example>
		protected override ValidationResult ConvertResponseObjectToValidationResult()
		{
			var uniqueStatusMessages = new List<string>();
			var uniqueStatuses = new HashSet<WelcomeWebHealthCheckItemStatus>();
			// A null ResponseObject or a group with null Items would throw here; an empty array
			// yields no statuses and rates Ok.
			foreach (var group in ResponseObject)
			{
				// Process each individual item in the group
				foreach (var item in group.Items)
				{
					// The round trip through int keeps undefined values returned by the service,
					// so they reach the set and are rated as errors later.
					var statusInt = (int)item.Status;
					uniqueStatuses.Add((WelcomeWebHealthCheckItemStatus)statusInt);				
					OnVerbose(string.Format("{0}: {1}", (WelcomeWebHealthCheckItemStatus)statusInt, item.StatusMessage));
				}
			}

			// Get a ValidationStatus and message from the unique HealthCheckStatus
			var validationStatus = GetValidationStatusFromHealthCheckStatuses(uniqueStatuses);
			var validationMessage = GetValidationMessageFromStatus(validationStatus);

			return new ValidationResult(validationStatus, validationMessage);
		}

		/// <summary>
		/// Precedence is Error, then any undefined value, then Warning, otherwise Ok; Skipped and
		/// Success alone give Ok.
		/// </summary>
		private static ValidationStatus GetValidationStatusFromHealthCheckStatuses(ISet<WelcomeWebHealthCheckItemStatus> statuses)
		{
			if (statuses.Contains(WelcomeWebHealthCheckItemStatus.Error))
			{
				return ValidationStatus.Error;
			}

			// If there is an invalid status, then there is a mismatch between the validation framework and the service.
			// The validation code needs to be updated.
			if (statuses.Any(status => !Enum.IsDefined(typeof(WelcomeWebHealthCheckItemStatus), status)))
			{
				return ValidationStatus.Error;
			}

			if (statuses.Contains(WelcomeWebHealthCheckItemStatus.Warning))
			{
				return ValidationStatus.Warning;
			}

			return ValidationStatus.Valid;
		}

		private string GetValidationMessageFromStatus(ValidationStatus validationStatus)
		{
			// The message links the user-facing page on the requested host rather than the
			// localhost endpoint that was queried.
			var uiPage = GetUIHealthPage(RequestedUrl);
			switch (validationStatus)
			{
				case ValidationStatus.Valid:
					return string.Format("Healthy status from {0}", uiPage);
				case ValidationStatus.Warning:
					return string.Format("Health check from {0} had warnings", uiPage);
				default:
					return string.Format("Health check failed from {0}", uiPage);
			}
		}

		private Uri GetUIHealthPage(Uri originalUrl)
		{
			return GetHealthPageUrl(originalUrl.Host, _webAppName, WelcomeWebHealthPageValidation.UserHealthPageUrl, _activeVersion);
		}

		private static IWebRequestValidationConfiguration GetConfiguration(string websiteName, string webAppName, bool activeVersion)
		{
			// The request always goes to localhost, so it checks the instance on the machine
			// running the validation.
			var healthPage = GetHealthPageUrl("localhost", webAppName, HealthPageUrl, activeVersion);
			return new WebRequestValidationConfiguration(healthPage, websiteName, webAppName)
			{
				IgnoreCertificateValidationErrors = true
			};
		}

		private static Uri GetHealthPageUrl(string machineName, string webAppName, string relativeHealthPath, bool activeVersion)
		{
			if (string.IsNullOrWhiteSpace(machineName))
				throw new ArgumentNullException("machineName");

			var machineUri = new UriBuilder(Uri.UriSchemeHttps, machineName);
			machineUri.Path = (webAppName + relativeHealthPath);
			// bool formats as "True" or "False".
			machineUri.Query = string.Format("activeVersion={0}", activeVersion);
			return machineUri.Uri;
		}
	}
}
