/*
 * States of a workflow dependency: Normal (0), Broken (1), or NoDependency (2).
 */
using System.Windows.Interop;
using System.Windows;
using System.Windows.Controls;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities {
    #region Enums

    public enum WorkflowDependencyState {
        Normal = 0,
        Broken = 1,
        NoDependency = 2
    }
    #endregion
}
