using System;
using System.IO;
using Epic.Radiology.PACS.DynamicImaging;
using Xunit;

namespace Proofs.Tests.DynamicImaging
{
    /// <summary>
    /// 035's IWWrapper called as its COM client does, over the viewer API it loads at run time (the ivapi stand-in,
    /// whose archive is a folder with a folder a study).
    /// </summary>
    public class IWWrapperTests
    {
        static (IIWWrapper, string) Initialized(params string[] studies)
        {
            string archive = ProgramRunner.TempFolder("archive");
            foreach (string study in studies)
                Directory.CreateDirectory(Path.Combine(archive, study));
            IIWWrapper wrapper = new Epic.Radiology.IWWrapper();
            Assert.Equal("", wrapper.Initialize(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ivapi.dll"), archive));
            return (wrapper, archive);
        }

        [Fact]
        public void OpensAStudyWithItsPriorsAndMarksThemReadOnClose()
        {
            var (wrapper, archive) = Initialized("A1", "P1", "P2");
            Assert.Equal("", wrapper.Login("rad", "pw"));
            Assert.Equal("", wrapper.OpenStudy("A1", "P1,P2"));
            Assert.Equal("", wrapper.OpenStudy("A1", "P1,P2"));   // the same study: nothing to do
            Assert.Equal("", wrapper.CloseStudy("50"));
            foreach (string study in new[] { "A1", "P1", "P2" })
                Assert.Equal("READ", File.ReadAllText(Path.Combine(archive, study, "mark")));
            Assert.Equal("", wrapper.LogOut());
        }

        [Fact]
        public void ReportsFailuresAsText()
        {
            IIWWrapper wrapper = new Epic.Radiology.IWWrapper();
            Assert.Equal("NoServerAvailable", wrapper.Login("rad", "pw"));

            var (initialized, archive) = Initialized("A1");
            Assert.Equal("ET_USER_NOT_FOUND: No user name given.", initialized.Login("", ""));
            initialized.Login("rad", "pw");
            Assert.Equal("No images were found for this study.", initialized.OpenStudy("B2", ""));
            Assert.Equal("", initialized.CloseStudy(""));   // nothing open
            Assert.Equal("", initialized.OpenStudy("A1", ""));
            Assert.Equal("", initialized.CloseStudy(""));   // closed without marking
            Assert.False(File.Exists(Path.Combine(archive, "A1", "mark")));
        }
    }
}
