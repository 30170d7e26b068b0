using System;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// Class to represent an Epic Chronicles Server Instance.
    /// </summary>
    [Serializable]
    public class ChroniclesConfig
    {
        /// <summary>
        /// Instance Id of the Chronicles instance for registration
        /// </summary>
        public long InstanceId { get; set; }

        /// <summary>
        /// Compares for value equality.
        /// </summary>
        /// <param name="obj">The right hand side of the equality operator.</param>
        /// <returns><c>true</c> if the Instance Id is the same.</returns>
        public override bool Equals(object obj)
        {
            // Only InstanceId takes part. Because the cast uses "as", a derived config with the
            // same id also compares equal.
            var otherConfig = obj as ChroniclesConfig;
            if (otherConfig == null)
            {
                return false;
            }

            return InstanceId == otherConfig.InstanceId;
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for the current <see cref="T:System.Object" />.</returns>
        public override int GetHashCode()
        {
            // The hash uses the same single field as Equals.
            return InstanceId.GetHashCode();
        }
    }
}
