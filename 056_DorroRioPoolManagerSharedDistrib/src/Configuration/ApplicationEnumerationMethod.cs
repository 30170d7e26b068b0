using System.ComponentModel;

namespace DorroRio.PoolManager.Shared.Distributed.Configuration
{
    public enum ApplicationEnumerationMethod
    {
        /// <summary>
        /// The Description text is what users see; the numeric values start at 1, so 0 is not a
        /// valid method.
        /// </summary>
        [Description("StoreBrowse (Local)")]
        StoreBrowseLocal = 1,

        [Description("StoreBrowse (NSG)")]
        StoreBrowseNSG = 2,

        [Description("VMware Horizon Apps")]
        Rdsh = 3,

        // The names other versions of the settings and of the registry writer give the same methods: the number is
        // what the registry and the serialized settings hold, so each name keeps its method's number.
        StoreBrowse = StoreBrowseLocal,
        CitrixReceiverSingleApp = StoreBrowseLocal,
        Netscaler = StoreBrowseNSG,
        CitrixNetscalerGatewaySingleApp = StoreBrowseNSG,
        ThinmanRdshApplication = Rdsh
    }
}
