using System.Diagnostics;

using Epic.Clinical.ICU.ICUMonitor.Logging;

namespace Epic.Clinical.ICU.ICUMonitor.Services.WBS
{
	/// <summary>
	/// Client for communicating with the webBLOB Server.
	/// </summary>
	internal class WBSClient
	{
		// webBLOB projects that shared with
		private const string ICU_MODULE = "P2P.ICUMON";

		protected INewBlobFileCommand _newFileCommand;
		protected IWBSAPI _wbsAPI;

		/// <summary>
		/// Constructor, uses the default new file command and webBLOB API.
		/// </summary>
		internal WBSClient()
			: this(new NewBlobFileCommand(), new WBSAPI())
		{
		}

		/// <summary>
		/// Constructor, uses the given new file command and webBLOB API.
		/// </summary>
		protected WBSClient(INewBlobFileCommand newBlobFileCommand, IWBSAPI wbsAPI)
		{
			// Derived classes can pass their own command and API through the protected
			// constructor.
			_newFileCommand = newBlobFileCommand;
			_wbsAPI = wbsAPI;
		}

		/// <summary>
		/// Uploads bytes to blob server
		/// </summary>
		internal BlobFile Upload(byte[] bytes, FileArgs args)
		{
			// A null args is logged and returns null rather than throwing, so callers must handle
			// a null result.
			if (args == null)
			{
				WBSHelpers.Log(
					$"Unable to save file to blob server.  Required info not provided.",
					null,
					TraceEventType.Information,
					LogEntryType.Info);
				return null;
			}

			BlobFile wbsFileInfo = null;
			// Any FileArgs other than these two types leaves wbsFileInfo null, so the check below
			// rejects it.
			if (args is NewBlobFileArgs newFileArgs)
			{
				// A null result from the command also falls through to the check below and makes
				// Upload return null.
				wbsFileInfo = _newFileCommand.GetWBSInfoForNewFileSave(newFileArgs)?.FileInfo;
			}
			else if (args is BlobFileArgs blobFileArgs)
			{
				wbsFileInfo = blobFileArgs.FileInfo;
			}

			// Both name and token must be non-empty; the log records only whether the token is
			// present, never its value.
			if (string.IsNullOrEmpty(wbsFileInfo?.FileName) || string.IsNullOrEmpty(wbsFileInfo?.Token))
			{
				WBSHelpers.Log(
					$"Unable to save file to blob server.  Required info not provided.  " +
					$"FileName={(string.IsNullOrEmpty(wbsFileInfo?.FileName) ? "<NULL>" : wbsFileInfo?.FileName)}   " +
					$"Token={(string.IsNullOrEmpty(wbsFileInfo?.Token) ? "<NULL>" : "<NOT NULL>")}",
					null,
					TraceEventType.Information,
					LogEntryType.Info);
				return null;
			}

			WBSHelpers.Log(
				$"Saving file {wbsFileInfo.FileName} [WBF: {wbsFileInfo.WebBlobFileID}] to web BLOB server.",
				null,
				TraceEventType.Information,
				LogEntryType.Info);
			// If the upload throws, the exception propagates and the completion entry is not
			// logged.
			_wbsAPI.Upload(wbsFileInfo, bytes, args.UserID);
			WBSHelpers.Log(
				$"Save for file {wbsFileInfo.FileName} completed.",
				null,
				TraceEventType.Information,
				LogEntryType.Info);

			return wbsFileInfo;
		}

		/// <summary>
		/// Downloads a file from BLOB server
		/// </summary>
		internal byte[] Download(BlobFileArgs args)
		{
			// A null args or FileInfo counts as missing info and returns null.
			if (string.IsNullOrEmpty(args?.FileInfo?.FileName) || string.IsNullOrEmpty(args?.FileInfo?.Token))
			{
				WBSHelpers.Log(
					$"Unable to load file from blob server.  Required info not provided.   " +
					$"FileName={(string.IsNullOrEmpty(args?.FileInfo?.FileName) ? "<NULL>" : args?.FileInfo?.FileName)}   " +
					$"Token={(string.IsNullOrEmpty(args?.FileInfo?.Token) ? "<NULL>" : "<NOT NULL>")}",
					null,
					TraceEventType.Information,
					LogEntryType.Info);
				return null;
			}

			WBSHelpers.Log(
				$"Loading file {args.FileInfo.FileName} [WBF: {args.FileInfo.WebBlobFileID}] from web BLOB server.",
				null,
				TraceEventType.Information,
				LogEntryType.Info);
			byte[] results = _wbsAPI.Download(args.FileInfo, args.UserID);
			WBSHelpers.Log(
				$"Load for file {args.FileInfo.FileName} completed.",
				null,
				TraceEventType.Information,
				LogEntryType.Info);

			return results;
		}

		/// <summary>
		/// Gets the information needed to save a file
		/// </summary>
		internal BlobFile GetInfoForFileSave(NewBlobFileArgs args)
		{
			return _newFileCommand.GetWBSInfoForNewFileSave(args).FileInfo;
		}


		/// <summary>
		/// Gets the webBLOB Module Name used for all webBLOB Projects / Files
		/// </summary>
		internal static string ICUModuleName
		{
			get { return ICU_MODULE; }
		}
	}
}
