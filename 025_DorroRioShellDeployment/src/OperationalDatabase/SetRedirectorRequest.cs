using System;
using System.Runtime.Serialization;
using static System.StringComparer;

namespace DorroRio.Shell.Deployment.OperationalDatabase
{
    /// <summary>
    /// Object contained in requests to the Set Redirector HS Web Api
    /// </summary>
    [Serializable]
    [DataContract]
    public class SetRedirectorRequest
    {
        /// <summary>
        /// URL to set
        /// </summary>
        [DataMember]
// ReSharper disable once UnusedAutoPropertyAccessor.Global
        public string Url { get; set; }

        ///<summary>Implements the Equality Contract for SetRedirectorRequest.</summary>
        ///<param name="obj">The System.Object to compare to this instance.</param>
        ///<returns>True if obj is a SetRedirectorRequest equal to this instance, or false otherwise.</returns>
        public override bool Equals(object obj)
        {
            // The exact type must match, so a subclass instance never equals a base instance. Url
            // is compared ordinally, so "A" and "a" differ.
            return obj is SetRedirectorRequest that
                && that.GetType() == GetType()
                && Ordinal.Equals(that.Url, Url);
        }

        ///<summary>Gets the hash code for SetRedirectorRequest.</summary>
        ///<returns>The hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // Hashes with the same ordinal comparer as Equals, so equal requests get equal hash
            // codes.
            return Epic.Release.Data.EqualityHelper.CompositeHashCode(
                Ordinal.GetHashCode(Url)
            );
        }
    }
}
