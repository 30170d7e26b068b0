/*
 * Carries a base name, a millisecond timeout and access rules to add, with the rule type generic
 * and limited to reference types.
 */
using System.Collections.Generic;

namespace Epic.Release.Threading.Global {

    public interface IGlobalSynchronizerInput<TAccessRule> where TAccessRule : class {
        string BaseName { get; }
        int TimeoutMilliseconds { get; }
        IReadOnlyList<TAccessRule> AddAccessRules { get; }
    }

}
