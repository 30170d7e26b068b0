/*
 * Fixed ITestDotNetModel values: minimum version 4.6 and a constant release number.
 */
using System;

namespace Epic.Release.Distributed.Actions.DotNet
{
    public class TestDotNet46Model : ITestDotNetModel
    {
        public Version MinimumVersion => new Version("4.6");

        public int ReleaseNumber => 393295;
    }
}
