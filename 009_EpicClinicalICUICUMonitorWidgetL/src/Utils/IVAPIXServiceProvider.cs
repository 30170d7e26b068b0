using System.Collections.Generic;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils
{
    /// <summary>
    /// Provides access to messages issued via a VAPIX service provider
    /// </summary>
    public interface IVAPIXServiceProvider
    {
        /// <summary>
        /// Builds the URL from the command type, paramters etc.
        /// in parameters is a set of string name value pairs and the respecive value that needs to be concatenated to the command type
        /// </summary>
        /// <param name="commandType"></param>
        /// <param name="parameters">The set of command parameters</param>
        /// <returns></returns>
        string SendCommand(VAPIX_COMMAND commandType, List<VAPIXCommandParameter> parameters = null,bool async = true);
    }
}
