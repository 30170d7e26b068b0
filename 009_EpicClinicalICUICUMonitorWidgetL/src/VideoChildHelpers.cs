using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Properties;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Telemedicine.Vidyo;
using Epic.Clinical.ICU.ServiceObjects;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
  /// <summary>
  /// Process-wide settings read by the video controls. A value holds until it is set again.
  /// </summary>
  public static class VideoChildHelpers
  {
    #region Vidyo Controller Control
    /// <summary>
    /// When this property is set to true, the UI will use keyboard PTZ for cameras.  When false, the UI will use standard (mouse & UI) PTZ.
    /// </summary>
    public static bool UseKeyboardPTZForVidyo { get; private set; } = false;
    #endregion Vidyo Controller Control

    #region Video Stream Check Control
    /// <summary>
    /// Number of stream checks allowed before the GetStreamCount function is retried.
    /// </summary>
    public static int AllowedStreamChecksBeforeRetrying { get; set; } = 5;
    #endregion Video Stream Check Control

    #region Axis Media Control Renderer Flag
    /// <summary>
    /// If true then the control will use the WMP control to render the Axis streams.
    /// </summary>
    public static bool UseWMPRendererForAxisVideo { get; private set; } = false;
    #endregion Axis Media COntrolRenderer Flag

    #region Vidyo Client Logging
    /// <summary>
    /// Log size in bytes, 100000 unless changed.
    /// </summary>
    public static uint VidyoClientLogSizeBytes { get; set; } = 100000;
    #endregion Vidyo Client Logging
    #region Public Methods
    /// <summary>
    /// Sets a flag which controls the behavior of the Vidyo video camera PTZ controls.
    /// </summary>
    /// <param name="enabled"></param>
    public static void EnableKeyboardPTZForVidyo(bool enabled)
    {
      VideoChildHelpers.UseKeyboardPTZForVidyo = enabled;
      string msg = String.Empty;
      if (enabled)
      {
        msg = "Vidyo cameras will use keyboard controls for camera PTZ.";
      }
      else
      {
        msg = "Vidyo cameras will use standard (mouse & UI) controls for camera PTZ.";
      }
      MessageLogging.Log(msg, TraceEventType.Information, false);
    }

    /// <summary>
    /// Sets a flag which controls the behavior of the Axis video stream renderer.
    /// </summary>
    /// <param name="enabled"></param>
    public static void EnableWMPRendererForAxisVideo(bool enabled)
    {
      VideoChildHelpers.UseWMPRendererForAxisVideo = enabled;
      string msg = String.Empty;
      if (enabled)
      {
        msg = "Axis Cameras will be displayed using WMP as the video renderer.";
      }
      else
      {
        msg = "Axis Cameras will be displayed using AMC as the video renderer.";
      }
      MessageLogging.Log(msg, TraceEventType.Information, false);
    }

    /// <summary>
    /// Replaces any earlier redirector, so VidyoUtils messages go only through MessageLogging.Log.
    /// </summary>
    public static void ConfigureLoggingForEpicMonitor()
    {
      VidyoUtils.LogMessageRedirector = MessageLogging.Log;
    }

    /// <summary>
    /// Gets error information from exceptions, unwinds all innerexceptions
    /// </summary>
    /// <param name="ex">original exception</param>
    /// <param name="primaryExceptionStringFormat">string format for primary exception. The format is created as the following line:
    /// string logException = String.Format(primaryExceptionStringFormat, ex.Message);
    /// </param>
    /// <param name="internalExceptionFormat">string format for inner exceptions. If not provided will use "Inner Exception: {0}". The format is created as the following line:
    /// logException += String.Format(internalExceptionFormat, ex.Message);/// </param>
    /// <param name="forceStackTrace">If true, all stack traces will be logged. If False, only the stack trace from the primary is logged.</param>
    /// <returns>Error message extracted as string for logging</returns>
    public static string GetErrorTextFromException(Exception ex, string primaryExceptionStringFormat, string internalExceptionFormat = "", bool forceStackTrace = true)
    {
      // A null or empty inner format falls back to the default.
      if (String.IsNullOrEmpty(internalExceptionFormat))
      {
        internalExceptionFormat = "Inner Exception: {0}";
      }
      StringBuilder errorMessageText = new StringBuilder();
      Exception ex1 = ex;
      // A null exception returns an empty string. A null primaryExceptionStringFormat makes
      // String.Format throw ArgumentNullException.
      if (ex != null)
      {
        errorMessageText.AppendLine(String.Format(primaryExceptionStringFormat, ex1.Message));
        ExtractErrorToStringBuilder(ex1, errorMessageText, forceStackTrace);
        // Walks outermost to innermost. For A wrapping B the text is: primary line, A's stack,
        // inner line, B's stack.
        while (ex1.InnerException != null)
        {
          ex1 = ex1.InnerException;
          errorMessageText.AppendLine(String.Format(internalExceptionFormat, ex1.Message));
          ExtractErrorToStringBuilder(ex1, errorMessageText, forceStackTrace);
        }
      }

      // Replace the null character with a blank.  Postgres does not allow the
      // null character in text fields.
      return errorMessageText.ToString().Replace("\0", string.Empty);
    }

    private static void ExtractErrorToStringBuilder(Exception ex, StringBuilder builder, bool forceStackTrace = true)
    {
      // When false, no stack trace is added for any exception, the primary included.
      if (forceStackTrace)
      {
        // StackTrace is null for an exception never thrown, and AppendLine(null) then adds only a
        // line break.
        builder.AppendLine(ex.StackTrace);
      }
    }

    #endregion Public Methods

  }
}
