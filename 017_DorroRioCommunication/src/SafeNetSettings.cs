using System;
using System.Runtime.Serialization;

// ReSharper disable once CheckNamespace
namespace DorroRio.Communication
{
    [DataContract]
    public class SafeNetSettings
    {
        /// <summary>
        /// Indicates whether the SafeNet server is required to be used to login at the site.
        /// </summary>
        [DataMember]
        public bool IsSafeNetRequired { get; set; }

        /// <summary>
        /// Indicates whether the user is a ProdSup employee, an after hours Epic employee, or an Epic employee who should use their system login.
        /// </summary>
        [DataMember]
        public EpicEmployeeStatus EpicEmployeeStatus { get; set; }

        /// <summary>
        /// Indicates what to use as a System Login for sent to Epic Track. Should be filled with the users login initials before login request is sent to the server.
        /// </summary>
        [DataMember]
        public string SystemLoginForTrack { get; set; }

        /// <summary>
        /// Returns the value to send with InitialResponse to the server in the FILLLOGIN message
        /// </summary>
        public string AuthVal(string twoFactorCode, string initialResponse)
        {
            // After-hours status needs an employee id, so this overload refuses it; such users
            // must go through the three-argument overload.
            if(EpicEmployeeStatus == EpicEmployeeStatus.AfterHoursEpicEmployee)
            {
                throw new Exception("The user is listed as an after-hours employee, but no employee ID was passed in to the function");
            }
            // Four fields joined by character 0x10, in the order code, status, login, initial
            // response. The status is sent as the enum's integer value, so renumbering
            // EpicEmployeeStatus changes what is sent. A null argument adds no text, but its
            // separator stays in place.
            return twoFactorCode + '\x10' + ((int) EpicEmployeeStatus) + '\x10' + SystemLoginForTrack + '\x10' + initialResponse;
        }

        /// <summary>
        /// Returns the value to send with InitialResponse to the server in the FILLLOGIN message
        /// </summary>
        public string AuthVal(string employeeId, string twoFactorCode, string initialResponse)
        {
            // Same layout, with employeeId in the third field instead of SystemLoginForTrack.
            return twoFactorCode + '\x10' + ((int) EpicEmployeeStatus) + '\x10' + employeeId + '\x10' + initialResponse;
        }
    }
}
