using System;

namespace DorroRio.Communication.Interop
{
    public sealed partial class EcfCommServer
    {
        /// <summary>
        /// BulkRPC and SecureBulkRPC: the data holds the entry point and then its arguments, separated by the field
        /// delimiter; a secure call goes to the server encrypted. A failure leaves the result empty and its details
        /// in errorDesc.
        /// </summary>
        private bool BulkRPCPrivate(ref string data, ref string result, ref string errorDesc, bool secure)
        {
            if (DBServerActive == false)
            {
                SetError("The connection is not active.", "", ConnectionErrorCode.NotConnected);
                errorDesc = _errorString;
                result = "";
                return false;
            }

            try
            {
                string[] pieces = data.Split(_fieldDelimiter);
                string[] arguments = new string[pieces.Length - 1];
                Array.Copy(pieces, 1, arguments, 0, arguments.Length);
                if (secure)
                    _ecfConnection.BuildSecureBulkRpc(pieces[0], out result, arguments);
                else
                    _ecfConnection.BuildBulkRpc(pieces[0], out result, arguments);
                ClearError();
                return true;
            }
            catch (Exception ex)
            {
                errorDesc = HandleError(ex);
                result = "";
                return false;
            }
        }
    }
}
