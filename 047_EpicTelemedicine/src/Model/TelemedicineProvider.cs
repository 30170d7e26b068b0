/*
 * Serializable provider record with ID, name, numeric type, photo and web page URLs, and a
 * blob-photo flag; it can be created empty or copied from another provider.
 */
using System.Runtime.Serialization;

namespace Epic.Telemedicine.Model
{
    [DataContract]
    public class TelemedicineProvider
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int Type { get; set; }

        [DataMember]
        public string PhotoUrl { get; set; }

        [DataMember]
        public string WebPageUrl { get; set; }

        [DataMember]
        public bool HasPhotoOnBlob { get; set; }

        /// <summary>
        /// Constructor expects a non-null object
        /// </summary>
        public TelemedicineProvider(TelemedicineProvider provider)
        {
            // Copies all six properties one by one, so later changes to the copy's setters leave
            // the source unchanged. A null argument throws a NullReferenceException on this first
            // read.
            Id = provider.Id;
            Name = provider.Name;
            Type = provider.Type;
            PhotoUrl = provider.PhotoUrl;
            WebPageUrl = provider.WebPageUrl;
            HasPhotoOnBlob = provider.HasPhotoOnBlob;
        }

        public TelemedicineProvider()
        {
        }
    }
}
