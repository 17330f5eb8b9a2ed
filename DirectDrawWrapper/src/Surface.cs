/*
 * Wraps one DirectDraw surface: its size, blits from another surface, a color fill through the
 * native helper, a color key and the loading of a bitmap's pixels. Every DirectDraw result other
 * than DD_OK becomes a COMException; Dispose releases the COM object once.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace DirectDrawWrapper
{
    /// <summary>
    /// A DirectDraw surface, made by DirectDrawGraphics.
    /// </summary>
    public class Surface : IDisposable
    {
        /// <summary>
        /// The COM surface, null once disposed
        /// </summary>
        internal IDDrawSurface _surface;

        /// <summary>
        /// Wraps a surface that the DirectDraw object of graphics created.
        /// </summary>
        internal Surface(DirectDrawGraphics graphics, IDDrawSurface surface)
        {
            _surface = surface;
        } // Surface

        /// <summary>
        /// Blits the src rectangle of source onto the dest rectangle of this surface; with
        /// DDBLT_KEYSRC the source's color key pixels are left out.
        /// </summary>
        public void Draw(ref tagRECT dest, Surface source, ref tagRECT src, BltFlags flags)
        {
            DDBLTFX bltFx = new DDBLTFX();
            bltFx.dwSize = DDBLTFX.Size;
            Check(_surface.Blt(ref dest, source._surface, ref src, flags, ref bltFx));
        } // Draw

        /// <summary>
        /// Fills the entire surface with a color in the surface's pixel format.
        /// </summary>
        public unsafe void Fill(uint color)
        {
            IntPtr surface = Marshal.GetComInterfaceForObject(_surface, typeof(IDDrawSurface));
            uint result = NativeMethods.Fill(surface.ToPointer(), color);
            Marshal.Release(surface);
            Check(result);
        } // Fill

        /// <summary>
        /// Sets a color key of the single color given, in the surface's pixel format.
        /// </summary>
        public void SetColorKey(Color color, ColorKeyFlags flags)
        {
            DDSURFACEDESC desc = GetSurfaceDesc();
            DDCOLORKEY colorKey = new DDCOLORKEY();
            colorKey.dwColorSpaceLowValue = ColorUtil.GetColor(ref color, ref desc.ddpfPixelFormat);
            colorKey.dwColorSpaceHighValue = colorKey.dwColorSpaceLowValue;
            Check(_surface.SetColorKey(flags, ref colorKey));
        } // SetColorKey

        /// <summary>
        /// Copies the pixels of image into the surface, which must be at least as large.
        /// </summary>
        public void LoadImage(Bitmap image)
        {
            DDSURFACEDESC desc = new DDSURFACEDESC();
            desc.dwSize = (uint)Marshal.SizeOf(typeof(DDSURFACEDESC));
            Check(_surface.Lock(IntPtr.Zero, ref desc, LockFlags.WRITEONLY, IntPtr.Zero));
            for (int y = 0; y < image.Height; y++)
            {
                for (int x = 0; x < image.Width; x++)
                {
                    Color color = image.GetPixel(x, y);
                    // The pixel formats used here are 16 bits a pixel.
                    Marshal.WriteInt16(desc.lpSurface, y * desc.lPitch + x * desc.lXPitch,
                        (short)ColorUtil.GetColor(ref color, ref desc.ddpfPixelFormat));
                } // for
            } // for
            Check(_surface.Unlock(IntPtr.Zero));
        } // LoadImage

        public void Dispose()
        {
            // Already called
            if (_surface == null)
                return;

            Marshal.ReleaseComObject(_surface);
            _surface = null;
        } // Dispose

        DDSURFACEDESC GetSurfaceDesc()
        {
            DDSURFACEDESC desc = new DDSURFACEDESC();
            desc.dwSize = (uint)Marshal.SizeOf(typeof(DDSURFACEDESC));
            Check(_surface.GetSurfaceDesc(ref desc));
            return desc;
        } // GetSurfaceDesc

        static void Check(uint result)
        {
            if (result != (uint)ErrorCodes.DD_OK)
                throw ExceptionUtil.Create(result);
        } // Check

        #region Properties
        public int Width
        {
            get { return (int)GetSurfaceDesc().dwWidth; }
        } // Width

        public int Height
        {
            get { return (int)GetSurfaceDesc().dwHeight; }
        } // Height
        #endregion
    } // Surface
} // DirectDrawWrapper
