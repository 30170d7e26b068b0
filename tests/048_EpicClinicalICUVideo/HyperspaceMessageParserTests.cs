using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls;
using Epic.Clinical.ICU.Video;
using Xunit;

namespace Proofs.Tests.ICUVideo
{
    public class HyperspaceMessageParserTests
    {
        [Fact]
        public void HostMessages_FillTheVideoModel_UnknownRoleFallsBackToTheFirst()
        {
            var model = new VideoDataModel();
            var parser = new HyperspaceMessageParser(model);

            parser.ParseMessage(CommunicationMessage.RequestAuthTicket, "Subscriber\u0002TICKET-1");
            Assert.Equal(FlashVideoDisplay.RoleType.Subscriber, model.AuthTicketData.Role);
            Assert.Equal("TICKET-1", model.AuthTicketData.Message);

            parser.ParseMessage(CommunicationMessage.RequestAuthTicket, "Nobody\u0002TICKET-2");
            Assert.Equal(FlashVideoDisplay.RoleType.Publisher, model.AuthTicketData.Role);

            parser.ParseMessage(CommunicationMessage.CaptureImageAvailability, "1");
            Assert.True(model.IsCaptureImageAllowed);
            parser.ParseMessage(CommunicationMessage.CaptureImageAvailability, "x");
            Assert.False(model.IsCaptureImageAllowed);
            Assert.False(parser.MessageHandled);
        }
    }
}
