/*
 * Two 32-bit coordinates kept in declared order, X then Y, for marshaling to native code.
 */
using System.Runtime.InteropServices;
namespace Epic.Clinical.ICU.Video
{
    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int X;
        public int Y;

        public POINT(int x, int y)
        {
            this.X = x;
            this.Y = y;
        }
    }
}
