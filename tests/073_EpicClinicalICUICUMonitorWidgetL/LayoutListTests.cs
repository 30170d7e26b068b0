using Epic.Clinical.ICU;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;
using Xunit;

namespace Proofs.Tests.ICUMonitorWidgetViewModels
{
    public class LayoutListTests
    {
        [Fact]
        public void TheSidebarTakesAnAnswerWithoutLayouts()
        {
            // The dashboard hands the sidebar no answer before the available layouts are loaded.
            var sidebar = new LayoutListViewModel();
            sidebar.UpdateViewModel((LoadAvailableLayoutsResponse)null);
            Assert.Empty(sidebar.AvailableLayouts);
            Assert.False(sidebar.HasLayouts);
        }
    }
}
