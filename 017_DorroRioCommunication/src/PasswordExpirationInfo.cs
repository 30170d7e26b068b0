using System.ComponentModel;
using System.Runtime.Serialization;
using DorroRio.Attributes.TypingsGeneration;

namespace DorroRio.Communication
{
    /// <summary>
    /// Container for info about the current expiration status of a password. 
    /// </summary>   
    [DataContract]
    public sealed class PasswordExpirationInfo
    {
        /// <summary>
        /// DataContract deserialization skips this constructor; members are then read
        /// alphabetically, so the stored flags come after DaysToExpiration and their values win.
        /// </summary>
        public PasswordExpirationInfo(int expire)
        {
            // 0 sets IsCurrentlyExpired; 5 sets IsAboutToExpire; any negative value sets neither.
            DaysToExpiration = expire;
            IsCurrentlyExpired = DaysToExpiration == 0;
            IsAboutToExpire = DaysToExpiration > 0;
        }

        /// <summary>
        /// TRUE if the password is currently expired
        /// </summary>
        [DataMember]
        public bool IsCurrentlyExpired { get; set; }

        /// <summary>
        /// TRUE if the password is about to expire.
        /// </summary>
        [DataMember]
        public bool IsAboutToExpire { get; set; }

        private int _daysToExpiration;

        /// <summary>
        /// The number of days until the password will expire. 
        /// </summary>
        [DataMember]
        public int DaysToExpiration
        {
            get
            {
                return _daysToExpiration;
            }

            // Recomputes both flags on every assignment, overwriting any set earlier.
            set
            {
                _daysToExpiration = value;

                IsCurrentlyExpired = DaysToExpiration == 0;
                IsAboutToExpire = DaysToExpiration > 0;
            }
        }
    }
}
