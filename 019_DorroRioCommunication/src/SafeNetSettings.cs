using System;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// SafeNet settings
    /// </summary>
    [DataContract]
    public class SafeNetSettings
    {
        /// <summary>
        /// Is safenet required to login
        /// </summary>
        [DataMember]
        public bool IsSafeNetRequired { get; set; }

        /// <summary>
        /// Is the user identified as an EpicEmployee
        /// </summary>
        [DataMember]
        public EpicEmployeeStatus EpicEmployeeStatus { get; set; }

        /// <summary>
        /// Should only be exposed on frontend if IsSafenetRequired otherwise, it is not necessary and not used 
        /// </summary>
        [DataMember]
        public string SystemLoginForTrack { get; set; }

        /// <summary>
        /// Builds the value passed to AUTHVAL on the server to translate the response code 
        /// </summary>
        /// <param name="twoFactorCode">Response from initial authentication</param>
        /// <param name="initialResponse">Response from initial authentication</param>
        /// <returns>The delimited value to pass to AUTHVAL.</returns>
        public string AuthVal(string twoFactorCode, string initialResponse)
        {
            // The after-hours status needs an employee ID, which only the three-argument overload
            // takes.
            if(this.EpicEmployeeStatus == EpicEmployeeStatus.AfterHoursEpicEmployee)
            {
                throw new Exception("The user is listed as an after-hours employee, but no employee ID was passed in to the function");
            }

            // Four values joined by control character 16, in order: code, status number, system
            // login, initial response. A null part becomes empty but keeps its position, e.g.
            // "123", status 1, login "X", response "R" gives 123, 1, X, R separated by that
            // character.
            return twoFactorCode + "\u0010" + ((int)EpicEmployeeStatus).ToString() + 
                "\u0010" + SystemLoginForTrack + "\u0010" + initialResponse;
        }

        /// <summary>
        /// Builds the value passed to AUTHVAL on the server to translate the response code for after hours Epic employees
        /// </summary>
        /// <param name="employeeId">Employee ID.</param>
        /// <param name="twoFactorCode">Response from initial authentication</param>
        /// <param name="initialResponse">Response from initial authentication</param>
        /// <returns>The delimited value to pass to AUTHVAL.</returns>
        public string AuthVal(string employeeId, string twoFactorCode, string initialResponse)
        {
            // Same layout, with the employee ID in the third slot instead of SystemLoginForTrack;
            // any status is accepted here.
            return twoFactorCode + "\u0010" + ((int)EpicEmployeeStatus).ToString() + 
                "\u0010" + employeeId + "\u0010" + initialResponse;
        }
    }
}
