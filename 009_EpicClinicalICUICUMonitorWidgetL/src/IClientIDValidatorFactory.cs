/*
 * Contract that takes client ID strings and returns a list after validating them.
 */
using System.Collections.Generic;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public interface IClientIDValidatorFactory
    {
        List<string> ValidateClientIDs(List<string> clientIDsToValidate);
    }
}
