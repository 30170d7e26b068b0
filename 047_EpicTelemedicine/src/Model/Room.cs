/*
 * Plain room record without data-contract attributes, holding occupancy, PIN, ID, portal address
 * and extension.
 */
namespace Epic.Telemedicine.Model
{
    public class Room
    {
        public bool IsOccupied { get; set; }

        public string RoomPin { get; set; }

        public int RoomID { get; set; }

        public string PortalAddress { get; set; }

        public string Extension { get; set; }
    }
}
