/*
 * Serializable flags and instance list that decide which validations are produced.
 */
using System;
using System.Collections.Generic;

namespace Epic.Reporting.Analytical.SlicerDicer.Distributed
{
    [Serializable]
    public class SlicerDicerValidationSettings
    {
        public bool HasHealthPage { get; set; }

        public bool HasComprehensiveHealthPage { get; set; }

        public bool IsActiveVersion { get; set; }

        /// <summary>
        /// Null selects HTTPS with fallback to HTTP; only false selects plain HTTP.
        /// </summary>
        public bool? UseHttps { get; set; }

        public IEnumerable<SlicerDicerInstance> Instances { get; set; }
    }
}
