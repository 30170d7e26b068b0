namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// Class containing specification as to the type of photo to display and how to display it.
    /// </summary>
    public class PAFPatientPhotoSpecification
    {
        /// <summary>
        /// Constructor of a patient photo specification
        /// </summary>
        /// <param name="file">The file containing the photo</param>
        /// <param name="path">The path to display the photo from</param>
        public PAFPatientPhotoSpecification(BlobFile @file, string path)
        {
            // @file is just the parameter name file, written with the verbatim marker.
            File = @file;
            Path = path;
        }

        /// <summary>
        /// The file containing the photo
        /// </summary>
        public BlobFile File { get; private set; }
        
        /// <summary>
        /// The path to display the photo from.
        /// </summary>
        public string Path { get; private set; }
    }
}
