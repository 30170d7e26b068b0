using System;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities {

    /// <summary>
    /// Provides methods and events for communicating context changes.
    /// </summary>
    /// <typeparam name="Context">The flags enumeration specifying the contexts.</typeparam>
    public interface ISpecifyContexts<Context> where Context : struct {

        /// <summary>
        /// Occurs when the fragment type changes.
        /// </summary>
        event Action<object, Context, Context> ContextChanged;

        /// <summary>
        /// Gets a value indicating whether this object accepts a specified context.
        /// </summary>
        /// <param name="testingContext">The context to test.</param>
        /// <returns>true if this object accepts a specified context; otherwise false.</returns>
        bool MatchesContext(Context testingContext);
    }

    /// <summary>
    /// Provides methods and events for communicating context changes related to child contexts - 
    /// contexts associated with objects a layout does not directly interact with.
    /// 
    /// Child contexts, though usually containing the same contexts, may differ from the Layout context enums 
    /// and allow widgets with a customized ScopeOfInfluence.  In the ScopeOfInfluence class, child contexts 
    /// are exposed by property names mirroring the layout context with the addition of a unique prefix.  For example,
    /// widgets and video within a fragment.
    /// </summary>
    /// <typeparam name="Context">The flags enumeration specifying the contexts.</typeparam>
    /// <typeparam name="ChildContext"> The flags enumeration specifying the child contexts.</typeparam>
    public interface ISpecifyContexts<Context, ChildContext> : ISpecifyContexts<Context> where Context : struct where ChildContext : struct {

        /// <summary>
        /// Given a set of child context flags, returns a corresponding set of context flags.
        /// </summary>
        /// <param name="childContext"> The flags enumeration specifying the child contexts.</param>
        /// <returns> Flags enumeration specifying a set of corresponding contexts.</returns>
        Context ConvertChildContextToContext(ChildContext childContext);

        /// <summary>
        /// Given a set of context flags, returns a corresponding set of child context flags.
        /// </summary>
        /// <param name="context"> Flags enumeration specifying a set of corresponding contexts.</param>
        /// <returns> The flags enumeration specifying the child contexts.</returns>
        ChildContext ConvertContextToChildContext(Context context);
    }
}
