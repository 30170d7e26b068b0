/*
 * Turns a curve choice into a key-exchange object: NIST384 yields a new ECDiffieHellman, the
 * parameterless overload defaults to NIST384, and any other value throws NotImplementedException.
 */
using System;

namespace DorroRio.Security.KeyExchange
{
    /// <summary>
    /// Optional configurations and default configurations
    /// </summary>
    public enum ECDHCurve
    {
        NIST384
    }

    public static class ECDiffieHellmanFactory
    {
        public static IEECDiffieHellman GetKeyObj(ECDHCurve type)
        {
            switch (type)
            {
                case ECDHCurve.NIST384:
                    return new ECDiffieHellman();
                default:
                    break;
            }

            // Reached by any integer cast to ECDHCurve that has no case above.
            throw new NotImplementedException();
        }

        public static IEECDiffieHellman GetKeyObj()
        {
            return GetKeyObj(ECDHCurve.NIST384);
        }
    }
}
