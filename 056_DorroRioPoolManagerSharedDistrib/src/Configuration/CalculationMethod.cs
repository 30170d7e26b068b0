/*
 * Lists calculation methods numbered 0 for None through 3, each with a Description attribute
 * giving its readable name.
 */
using System.ComponentModel;

namespace DorroRio.PoolManager.Shared.Distributed.Configuration
{
    public enum CalculationMethod
    {
        [Description("None")]
        None = 0,
        
        [Description("Warp Drive Compatible")]
        WarpDriveCompatible = 1,
        
        [Description("HMAC")]
        HMAC = 2,
        
        [Description("Detailed HMAC")]
        DetailedHMAC = 3
    }
}
