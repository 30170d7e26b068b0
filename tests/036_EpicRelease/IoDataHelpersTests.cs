using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Threading.Tasks;
using Epic.Release.ArgumentParsing;
using Epic.Release.Data;
using Epic.Release.IO;
using Epic.Release.Text;
using Epic.Release.Threading.Global;
using Epic.Release.Windows;
using Microsoft.Win32;
using Xunit;

namespace Proofs.Tests.EpicRelease
{
    public class IoDataHelpersTests
    {
        private static string NewFolder() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "proofs-036-" + Guid.NewGuid().ToString("N"))).FullName;

        [Fact]
        public void FileSystemOperations_CombineCopyClearAndPathRules()
        {
            char s = Path.DirectorySeparatorChar;
            Assert.Equal("C:" + s + "a" + s + "b", FileSystemOperations.CombinePath(@"C:\", @"\a\", "", "b"));
            Assert.Equal(@"E:\", FileSystemOperations.FormatAsDrivePath("E:"));
            Assert.True(FileSystemOperations.IsWindowsPathValid(@"\\server\share\dir"));
            Assert.False(FileSystemOperations.IsWindowsPathValid(@"C:\a|b"));
            Assert.False(FileSystemOperations.IsPathLocal(@"\\server\share"));

            string root = NewFolder();
            string source = Path.Combine(root, "src");
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllText(Path.Combine(source, "a.txt"), "new");
            File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "b");
            string dest = Path.Combine(root, "dst");
            Directory.CreateDirectory(dest);
            File.WriteAllText(Path.Combine(dest, "a.txt"), "old");

            Assert.True(FileSystemOperations.RobustDirectoryCopy(source, dest, false, out string error));
            Assert.Null(error);
            Assert.Equal("old", File.ReadAllText(Path.Combine(dest, "a.txt")));
            Assert.True(File.Exists(Path.Combine(dest, "sub", "b.txt")));
            Assert.False(FileSystemOperations.RobustDirectoryCopy(Path.Combine(root, "none"), dest, true, out error));
            Assert.NotNull(error);
            Assert.Equal(Path.Combine(dest, "sub", "b.txt"), FileSystemOperations.SwitchBasePath(Path.Combine(source, "sub", "b.txt"), source, dest));

            Assert.True(FileSystemOperations.ClearDirectory(source, false));
            Assert.True(FileSystemOperations.IsEmptyDirectory(source));
            Assert.True(FileSystemOperations.DeleteEmptyParentDirectories(source, 0));
            Assert.False(Directory.Exists(source));
            Assert.True(Directory.Exists(root));
        }

        public class Settings
        {
            public int Count { get; set; }
            public string Name { get; set; }
        }

        [Fact]
        public void JsonFileParser_CreatesMissingFileAndReportsBadMembers()
        {
            IFileInfo file = new SystemFileSystemInfoFactory().GetDirectory(NewFolder()).GetFile("settings.json");

            ParsedJsonResult<Settings> created = new JsonFileParser<Settings>(file).ParseOrCreateJson(() => new Settings { Count = 3, Name = "default" });
            Assert.Empty(created.Errors);
            Assert.Equal(3, new SystemFileSystemJsonOperations().ReadJson<Settings>(file, System.Text.Encoding.UTF8).Count);

            File.WriteAllText(file.FullName, "{ \"Count\": \"many\", \"Name\": \"kept\" }");
            ParsedJsonResult<Settings> parsed = new JsonFileParser<Settings>(file).ParseOrCreateJson(() => new Settings());
            Assert.Single(parsed.Errors);
            Assert.Equal("kept", parsed.JsonObject.Name);

            Assert.Equal(new Settings { Count = 2 }.Count, JsonSerializationHelper.ConvertFromJsonBinary<Settings>(JsonSerializationHelper.ConvertToJsonBinary(new Settings { Count = 2 })).Count);
        }

        [Fact]
        public void RegistryKeyFactory_WritesAndReadsKeysByLocation()
        {
            string path = @"Software\Proofs036\" + Guid.NewGuid().ToString("N");
            var factory = new RegistryKeyFactory();
            using (IRegistryKey hkcu = factory.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default))
            using (IRegistryKey key = hkcu.CreateSubKey(path))
            {
                key.SetValue("Level", 5, RegistryValueKind.DWord);
            }

            var location = new RegistryKeyLocation { Hive = RegistryHive.CurrentUser, View = RegistryView.Default, Path = path };
            using (IReadOnlyRegistryKey key = factory.OpenKeyReadOnly(location))
            {
                Assert.Equal(5, key.GetValue("Level"));
                Assert.Equal(new[] { "Level" }, key.GetValueNames());
            }

            Assert.Null(factory.OpenKeyReadOnly(new RegistryKeyLocation { Hive = RegistryHive.CurrentUser, Path = path + @"\missing" }));
            using (IRegistryKey hkcu = factory.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default))
            {
                hkcu.DeleteSubKeyTreeIfExists(path);
                hkcu.DeleteSubKeyTreeIfExists(path);
            }
        }

        private enum Flags
        {
            [ArgumentDefinition(typeof(CountDefinition))]
            Count,
            [ArgumentDefinition(typeof(LabelDefinition))]
            Label,
            Quiet
        }

        private class CountDefinition : ArgumentDefinitionBase<int>
        {
            public override string Description => "a count";

            public override int ParseArgument(string input) =>
                int.TryParse(input, out int value) ? value : throw new ArgumentParsingException("not a number: " + input);
        }

        private class LabelDefinition : IOptionalArgumentDefinition
        {
            public string Description => "a label";
            public Type Type => typeof(string);
            public object DefaultValue => "none";
            public object ParseArgument(string input) => input.ToUpperInvariant();
        }

        [Fact]
        public void ArgumentParser_ReadsFlagsValuesAndDefaultsAndRefusesBadLines()
        {
            var parser = new ArgumentParser<Flags>(new[] { "/", "-" });

            IParsedArguments parsed = parser.Parse(new[] { "-count", "4", "/QUIET", "-Label" });
            Assert.True(parsed.TryGet("Count", out int count));
            Assert.Equal(4, count);
            Assert.True(parsed.HasFlag(Flags.Quiet));
            Assert.True(parsed.TryGet(Flags.Label, out string label));
            Assert.Equal("none", label);
            Assert.False(parser.Parse(new[] { "-Label", "x" }).TryGet("Count", out int _));

            Assert.Throws<ArgumentParsingException>(() => parser.Parse(new[] { "-Count" }));
            Assert.Throws<ArgumentParsingException>(() => parser.Parse(new[] { "-Count", "x" }));
            Assert.Throws<ArgumentParsingException>(() => parser.Parse(new[] { "-Other" }));
            Assert.Throws<ArgumentParsingException>(() => parser.Parse(new[] { "-Quiet", "-Quiet" }));
            Assert.Throws<ArgumentParsingException>(() => new ArgumentParser<Flags>(new[] { "-" }, a => throw new ArgumentParsingException("refused")).Parse(new string[0]));
        }

        [Fact]
        public void EqualityHelpers_CompareContentInAnyOrderWithMatchingHashes()
        {
            var comparer = new CollectionContentEqualityComparer<List<string>, string>(StringComparer.OrdinalIgnoreCase);
            var a = new List<string> { "x", "Y", "x" };
            var b = new List<string> { "y", "X", "X" };
            Assert.True(comparer.Equals(a, b));
            Assert.Equal(comparer.GetHashCode(a), comparer.GetHashCode(b));
            Assert.False(comparer.Equals(a, new List<string> { "x", "y", "y" }));
            Assert.False(EqualityHelper.AreEnumerablesEqual(StringComparer.Ordinal, a, new[] { "x", "x", "Y" }, exactMatch: true));
            Assert.True(EqualityHelper.AreStringsEqual(StringComparer.Ordinal, null, "", true));
            Assert.False(EqualityHelper.AreStringsEqual(StringComparer.Ordinal, null, "", false));
        }

        [Fact]
        public void DataTransformsAndRandom_RoundTripHexAndStayInInclusiveRange()
        {
            Assert.Equal("00FF1A", Transform.ConvertBytesToHex(Transform.ConvertHexStringToBytes("00ff1a")));
            Assert.Throws<FormatException>(() => Transform.ConvertHexStringToBytes("abc"));

            var random = new SecureRandom();
            var seen = new HashSet<int>(Enumerable.Range(0, 300).Select(_ => random.GetInt32(0, 2)));
            Assert.Equal(new[] { 0, 1, 2 }, seen.OrderBy(x => x));
            Assert.Equal(7, random.GetInt32(7, 7));
            Assert.DoesNotContain((byte)0, random.GetNonZero(64));
            Assert.InRange(new RandomTimeGenerator(random).FromMinutes(1), TimeSpan.Zero, TimeSpan.FromMinutes(1));
        }

        [Fact]
        public void StringFormatter_SplitsQuotesPluralizesAndFillsNames()
        {
            Assert.Equal(new[] { @"C:\Program Files\IC\EpicSvcMaster-x86.exe", "Foo" }, StringFormatter.ParseCommandPieces("\"C:\\Program Files\\IC\\EpicSvcMaster-x86.exe\"  Foo").ToArray());
            Assert.Equal("128, 192, or 256", StringFormatter.FormatCommaDelimitedOr(new[] { 128, 192, 256 }));
            Assert.Equal("queues", StringFormatter.ChoosePlurality(0, "queue", "queues"));
            Assert.Equal(@"E:\App\{Missing}", StringFormatter.FormatNamed(@"{programfiles}\App\{Missing}", new Dictionary<string, string> { ["ProgramFiles"] = "E:" }));
            string qualified = StringFormatter.QualifyWindowsInstallerPropertyValue("say \"hi\"");
            Assert.Equal("\"say \"\"hi\"\"\"", qualified);
            Assert.Equal("say \"hi\"", StringFormatter.UnqualifyDoubleQuoteValue(qualified));
        }

        private class TestMutex : GlobalMutexBase
        {
            public TestMutex(string name, int timeout) : base(new GlobalSynchronizerInput<MutexAccessRule> { BaseName = name, TimeoutMilliseconds = timeout })
            {
            }

            public IGlobalSynchronizerThreadAffine AsThreadAffine() => this;
        }

        private class TestSemaphore : GlobalSemaphoreMutexBase
        {
            public TestSemaphore(string name) : base(new GlobalSynchronizerInput<SemaphoreAccessRule> { BaseName = name, TimeoutMilliseconds = 0 })
            {
            }
        }

        [Fact]
        public async Task GlobalSemaphore_IsHeldAcrossAwaitsUntilTheLockIsDisposed()
        {
            string name = "Proofs036S-" + Guid.NewGuid().ToString("N");
            IGlobalSynchronizer first = new TestSemaphore(name);
            IDisposable held = await first.ObtainAsync();
            await Task.Yield();

            IGlobalSynchronizer second = new TestSemaphore(name);
            Assert.False(await second.IsAvailableAsync());
            var refused = await Assert.ThrowsAsync<ObtainSynchronizerException>(() => second.ObtainAsync());
            Assert.IsType<ObtainSynchronizerTimeoutException>(refused.InnerException);

            held.Dispose();
            Assert.True(await second.IsAvailableAsync());
        }

        private static T OnOwnThread<T>(Func<T> work)
        {
            T result = default;
            var thread = new System.Threading.Thread(() => result = work());
            thread.Start();
            thread.Join();
            return result;
        }

        [Fact]
        public void GlobalMutex_ObtainReturnsTheLockAndDisposingReleasesIt()
        {
            string name = "Proofs036-" + Guid.NewGuid().ToString("N");
            IGlobalSynchronizerThreadAffine first = new TestMutex(name, 1000);
            IDisposable held = first.Obtain();

            Exception other = OnOwnThread(() => Record.Exception(() => new TestMutex(name, 0).AsThreadAffine().Obtain()));
            Assert.IsType<ObtainSynchronizerException>(other);
            Assert.IsType<ObtainSynchronizerTimeoutException>(other.InnerException);

            held.Dispose();
            Assert.Null(OnOwnThread(() => Record.Exception(() => new TestMutex(name, 0).AsThreadAffine().Obtain().Dispose())));
            Assert.Throws<ArgumentNullException>(() => new TestMutex(" ", 0));
        }
    }
}
