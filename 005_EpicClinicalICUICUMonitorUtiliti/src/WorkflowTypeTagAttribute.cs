/*
 * An attribute listing WorkflowType values. Each constructor argument is cast to WorkflowType and
 * added in the order given, duplicates included.
 */
using System;
using System.Collections.Generic;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    public class WorkflowTypeTagAttribute : Attribute
    {
        public List<WorkflowType> types;

        public WorkflowTypeTagAttribute(params object[] types)
        {
            this.types = new List<WorkflowType>();
            foreach (object o in types)
            {
                this.types.Add((WorkflowType)o);
            }
        }
    }
}
