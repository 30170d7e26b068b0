using System;
using DesktopClient;
using Xunit;

namespace Proofs.Tests.AuthenticationVB
{
    /// <summary>
    /// 015's AuthenticationVB called late-bound by its ProgID's class, as the VB authentication service (a
    /// stand-in host here) calls it. Devices are created by ProgID through COM, which Mono lacks: creation ends
    /// there and is reported as the bridge reports any device it can't create.
    /// </summary>
    public class AuthenticationVBTests
    {
        [Fact]
        public void ServesItsHostWithoutDevicesItCannotCreate()
        {
            dynamic bridge = Activator.CreateInstance(Type.GetType("DorroRio.Authentication.VBIntegration.AuthenticationVB, DorroRio.Authentication.VBIntegration04", true));
            var log = new VbFileLogger();
            bridge.SetFileLogger(log);
            var host = new AuthenticationService();
            Assert.True((bool)bridge.InternalInitialize(host));

            string error = "";
            bool persistent = false;
            Assert.False((bool)bridge.Initialize("Devices.Badge", "Mode=1|Ward=2", "|", "=", ref error, ref persistent));
            Assert.Equal("Couldn't instantiate ProgID: Devices.Badge", error);
            error = "";
            Scripting.Dictionary needed = null;
            Assert.False((bool)bridge.PrepareAction("Devices.Badge", 0, 0, "", "|", "=", ref needed, ref error));
            Assert.Equal("Couldn't instantiate ProgID: Devices.Badge", error);

            bridge.Cancel("cancelled at the badge reader", "Devices.Badge");   // a device hands its cancel to the host
            Assert.Equal(new[] { "Devices.Badge: cancelled at the badge reader" }, host.Cancelled);
            bridge.StopAction("Devices.Badge");
            Assert.Equal(new[] { "AuthenticationVB.cs SetFileLogger ()", "AuthenticationVB.cs StopAction Start - ProgID: Devices.Badge" }, log.Lines);
        }
    }
}
