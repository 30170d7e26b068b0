using System.IO;
using System.Net.Http;
using DorroRio.WebBlob.Client;

namespace Epic.Clinical.ICU.ICUMonitor.Services.WBS
{
    /// <summary>
    /// New API to upload/download to Web Blob Server
    /// </summary>
    internal class WBSAPI : IWBSAPI
    {

        /// <summary>
        /// Upload to web blob server using Core API
        /// </summary>
        /// <param name="fileInfo"> file info containing the token and file name </param>
        /// <param name="bytes"> the actual data is byte array </param>
        /// <param name="userID"> userId in case of intent to set as the file uploader </param>
        public void Upload(BlobFile fileInfo, byte[] bytes, string userID)
        {
            userID = string.IsNullOrEmpty(userID) ? ServiceLayer.Instance.UserID : userID;
            // A new client is created for every call, using the server URL current at that moment.
            WebBlobClientBase client = WebBlobClient.Create(WBSDataManager.Instance.ServerUrl);
            // The token comes pregenerated from the backend and is bound to the ICU module name
            // and this user, so the user must match the one it was issued for.
            BoundAuthorizationToken token = AuthorizationToken.CreatePregenerated(WBSClient.ICUModuleName, fileInfo.Token, userID);
            Stream stream = new MemoryStream(bytes);

            // The synchronous store is used so a timeout surfaces as an exception here instead of
            // being swallowed by the queue.
            client.StoreFileStream(fileInfo.FileName, token, stream, null); // not using the queued version since a timeout exception is underneath and not thrown.
        }

        /// <summary>
        /// Downloads from web blob server 
        /// </summary>
        /// <param name="fileInfo"> file info containing the token and file name </param>
        /// <param name="userID"> userId in case of intent to set as the file uploader </param>
        /// <returns> the downloaded data </returns>
        public byte[] Download(BlobFile fileInfo, string userID)
        {
            userID = string.IsNullOrEmpty(userID) ? ServiceLayer.Instance.UserID : userID;
            WebBlobClientBase client = WebBlobClient.Create(WBSDataManager.Instance.ServerUrl);
            BoundAuthorizationToken token = AuthorizationToken.CreatePregenerated(WBSClient.ICUModuleName, fileInfo.Token, userID);
            // The whole file is read into memory before returning; the synchronous call is used
            // for the same timeout reason as upload.
            return client.GetFileStream(fileInfo.FileName, token, null).ToArray(); // not using the queued version since a timeout exception is underneath and not thrown.
        }
    }
}
