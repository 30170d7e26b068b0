using System;
using System.Threading.Tasks;
using Epic.Release.Distributed.Executers;

namespace Epic.Release.Distributed.RuntimeExecution
{
    /// <summary>
    /// Reports results and manages the actions result reporting.
    /// </summary>
    public class ResultsPoster : RepeatableExecuterBase
    {
        private readonly IClientContext _context;

        /// <summary>
        /// Creates an instance of the <see cref="ResultsPoster"/>.
        /// </summary>
        public ResultsPoster()
            : this(ClientContextFactory.GetClientContext())
        {
        }

        /// <summary>
        /// Creates an instance of the <see cref="ResultsPoster"/> with an additional
        /// <paramref name="context"/> constructor for testing purposes.
        /// </summary>
        /// <param name="context">Contract class for consolidation of client level informational
        /// components. This parameter will typically be left NULL as it defaults to the
        /// client context factory's static most recently created ClientContext item.</param>
        internal ResultsPoster(IClientContext context)
        {
            // The parameterless constructor takes the context from ClientContextFactory once, at
            // construction.
            _context = context ?? throw new ArgumentNullException(nameof(context));
        }

        /// <summary>
        /// Gets a human-readable description of the current action being performed by the
        /// service runtime executer.
        /// </summary>
        public override string ActionDescription => "posting results to server";

        /// <summary>
        /// Internal implementation of the main executer logic which will be run on a background thread.
        /// </summary>
        protected internal override async Task RunInternalAsync()
        {
            // The subscription is held only while posting, so the action job module's messages are
            // forwarded for this call alone.
            using (SubscribeTo(_context.ActionJobModule))
            {
                await _context.ActionJobModule.PostResultsToServerAsync();
            }
        }
    }
}
