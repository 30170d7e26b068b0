/*
 * Base class for panel transitions. A subclass reports its cost through PerformanceMode, receives
 * both elements, the direction and the area in Setup, then animates in Play and calls back when it
 * is done.
 */
using System.Windows;
using System.Windows.Controls;

namespace Epic.Clinical.ICU.TransitionLibrary
{
    public abstract class Transition : Border
    {
        public abstract PerformanceModeEnum PerformanceMode
        {
            get;
        }

        public abstract void Setup(FrameworkElement From, FrameworkElement To, TransitionDirection Direction, Size AvailableSize);

        public abstract void Play(TransitionFinishedDelegate Callback);
    }

    public enum TransitionDirection
    {
        RightToLeft,
        LeftToRight,
        /// <summary>
        /// Left and Right are aliases that share the values of the two directions above.
        /// </summary>
        Left = RightToLeft,
        Right = LeftToRight
    }

    public enum PerformanceModeEnum
    {
        High = 1,
        Low = 0
    }
}
