/*
 * Windows RECT: the left and top edges and the exclusive right and bottom edges of a rectangle.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace DirectDrawWrapper
{
    /// <summary>
    /// RECT structure, as DirectDraw takes it for blits and clip lists.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct tagRECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;

        public tagRECT(int left, int top, int right, int bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        } // tagRECT

        /// <summary>
        /// Takes the rectangle's edges, so a Rectangle(0, 0, 320, 240) gives right 320 and bottom
        /// 240.
        /// </summary>
        public static explicit operator tagRECT(Rectangle rectangle)
        {
            return new tagRECT(rectangle.Left, rectangle.Top,
                rectangle.Right, rectangle.Bottom);
        } // tagRECT
    } // tagRECT
} // DirectDrawWrapper
