using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls;
using Xunit;

namespace Proofs.Tests.ICUVideoControls
{
    public class VideoExecutableMessageTests
    {
        [Fact]
        public void DeviceList_SentToAndFromTheVideoProcess_ArrivesWhole()
        {
            var webcams = new SerializableDictionary<string, string> { { "cam-1", "Front <desk>" }, { "cam-2", "Ceiling & wall" } };

            string wire = VideoExecutableMessage.Create(VideoExecutableCommand.WebcamsUpdated, webcams).ToString();
            var received = new VideoExecutableMessage(wire);

            Assert.Equal(VideoExecutableCommand.WebcamsUpdated, received.CommandID);
            var list = received.ToObject<SerializableDictionary<string, string>>();
            Assert.Equal(2, list.Count);
            Assert.Equal("Ceiling & wall", list["cam-2"]);
            Assert.True(new VideoExecutableMessage(VideoExecutableMessage.Create(VideoExecutableCommand.SetIsDraggable, true).ToString()).ToObject<bool>());
        }
    }
}
