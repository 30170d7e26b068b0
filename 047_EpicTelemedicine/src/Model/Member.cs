/*
 * Plain account record with ID, login, online flag and extension; it has no data-contract
 * attributes.
 */
namespace Epic.Telemedicine.Model
{
    public class Member
    {
        public int MemberID { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public bool IsOnline { get; set; }

        public string Extension { get; set; }
    }
}
