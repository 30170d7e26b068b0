using System;
using System.Collections;
using System.Collections.Generic;
using System.Management.Automation;

namespace Epic.Release.Remoting
{
    /// <summary>
    /// Binds a parameter from objects that may have crossed a remoting boundary and so arrive as
    /// property bags: each incoming object is rebuilt by RehydrateOne. A collection gives an array
    /// of rebuilt items; null stays null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public abstract class RehydrateAttribute : ArgumentTransformationAttribute
    {
        public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
        {
            if (inputData == null)
            {
                return null;
            }

            PSObject input = PSObject.AsPSObject(inputData);
            if ((input.BaseObject is IEnumerable) && !(input.BaseObject is string) && !(input.BaseObject is IDictionary))
            {
                List<object> items = new List<object>();
                foreach (PSObject item in RehydrationHelper.EnumeratePSObject(input))
                {
                    items.Add(item == null ? null : RehydrateOne(engineIntrinsics, item));
                }

                return items.ToArray();
            }

            return RehydrateOne(engineIntrinsics, input);
        }

        protected abstract object RehydrateOne(EngineIntrinsics engineIntrinsics, PSObject item);
    }
}
