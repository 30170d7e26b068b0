using System;
using System.Windows;

namespace Epic.Clinical.ICU.ICUMonitor.Services.WBS
{
    /// <summary>
    /// New implementation for the native communication path
    /// </summary>
    internal class NewBlobFileCommand : INewBlobFileCommand
    {
        /// <summary>
        /// This command fetches the token and the updated file name for saving the file on web blob server
        /// </summary>
        /// <param name="args"> Arguments containing type, prefix, extension and user ID </param>
        public BlobFileArgs GetWBSInfoForNewFileSave(NewBlobFileArgs args)
        {   
            // The request is built empty and cast with as, so it is null if the command returns
            // another type; the fields below are then set on it.
            GetWBSSaveInfoRequest request = ServiceLayer.Instance.BuildCommandRequest("GetWBSSaveInfo", "", null, null) as GetWBSSaveInfoRequest;

            // BlobType is sent as the enum's integer value in text, not its name.
            request.BlobType = ((int)args.Type).ToString();
            request.FileExtension = args.Extension.ToString();
            request.FileNamePrefix = args.FilePrefix;

            GetWBSSaveInfoResponse response = ServiceLayer.Instance.ExecuteCommand(new ServiceExecutionArgs()
            {
                RequestObject = request,
                Identifier = "GetWBSSaveInfo",
                MaintainServiceObject = false
            }) as GetWBSSaveInfoResponse;
            

            // An empty or null user ID on the arguments falls back to the signed-in service layer
            // user.
            return new BlobFileArgs()
            {
                UserID = string.IsNullOrEmpty(args.UserID) ? ServiceLayer.Instance.UserID : args.UserID,
                FileInfo = new BlobFile()
                {
                    Token = response.Token,
                    WebBlobFileID = response.WebBlobFileID,
                    FileName = response.FileName
                }
            };
        }
    }
}
