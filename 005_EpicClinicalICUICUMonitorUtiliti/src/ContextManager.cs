using System;
using System.Collections.Generic;
using System.Linq;
using DorroRio.Security;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    // This code sets limitations on the enums that will be used as the bit-flags.  We aren't able to directly set constraints
    // on the enums through the .NET language references, but we check here to ensure that only enums meeting our requirements
    // are allowed for these two (bit flag) generic types.
    //
    // This class is designed to manage what part of the application are relevant (or do not match) a supplied context.
    // Contexts are simply collections of bit flags that can be added to an object to determine what information is relevant
    // about the object.  In the app, we have several contexts:  device settings, (monitor settings and unplugged status) and
    // alarm status.  This class enables a container object to determine what child objects match any combination of these contexts
    // and what child objects do not match any context.
    // 
    // The following class represents the container that will report what objects match a given context.
    // The ChildContext generic type represents the context that the ChildType objects can have.  Since the ContextManager does need to know
    // what portion of the application is relevant for it's children, ChildContext is representative of the subset of the user interface
    // that is relevant.
    //
    // Important:  A ContextManager will only keep track of objects in the applications state where 
    // they are expected to match a particular context.
    // Important: ChildContext must contain entries that are convertible to the Context entries
    //
    // Assumptions:
    // 1. assumes context is bit flags enum so it can convert back and forth between child and parent contexts.
    // 2. assumes there are 64 or fewer entries in the child enum
    public class ContextManager<Context, ObjectType, ChildContext, ChildType> : ContextManager< Context, ObjectType>
        where Context : struct
        where ObjectType : ISpecifyContexts<Context, ChildContext>
        where ChildContext : struct
        where ChildType : ISpecifyContexts<ChildContext>
    {
        //The dictionaries are keyed on the context elements. 
        private Dictionary<ChildContext, Context> _childToParentContextMapping;
        /// <summary>
        /// Reverse of the child-to-parent map, keyed on every value of Context including zero,
        /// filled from the container's ConvertContextToChildContext.
        /// </summary>
        private Dictionary<Context, ChildContext> _parentToChildContextMapping;
        /// <summary>
        /// One set per nonzero ChildContext flag holding the children that currently match that
        /// flag; zero has no entry, so a zero query finds nothing here.
        /// </summary>
        private Dictionary<ChildContext, HashSet<ChildType>> _childrenWithContexts;

        /// <summary>
        /// Every attached child, matching or not; the DoAllChildren checks walk this list rather
        /// than the per-flag sets.
        /// </summary>
        private List<ChildType> _allChildrenCurrentlyAttached;

        // The ContextManager keeps track of all child objects that are currently relevant relative to the context.
        // The Protected Property CumulativeContext allows us to perform one check to determine if any child is available.
        // If the Cumulative Context shows there is no children meant to be tracked, there is no further computation necessary.
        // This does not prevent us from computing it when we might not need to, and that should be part of the testing.
        private IEqualityComparer<ChildType> _comparer;

        /// <summary>
        /// Union of the parent contexts whose per-flag child sets are non-empty; rebuilt from
        /// scratch on every add, remove and child change.
        /// </summary>
        private Context _cumulativeContexts;
        public override Context Contexts
        {
            get
            {
                // Always display the InherentContexts of this Context Manager.  The
                // Cumulative context, in combination with these Inherent Contexts, can change.
                long inherentNumericContext = ConvertToNumeric(InherentContexts);
                // ORs the inherent and cumulative flags as longs, so both enums must fit in a
                // long.
                long cumulativeNumericContext = ConvertToNumeric(CumulativeContexts);
                return ConvertToContext(inherentNumericContext | cumulativeNumericContext);
            }
        }

        // Used to display union of all contexts that child objects match. Also exposes the local _cumulativeContexts member.
        protected Context CumulativeContexts
        {
            get
            {
                return _cumulativeContexts;
            }
            set
            {
                // The base Contexts property is the union of this ContextManager's contexts and the cumulative context.
                Context originalContexts = Contexts;
                // The old combined value is read before the store so HandleContextChanged can
                // compare before and after.
                _cumulativeContexts = value;
                HandleContextChanged(originalContexts);
            }
        }

        // Example for Typedef 
        // <ContextFlags, FrameValueOuterViewModel, ContextFlags, FrameValueInnerViewModel >
        // - container must be FrameValueOuterViewModel. Any context must be of type ContextFlags.
        // - child_context_t must ContextFlags. child must be of type FrameValueInnerViewModel.
        public ContextManager( ObjectType contextObject ) : base ( contextObject ) 
        {
            // Reference comparison so that view models which override Equals still count as
            // distinct children in the sets.
            _comparer = new ReferenceEqualsComparer();

            // Runtime check to ensure that we aren't able to typeloophole our way into using an invalid enum type
            // for the generic types ambiguously specified as enums in the class definition.
            if (!typeof(ChildContext).IsDefined( typeof( FlagsAttribute ), true ) || !typeof(ChildContext).IsSubclassOf( typeof(Enum) ))
            {
                throw new NotSupportedException( "ContextManager is not supported for context types that are not an enum enabled as bit flags." );
            }

            try
            {
                // Round-trips zero through Enum.Parse and Convert.ChangeType; an enum whose values
                // cannot pass through a long fails here, not on first use.
                ConvertToNumeric(ConvertToChildContext( 0 ));
            }
            catch
            {
                throw new NotSupportedException( "ContextManager is not supported for enum types that " +
                                                              "cannot be casted to and from using a long as the " +
                                                              "backing numeric type." );
            }

            _childrenWithContexts = new Dictionary<ChildContext, HashSet<ChildType>>();
            _childToParentContextMapping = new Dictionary<ChildContext, Context>();
            _parentToChildContextMapping = new Dictionary<Context, ChildContext>();

            _allChildrenCurrentlyAttached = new List<ChildType>();

            // Build the mapping between child and parent contexts used.
            foreach (ChildContext childContext in Enum.GetValues( typeof(ChildContext) ))
            {
                // zero is a valid enum value, but is not used to filter.  
                if (ConvertToNumeric(childContext) > 0)
                {
                    // by default ISpecifyContexts matches all contexts.  
                    _childrenWithContexts.Add( childContext, new HashSet<ChildType>(_comparer) ); 
                }

                // Zero is mapped too, even though it gets no child set.
                _childToParentContextMapping.Add( childContext, _contextObject.ConvertChildContextToContext( childContext ) );
            }

            foreach (Context parentContext in Enum.GetValues( typeof(Context) ))
            {
                _parentToChildContextMapping.Add( parentContext, _contextObject.ConvertContextToChildContext( parentContext ) );
            }
        }

        // Count the objects that have the specified child context.
        // Each child only has exactly one instance of the context specified
        public int ChildrenWithContextCount( ChildContext childContext )
        {
            // A zero context returns zero, because DetermineChildrenWithContext returns nothing
            // for zero.
            return DetermineChildrenWithContext( childContext, ContextComparison.MatchesAll ).Count();
        }

        // Count the objects that match the specified context.
        public int ChildrenWithContextCount( Context context )
        {
            // Each parent flag set in the context adds its mapped child flags, so several parent
            // flags can widen the child query.
            var childContext = ConvertParentContextsToChildContexts( context );
            return ChildrenWithContextCount( childContext );
        }

        // Count the objects that match any of the match flags specified in context. 
        public int ChildrenWithAnyContextCount( ChildContext childContext )
        {
            return DetermineChildrenWithContext( childContext, ContextComparison.MatchesAny ).Count();
        }

        // Count the objects that match any of the match flags specified in context. 
        public int ChildrenWithAnyContextCount( Context context )
        {
            var childContext = ConvertParentContextsToChildContexts( context );
            return ChildrenWithAnyContextCount( childContext );
        }

        // Return the objects that have some of the matching context specified.  For example,
        // returns FrameValueInnerViewModels that when the monitor state is active, ignoring
        // which alarm flag out of the enum the FrameValueInnerViewModel might be currently Matching.
        public IEnumerable<ChildType> ChildrenWithContext( Context context )
        {
            var childContext = ConvertParentContextsToChildContexts( context );
            return ChildrenWithContext( childContext );
        }

        // Return all of the objects that match all of the flags specified
        public IEnumerable<ChildType> ChildrenWithContext( ChildContext childContext )
        {
            return DetermineChildrenWithContext( childContext, ContextComparison.MatchesAll );
        }

        // Return all of the objects with any of the matching flags specified.
        public IEnumerable<ChildType> ChildrenWithAnyContext( Context context ) {
            var childContext = ConvertParentContextsToChildContexts( context );
            return ChildrenWithAnyContext( childContext );
        }

        // Return all of the objects with any of the matching flags specified.
        public IEnumerable<ChildType> ChildrenWithAnyContext( ChildContext childContext )
        {
            return DetermineChildrenWithContext( childContext, ContextComparison.MatchesAny );
        }

        // All of the children being tracked match any of these contexts. This method is used by a container at the end of
        // the processing pass to determine if all tracked objects matched one of these contexts.  In this use case,
        // a container can display information about the inherent context it has, and then determine that because all
        // children are equally relevant, it is not relevant.  In other words, DO NOT USE THIS METHOD WITH MATCHES_NONE.
        public bool DoAllChildrenMatchAnyContext( ChildContext childContext )
        {
            // Builds the set once; Contains is then a hash lookup with the reference comparer.
            IEnumerable<ChildType> filteredChildren = DetermineChildrenWithContext( childContext, ContextComparison.MatchesAny );
            foreach (ChildType child in _allChildrenCurrentlyAttached)
            {
                // A child that matches no flag fails this, so an empty or zero query is false
                // whenever any child is attached, and true only with no children.
                if (!filteredChildren.Contains( child ))
                    return false;
            }
            return true;
        }

        // All of the children being tracked match any of the contexts
        public bool DoAllChildrenMatchAnyContext( Context context )
        {
            ChildContext childContext = ConvertParentContextsToChildContexts( context );
            return DoAllChildrenMatchAnyContext( childContext );
        }

        // All of the children being tracked match the context exactly
        public bool DoAllChildrenMatchContext( ChildContext childContext )
        {
            // Asks each child directly rather than using the per-flag sets, so it also holds for a
            // zero context if the child matches zero.
            foreach (ChildType child in _allChildrenCurrentlyAttached)
            {
                if (!child.MatchesContext( childContext ))
                    return false;
            }
            return true;
        }

        // All of the children being tracked match the context exactly
        public bool DoAllChildrenMatchContext( Context context )
        {
            ChildContext childContext = ConvertParentContextsToChildContexts( context );
            return DoAllChildrenMatchContext( childContext );
        }

        // When a child is added, we need to check all of the contexts to determine what specific contexts the child matches.
        // We traverse the Dictionary and handle any matching contexts, because we do not know what arguments are being passed in.
        private HashSet<ChildType> DetermineChildrenWithContext( ChildContext childContext, ContextComparison matchType )
        {
            long childNumberContext = ConvertToNumeric(childContext);
            var validUniqueChildren = new HashSet<ChildType>(_comparer);

            // For MatchesAll every requested flag must map to a parent flag some child currently
            // has; a single flag with no children empties the result.
            if (matchType == ContextComparison.MatchesAll && !MatchesCumulativeContext( ConvertChildContextsToParentContexts( childContext ) ))
                return validUniqueChildren;

            // We have an optimization in ContextManager to short-circuit on the Any case if we are looking for any context, because any contexts is a valid query.
            if (childNumberContext == 0) // Corrolary: short circuit if no contexts passed in for the default check of MatchesAll
                return validUniqueChildren;

            // Dictionary key order is not fixed, so for MatchesAll the first overlapping key
            // decides which set is scanned.
            foreach (ChildContext contextKey in _childrenWithContexts.Keys)
            {
                // a context matches if it is contained in the child's context
                if ((ConvertToNumeric(contextKey) & childNumberContext) > 0)
                {
                    // For MatchesAll the one set scanned is enough: a child matching all flags
                    // must sit in every set of its flags. Example: query 0b0110 scans the set for
                    // 0b0010 and keeps children whose MatchesContext(0b0110) is true.
                    foreach (ChildType child in _childrenWithContexts[contextKey])
                    {
                        // Each child model will appear at most once in the SpecifiedContexts list.  
                        // But, we will get potentially duplicate instances depending on if we are using
                        // Match All which will appear once for each context the child matches, or if we are using
                        // Any which will cause us to add each context once for each context the child matches.
                        bool isValidChild = false;
                        switch (matchType)
                        {
                            case ContextComparison.MatchesAll:
                                isValidChild = child.MatchesContext( childContext );
                                break;
                            case ContextComparison.MatchesAny:
                                isValidChild = true;
                                break;
                        }

                        // The comparer dedupes a child found under several flags for MatchesAny.
                        if (isValidChild && !validUniqueChildren.Contains( child ))
                        {
                            validUniqueChildren.Add( child );
                        }
                    }
                    // a child matching all contexts is already in the first matching context.
                    if (matchType == ContextComparison.MatchesAll)
                        break;
                }
            }
            return validUniqueChildren;
        }

        // Use the public method to ensure that the child object is tracked.
        public void AddContextChild( ChildType child )
        {
            // Subscribes before the set updates so later context changes reach
            // Child_ContextChanged; adding the same child twice subscribes twice and adds it twice
            // to the list.
            child.ContextChanged += Child_ContextChanged;
            // The list allows duplicates while the per-flag sets do not.
            _allChildrenCurrentlyAttached.Add( child );

            // this will find all the contexts child matches and add it there.
            foreach (ChildContext contextKey in _childrenWithContexts.Keys)
            {
                // Child will match all those contexts that were passed to it.
                if (child.MatchesContext( contextKey ))
                {
                    _childrenWithContexts[contextKey].Add( child );
                }
            }

            // Recomputed after every add so Contexts and the HandleContextChanged notification
            // reflect the new child.
            UpdateCumulativeContext();
        }

        // Use the public method to ensure that the child is explicitly no longer being tracked.
        public void RemoveContextChild( ChildType child )
        {
            // Removes one occurrence only.
            _allChildrenCurrentlyAttached.Remove( child );
            child.ContextChanged -= Child_ContextChanged;

            foreach (ChildContext contextKey in _childrenWithContexts.Keys)
            {
                // IEnumerable.Contains for HashSet is the base O(1) which is better than remove O(n)
                if (child.MatchesContext( contextKey ))
                {
                    // Uses the child's current contexts; a set entry left under a flag the child
                    // no longer matches stays there.
                    _childrenWithContexts[contextKey].Remove( child );
                }
            }

            // A key whose set becomes empty drops its parent flag from the cumulative context
            // here.
            UpdateCumulativeContext();
        }

        // Used internally to determine if something might be tracked inside of the Context Manager.
        // This protects the app.  This makes it way easier to determine if tracked objects are
        // present without having to look through a map of n^2 in the worst case.
        protected bool MatchesCumulativeContext( Context testingContext )
        {
            long testingContextNumber = ConvertToNumeric(testingContext);
            long ownContextNumber = ConvertToNumeric(CumulativeContexts);
            // True only when every bit of testingContext is in the cumulative context; a zero
            // testingContext always passes.
            return ((testingContextNumber & ownContextNumber) == testingContextNumber);
        }

        // When a child that is being tracked changes its context, a callback will fire and the Context Manager will
        // update it's internal state.
        // Preconditions:  The Child Object properly matches the old context and is in the list for this tracking manager.
        // Postconditions: The Child Object will be properly tracked given this new context.
        private void Child_ContextChanged( object child, ChildContext oldChildContexts , ChildContext newChildContexts)
        {
            // Only flags are compared, not child state; a flag set in both old and new is kept.
            long removedKeysNumber = ConvertToNumeric(oldChildContexts);
            long addedKeysNumber = ConvertToNumeric(newChildContexts);

            // The cast throws for a sender of the wrong type instead of yielding null.
            if (child == null || (ChildType)child == null)
                throw new ArgumentException("ContextManager Error:  Cannot catch ContextChanged event of element that doesn't provide a reference to itself");

            // iterate through our dictionary, since in the future, there may be dependencies between contexts, we don't want
            // to enforce order dependence here in this loop.
            ChildType childType = (ChildType)child;
            foreach (ChildContext contextKey in _childrenWithContexts.Keys)
            {
                long contextKeyNumber = ConvertToNumeric(contextKey);
                // If we are tracking the element, but the element's context has changed, we need to remove it from all contexts that it no longer matches
                if ((contextKeyNumber & removedKeysNumber) > 0 && (contextKeyNumber & addedKeysNumber) == 0)
                {
                    // Remove on a missing child is a no-op, so keys the child never held are fine.
                    _childrenWithContexts[contextKey].Remove( childType );
                }
                // if we are not tracking the element, but the element now matches the context, we need to add it all contexts it matches
                else if ((contextKeyNumber & addedKeysNumber) > 0 && !_childrenWithContexts[contextKey].Contains( childType ))
                {
                    // The Contains check is redundant for a HashSet but keeps adds single.
                    _childrenWithContexts[contextKey].Add( childType );
                }
                // if it does not change contexts for the current context we are iterating over, then it shouldn't be modified.
            }
            // Rebuilt even when nothing moved, so HandleContextChanged may fire with equal values.
            UpdateCumulativeContext();
        }

        // Helper method to convert from the monitor contexts that the MonitorChartPage manages to the
        // frame contexts that the FrameValueInnerViewModel returns
        protected ChildContext ConvertParentContextsToChildContexts( Context context )
        {
            // Starts at zero, so a context with no mapped bits converts to the zero child context.
            long mergedChildContext = 0;

            long contextNumber = ConvertToNumeric(context);
            foreach (Context parentContext in _parentToChildContextMapping.Keys)
            {
                // Zero-valued parent entries never pass this test.
                if ((ConvertToNumeric(parentContext) & contextNumber) > 0)
                {
                    mergedChildContext |= ConvertToNumeric(_parentToChildContextMapping[parentContext]);
                }
            }
            // Enum.Parse accepts any long for a flags enum, including combinations with no named
            // value.
            return ConvertToChildContext( mergedChildContext );
        }

        // Helper method to convert from the frame contexts that the FrameValueInnerViewModel returns to the
        // monitor contexts that the MonitorChartPage manages
        protected Context ConvertChildContextsToParentContexts( ChildContext childContext )
        {
            // Mirror of the conversion above in the other direction; unmapped bits are dropped.
            long mergedContext = 0;

            long childContextNumber = ConvertToNumeric(childContext);
            foreach (ChildContext context in _childToParentContextMapping.Keys)
            {
                if ((ConvertToNumeric(context) & childContextNumber) > 0)
                {
                    mergedContext |= ConvertToNumeric(_childToParentContextMapping[context]);
                }
            }
            return ConvertToContext( mergedContext );
        }


        // Updates the cumulative context to follow any children currently being tracked and what contexts
        // they currently match.
        private void UpdateCumulativeContext()
        {
            // will be zero if nothing is matched and ignored.
            long setContexts = 0;
            // A parent flag counts when at least one child set mapped to it is non-empty; several
            // child flags may map to the same parent flag.
            foreach (ChildContext childContextKey in _childrenWithContexts.Keys)
            {
                // Check if the current context in question has any elements being tracked at all.
                if (_childrenWithContexts[childContextKey].Count > 0)
                {
                    // Overlapping mappings simply OR together.
                    setContexts |= ConvertToNumeric(_childToParentContextMapping[childContextKey]);
                }
            }
            // Goes through the property setter so change notification runs.
            CumulativeContexts = ConvertToContext(setContexts);
        }

        protected ChildContext ConvertToChildContext( long number )
        {
            // Parses the decimal string of the number; the ignore-case flag has no effect on
            // digits.
            return (ChildContext)Enum.Parse( typeof(ChildContext), number.ToString(), true );
        }

        protected long ConvertToNumeric( ChildContext childContext )
        {
            // Throws for a ulong value above long.MaxValue, which the constructor check catches
            // only for zero.
            return (long)Convert.ChangeType( childContext, typeof(long) );
        }

        // Use reference equality to make sure equals is not overridden for viewmodel wrappers
        // Use hash code from the global object because we don't want custom definition added that may depend on
        // property value.
        public class ReferenceEqualsComparer : IEqualityComparer<ChildType>
        {
            public bool Equals( ChildType x, ChildType y )
            {
                // Object casts force reference comparison even when ChildType defines ==.
                return (object)x == (object)y;
            }

            public int GetHashCode( ChildType obj )
            {
                // Uses the instance's GetHashCode, which a type can override; an override that
                // changes with state would lose entries in the sets.
                return obj.GetHashCode();
            }
        }
    }

    // This class allows an object to determine if it's context matches the argument passed in for any of the bit
    // specified in the enum being passed in.
    public static class ContextManager
    {
        /// <summary>
        /// True when every bit of y is set in x; a zero y is contained in any x.
        /// </summary>
        public static bool XContainsContextY<T>( T x, T y ) where T : struct
        {
            long xlong = 0;
            long ylong = 0;

            // Checked on every call because the generic constraint cannot require an enum.
            if(!typeof(T).IsDefined( typeof( FlagsAttribute ), true ) || !typeof(T).IsSubclassOf( typeof(Enum) ))
            {
                throw new NotSupportedException( "Cannot perform bit-flag comparison operation on types that are not an enum enabled as bit flags." );
            }

            try
            {
                xlong = (long)Convert.ChangeType( x, typeof(long) );
                ylong = (long)Convert.ChangeType( y, typeof(long) );
            }
            catch
            {
                throw new NotSupportedException( "Cannot perform bit-flag comparison operation on enum types that cannot be casted to and from using a long as the backing numeric type." );
            }

            // Example: x 0b0111, y 0b0101 gives 0b0101 == y, so true; y 0b1001 gives 0b0001,
            // false.
            bool containsContext = (xlong & ylong) == ylong;
            return containsContext;
        }
    }
}
