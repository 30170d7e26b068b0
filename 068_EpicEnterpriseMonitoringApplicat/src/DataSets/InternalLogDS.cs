namespace Epic.EnterpriseMonitoring.ApplicationData
{
    using System;
    using System.Linq;

    public partial class InternalLogDS
    {
        public partial class LogRow
        {
            public AttributeValueRow GetAttributeValueRow(int attrID)
            {
                return this.GetAttributeValueRows().FirstOrDefault(v => v.AttrID == attrID);
            }

            /// <summary>The record's values as shown with an alert: "attribute: value", a value a line.</summary>
            public string GetQualifierValues(LogTypeDS logTypes)
            {
                return string.Join(Environment.NewLine, this.GetAttributeValueRows().Select(v =>
                {
                    var attribute = logTypes.Attribute.FindByID(v.AttrID);
                    var name = attribute == null ? v.AttrID.ToString() : (attribute.IsDisplayNameNull() ? attribute.Name : attribute.DisplayName);
                    return name + ": " + v.ValueForDisplay;
                }));
            }
        }

        public partial class AttributeValueRow
        {
            /// <summary>The failure met while this value was evaluated, kept for the caller to report.</summary>
            public Exception RowException { get; set; }

            public string ValueForDisplay => this.IsValueNull() ? "[NULL]" : this.Value;
        }
    }
}
