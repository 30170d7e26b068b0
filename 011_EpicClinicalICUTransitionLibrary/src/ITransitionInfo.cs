namespace Epic.Clinical.ICU.TransitionLibrary
{
    /// <summary>
    /// This interface is used to whether support transition animation directly.
    /// </summary>
    public interface ITransitionInfo
    {
        /// <summary>
        /// Whether member of a TransitionPanel can transition,
        /// true: can transition 
        /// false: can not transition
        /// </summary>
        bool CanTransition { get;}

        /// <summary>
        /// Whether needs to show Transition-safe content
        /// true: show Transition-safety content
        /// false: hide Transition-safety content
        /// </summary>
        /// <param name="ShowSafe"></param>
        void ShowTransitionSafeContent(bool ShowSafe);
    }
}
