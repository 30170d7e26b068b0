/*
 * A Description attribute whose text depends on an app setting. Each read of Description looks up
 * SettingName in configuration again and returns DescriptionIfMatch when the value equals
 * TestValue, otherwise DescriptionIfNoMatch.
 */
using System;
using System.ComponentModel;
using System.Configuration;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    public class SettingBasedDescriptionAttribute : DescriptionAttribute
    {
        public string SettingName { get; set; }
        public string TestValue { get; set; }
        public bool CaseSensitive { get; set; }
        public string DescriptionIfMatch { get; set; }
        public string DescriptionIfNoMatch { get; set; }

        public override string Description
        {
            get
            {
                var setting = ConfigurationManager.AppSettings[SettingName];
                // A missing setting falls through to DescriptionIfNoMatch. With CaseSensitive
                // false, its default, the values are compared ignoring case, so True matches true.
                if (setting != null)
                {
                    if (setting.Equals(TestValue, CaseSensitive ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase))
                    {
                        return DescriptionIfMatch;
                    }
                }

                return (DescriptionIfNoMatch);
            }
        }
    }
}
