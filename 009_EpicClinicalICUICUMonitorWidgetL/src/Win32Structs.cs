/*
 * Integer point and rectangle structs whose field order, laid out sequentially by default, matches
 * Win32 POINT and RECT.
 */
using System.Runtime.CompilerServices;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public struct POINTAPI
    {
		public int x;
		public int y; 
    }

    public struct RECT
    {
		public int left;
		public int top;
		public int right;
		public int bottom; 
    }
}
