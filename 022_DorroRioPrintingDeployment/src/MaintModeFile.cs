/*
 * Shape of the token file's JSON, in which the action is stored by its enum name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DorroRio.Printing.Deployment
{
    public class MaintModeFile
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public MaintModeAction Action { get; set; }
    }
}
