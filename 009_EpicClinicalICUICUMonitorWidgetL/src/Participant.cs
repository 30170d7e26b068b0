/*
 * Pairs a Uri string with a name, both set by the constructor and changeable later.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public class Participant
    {
        public string Uri
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
        // Constructor
        public Participant(string Uri, string name)
        {
            // The parameter shares the property's name, so this. is needed, or the parameter would
            // assign itself.
            this.Uri = Uri;
            this.Name = name;
        }
    }
}
