/*
 * Serializable enum of EPS modes whose values count from zero in declaration order.
 */
using System;

namespace DorroRio.Printing.Deployment.Configuration.EpicPrintService
{
    [Serializable]
    public enum EpsMode
    {
        Standalone,
        BCA,
        Attached,
        EventManager,
    }
}
