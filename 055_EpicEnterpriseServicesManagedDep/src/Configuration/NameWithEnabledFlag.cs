/*
 * Maps an element's text to a trimmed name and its "enabled" attribute to a flag. For example,
 * `<nameWithEnabledFlag enabled="false"> X </nameWithEnabledFlag>` yields Name "X" and Enabled
 * false. Equality ignores the case of the name.
 */
using System;
using System.Xml.Serialization;
using Epic.Release.Data;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    [Serializable]
    [XmlType( "nameWithEnabledFlag" )]
    public class NameWithEnabledFlag
    {
        string _name = string.Empty;

        [XmlText]
        public string Name
        {
            get
            {
                return _name;
            }
            // Trimming here means surrounding whitespace in the XML text never reaches callers.
            // Assigning null throws a NullReferenceException from Trim.
            set
            {
                _name = value.Trim();
            }
        }

        /// <summary>
        /// When the attribute is absent, the entry counts as enabled.
        /// </summary>
        [XmlAttribute( "enabled" )]
        public bool Enabled = true;

        public override bool Equals( object obj )
        {
            var that = obj as NameWithEnabledFlag;
            if( that == null )
            {
                return false;
            }

            return StringComparer.OrdinalIgnoreCase.AreStringsEqual( this.Name, that.Name, true )
                && this.Enabled == that.Enabled;
        }

        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode( EqualityHelper.SafeGetHashCode( StringComparer.OrdinalIgnoreCase, this.Name )
                                                   , this.Enabled.GetHashCode() );
        }
    }
}
