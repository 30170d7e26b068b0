using System;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls;
using Xunit;

namespace Proofs.Tests.ICUVideoControls
{
    public class VideoChildHelpersTests
    {
        [Fact]
        public void ErrorText_WithDefaultInnerFormat_KeepsTheInnerMessage()
        {
            var ex = new InvalidOperationException("outer failed", new TimeoutException("camera did not answer"));

            string text = VideoChildHelpers.GetErrorTextFromException(ex, "Error: {0}");

            Assert.Contains("Error: outer failed", text);
            Assert.Contains("Inner Exception: camera did not answer", text);
        }
    }
}
