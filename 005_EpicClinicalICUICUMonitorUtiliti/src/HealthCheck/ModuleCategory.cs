namespace Epic.Clinical.ICU.ICUMonitor.Utilities.HealthCheck {
    public enum ModuleCategory {
      //  No Category for an unspecified situation
        Undefined = 0,
        
        /// <summary>
        /// Only a failing core requirement affects the clinical system as a whole.
        /// </summary>
        CoreRequirement = 1, // Module must be valid for working ECF and EpicMonitor
        /// <summary>
        /// A failure here disables only the features that depend on the module.
        /// </summary>
        ConditionalRequirement = 2, // Module must be valid for particular features, but not for the clinical system generally
        OptionalRequirement = 3 // Module should help diagnose optional features
    }
}
