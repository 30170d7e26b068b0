using System;
using System.Collections.Generic;
using System.Net;
using Epic.Clinical.ICU;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils;
using Xunit;

namespace Proofs.Tests.ICUVideoControls
{
    public class VAPIXServiceProviderTests
    {
        private class Camera : IVapixInfoProvider
        {
            public int Encryption => 0;
            public NetworkCredential NetCred => new NetworkCredential("viewer", "p@ss?1");
            public string CameraNumber => "";
            public string IpAddress => "10.0.0.5";
            public int PingTimeout => 1000;
            public string MediaURL => "rtsp://10.0.0.5/axis-media/media.amp";
        }

        [Fact]
        public void VideoSourceUrl_WithPasswordHoldingUrlCharacters_PointsAtTheCamera()
        {
            var provider = new VAPIXServiceProvider(new VAPIXServiceProvider.VAPIXInitializationArgs { InfoProvider = new Camera() });
            try
            {
                string url = provider.GetVideoSourceURL(true, new List<VAPIXCommandParameter>
                {
                    new VAPIXCommandParameter { Parameter = VAPIX_COMMAND_DYNAMIC_PARAMETER.RESOLUTION, ParameterValue = "640x480" }
                });

                var uri = new Uri(url);
                Assert.Equal("10.0.0.5", uri.Host);
                Assert.Equal("p@ss?1", Uri.UnescapeDataString(uri.UserInfo.Split(':')[1]));
                Assert.Equal("?resolution=640x480", uri.Query);
            }
            finally
            {
                provider.Dispose();
            }
        }
    }
}
