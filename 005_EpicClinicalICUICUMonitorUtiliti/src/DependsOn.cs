/*
 * Attribute that stores the string names given to its constructor as a dependency list.
 */
using System;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    public class DependsOn : Attribute
    {
        public string[] Dependencies;

        public DependsOn(params string[] dependencies)
        {
            Dependencies = dependencies;
        }
    }
}
