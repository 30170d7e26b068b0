/*
 * Declares merge behaviors and a comparable contract with Sort and an object-taking Merge
 * returning bool.
 */
using System;
namespace Epic.Clinical.ICU
{
    public enum MergeBehaviorType
    {
        /// <summary>
        /// Lower DB wins
        /// </summary>
        Default = 0,
        NeverOverride = 1
    }

    public interface IMerge : IComparable
    {
        void Sort();
        bool Merge(object o);
    }
}
