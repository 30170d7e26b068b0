using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Permissions;
using DorroRio.Diagnostics.Internal;

namespace DorroRio.Diagnostics
{
    /// <summary>
    /// Represents a code segment that is being timed.  Call <see cref="IDisposable.Dispose"/> at the end of the code segment to stop timing. 
    /// </summary>
    /// <seealso cref="TraceWriterExtensions.StartTraceBlock(TraceWriter, ExtendedMethodInfo, double)"/>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class TimeBlock : IDisposable
    {
        /// <summary>
        /// Duration and value or details are only stored here; Dispose never reads them, it just
        /// flags the block as ended.
        /// </summary>
        double _duration;
        double _startTime;
        bool _isDisposed;
        object _value;
        string _details;
        string _methodName;
        Type _ownerType;

        internal TimeBlock()
        {
        }

        /// <summary>
        /// Both ownerType and a non-empty methodName are required; the start time is read from the
        /// performance counter as soon as the block is built.
        /// </summary>
        internal TimeBlock(Type ownerType, string methodName, double duration, object value)
        {
            if (ownerType == null)
            {
                throw new ArgumentNullException("ownerType");
            }

            if (String.IsNullOrEmpty(methodName))
            {
                throw new ArgumentNullException("methodName");
            }

            _ownerType = ownerType;
            _methodName = methodName;
            _startTime = PerformanceCounterUtility.GetValue();
            _duration = duration;
            _value = value;
        }

        /// <summary>
        /// Same as the value overload but carries a details string; a null string argument picks
        /// this overload over the object one.
        /// </summary>
        internal TimeBlock(Type ownerType, string methodName, double duration, string details)
        {
            if (ownerType == null)
            {
                throw new ArgumentNullException("ownerType");
            }

            if (String.IsNullOrEmpty(methodName))
            {
                throw new ArgumentNullException("methodName");
            }

            _ownerType = ownerType;
            _methodName = methodName;
            _startTime = PerformanceCounterUtility.GetValue();
            _duration = duration;
            _details = details;
        }

        /// <summary>
        /// Ends timing of a code block.  <c>Dispose</c> may be called more than once, but the block is only ended the first time <c>Dispose</c> is called.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DebuggerStepThrough]
        public void Dispose()
        {
            // Repeated calls only set the flag again, so Dispose can be called any number of
            // times.
            if (!_isDisposed)
            {
                _isDisposed = true;
            }
        }


    }
}
