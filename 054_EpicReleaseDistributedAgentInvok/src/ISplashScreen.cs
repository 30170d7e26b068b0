/*
 * Abstracts the splash window: its properties match WPF Window members, and its methods set and
 * read back the image, text and font size, and show the window.
 */
using System.Windows;
using System.Windows.Media.Imaging;

namespace Epic.Release.Distributed.AgentInvoker
{
	public interface ISplashScreen
	{
		bool Topmost { get; set; }

		WindowState WindowState { get; set; }

		WindowStyle WindowStyle { get; set; }

		double Height { get; set; }

		double Width { get; set; }

		void SetSplashScreenImage(BitmapImage image);

		void SetSplashScreenText(int fontSize, string stringToDisplay, bool lowerTextOnScreen);

		System.Windows.Media.ImageSource GetSplashScreenImage();

		string GetSplashScreenText();

		double GetSplashScreenFontSize();

		void ShowAndFocus();
	}
}
