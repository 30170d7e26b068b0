/*
 * Base for camera web-service clients. The constructor reads the info provider from
 * InitializationArgs and, when one is given, picks HTTPS if its Encryption is HTTPS and HTTP
 * otherwise. Derived classes read the Protocol property to get the matching URL scheme prefix.
 */
using System;
using System.Web;


namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils
{
    public abstract class CameraWebServiceProvider
    {
        /// <summary>
        /// Camera interface for connecting to camera via VAPIX/ONVIF
        /// </summary>
        protected IVapixInfoProvider _infoProvider;

        private Protocol _protocol;

        protected CameraWebServiceProvider(InitializationArgs args)
        {
            _infoProvider = args.InfoProvider;

            if (_infoProvider != null)
            {
                _protocol = (_infoProvider.Encryption == ProtocolEncryption.HTTPS)
                    ? Utils.Protocol.Https
                    : Utils.Protocol.Http;
            }
        }

        protected string Protocol
        {
            get
            {
                // When the constructor got no info provider, _protocol keeps its type's default
                // value; any value other than Http or Https throws here instead of returning a
                // scheme.
                switch (_protocol)
                {
                    case Utils.Protocol.Http:
                        return "http://";

                    case Utils.Protocol.Https:
                        return "https://";

                    case Utils.Protocol.Undefined:
                    default:
                        throw new InvalidOperationException("Protocol not set for service provider");
                }
            }
        }

        public class InitializationArgs
        {
            public IVapixInfoProvider InfoProvider { get; set; }
        }
    }
}
