namespace DorroRio.UnitTestHelper
{
    using System;
    using System.Linq;

    /// <summary>
    /// Tells whether the process is running unit tests: a test framework's assembly is loaded.
    /// </summary>
    public sealed class UnitTestDetector
    {
        private static readonly string[] TestFrameworkPrefixes =
        {
            "xunit", "nunit.framework", "Microsoft.VisualStudio.QualityTools.UnitTestFramework", "Microsoft.VisualStudio.TestPlatform.TestFramework",
        };

        private static readonly Lazy<bool> s_isUnitTesting = new Lazy<bool>(() =>
            AppDomain.CurrentDomain.GetAssemblies().Any(a =>
            {
                var name = a.GetName().Name;
                return TestFrameworkPrefixes.Any(p => name.StartsWith(p, StringComparison.OrdinalIgnoreCase));
            }));

        public bool IsUnitTesting => s_isUnitTesting.Value;
    }
}
