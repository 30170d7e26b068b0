namespace Epic.Telemedicine.Model
{
    /// <summary>
    /// Room and Member can each be null independently, so check both before reading their fields.
    /// </summary>
    public class Vendor
    {
        public string ID { get; set; }

        /// <summary>
        /// Provider's room. Can be null if room does not exist. (For Vidyo, rooms are given to providers who connect)
        /// </summary>
        public Room Room { get; set; }

        /// <summary>
        /// Provider's member account. Can be null if no account exists (Login account)
        /// </summary>
        public Member Member { get; set; }
    }
}
