/*
 * Registers an attached property that stores any object on an animation Timeline, so code holding
 * the timeline can read that object back later; when unset, the getter returns null.
 */
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    public static class RelatedObject
    {
        public static readonly DependencyProperty RelatedObjectProperty =
    DependencyProperty.RegisterAttached("RelatedObject", typeof(object), typeof(RelatedObject));

        public static void SetRelatedObject(Timeline t, object o)
        {
            t.SetValue(RelatedObjectProperty, o);
        }

        public static object GetRelatedObject(Timeline t)
        {
            return t.GetValue(RelatedObjectProperty);
        }
    }
}
