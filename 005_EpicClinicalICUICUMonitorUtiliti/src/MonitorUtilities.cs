using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Xml;
using System.IO;
using System.Windows.Threading;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Threading;
using System.Windows.Forms;
using Application = System.Windows.Application;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    public class DelayExecuteEventArgs : EventArgs
    {
        public ExecuteDelegate FunctionToExecute { get; set; }
        public object Parameter { get; set; }
        public DelayExecuteEventArgs() { }
        public DelayExecuteEventArgs(ExecuteDelegate functionToExecute, object parameter)
        {
            this.FunctionToExecute = functionToExecute;
            this.Parameter = parameter;
        }
    }

	public static class MonitorUtilities
	{
		public const string PackURI = "pack://siteOfOrigin:,,,";

		private static SolidColorBrush _dummyBrush;
		private static ArrayList _defaultBrushes;

		public static event EventHandler BroadcastThemeChangedEvent;

		private static object _defaultBrushesLock = new object();

		private const double DOUBLES_MATH_COMPARISON_TOLERANCE = 1e-05;

		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow(IntPtr handle);

		[DllImport("user32.dll")]
		private static extern IntPtr GetForegroundWindow();

		[DllImport("user32.dll", SetLastError = true)]
		private static extern void GetWindowThreadProcessId(IntPtr handle, out uint proceessID);

		[DllImport("msvcrt.dll", EntryPoint = "_nextafter", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
		private static extern double nextafterNative(double x, double y);

		#region Logging Utilities

		public static Action<string, TraceEventType, bool> LogMessage { get; set; }

		#endregion Logging Utilities

		#region String Utilities

		/// <summary>
		/// Replaces encoded html with the decoded strings.
		/// </summary>
		/// <example>&amp;lt; becomes &lt;</example>
		/// <remarks>
		/// Only decodes the first layer of encoding. Also, does not replace single quotes, as they have significance in allowed Url locations, that could break the text into another param.
		/// </remarks>
		/// <param name="inputString"></param>
		/// <returns></returns>
		public static string DecodeHTML(string inputString)
		{
			if (inputString == null) return null;

			// The replacements run in order. Since "&amp;" is decoded last, an input of
			// "&amp;lt;" comes out as "&lt;" and is not decoded a second time.
			string result = Regex.Replace(inputString, "&quot;", "\"");    //quotation mark
			result = Regex.Replace(result, "&#39;", "'");  //apostrophe
			result = Regex.Replace(result, "&lt;", "<");   //less-than sign
			result = Regex.Replace(result, "&gt;", ">");   //greater-than sign
			result = Regex.Replace(result, "&nbsp;", " ");  //space
			result = Regex.Replace(result, "&amp;", "&");   //ampersand
			return result;
		}

		/// <summary>
		/// Removes all html tags (Looked for "*&lt;*&gt;") from a string
		/// </summary>
		public static string StripHtml(string inputString)
		{
			if (inputString == null) return null;

			// The lazy match removes each tag separately instead of the whole span from the first
			// '<' to the last '>'.
			return Regex.Replace(inputString, "<.*?>", string.Empty);
		}

		/// <summary>
		/// Removes specific html tags (Looked for "*&lt;*&gt;") from a string
		/// </summary>
		public static string StripHtml(string inputString, string[] tagsToStrip)
		{
			if (string.IsNullOrEmpty(inputString) || tagsToStrip == null || tagsToStrip.Length == 0)
				return inputString;

			foreach (string tag in tagsToStrip)
			{
				// The tag is inserted into the regex without escaping. Only bare opening and
				// closing tags, such as <b> and </b>, are matched; tags with attributes are not.
				inputString = Regex.Replace(inputString, @"<\/?" + tag + ">", string.Empty, RegexOptions.IgnoreCase);
			}

			return inputString;
		}

		/// <summary>
		/// Trims tooltip text for display purposes
		/// </summary>
		/// <param name="inputTooltip">Tooltip text to trim</param>
		/// <returns>Tooltip text trimmed to 1000 characters</returns>
		public static string StripTooltip(string inputTooltip)
		{
			return StripTooltip(inputTooltip, TOOLTIP_MAX_CHARACTERS);
		}

		private const int TOOLTIP_MAX_CHARACTERS = 1000;

		/// <summary>
		/// Trims tooltip text for display purposes
		/// </summary>
		/// <param name="inputTooltip">Tooltip text to trim</param>
		/// <param name="numberOfCharacters">Maximum characters allowed</param>
		/// <returns>Tooltip text trimmed to specified characters</returns>
		public static string StripTooltip(string inputTooltip, int numberOfCharacters)
		{
			if (!String.IsNullOrEmpty(inputTooltip)
				&& numberOfCharacters > 3
				&& inputTooltip.Length > numberOfCharacters)
			{
				// Three characters are reserved for the ellipsis, so the result is exactly
				// numberOfCharacters long. For example, a limit of 10 keeps 7 characters and adds
				// "...".
				inputTooltip = inputTooltip.Substring(0, numberOfCharacters - 3) + "...";
			}

			return inputTooltip;
		}

		/// <summary>
		/// Takes a complete Canto URL and replaces the variables specified by Imaging with their appropriate values.
		/// In Wiki: %PARAMS%
		/// </summary>
		public static string ReplaceImagingMnemonics(string imgLink)
		{
			string userName = Environment.GetEnvironmentVariable("USERNAME");
			IPAddress[] addresses = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
			string currentTime = string.Format("{0:yyyyMMddHHmmss}", TimeUtilities.Now);

			imgLink = imgLink.Replace("%NTUSERID%", userName);
			// The first address the host reports is used. On a multi-homed machine this could be
			// an IPv6 address or any one of several adapters.
			imgLink = imgLink.Replace("%IPADDR%", addresses[0].ToString());
			imgLink = imgLink.Replace("%TIMESTAMP%", currentTime);

			return imgLink;
		}

		/// <summary>
		/// Pulls the value for the specified parameter from the list of parameters.
		/// <para>Examples:</para>
		/// <para>value=bob^value2=sue^value3=molly : GetValueForParameter(parameters, "value", "^") returns "bob"</para>
		/// <para>number=3.45{/percent : GetValueForParameter(parameters, "number", "{/") returns "3.45"</para>
		/// </summary>
		/// <param name="parameters">List of parameters</param>
		/// <param name="parameterName">The name of the parameter to find the value of.</param>
		/// <param name="delimiter">The delimiter between each param (e.g., "^" in above example)</param>
		/// <returns>Returns the value if it found a parameter of the specified name that contains a value; returns String.Empty if the parameter contains no value or was not found</returns>
		public static string GetValueForParameter(string parameters, string parameterName, string delimiter = "^")
		{
			//Split up the parameters using the delimiter
			string[] paramList = parameters.Split(new string[] { delimiter }, StringSplitOptions.RemoveEmptyEntries);
			string[] indivParam = null;
			foreach (string param in paramList)
			{
				// The name is matched case-insensitively and must be followed directly by "=" to
				// count.
				if (param.ToLower().StartsWith(parameterName.ToLower() + "="))
				{
					indivParam = param.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
					// RemoveEmptyEntries means "name=" yields a single part, and "a=b=c" yields
					// three parts. Both cases return an empty string instead of a value.
					if (indivParam.Length == 2)
					{
						return indivParam[1];
					}
					else
					{
						return string.Empty;
					}
				}
			}

			//The parameter couldn't be found
			return string.Empty;
		}

		public static string TrimToXLines(string[] text, int numLines)
		{
			string result = string.Empty;

			//number of lines is 0 or less; return empty string
			if (numLines <= 0) return result;

			//text is null or empty
			if (text == null || text.Length == 0) return result;

			//Verify text is more than numLines; keep the entire text if it is not
			bool trimmed = false;
			int lineCount = text.Length;
			if (lineCount > numLines)
			{
				lineCount = numLines;
				trimmed = true;
			}

			// A null or empty line adds no line break before the next line, because a break is
			// only added once the result is non-empty.
			for (int i = 0; i < lineCount; i++)
			{
				string line = text[i];
				if (!string.IsNullOrEmpty(result))
				{
					result += Environment.NewLine;
				}
				result += line;
			}

			// Ellipses for trimmed text
			if (trimmed)
			{
				result += "...";
			}

			return result;
		}

		/// <summary>
		/// Clones the supplied element, allowing for the modification of items without messing up the rendered items.
		/// </summary>
		public static UIElement CloneElement(UIElement orig)
		{
			//Protection
			if (orig == null) { return null; }

			// Since any changes made to orig are not reflected, 
			// added events are not listened to. This should actually work (its not optimal, but it does)
			try
			{
				// Round-tripping through XAML produces a copy that has no event handlers and no
				// bindings to the original. Any element that cannot be serialized yields null.
				string xaml = XamlWriter.Save(orig);
				StringReader stringReader = new StringReader(xaml);
				XmlReader xmlReader = XmlReader.Create(stringReader, new XmlReaderSettings());
				UIElement newElement = (UIElement)XamlReader.Load(xmlReader);
				return newElement;
			}
			catch
			{
				//Failed. Could be for a few reasons, but the most likely is some element is not serializable.
				return null;
			}
		}

		/// <summary>
		/// This user-control animates the supplied Animatable target with the supplied animation, after the target
		/// has been rendered. This is to ensure that no error occurs on certain controls/an invalid 
		/// VisualState (example: data triggers do not work with Animations).
		/// 
		/// Data-bound responses are also unaffected by this (For example, the completed event can be used to
		/// correctly begin another animation)
		/// </summary>
		/// <param name="AnimateTarget">The animatable object that will be animated</param>
		/// <param name="Animation">The animation that will be played</param>
		/// <param name="AnimateProperty">The name of the property that will be animated</param>
		public static void AnimateOnceRendered(Animatable AnimateTarget, AnimationTimeline Animation, DependencyProperty AnimateProperty)
		{
			//Create a quick "dummy" animation
			//Note: I wanted to either allow this to be null or White, but I couldn't get either of those to work (With a "From" mentioned the first time off, the value seems to be null)
			ColorAnimation dummyAnimation = new ColorAnimation();
			// This short colour animation on a shared brush only acts as a render-time trigger.
			// The real animation starts from its Completed handler, after the target has been
			// rendered.
			dummyAnimation.From = Colors.Black;
			dummyAnimation.To = Colors.White;
			dummyAnimation.Duration = new TimeSpan(0, 0, 0, 0, 75);
			dummyAnimation.Completed += new EventHandler(dummyAnimation_Completed);
			// The target, animation and property are attached to the trigger timeline so the
			// static Completed handler can recover them. The handler expects exactly three items
			// in this order.
			RelatedObject.SetRelatedObject(dummyAnimation, new object[] { AnimateTarget, Animation, AnimateProperty });
			if (_dummyBrush == null)
			{
				//If there isn't a dummy brush, then create a new one
				_dummyBrush = new SolidColorBrush();
			}
			_dummyBrush.BeginAnimation(SolidColorBrush.ColorProperty, dummyAnimation);
		}

		private static void dummyAnimation_Completed(object sender, EventArgs e)
		{
			// In WPF the sender of Completed is the animation's clock, not the timeline itself, so
			// the attached data is reached through clock.Timeline.
			AnimationClock clock = sender as AnimationClock;
			if (clock == null) return;

			Timeline timeline = clock.Timeline;
			if (timeline == null) return;

			object[] relatedObject = RelatedObject.GetRelatedObject(timeline) as object[];
			if (relatedObject == null || relatedObject.Length != 3) return;

			Animatable target = relatedObject[0] as Animatable;
			AnimationTimeline animation = relatedObject[1] as AnimationTimeline;
			DependencyProperty property = relatedObject[2] as DependencyProperty;

			if (target == null || animation == null || property == null)
			{ return; }

			target.BeginAnimation(property, animation);
			_dummyBrush = null; //We can absolutely destroy this reference after the dummy animation has completed.
		}

		/// <summary>
		/// Begins the supplied storyboard on the supplied element after the element has been rendered.
		/// </summary>
		/// <param name="animateTarget">The element the storyboard is begun on</param>
		/// <param name="story">The storyboard that will be played</param>
		public static void AnimateOnceRendered(FrameworkElement animateTarget, Storyboard story)
		{
			//Create a quick "dummy" animation
			ColorAnimation dummyAnimation = new ColorAnimation();
			dummyAnimation.From = Colors.Black;
			dummyAnimation.To = Colors.White;
			dummyAnimation.Duration = new TimeSpan(0, 0, 0, 0, 75);
			dummyAnimation.Completed += new EventHandler(executeStoryboard);
			// Here only two items, the element and then the storyboard, are attached.
			// executeStoryboard checks for a length of two.
			RelatedObject.SetRelatedObject(dummyAnimation, new object[] { animateTarget, story });
			if (_dummyBrush == null)
			{
				//If there isn't a dummy brush, then create a new one
				_dummyBrush = new SolidColorBrush();
			}
			_dummyBrush.BeginAnimation(SolidColorBrush.ColorProperty, dummyAnimation);
		}

		private static void executeStoryboard(object sender, EventArgs e)
		{
			AnimationClock clock = sender as AnimationClock;
			if (clock == null) return;

			Timeline timeline = clock.Timeline;
			if (timeline == null) return;

			object[] relatedObject = RelatedObject.GetRelatedObject(timeline) as object[];
			if (relatedObject == null || relatedObject.Length != 2) return;

			FrameworkElement target = relatedObject[0] as FrameworkElement;
			(relatedObject[1] as Storyboard).Begin(target, true);
			_dummyBrush = null;
		}

		/// <summary>
		/// Takes a UIElement, renders it to a Bitmap and returns it as an Image.
		/// </summary>
		/// <param name="element">The element to render</param>
		/// <returns></returns>
		public static Image GetBitmap(UIElement element)
		{
			// size must not be infinite, or the Render will fail!
			Image image = new Image();
			if (element == null)
				return image;

			// A zero or fractional desired size would give RenderTargetBitmap a zero dimension, so
			// each side is forced to be at least one pixel.
			int width = Math.Max(1, (int)element.DesiredSize.Width);
			int height = Math.Max(1, (int)element.DesiredSize.Height);

			RenderTargetBitmap bitmap = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
			bitmap.Render(element);
			// Freezing the bitmap makes it read-only and lets it be used from other threads.
			bitmap.Freeze();

			image.Source = bitmap;

			return image;
		}

		/// <summary>
		/// Converts the color from a Color code into a standard WPF color value.
		/// </summary>
		/// <param name="colorCode">The color code for the color.</param>
		/// <returns>The color, transparent on a bad input.</returns>
		public static Color ConvertColorCodeToColor(int colorCode)
		{
			// Negative codes are treated as bad input rather than being decoded bit by bit.
			if (colorCode < 0)
			{
				return Colors.Transparent;
			}

			Color result = new Color();
			// The color code stores red in the low byte, green in the next byte, and blue in the
			// bits above them. For example, 0x00FF8000 gives red 0, green 128, blue 255.
			int red = colorCode & 0xff;
			int green = (colorCode >> 8) & 0xff;
			// Blue is not masked, so any code above 0xFFFFFF produces blue greater than 255. The
			// range check then returns Transparent for such codes.
			int blue = (colorCode >> 0x10);

			if (red < 0 || red > 255 || green < 0 || green > 255 || blue < 0 || blue > 255)
			{
				return Colors.Transparent;
			}

			result.A = (byte)255;
			result.R = (byte)red;
			result.G = (byte)green;
			result.B = (byte)blue;

			return result;
		}

		/// <summary>
		/// Converts the color from a Color code into a standard WPF color brush.
		/// </summary>
		/// <param name="colorCode">The color code for the color.</param>
		/// <returns>The color brush, transparent on a bad input.</returns>
		public static SolidColorBrush ConvertColorCodeToBrush(int colorCode)
		{
			return new SolidColorBrush(ConvertColorCodeToColor(colorCode));
		}

		/// <summary>
		/// Makes a circular multi-stage gradient for use as an opacity mask.
		/// Intended to be used with a Transparent / Color setup.
		/// </summary>
		public static LinearGradientBrush CreateGradientBrush(Color color)
		{
			LinearGradientBrush gradientBrush = new LinearGradientBrush();
			gradientBrush.SpreadMethod = GradientSpreadMethod.Reflect;
			gradientBrush.StartPoint = new Point(0, 0);
			gradientBrush.EndPoint = new Point(1, 0);
			// Stops that lie outside 0 to 1, combined with Reflect spreading, make the colour peak
			// at the middle of the brush and fade towards the transparent ends.
			gradientBrush.GradientStops.Add(new GradientStop(Colors.Transparent, -1.5));
			gradientBrush.GradientStops.Add(new GradientStop(color, 0.5));
			gradientBrush.GradientStops.Add(new GradientStop(Colors.Transparent, 2.5));

			return gradientBrush;
		}

		public static Window GetMainWindow(DependencyObject CurrElem, bool useFallback = true)
		{
			if (CurrElem is Window)
			{
				return CurrElem as Window;
			}

			// The search climbs at most 100 visual parents before falling back to the
			// application's main window.
			Window mainWindow = FindAncestor(CurrElem, typeof(Window), 100) as Window;

			if (mainWindow == null && useFallback)
				mainWindow = Application.Current.MainWindow;

			return mainWindow;
		}

		/// <summary>
		/// Caps the infinite dimensions in a size to the max value, so controls can be lines
		/// </summary>
		/// <param name="size"></param>
		/// <returns></returns>
		public static Size CapInfiniteSize(Size size)
		{
			if (double.IsInfinity(size.Width)) size.Width = double.MaxValue;
			if (double.IsInfinity(size.Height)) size.Height = double.MaxValue;
			return size;
		}

		/// <summary>
		/// Gets the next default brush.
		/// </summary>
		public static Brush GetDefaultBrush(int index, out int nextIndex)
		{
			lock(_defaultBrushesLock)
			{
				// The palette is built lazily, under the lock, from the application resource.
				// BroadcastThemeChanged clears it so the next call picks up the brushes for the
				// new theme.
				if (_defaultBrushes == null)
				{
					_defaultBrushes = Application.Current.Resources["DefaultGraphBrushes"] as ArrayList;

					//Still no resource is available, meaning the user control doesn't exist; creating defaults.
					if (_defaultBrushes == null || _defaultBrushes.Count == 0)
					{
						_defaultBrushes = new ArrayList();
						_defaultBrushes.Add(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#006bdf")));  //0   107 223
						_defaultBrushes.Add(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#fd00ab")));  //253   0 171
						_defaultBrushes.Add(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#229d00")));  //34  157	  0
						_defaultBrushes.Add(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#a500fa")));  //165   0 250
						_defaultBrushes.Add(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#00a1c2")));  //0   161	194
						_defaultBrushes.Add(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#ec7000")));  //236 112	  0
						_defaultBrushes.Add(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#7645ff")));  //118  69 255
						_defaultBrushes.Add(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#009f7a")));  //0   159	122
						_defaultBrushes.Add(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#c3404d")));  //195  64	 77
						_defaultBrushes.Add(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#108fd9")));  //16  143	217
						_defaultBrushes.Add(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#ff4651")));  //255  70	 81
					}
				}

				//If invalid index is given...
				index = index % _defaultBrushes.Count;

				//Grab brush
				Brush result = _defaultBrushes[index] as Brush;

				//No brush listed?  Give red!
				if (result == null)
					result = Brushes.Red;

				//Increment the value...
				nextIndex = (index + 1) % _defaultBrushes.Count;
				return result;
			}
		}

		public static void BroadcastThemeChanged(string currentTheme)
		{
			// Clearing the list under the same lock means a GetDefaultBrush call that is in
			// progress never sees the list change partway through its work.
			lock (_defaultBrushesLock)
				_defaultBrushes = null;

			ImageLookup.Instance.CurrentTheme = currentTheme;

			if (BroadcastThemeChangedEvent != null)
				BroadcastThemeChangedEvent.Invoke(null, new EventArgs());
		}

		//  https://docs.microsoft.com/en-us/dotnet/api/system.windows.media.animation.clock.currentstate
		// We may have active and inactive together, so this IsActive approach is now disfavored vs GetCurrentState: https://stackoverflow.com/questions/15822968/prevent-exception-when-stoping-storyboard/15823641#15823641
		public static bool IsStoryboardActive(Storyboard board, FrameworkElement owner)
		{
			// GetCurrentState throws an exception when the storyboard was never begun as
			// controllable on this owner, and that case is treated as not active.
			try
			{
				//This field would help explain why the active state at root of application or app.Resources won't be found: https://stackoverflow.com/questions/18393858/why-does-storyboard-findname-fail-while-route-is-fine
				return (board.GetCurrentState(owner) == ClockState.Active);
			}
			catch (InvalidOperationException)
			{
				return false;
			}
			catch (NullReferenceException)
			{
				return false;
			}
		}

		public static void TryRestoreFocusToWindow(Window targetWindow, bool forceTry = false)
		{
			//Since this relies upon the Windows API it doesn't technically need to be on a UI thread
			//yet it was easier to leverage the tools there.
			MonitorUtilities.PushToUIThread<object>((obj) =>
			{
				try
				{
					// Without forceTry, focus is only taken back when this process owns the
					// foreground window and no WPF element has keyboard focus, so focus is not
					// stolen from other applications.
					if (!forceTry)
					{
						//First, verify the current focused window is the ICUPerson window

						//Can't determine which process currently has focus... don't take focus
						IntPtr handle = GetForegroundWindow();
						if (handle == IntPtr.Zero)
						{
							MonitorUtilities.LogMessage("Windows couldn't identify current focused window, unable to determine if ICUMonitor should take focus.", TraceEventType.Error, false);
							return;
						}

						//Determine which process that window belongs to...
						uint windowProcessID;
						GetWindowThreadProcessId(handle, out windowProcessID);

						//Get the process that is currently running... that is in focus
						Process focusedProcess = Process.GetProcessById((int)windowProcessID);
						if (focusedProcess == null)
						{
							MonitorUtilities.LogMessage("Windows couldn't identify current focused window's process, unable to determine if ICUMonitor window should take focus.", TraceEventType.Error, false);
							return;
						}

						//Get the ICUMonitor process
						Process currentProcess = Process.GetCurrentProcess();

						//the current focused element in our application
						//if the ICUPerson process is currently focused, then it should be within ICUPerson.
						//otherwise, the ICUMonitor window may be in focus, but no other process is, so we can still give back focus.
						//	by assigning focus to the targetWindow we restore focus to ICUMonitor
						IInputElement currElement = System.Windows.Input.Keyboard.FocusedElement;

						//If the focused window isn't the current process, then the current processes should not respond...
						if (currentProcess.Id == focusedProcess.Id && currElement == null)
							FocusWindow(targetWindow);
					}
					else
					{
						//The user clicked something in our window or a child popup window, so give ICUMonitor focus
						FocusWindow(targetWindow);
					}
				}
				catch (Exception ex)
				{
					MonitorUtilities.LogMessage("Error occurred trying to give focus back to Epic Monitor window: " + ex.Message, TraceEventType.Error, false);
				}

			}, null);
		}

		private static void FocusWindow(Window targetWindow)
		{
			//...and voila, the ICU Monitor gets focus back...
			targetWindow.Focus();
			// Activate brings the window forward within WPF. SetForegroundWindow below also asks
			// Windows to make it the foreground window for the system.
			targetWindow.Activate();

			//Restoring WinForms focus...

			//Get the handle of ICUMonitorApp window and ensure it gets WinForms level focus
			System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(targetWindow);
			// The handle is zero until the window has been shown, and in that case there is
			// nothing for the Windows API to bring to the front.
			if (helper.Handle != IntPtr.Zero)
			{
				//give Windows API application-level focus
				SetForegroundWindow(helper.Handle);
			}
		}

		/// <summary>
		/// Takes the element and ascertains what monitor it is on, then determines the bounds of that monitor
		/// </summary>
		/// <param name="controlBounds">The bounds to the control</param>
		/// <param name="workingArea">A true value means that the taskbar is taken out of consideration when determining the max window size</param>
		/// <returns></returns>
		public static Rect GetWindowBounds(Rect controlBounds, bool workingArea)
		{
			System.Drawing.Rectangle monitorDisplayRect;

			//Determine the center point of the control (this is a great place to detect which monitor
			//the control is on, as it is unlikely to span multiple screens.
			double middleX = controlBounds.X + (controlBounds.Width / 2);
			double middleY = controlBounds.Y + (controlBounds.Height / 2);

			//Convert that middle point to Pixels to determine which monitor that point is on
			int middleXPixels = DPIManager.WPFUnitsToPixels(middleX);
			int middleYPixels = DPIManager.WPFUnitsToPixels(middleY);

			System.Drawing.Point pt = new System.Drawing.Point(middleXPixels, middleYPixels);

			//Use WinForms to determine which screen the main application is on, get that screen's relevant bounds
			if (workingArea)
				monitorDisplayRect = Screen.FromPoint(pt).WorkingArea;
			else
				monitorDisplayRect = Screen.FromPoint(pt).Bounds;

			//Convert monitor back to WPF sizes
			return DPIManager.PixelsToWPFUnitRect(monitorDisplayRect.X, monitorDisplayRect.Y, monitorDisplayRect.Width, monitorDisplayRect.Height);
		}

		/// <summary>
		/// Prefixes a relative location with the pack URI and returns an absolute path to a file
		/// </summary>
		/// <param name="relativePath">The relative folder of the file.</param>
		/// <param name="filename">The filename and path of a file.  If it already starts with the pack URI, it is returned as is.</param>
		/// <returns>An absolute path to the file</returns>
		public static string FilenameToURI(string relativePath, string filename)
		{
			if (string.IsNullOrEmpty(filename))
				return null;

			string result = filename;

			// Filenames that already carry the pack prefix are returned unchanged, so that
			// converting twice does not prefix them twice.
			if (!filename.StartsWith(PackURI))
			{
				result = string.Format(@"{0}{1}/{2}", MonitorUtilities.PackURI, relativePath, filename);
			}

			return result;
		}

		/// <summary>
		/// The enabled image of an icon, under the given folder or the default icon folder.
		/// </summary>
		public static BitmapImage FilenameToImage(string identifier, string uri = null)
		{
			return FilenameToImage(identifier, uri, true);
		}

		public static BitmapImage FilenameToImage(string identifier, string uri, bool defaultEnabled, bool useCache = true, IconMode iconMode = IconMode.Theme,
			bool allowFallbackURI = true)
		{
			return ImageLookup.Instance.FilenameToImage(identifier, uri, defaultEnabled, useCache, iconMode, allowFallbackURI);
		}

		#endregion

		#region General Utilities

		/// <summary>
		/// Starts a DispatcherTimer that executes the provided delegate once the specified length of time has elapsed.
		/// </summary>
		/// <param name="delay">The amount of time to wait before executing the method.</param>
		/// <param name="function">The method to execute after the specified time has elapsed.</param>
		/// <param name="parameter">The parameter passed to the method.</param>
		public static void DelayExecute(TimeSpan delay, ExecuteDelegate function, object parameter)
		{
			//Fire an event in the future and when that event fires, execute the method
			DispatcherTimer timer = new DispatcherTimer();
			timer.Interval = delay;
			// The delegate and its parameter travel on the timer's Tag, because the Tick handler
			// is a shared static method.
			timer.Tag = new DelayExecuteEventArgs(function, parameter);
			timer.Tick += new EventHandler(timer_Tick);
			timer.Start();
		}

		private static void timer_Tick(object sender, EventArgs e)
		{
			DispatcherTimer timer = sender as DispatcherTimer;
			if (timer == null) return;

			//Stop the timer
			timer.Stop();
			// Unhooking the handler and stopping the timer makes this a one-shot timer, and lets
			// the timer be released once it has fired.
			timer.Tick -= new EventHandler(timer_Tick);

			//Execute the method
			DelayExecuteEventArgs args = timer.Tag as DelayExecuteEventArgs;
			if (args == null || args.FunctionToExecute == null) { return; }
			args.FunctionToExecute(args.Parameter);
		}

		/// <summary>
		/// Pushes something on the UI thread asyncronously to be taken care of as soon as possible.
		/// </summary>
		/// <param name="runThis">The method to run</param>
		/// <param name="onThis">The object to run it on</param>
		public static void PushToUIThreadBI<T>(System.Action<T> runThis, T onThis)
		{
			Dispatcher uiThread = System.Windows.Application.Current?.Dispatcher;
			if (uiThread == null) throw new Exception("There is no UI thread.");

			// BeginInvoke returns immediately, even when the caller is already on the UI thread,
			// so the action always runs later.
			uiThread.BeginInvoke(DispatcherPriority.Normal, runThis, onThis);
		}

		/// <summary>
		/// Pushes something on the UI thread asyncronously to be taken care of as soon as possible.
		/// </summary>
		/// <param name="runThis">The method to run</param>
		/// <param name="onThis">The object to run it on</param>
		public static void PushToUIThread<T>(Action<T> runThis, T onThis)
		{
			Dispatcher d = Application.Current?.Dispatcher;
			bool access = false;

			if (d == null) throw new Exception("There is no UI thread.");
			access = d.CheckAccess();

			// When the caller is already on the UI thread the action runs inline. A synchronous
			// Invoke from the UI thread would still work, but running it directly avoids the extra
			// dispatch.
			if (access)
			{
				runThis(onThis);
			}
			else
			{
				// This blocks the calling thread until the UI thread has run the action.
				d.Invoke(DispatcherPriority.Normal, runThis, onThis);
			}
		}

		/// <summary>
		/// Pushes something on the UI thread to be taken care of as soon as possible.
		/// </summary>
		/// <param name="runThis">The method to run</param>
		/// <param name="onThis">The object to run it on</param>
		public static returnType PushToUIThread<T, returnType>(Func<T, returnType> runThis, T onThis)
		{
			// Unlike the Action overload, this does not null-check Application.Current, so it
			// throws a NullReferenceException when there is no application.
			Dispatcher d = System.Windows.Application.Current.Dispatcher;
			bool access = false;

			if (d == null) throw new Exception("There is no UI thread.");
			access = d.CheckAccess();

			if (access)
			{
				return runThis(onThis);
			}
			else
			{
				return (returnType)d.Invoke(DispatcherPriority.Normal, runThis, onThis);
			}
		}

		#region Double Utilities

		/// <summary>
		/// A white box test for GetUnitExchangeRate hit a rounding error situation where to=0.612437831147529005 and from=1.6325
		/// and there was no alpha to return the values as 0.99999999999999989 and 1.0000000000000009, respectively, causing a -15.6531539011969331 
		/// unit conversion.  This calculates the "near" values needed, but a more robust way of solving this issue was also added... these methods
		/// are being kept in case they are needed in the future... a double longer than ~15-16 digits could be fully evaluated, something these
		/// methods may need to account for.
		/// </summary>
		/// <param name="value">A double</param>
		/// <returns>A string representing the value, doing its best to avoid exponents and roundoff problems</returns>
		public static string DoubleToFullString(double value)
		{
			return DoubleToFullString(value, NumberFormatInfo.CurrentInfo);
		}

		/// <summary>
		/// A white box test for GetUnitExchangeRate hit a rounding error situation where to=0.612437831147529005 and from=1.6325
		/// and there was no alpha to return the values as 0.99999999999999989 and 1.0000000000000009, respectively, causing a -15.6531539011969331 
		/// unit conversion.  This calculates the "near" values needed, but a more robust way of solving this issue was also added... these methods
		/// are being kept in case they are needed in the future... a double longer than ~15-16 digits could be fully evaluated, something these
		/// methods may need to account for.
		/// </summary>
		/// <param name="value">A double</param>
		/// <param name="formatInfo">A NumberFormatInfo to use.</param>
		/// <returns>A string representing the value, doing its best to avoid exponents and roundoff problems</returns>
		public static string DoubleToFullString(double value, NumberFormatInfo formatInfo)
		{
			string temp = null;
			bool isNegative = false;

			//Keep track of of the direction of the value
			if (value < 0)
			{
				isNegative = true;
				value = Math.Abs(value);  //Positive for now...
			}

			string[] parts = value.ToString("r", formatInfo).ToUpper().Split('E');

			if (parts.Length > 1)
			{
				temp = parts[0];
				//append zeros
				int zerosToAppend = int.Parse(parts[1]);
				int decimalIndex = (parts[0]).IndexOf(formatInfo.NumberDecimalSeparator);
				if (decimalIndex > -1)
				{
					// The digits already after the separator use up part of the exponent. For
					// 1.5E-07 the exponent -7 minus one fractional digit leaves -8, and the
					// separator is removed to give "15".
					zerosToAppend -= (temp.Length - decimalIndex - 1);
					temp = temp.Replace(formatInfo.NumberDecimalSeparator, "");
				}
				if (zerosToAppend >= 0)
				{
					// A positive exponent pads on the right. For 1.5E+20 this is "15" plus
					// nineteen zeros.
					temp += new string('0', Math.Abs(zerosToAppend));
				}
				else
				{
					//Yep, doubles can have up to 308 numbers after the decimal point
					zerosToAppend = Math.Abs(zerosToAppend);

					// When the shift reaches past every digit, the value is padded on the left.
					// For "15" shifted 8 places this gives "0." plus six zeros plus "15", i.e.
					// 0.00000015.
					if (zerosToAppend >= temp.Length)
					{
						temp = "0" + formatInfo.NumberDecimalSeparator + new string('0', zerosToAppend - temp.Length) + temp;
					}
					else
					{
						// A smaller shift puts the separator back inside the digits. For "1234"
						// shifted 2 places this gives "12.34".
						temp = temp.Insert(temp.Length - zerosToAppend, formatInfo.NumberDecimalSeparator);
					}
				}
			}
			else temp = parts[0];

			if (isNegative)
			{
				temp = formatInfo.NegativeSign + temp;
			}

			return temp;
		}

		#endregion

		#region String Utilities

		/// <summary>
		/// Creates a single value for the english and metric attributes.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string CreateSingleValueFromEnglishAndMetricValue(string value)
		{
			// This takes the last parenthesised number, such as "(72)" in "158 lb (72)", and
			// returns everything before it. The text keeps any trailing space, and the current
			// culture decides the sign and decimal separator.
			MatchCollection unitMatches = Regex.Matches(value, @"\(" + NumberFormatInfo.CurrentInfo.NegativeSign + @"?\d+(" + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + @"\d+)?\)", RegexOptions.IgnoreCase);

			if (unitMatches.Count > 0)
			{
				// LastIndexOf finds the final occurrence of the matched text, which is the last
				// match itself.
				return value.Substring(0, value.LastIndexOf(unitMatches[unitMatches.Count - 1].Value));
			}

			return value;
		}

		#endregion

		/// <summary>
		/// Returns the next representable double after x in the direction of y.
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public static double nextafter(double x, double y)
		{
			return nextafterNative(x, y);
		}

		public static int DefaultToleranceDigits
		{
			// With a tolerance of 1e-05 this yields 5, the number of decimal places that the
			// tolerant comparisons below can tell apart.
			get { return (int)(-1.0 * Math.Log10(DOUBLES_MATH_COMPARISON_TOLERANCE)); }
		}

		/// <summary>
		/// This should be used in place of Math.Abs(x - y) &lt; something.  Why?  Cause double == double will not always evaluate true, but there a case is easily constructed 
		/// where if we round to 36 digits after the decimal in both cases the non-change will have the same value.
		/// </summary>
		public static bool XEqualsY(double x, double y)
		{
			//Math.ABS < tolerance? then 
			return Math.Abs(x - y) < DOUBLES_MATH_COMPARISON_TOLERANCE;
		}

		/// <summary>
		/// If (Y-X > tolerance) then X is less than Y
		/// </summary>
		public static bool XLessThanY(double x, double y)
		{
			//Default treatment would be this:  
			//      return x < y;
			// but we want (in all cases) an explicit tolerance to be considered.
			return (y - x) > DOUBLES_MATH_COMPARISON_TOLERANCE;
		}

		/// <summary>
		/// If (X-Y > tolerance) then X is greater than Y
		/// </summary>
		public static bool XGreaterThanY(double x, double y)
		{
			//Default treatment would be this:
			//      return x > y;
			// but we want (in all cases) an explicit tolerance to be considered.
			return (x - y > DOUBLES_MATH_COMPARISON_TOLERANCE);
		}

		/// <summary>
		/// If (Y-X &lt;= tolerance) then X is greater than or equal to Y
		/// </summary>
		public static bool XGreaterThanOrEqualToY(double x, double y)
		{
			// This is defined as the negation of XLessThanY so that, within the tolerance, exactly
			// one of the two relations holds for any pair of numbers.
			return !(XLessThanY(x, y));
		}

        /// <summary>
        /// If (X-Y &lt;= tolerance)
        /// </summary>
        public static bool XLessThanOrEqualToY(double x, double y)
		{
			// This is defined as the negation of XGreaterThanY, which keeps the pair of relations
			// consistent within the tolerance.
			return !(XGreaterThanY(x, y));
		}

		/// <summary>
		/// Compares two sizes - if both the height and width are equal, then this returns true
		/// </summary>
		public static bool XEqualsY(Size x, Size y)
		{
			if (!XEqualsY(x.Height, y.Height))
			{
				return false;
			}
			if (!XEqualsY(x.Width, y.Width))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns a value indicating whether a specified System.String value represents a defined union constant,
		/// and if so converts it to a System.Enum constant.
		/// </summary>
		/// <typeparam name="T">The enum that value is to be converted to.</typeparam>
		/// <param name="value">The string representation of a union constant.</param>
		/// <param name="enumValue">When this method returns, contains the System.Enum equivalent of the union constant
		/// contained in value, if the conversion succeeded, or default(new) if the conversion failed.
		/// </param>
		/// <returns>true if a constant of type enumType whose value is represented by value exists; otherwise false.</returns>
		public static bool TryParseEnum<T>(this string value, out T enumValue) where T : struct
		{
			enumValue = new T();
			Type enumType = typeof(T);
			// Enum.TryParse accepts numeric strings, so the IsEnumDefined check rejects numbers
			// that have no named constant.
			return enumType.IsEnum && Enum.TryParse<T>(value, out enumValue) && enumType.IsEnumDefined(enumValue);
		}

		/// <summary>
		/// Due to the simplified nature of cloning, this is only safe for value types (ints, strings, enums, etc).
		/// </summary>
		public static Dictionary<K, V> CloneDictionaryOfLiterals<K, V>(Dictionary<K, V> dictionaryToClone) where K : struct where V : struct
		{
			if (dictionaryToClone == null) return null;

			Dictionary<K, V> clonedDictionary = new Dictionary<K, V>();
			foreach (KeyValuePair<K, V> kvp in dictionaryToClone)
				clonedDictionary.Add(kvp.Key, kvp.Value);

			return clonedDictionary;
		}

		/// <summary>
		/// This method goes and performs an action on all items, as long as they are of the correct type.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="items"></param>
		/// <param name="action"></param>
		public static void PerformActionAllItems<T>(IEnumerable items, Action<T> action)
		{
			if (items == null) return;
			if (action == null) return;

			foreach (object item in items)
			{
				if (item is T && action != null)
				{
					action((T)item);
				}
			}
		}

		public static void PerformActionAllItems<T>(IEnumerable items, Action<T, object[]> action, object[] extraParameters)
		{
			if (items == null) return;
			if (action == null) return;

			foreach (object item in items)
			{
				if (item is T && action != null)
				{
					action((T)item, extraParameters);
				}
			}
		}

		public static int FindIndex<T>(this IList<T> list, Predicate<T> match)
		{
			for (int i = 0; i < list.Count; i++)
			{
				if (match(list[i]))
				{
					return i;
				}
			}
			return -1;
		}

		#region Task Utilities

		/// <summary>
		/// Disables external code wrapping in a try...catch block, thinking they can handle it elsewhere, from throwing that exception further up the call stac.
		/// Source of this code and further explanation is located here: 
		///   https://stackoverflow.com/questions/10000040/task-can-leave-an-unobserved-exception-that-cant-be-caught-in-a-try-catch?rq=1
		/// </summary>
		/// <param name="task"></param>
		public static async void AndPropagateExceptions(this Task task) { await task; }

		#endregion

		/// <summary>
		/// Used to replace hardcoded strings in PropertyChanged events while preserving
		/// naming conventions during a refactor.
		/// <para>GetPropertyName(() => SomeProperty) returns "SomeProperty"</para>
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="expression"></param>
		/// <returns>Name of the property</returns>
		public static string GetPropertyName<T>(Expression<Func<T>> expression)
		{
			// The expression body must be a direct member access, such as () => Prop. Any other
			// form fails the cast and throws an exception.
			return ((MemberExpression)expression.Body).Member.Name;
		}

		/// <summary>
		/// This method breaks heavy lifting logic off into a new thread,
		/// so that operations that complete faster don't get bogged down 
		/// behind some lengthy or slow code.
		/// </summary>
		/// <param name="action">The logic to perform on the new thread</param>
		/// <returns>A task that tells when this thread is finished executing</returns>
		public static Task StartLongRunningTask(Action action)
		{
			// Would appear that LongRunning doesn't work with blocking implementations,
			// so maybe we would be better off firing this off to the user's thread pool?
			return Task.Factory.StartNew(action,
				CancellationToken.None,
				TaskCreationOptions.LongRunning | TaskCreationOptions.DenyChildAttach,
				TaskScheduler.Default);
		}

		/// <summary>
		/// This method breaks heavy lifting logic off into a new thread,
		/// so that operations that complete faster don't get bogged down 
		/// behind some lengthy or slow code.
		/// </summary>
		/// <typeparam name="TResult">The data type returned by the implementation</typeparam>
		/// <param name="function">The logic to perform on the new thread</param>
		/// <returns>A task that tells when this thread is finished executing
		/// (and the object containing the return type given)</returns>
		public static Task<TResult> StartLongRunningTask<TResult>(Func<TResult> function)
		{
			// Would appear that LongRunning doesn't work with blocking implementations,
			// so maybe we would be better off firing this off to the user's thread pool?
			return Task.Factory.StartNew(function,
				CancellationToken.None,
				TaskCreationOptions.LongRunning | TaskCreationOptions.DenyChildAttach,
				TaskScheduler.Default);
		}

		/// <summary>
		/// This method creates a "persistent" thread that can be used 
		/// by other methods to complete slower running blocks of code.
		/// </summary>
		/// <returns>The Dispatcher used by the thread.  This is where all your 
		/// slow blocks need running at!</returns>
		public static Dispatcher CreateWorkThread()
		{
			TaskCompletionSource<Dispatcher> dispatcherTCS = new TaskCompletionSource<Dispatcher>();

			// The new thread publishes its dispatcher before it enters the message loop, and the
			// caller blocks on Result until that has happened.
			new Thread(() =>
			{
				SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(Dispatcher.CurrentDispatcher));
				dispatcherTCS.SetResult(Dispatcher.CurrentDispatcher);
				Dispatcher.Run();
			})
			{ IsBackground = true }.Start();

			return dispatcherTCS.Task.Result;
		}

		#region File Directory Utilities

		/// <summary>
		/// Evaluates if a given file is in a given directory
		/// </summary>
		/// <param name="directory">the current directory for a target file</param>
		/// <param name="specifiedDirectory">the directory that the target file might be in</param>
		/// <returns>true if the file specified is in the specified directory</returns>
		public static bool IsLocationInSpecifiedDirectory(string directory, string specifiedDirectory)
		{
			try
			{
				// Both paths are normalized to full paths, and the comparison is case-sensitive
				// ordinal.
				DirectoryInfo parameterFolder = new DirectoryInfo(specifiedDirectory);
				DirectoryInfo prospectDirInfo = new DirectoryInfo(directory);

				// The string for this directory was invalid
				if (prospectDirInfo == null || String.IsNullOrEmpty(prospectDirInfo.FullName))
					return false;

				// If these folders match, the file is within the parameter folder directly
				if (prospectDirInfo.FullName == parameterFolder?.FullName)
					return true;

				// Otherwise, iterate to the top to determine if the file might be in the directory. While we are not at the top
				while (prospectDirInfo.Parent != null)
				{
					// If we found the directory in the file path, then we know it is in some subfolder
					if (prospectDirInfo.FullName == parameterFolder?.FullName)
						return true;

					prospectDirInfo = prospectDirInfo.Parent;
				}

				// The directory couldn't be found below the top
				return false;
			}
			catch (Exception e)
			{
				MonitorUtilities.LogMessage("Error determining if file location (" + directory + ") is within the directory "
					+ specifiedDirectory + ": " + e.Message, TraceEventType.Information, false);
				return false;
			}
		}

		#endregion

		#endregion

		#region Helper Methods

		private static int MaxRecursiveCalls = 500;

		/// <summary>
		/// Finds a specific type of ancestor as defined by the Recursion.
		/// </summary>
		/// <param name="CurElement">The element to find the ancestor for</param>
		/// <param name="ParentType">The type of ancestor to find and return</param>
		/// <param name="MaxDepth">The maximum recursive depth to travel)</param>
		/// <returns></returns>
		public static DependencyObject FindAncestor(DependencyObject CurElement, Type ParentType, int MaxDepth)
		{
			// All of the tree walks clamp their depth to MaxRecursiveCalls, which bounds the
			// recursion depth at 500.
			if (MaxDepth > MaxRecursiveCalls) MaxDepth = MaxRecursiveCalls; //Hack to prevent climbing the entire visual tree infinitely up to root element in monitor testharness

			//Recursive caller has reached the bottom of the element tree, and is searching in vain for the upper parent
			if (MaxDepth <= 0 || CurElement == null) return null;

			DependencyObject Parent = VisualTreeHelper.GetParent(CurElement);

			if (ParentType.IsInstanceOfType(Parent))
				return Parent;
			return FindAncestor(Parent, ParentType, MaxDepth = MaxDepth - 1);
		}
		/// <summary>
		/// Finds a specific type of ancestor as defined by the Recursion.
		/// </summary>
		/// <param name="CurElement">The element to find the ancestor for</param>
		/// <param name="ParentType">The type of ancestor to find and return</param>
		/// <param name="MaxDepth">The maximum recursive depth to travel)</param>
		/// <returns></returns>
		public static FrameworkElement FindLogicalAncestor(FrameworkElement CurElement, Type ParentType, int MaxDepth)
		{
			//Hack to prevent climbing the entire visual tree infinitely up to root element in monitor testharness
			if (MaxDepth > MaxRecursiveCalls) MaxDepth = MaxRecursiveCalls; //Hack to prevent climbing the entire visual tree infinitely up to root element in monitor testharness

			//Recursive caller has reached the bottom of the element tree, and is searching in vain for the upper parent
			if (MaxDepth <= 0 || CurElement == null) return null;

			FrameworkElement Parent = CurElement.Parent as FrameworkElement;

			// This stops at the first missing logical parent and returns null there, without
			// trying any further.
			if (Parent == null || ParentType.IsInstanceOfType(Parent))
				return Parent;

			return FindLogicalAncestor(Parent, ParentType, MaxDepth = MaxDepth - 1);
		}

		/// <summary>
		/// Searches the visual tree first, and if no parent of the specified type is found,
		/// searches the logical tree to find the element, up to the level of Recursion specified
		/// </summary>
		/// <param name="CurElement">The element to find the ParentType element for</param>
		/// <param name="ParentType">The type of ancestor to find</param>
		/// <returns></returns>
		public static DependencyObject FindAnyAncestor(FrameworkElement CurElement, Type ParentType, int MaxDepth)
		{
			//Hack to prevent climbing the entire visual tree infinitely up to root element in monitor testharness
			if (MaxDepth > MaxRecursiveCalls) MaxDepth = MaxRecursiveCalls; //Hack to prevent climbing the entire visual tree infinitely up to root element in monitor testharness

			//Search the visual tree first
			DependencyObject Parent = FindAncestor(CurElement, ParentType, MaxDepth);

			if (ParentType.IsInstanceOfType(Parent))
				return Parent;

			//Then the logical tree
			Parent = FindLogicalAncestor(CurElement, ParentType, MaxDepth);

			if (ParentType.IsInstanceOfType(Parent))
				return Parent;
			return null;
		}

		/// <summary>
		/// Finds the element at the top of the Visual Tree for any UI Element
		/// </summary>
		/// <param name="CurElement">The element to find the root element for</param>
		/// <param name="MaxDepth">The maximum recursive depth to travel)</param>
		/// <returns></returns>
		public static DependencyObject FindVisualTreeRoot(DependencyObject CurElement, int MaxDepth)
		{
			//Hack to prevent climbing the entire visual tree infinitely up to root element in monitor testharness
			if (MaxDepth > MaxRecursiveCalls) MaxDepth = MaxRecursiveCalls; //Hack to prevent climbing the entire visual tree infinitely up to root element in monitor testharness

			//Recursive caller has reached the bottom of the element tree, and is searching in vain for the upper parent
			if (MaxDepth <= 0 || CurElement == null) return null;

			DependencyObject Parent = VisualTreeHelper.GetParent(CurElement);

			if (Parent == null) return CurElement; //This is the root element
			return FindVisualTreeRoot(Parent, MaxDepth = MaxDepth - 1);
		}

		#endregion
	}
}
