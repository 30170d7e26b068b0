/*
 * Fixed ITestDotNetModel values: minimum version 4.5 and a constant release number.
 */
using System;

namespace Epic.Release.Distributed.Actions.DotNet
{
    public class TestDotNet45Model : ITestDotNetModel
    {
        public Version MinimumVersion => new Version("4.5");

        public int ReleaseNumber => 378389;
    }
}
