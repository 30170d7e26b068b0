using System;
using System.Diagnostics;

namespace DorroRio.Diagnostics
{
    /// <summary>
    /// A block of trace output opened by TraceWriter.StartBlock. Disposing it (or calling End)
    /// ends the block once.
    /// </summary>
    public sealed class TraceBlock : IDisposable
    {
        private bool _ended;

        internal TraceBlock()
        {
        }

        /// <param name="ended">True for a block that was never started (tracing is off).</param>
        internal TraceBlock(bool ended)
        {
            _ended = ended;
        }

        /// <summary>
        /// Ends the block; later calls do nothing.
        /// </summary>
        [DebuggerStepThrough]
        public void End()
        {
            if (_ended)
            {
                return;
            }

            _ended = true;
            TraceWriter.EndBlock();
        }

        [DebuggerStepThrough]
        public void Dispose()
        {
            End();
        }
    }
}
