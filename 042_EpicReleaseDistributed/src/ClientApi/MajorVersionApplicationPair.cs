using System;

namespace Epic.Release.Distributed.ClientApi
{
    /// <summary>
    /// An application and the major version of a release of it; two pairs are equal when their applications and the
    /// major parts of their versions are.
    /// </summary>
    internal sealed class MajorVersionApplicationPair : IEquatable<MajorVersionApplicationPair>
    {
        public MajorVersionApplicationPair(Version version, Application application)
        {
            MajorVersion = (version ?? throw new ArgumentNullException(nameof(version))).Major;
            Application = application;
        }

        public int MajorVersion { get; }

        public Application Application { get; }

        public bool Equals(MajorVersionApplicationPair other)
        {
            return other != null && other.MajorVersion == MajorVersion && other.Application == Application;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as MajorVersionApplicationPair);
        }

        public override int GetHashCode()
        {
            return (MajorVersion * 397) ^ (int)Application;
        }
    }
}
