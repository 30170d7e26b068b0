/*
 * Copies one service-attribute database row into a plain object holding which alert severities
 * count for the attribute, a context match string, a weight and a critical flag, with value
 * equality over all seven fields.
 */
using System;

using static Epic.EnterpriseMonitoring.ApplicationData.ResourceDS;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
    public class ServiceAttribute : IServiceAttribute
    {
        public Int32 AttrID { get; set; }
        public Boolean IncludeRed { get; set; }
        public Boolean IncludeOrange { get; set; }
        public Boolean IncludeYellow { get; set; }
        public String ContextMatch { get; set; }
        public Double Weight { get; set; }
        public Boolean Critical { get; set; }

        /// <summary>
        /// Weight is a double compared exactly, so a tiny difference makes two attributes unequal.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            ServiceAttribute other = obj as ServiceAttribute;
            return other != null &&
                AttrID == other.AttrID &&
                IncludeRed == other.IncludeRed &&
                IncludeOrange == other.IncludeOrange &&
                IncludeYellow == other.IncludeYellow &&
                ContextMatch == other.ContextMatch &&
                Weight == other.Weight &&
                Critical == other.Critical;
        }

        public override Int32 GetHashCode()
        {
            return HashCode.Create(AttrID, IncludeRed, IncludeOrange, IncludeYellow, ContextMatch, Weight, Critical);
        }

        public ServiceAttribute(Service_AttributeRow svcAttr)
        {
            AttrID = svcAttr.AttrID;
            IncludeRed = svcAttr.IncludeRed;
            IncludeOrange = svcAttr.IncludeOrange;
            IncludeYellow = svcAttr.IncludeYellow;
            // IsContextMatchNull is checked first, so a database null becomes a null string rather
            // than being read from the column.
            ContextMatch = svcAttr.IsContextMatchNull() ? null : svcAttr.ContextMatch;
            Weight = svcAttr.Weight;
            Critical = svcAttr.Critical;
        }
    }
}
