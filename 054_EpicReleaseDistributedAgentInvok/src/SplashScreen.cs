/*
 * WPF window that shows a splash image and a text caption, driven through ISplashScreen. The
 * explicit interface members pass through to the window's own properties. SetSplashScreenText
 * restyles the caption on every call, and the getters expose the current image, text and font
 * size.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Media.Effects;

namespace Epic.Release.Distributed.AgentInvoker
{
    /// <summary>
    /// Interaction logic for SplashScreen.xaml
    /// </summary>
    public partial class SplashScreen : Window, ISplashScreen
    {
        /// <summary>
        /// Explicit implementations let ISplashScreen callers set these window properties without
        /// holding a concrete Window.
        /// </summary>
        bool ISplashScreen.Topmost { get => this.Topmost; set => this.Topmost = value; }
        WindowState ISplashScreen.WindowState { get => this.WindowState; set => this.WindowState = value; }
        WindowStyle ISplashScreen.WindowStyle { get => this.WindowStyle; set => this.WindowStyle = value; }

        public SplashScreen()
        {
            InitializeComponent();
        }


        public void SetSplashScreenImage(System.Windows.Media.Imaging.BitmapImage image)
        {
            splashImage.Source = image;
        }

        public void ShowAndFocus()
        {
            Show();
            Focus();
        }

        /// <summary>
        /// lowerTextOnScreen adds a 400-unit top margin to push the caption down. Without it, the
        /// top margin is zero.
        /// </summary>
        public void SetSplashScreenText(int fontSize, string stringToDisplay, bool lowerTextOnScreen)
        {
            splashText.Text = stringToDisplay;
            splashText.FontSize = fontSize;

            if (lowerTextOnScreen)
            {
                splashText.Margin = new Thickness(30, 400, 30, 0);
            }
            else
            {
                splashText.Margin = new Thickness(30, 0, 30, 0);
            }

            //Set some properties on the text for display
            splashText.Background = new SolidColorBrush(Colors.White);
            // Opacity 1.00 makes the white background fully opaque behind the text.
            splashText.Background.Opacity = 1.00;
            splashText.Padding = new Thickness(20, 20, 20, 20);

            //Add a dropshadow on it
            DropShadowEffect myDropShadowEffect = new DropShadowEffect();
            // A new default drop shadow replaces the previous effect on each call, so repeated
            // calls do not stack shadows.
            splashText.Effect = myDropShadowEffect;
        }

        public ImageSource GetSplashScreenImage()
        {
            return splashImage.Source;
        }

        public string GetSplashScreenText()
        {
            return splashText.Text;
        }

        public double GetSplashScreenFontSize()
        {
            return splashText.FontSize;
        }
    }
}
