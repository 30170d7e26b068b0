/*
 * Shows a panel whose bindings read the video host view model, which is also kept in a private
 * field.
 */
using System.Windows.Controls;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
	/// <summary>
	/// Interaction logic for PeoplePane.xaml
	/// </summary>
	public partial class PeoplePane : UserControl
	{
	    private VideoHostControlViewModel VideoViewModel;
		public PeoplePane(VideoHostControlViewModel viewModel)
		{
			this.InitializeComponent();
		    DataContext = VideoViewModel = viewModel;
		}
	}
}
