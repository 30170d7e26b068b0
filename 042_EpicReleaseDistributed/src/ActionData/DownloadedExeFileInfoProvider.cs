using System;
using System.Collections.Generic;

using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Actions.IO;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.IO;
using Epic.Release.Security;

namespace Epic.Release.Distributed.ActionData
{
	/// <summary>
	/// Provides all necessary information from an exe file that has been or will be downloaded to the machine
	/// </summary>
	public class DownloadedExeFileInfoProvider : AutomationObservableBase, IExeFileInfoProvider
	{
		private readonly IDownloadedExeInfo _exeInfo;
		private readonly IExeHelper _exeHelper;

		/// <summary>
		/// Constructs an instance of the <see cref="DownloadedExeFileInfoProvider" /> class.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// exeInfo
		/// </exception>
		public DownloadedExeFileInfoProvider(IDownloadedExeInfo exeInfo) : this(exeInfo, new ExeHelper())
		{
		}

		/// <summary>
		/// Lets a different helper be supplied; both arguments are required.
		/// </summary>
		internal DownloadedExeFileInfoProvider(IDownloadedExeInfo exeInfo, IExeHelper exeHelper)
		{
			_exeInfo = exeInfo ?? throw new ArgumentNullException(nameof(exeInfo));
			_exeHelper = exeHelper ?? throw new ArgumentNullException(nameof(exeHelper));
		}

		/// <inheritdoc />
		public IReadOnlyList<int> SuccessStatusCodes => _exeInfo.SuccessStatusCodes;

		/// <inheritdoc />
		public IReadOnlyDictionary<int, DistributedActionStatus> StatusCodeToStatusMapping => _exeInfo.StatusCodeToStatusMapping;

		/// <inheritdoc />
		public IFileInfo GetFileInfo()
		{
			// Helper notifications are relayed only while this call runs; the subscription is
			// disposed on return or on an exception.
			using (SubscribeTo(_exeHelper))
			{
				var exeFile = _exeHelper.GetDownloadedFile(_exeInfo.FileName, _exeInfo.FileHash);
				// The same FileHash both selects the download and, paired with the configured
				// algorithm, is checked against it before the file is returned.
				_exeHelper.ValidateHash(exeFile, new HashAlgorithmValuePair(_exeInfo.HashAlgorithm, _exeInfo.FileHash));
				return exeFile;
			}
		}

		/// <inheritdoc />
		public IReadOnlyList<string> GetAllParameters()
		{
			using (SubscribeTo(_exeHelper))
			{
				return _exeHelper.GetAllParameters(_exeInfo.StaticCommandArgs, _exeInfo.DynamicCommandArgs);
			}
		}
	}
}
