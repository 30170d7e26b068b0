/*
 * Converts PowerShell input into RegistrySetting objects during parameter binding. A single object
 * becomes one setting and an enumerable becomes an array, with each element read through its Hive,
 * View, KeyPath, Name and Data properties. Any failure returns the input unchanged, leaving
 * PowerShell's normal binding to accept or reject it.
 */
using Epic.EnterpriseServices.DeploymentUtilities;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management.Automation;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    /// <summary>
    /// Transforms a PSObject into a RegistrySetting.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RegistrySettingTransformationAttribute : ArgumentTransformationAttribute
    {
        /// <summary>
        /// Returns a <see cref="RegistrySetting"/> from a <see cref="PSObject"/>.
        /// </summary>
        public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
        {
            try
            {
                return AttemptTransform(inputData);
            }
            catch (Exception)
            {
                return inputData;
            }
        }

        private object AttemptTransform(object input)
        {
            PSObject psObject = PSObject.AsPSObject(input);
            // Any IEnumerable base object, such as an object array, takes the array path; every
            // element must then be a PSObject, otherwise the cast throws and Transform returns the
            // original input.
            if (psObject.BaseObject is IEnumerable psBaseObject)
            {
                return TransformArray(psBaseObject);
            }

            return TransformSingle(psObject);
        }

        private RegistrySetting[] TransformArray(IEnumerable psBaseObject)
        {
            var returnedValues = new List<RegistrySetting>();

            foreach (var item in psBaseObject)
            {
                var psItem = (PSObject)item;
                returnedValues.Add(TransformSingle(psItem));
            }

            return returnedValues.ToArray();
        }

        private RegistrySetting TransformSingle(PSObject psItem)
        {
            // Enum.Parse here is case-sensitive, so Hive "LocalMachine" maps to
            // RegistryHive.LocalMachine while "localmachine" throws; a missing property makes
            // Properties[...] null, the member access throws, and Transform falls back to the raw
            // input.
            var hive = (RegistryHive)Enum.Parse(typeof(RegistryHive),
                psItem.Properties["Hive"].Value.ToString());
            var view = (RegistryView)Enum.Parse(typeof(RegistryView),
                psItem.Properties["View"].Value.ToString());
            var keyPath = (string)psItem.Properties["KeyPath"].Value;
            var locator = new RegistryKeyLocator(hive, view, keyPath);

            var name = (string)psItem.Properties["Name"].Value;
            var data = psItem.Properties["Data"].Value;

            // A null Data selects the constructor without a data argument.
            if (data == null)
            {
                return new RegistrySetting(locator, name);
            }

            return new RegistrySetting(locator, name, data);
        }
    }
}
