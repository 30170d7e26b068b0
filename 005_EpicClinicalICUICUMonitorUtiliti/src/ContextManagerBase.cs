using System;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    public enum ContextComparison
    {
        MatchesAll,
        MatchesAny
    }

    /// <summary>
    /// Tracks the contexts (bit flags) of one object: the ones it holds itself (InherentContexts,
    /// changed by AddContext/RemoveContext) and raises ContextChanged, with the object as sender,
    /// whenever the combined Contexts change.
    /// </summary>
    public class ContextManager<Context, ObjectType>
        where Context : struct
        where ObjectType : ISpecifyContexts<Context>
    {
        protected ObjectType _contextObject;
        private Context _inherentContexts;

        public event Action<object, Context, Context> ContextChanged;

        public ContextManager(ObjectType contextObject)
        {
            if (!typeof(Context).IsDefined(typeof(FlagsAttribute), true) || !typeof(Context).IsSubclassOf(typeof(Enum)))
            {
                throw new NotSupportedException("ContextManager is not supported for context types that are not an enum enabled as bit flags.");
            }
            _contextObject = contextObject;
        }

        public virtual Context Contexts
        {
            get { return InherentContexts; }
        }

        public Context InherentContexts
        {
            get { return _inherentContexts; }
            protected set
            {
                Context originalContexts = Contexts;
                _inherentContexts = value;
                HandleContextChanged(originalContexts);
            }
        }

        public void AddContext(Context context)
        {
            InherentContexts = ConvertToContext(ConvertToNumeric(InherentContexts) | ConvertToNumeric(context));
        }

        public void RemoveContext(Context context)
        {
            InherentContexts = ConvertToContext(ConvertToNumeric(InherentContexts) & ~ConvertToNumeric(context));
        }

        public bool MatchesContext(Context testingContext)
        {
            return ContextManager.XContainsContextY(Contexts, testingContext);
        }

        /// <summary>
        /// Raises ContextChanged when Contexts now differs from originalContexts.
        /// </summary>
        protected void HandleContextChanged(Context originalContexts)
        {
            Context newContexts = Contexts;
            if (ConvertToNumeric(originalContexts) != ConvertToNumeric(newContexts))
            {
                Action<object, Context, Context> handler = ContextChanged;
                if (handler != null)
                    handler(_contextObject, originalContexts, newContexts);
            }
        }

        protected Context ConvertToContext(long number)
        {
            return (Context)Enum.Parse(typeof(Context), number.ToString(), true);
        }

        protected long ConvertToNumeric(Context context)
        {
            return (long)Convert.ChangeType(context, typeof(long));
        }
    }
}
