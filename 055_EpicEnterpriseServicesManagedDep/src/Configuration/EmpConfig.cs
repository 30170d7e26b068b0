using System;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// This is a class that contains EMP account credentials
    /// This class will be serialized to XML
    /// </summary>
    [Serializable]
    public class EmpConfig
    {
        /// <summary>
        /// EMP account's name, that should be used by the runtime.
        /// </summary>
        public string EMPName { get; set; }

        /// <summary>
        /// EMP account's password, that should be used by the runtime.
        /// </summary>
        [Epic.Release.Xml.SensitiveConfigurationData]
        public string EMPPassword { get; set; }

        /// <summary>
        /// Additional per user/EMP account overrides.
        /// </summary>
        public OdbcUserOverride[] Overrides { get; set; }

        /// <summary>
        /// Overriding object equality helper to enforce our custom equality implementation
        /// </summary>
        /// <param name="obj">Object to perf equality comparison with.</param>
        /// <returns>true/false whether they're equals each object's fields is the same.</returns>
        public override bool Equals(object obj)
        {
            // The cast uses as, so a derived type can compare equal to a base EmpConfig. The other
            // config classes check the exact type instead.
            EmpConfig compareObj = obj as EmpConfig;
            if (compareObj == null)
                return false;

            // The name is compared ignoring case, but the password is compared ordinally, so its
            // case matters. The false arguments differ from the true used by the other config
            // classes, and their meaning is defined in EqualityHelper.
            return
                Epic.Release.Data.EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.EMPName, compareObj.EMPName, false) &&
                Epic.Release.Data.EqualityHelper.AreStringsEqual(StringComparer.Ordinal, this.EMPPassword, compareObj.EMPPassword, false) &&
                Epic.Release.Data.EqualityHelper.AreEnumerablesEqual(this.Overrides, compareObj.Overrides, false);
        }

        /// <summary>
        /// Overriding specific hash code function to enforce our custom equality implementation
        /// </summary>
        /// <returns>base hash code</returns>
        public override int GetHashCode()
        {
            return Epic.Release.Data.EqualityHelper.CompositeHashCode(
                Epic.Release.Data.EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.EMPName),
                Epic.Release.Data.EqualityHelper.SafeGetHashCode(StringComparer.Ordinal, this.EMPPassword),
                Epic.Release.Data.EqualityHelper.SafeGetCollectionHashCode(null, this.Overrides));
        }
    }
}
