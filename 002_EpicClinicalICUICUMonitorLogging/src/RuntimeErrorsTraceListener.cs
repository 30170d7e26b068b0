/*
 * Collects WPF data binding and resource dictionary trace output into a list instead of sending it
 * to the default output. SetTrace creates one shared listener, attaches it to both trace sources
 * and sets the data binding switch level; RemoveTrace detaches it. Fragments passed to Write build
 * up in a shared buffer until WriteLine completes the message. The message is then added to
 * TraceMessages once, unless it contains one of the excluded substrings.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Epic.Clinical.ICU.ICUMonitor.Logging
{
    using System.Diagnostics;

    /// <summary>
    /// This tracelistener collects Data Binding and resource dictionary errors
    /// instead of interrupting the app.
    /// </summary>
    public class RuntimeErrorsTraceListener : DefaultTraceListener
    {
        private static RuntimeErrorsTraceListener _listener;
        private static StringBuilder _message = new StringBuilder();
        private static List<string> _excludedErrors = new List<string>();

        static List<string> _traceMessages;
        public static List<string> TraceMessages { get { return _traceMessages; } set { _traceMessages = value; } }


        /// <summary>
        /// Each construction adds the three substrings to the shared exclusion list that WriteLine
        /// checks.
        /// </summary>
        public RuntimeErrorsTraceListener()
        {
            _excludedErrors.Add("TranslateTransform");
            _excludedErrors.Add("HorizontalContentAlignment");
            _excludedErrors.Add("VerticalContentAlignment");
        }

        public static List<string> TraceMessagesForDisplay { get; set; }

        public static void SetTrace()
        {
            SetTrace(SourceLevels.Error, TraceOptions.None);
        }

        public static void SetTrace(SourceLevels level, TraceOptions options)
        {
            if (_listener == null)
            {
                _listener = new RuntimeErrorsTraceListener();
                TraceMessages = new List<string>();

                // Only the data binding source's switch level is set below; the resource
                // dictionary source keeps its own level.
                System.Diagnostics.PresentationTraceSources.DataBindingSource.Listeners.Add(_listener);
                System.Diagnostics.PresentationTraceSources.ResourceDictionarySource.Listeners.Add(_listener);

            }
            // Repeated calls reuse the existing listener and only update its options and the
            // level.
            _listener.TraceOutputOptions = options;
            System.Diagnostics.PresentationTraceSources.DataBindingSource.Switch.Level = level;
        }

        public static void RemoveTrace()
        {
            if (_listener == null)
            {
                return;
            }

            _listener.Flush();
            _listener.Close();

            // TraceMessages is left in place, so collected messages stay readable after removal.
            System.Diagnostics.PresentationTraceSources.DataBindingSource.Listeners.Remove(_listener);
            System.Diagnostics.PresentationTraceSources.ResourceDictionarySource.Listeners.Remove(_listener);
            _listener = null;
        }


        /// <summary>
        /// Always use WriteLine instead of this function.
        /// </summary>
        public override void Write(string message)
        {
            _message.Append(message);
        }

        public override void WriteLine(string message)
        {
            _message.Append(message);
            string output = _message.ToString();
            _message.Clear();

            bool excludeError = false;

            // Duplicates are dropped before the exclusion check; excluded text is never stored, so
            // it is checked again each time it arrives.
            if (!TraceMessages.Contains(output))
            {
                foreach (string s in _excludedErrors)
                {
                    if (output.Contains(s))
                    {
                        excludeError = true;
                        break;
                    }
                }

                if (excludeError)
                    return;

                TraceMessages.Add(output);
            }
        }
    }
}
