using System;
using System.Runtime.InteropServices;
using DorroRio.Security.KeyExchange;
using Xunit;

namespace Proofs.Tests.DorroRioSecurityKeyExchange
{
    public class KeyExchangeTests
    {
        [Fact]
        public void TwoKeyObjects_AgreeOnOneSecret_WhereCngExists()
        {
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                // Mono has no ECDiffieHellmanCng: the key object cannot load, which the connection turns into its fallback key.
                Assert.Throws<TypeLoadException>(() => ECDiffieHellmanFactory.GetKeyObj());
                return;
            }

            IEECDiffieHellman client = ECDiffieHellmanFactory.GetKeyObj(), server = ECDiffieHellmanFactory.GetKeyObj();
            Assert.Equal(0x04, Convert.FromBase64String(client.PublicKey)[0]);
            Assert.Equal(client.GetSecretKey(server.PublicKey), server.GetSecretKey(client.PublicKey));
        }
    }
}
