using System;
using System.IO;
using System.Linq;
using Epic.Release.Versioning;
using Xunit;

namespace Proofs.Tests.EpicReleaseVersioning
{
    public class VersioningTests
    {
        [Fact]
        public void MajorVersions_ParseFolderNamesCompareAndDisplay()
        {
            Assert.Equal(MajorVersion.EpicMay2022, VersionHelper.GetMajorVersion(new Version(102, 3, 7)));
            Assert.Equal(MajorVersion.None, VersionHelper.GetMajorVersion(80));
            Assert.Equal("10.2", MajorVersion.EpicMay2022.GetMajorFolderVersion());
            Assert.True(VersionHelper.TryGetFromMajorFolderVersion("10.2", out MajorVersion parsed));
            Assert.Equal(MajorVersion.EpicMay2022, parsed);
            Assert.False(VersionHelper.TryGetFromMajorFolderVersion("8.0", out _));
            Assert.Equal(MajorVersion.EpicNovember2022, MajorVersion.EpicMay2022.GetNext());
            Assert.True(MajorVersion.EpicMay2022.IsGreaterThan(MajorVersion.EpicFebruary2022));
            Assert.Equal("10.2 (May 2022)", VersionHelper.GetMajorVersionDisplayString(MajorVersion.EpicMay2022));
            Assert.True(new MajorVersionRange(MajorVersion.Epic2017, MajorVersion.EpicMay2021).Contains(MajorVersion.EpicNovember2019));
            Assert.False(new MajorVersionRange(MajorVersion.Epic2017, MajorVersion.EpicMay2021).Contains(MajorVersion.EpicAugust2021));
        }

        [Fact]
        public void PackageUpgrade_RefusesRemovedUpdatesUnlessIntendedAndAlwaysRefusesDowngrade()
        {
            var fix = new Update("E1000001", new Version(102, 1));
            var installed = new PackageVersion(new Version(102, 1, 0), new[] { fix });
            var next = new PackageVersion(new Version(102, 1, 5), new[] { new Update("E1000002", new Version(102, 1)) });

            Assert.False(PackageVersion.CanUpgradeDirectly(installed, next, out var added, out var removed));
            Assert.True(added.ContainsUpdateWithName("E1000002"));
            Assert.True(removed.ContainsUpdateWithName("E1000001"));
            Assert.True(PackageVersion.CanUpgrade(installed, next, new[] { "E1000001" }, false, out _, out _));
            Assert.False(PackageVersion.CanUpgrade(next, new PackageVersion(new Version(102, 0, 9)), null, true, out _, out _));
        }

        [Fact]
        public void Updates_NamesAreValidatedAndCollectionsCompareByContent()
        {
            Assert.True(Update.IsUpdateIdValid("c1234567-MyProduct"));
            Assert.False(Update.IsUpdateIdValid("X123"));
            Assert.Throws<ArgumentException>(() => new Update("C1234567-One", "Other", new Version(102, 1), "en-US"));
            Assert.Throws<ArgumentOutOfRangeException>(() => new Update("C1234567", new Version(102, 1, 2)));

            var a = new UpdateCollection(new[] { new Update("E1000001", new Version(102, 1)), new Update("C2000002", new Version(102, 1)) });
            var b = new UpdateCollection(new[] { new Update("c2000002", new Version(102, 1)), new Update("E1000001", new Version(102, 1)) });
            Assert.True(a == b);
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            Assert.False(a == new UpdateCollection(new[] { new Update("E1000001", new Version(102, 1)) }));
        }

        [Fact]
        public void ReleaseAuthorizations_CompareXpgIdsOnlyWhenBothAreSet()
        {
            var comparer = ReleaseAuthorizationIdEqualityComparer.Default;
            Assert.True(comparer.Equals(new ReleaseAuthorizationIdentifiers { DisplayId = 7 }, new ReleaseAuthorizationIdentifiers { DisplayId = 7, XpgId = 12 }));
            Assert.False(comparer.Equals(new ReleaseAuthorizationIdentifiers { DisplayId = 7, XpgId = 1 }, new ReleaseAuthorizationIdentifiers { DisplayId = 7, XpgId = 2 }));
            Assert.False(comparer.Equals(null, new ReleaseAuthorizationIdentifiers()));
            Assert.Single(new[] { new ReleaseAuthorizationIdentifiers { DisplayId = 5, XpgId = 100 }, new ReleaseAuthorizationIdentifiers { DisplayId = 5 } }.Distinct(comparer));
            Assert.True(XpgStatus.Rejected.IsXpgStatusVoided());
            Assert.False(XpgStatus.Complete.IsXpgStatusVoided());
        }

        [Fact]
        public void VersionedFolder_IsTheHighestNotAboveTheMaximum()
        {
            string dir = Path.Combine(Path.GetTempPath(), "proofs-046-" + Guid.NewGuid().ToString("N"));
            foreach (string name in new[] { "v101", "v102.1.3", "v102.2", "v103.1", "notaversion" })
            {
                Directory.CreateDirectory(Path.Combine(dir, name));
            }

            var found = new VersionedFolderNameRetriever(dir, new MinimalPackageVersion(new Version(102, 2, 0))).Run();

            Assert.Equal("v102.2", found.Name);
            Assert.Throws<DirectoryNotFoundException>(() => new VersionedFolderNameRetriever(Path.Combine(dir, "missing"), new MinimalPackageVersion(new Version(102, 2, 0))).Run());
        }
    }
}
