/*
 * Sets up DirectDraw for a host control and owns the primary surface, an optional back buffer and,
 * in windowed mode, a clipper. The constructor creates the DirectDraw object, sets the cooperative
 * level and reads the device caps. It then either builds a flipping chain, whose attached back
 * buffer is captured through an enumeration callback, or creates a plain off-screen buffer the
 * size of the primary. Callers draw into ScreenSurface and then call Flip, which flips the chain
 * in hardware or copies the whole back buffer onto the primary. Dispose releases the COM objects,
 * and a second call does nothing.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

namespace DirectDrawWrapper
{
    /// <summary>
    /// Passed unchanged to SetCooperativeLevel; the constructor attaches a clipper to the host
    /// window only when the value equals Normal.
    /// </summary>
    public enum CooperativeFlags : uint
    {
        Normal = 0x00000000,
        Fullscreen = 0x00000001,
    }

    /// <summary>
    /// The constructor tests this value only by equality against None, Hardware and Software.
    /// </summary>
    public enum BackbufferMode
    {
        /// <summary>
        /// No Backbuffer
        /// </summary>
        None,
        /// <summary>
        /// With Any, the constructor builds a hardware flip chain when the device supports one and
        /// otherwise creates a plain surface, without throwing.
        /// </summary>
        Any = 1,
        /// <summary>
        /// Backbuffer in video memory ( Hardware buffer, fast switching )
        /// </summary>
        Hardware = 2,
        /// <summary>
        /// Backbuffer in system memory ( Software buffer, slow switching )
        /// </summary>
        Software = 4,
    }

    /// <summary>
    /// Class that initializes DirectDraw and all that.
    /// </summary>
    public class DirectDrawGraphics : IDisposable
    {
        #region Variables

        /// <summary>
        /// The DirectDraw object
        /// </summary>
        IDirectDraw _ddraw = null;
        /// <summary>
        /// Our COM clipper
        /// </summary>
        IDirectDrawClipper _clipper = null;
        /// <summary>
        /// The backbuffer (if created)
        /// </summary>
        Surface _backbuffer = null;
        /// <summary>
        /// The primary surface 
        /// </summary>
        Surface _primarySurface = null;
        /// <summary>
        /// Host control (if it is windowed)
        /// </summary>
        readonly Control _hostControl;
        /// <summary>
        /// If the device supports hardware flips
        /// </summary>
        readonly bool _supportHardwareFlip;
        /// <summary>
        /// Our screen area
        /// </summary>
        tagRECT _screenArea;
        /// <summary>
        /// If we are fully disposed
        /// </summary>
        bool _isDisposed = false;
        /// <summary>
        /// The surface flags we use on creation.
        /// </summary>
        SurfaceCapsFlags _surfaceFlags;
        #endregion

        /// <summary>
        /// Throws ArgumentNullException for a null control and COMException for any failing
        /// DirectDraw call. It throws NotSupportedException when Hardware is requested but the
        /// device lacks back buffer or flip caps. Surfaces go into video memory when the device
        /// reports it, and into system memory otherwise.
        /// </summary>
        public DirectDrawGraphics(Control control,
            CooperativeFlags flags,
            BackbufferMode backBufferMode)
        {
            if (control == null)
                throw new ArgumentNullException("control");

            // Let us create DirectDraw
            // A null driver identifier selects the active display driver; the interface is stored
            // in _ddraw before the result is checked.
            uint result = NativeMethods.DirectDrawCreate(IntPtr.Zero, out _ddraw, IntPtr.Zero);

            // Check for errors
            if (result != (uint)ErrorCodes.DD_OK)
                throw ExceptionUtil.Create(result);

            // Set the cooperative level (are we windowed or not)
            result = _ddraw.SetCooperativeLevel(control.Handle, flags);
            if (result != (uint)ErrorCodes.DD_OK)
                throw ExceptionUtil.Create(result);

            // Set our host window control
            _hostControl = control;

            // Get our capabilities
            DDCAPS caps = new DDCAPS();
            DDCAPS helCaps = new DDCAPS();
            // Both caps blocks must carry their byte size before GetCaps, and the emulation block
            // is the same structure, so it reuses the value.
            caps.dwSize = (uint)Marshal.SizeOf(typeof(DDCAPS));
            helCaps.dwSize = caps.dwSize;
            // caps receives the hardware driver caps and helCaps the software emulation caps; only
            // caps is consulted below.
            result = _ddraw.GetCaps(out caps, out helCaps);
            if (result != (uint)ErrorCodes.DD_OK)
                throw ExceptionUtil.Create(result);

            // See if we have hardware flip capabilities
            this._supportHardwareFlip =
                    (caps.ddsCaps.dwCaps & SurfaceCapsFlags.BACKBUFFER) ==
                    SurfaceCapsFlags.BACKBUFFER;
            // Hardware flipping needs both BACKBUFFER and FLIP plus a requested back buffer: a
            // device reporting BACKBUFFER without FLIP leaves this false, so Any falls back to
            // copying.
            _supportHardwareFlip &=
                (caps.ddsCaps.dwCaps & SurfaceCapsFlags.FLIP) ==
                SurfaceCapsFlags.FLIP;
            // User can disable it by not specifying a backbuffer (he might be using a 3rd party
            // screen manager); a Software backbuffer is copied, never flipped
            _supportHardwareFlip &= (backBufferMode != BackbufferMode.None) &&
                (backBufferMode != BackbufferMode.Software);

            // Check if the user wanted a hardware backbuffer
            if ((_supportHardwareFlip == false) &&
                (backBufferMode == BackbufferMode.Hardware))
            {
                // Raised only for an explicit Hardware request; Any takes the copying path
                // instead.
                throw new NotSupportedException(
                    "Device does not support the minimum hardware options.");
            } // if

            // Check for rendering in videomemory or not.
            if ((caps.ddsCaps.dwCaps & SurfaceCapsFlags.VIDEOMEMORY) == SurfaceCapsFlags.VIDEOMEMORY)
                _surfaceFlags = SurfaceCapsFlags.VIDEOMEMORY;
            else
                _surfaceFlags = SurfaceCapsFlags.SYSTEMMEMORY;

            // Create our surface description
            DDSURFACEDESC surfDescPrimary = new DDSURFACEDESC();
            // Only the caps field is marked valid, because a primary surface takes its size from
            // the display mode; dwSize is filled in by CreateSurface(DDSURFACEDESC).
            surfDescPrimary.dwFlags = SurfaceDescFlags.CAPS;
            surfDescPrimary.ddsCaps.dwCaps =
                        SurfaceCapsFlags.PRIMARYSURFACE | _surfaceFlags;

            // Add flipping flags if Hardware is supported and we request it
            if ((_supportHardwareFlip) &&
                (backBufferMode != BackbufferMode.None) &&
                (backBufferMode != BackbufferMode.Software))
            {
                // We use 1 backbuffer here (flipping), but you can use more if you 
                // like. So we create it.
                surfDescPrimary.dwFlags |= SurfaceDescFlags.BACKBUFFERCOUNT;
                // FLIP together with a back buffer count of one asks for a two-surface chain: the
                // primary plus one attached back buffer.
                surfDescPrimary.ddsCaps.dwCaps |= SurfaceCapsFlags.FLIP;
                surfDescPrimary.dwBackBufferCount = 1;

                // Creating the primary with these flags also creates its back buffer, and on this
                // path _backbuffer is assigned only by the enumeration below.
                _primarySurface = CreateSurface(surfDescPrimary);
                // EnumAttachSurfacesCallback wraps the attached surface as _backbuffer, which
                // ScreenSurface then returns.
                EnumSurfacesCallback callback = new EnumSurfacesCallback(
                    this.EnumAttachSurfacesCallback);
                // Native code receives only this pointer, not the delegate, so nothing else stops
                // the delegate from being collected during the enumeration.
                IntPtr hnd = Marshal.GetFunctionPointerForDelegate(callback);
                // The first argument is the context handed to each callback, which ignores it, so
                // zero is passed.
                _primarySurface._surface.EnumAttachedSurfaces(
                    IntPtr.Zero, hnd);
                        
                // Keep the callback alive until the enumeration is done
                GC.KeepAlive(callback);
            } // if
            else
            {
                // Reached for Software, for None, or when flipping is unavailable; the primary is
                // then a single surface with nothing attached.
                _primarySurface = CreateSurface(surfDescPrimary);

                // With None no buffer is created, so _backbuffer stays null and ScreenSurface
                // returns null.
                if (backBufferMode != BackbufferMode.None)
                {
                    // Create our backbuffer.
                    surfDescPrimary = new DDSURFACEDESC();
                    surfDescPrimary.ddsCaps.dwCaps = this._surfaceFlags;

                    // Note that we do not specify a BackBufferCount, backbufferWidth and backbufferHeight
                    // because this is a plain simple surface, not a swapchain. This way we minimize
                    // video memory used by the backbuffer.
                    surfDescPrimary.dwFlags =
                        SurfaceDescFlags.CAPS | SurfaceDescFlags.HEIGHT |
                        SurfaceDescFlags.WIDTH;
                    // The off-screen buffer matches the primary's size so that Flip can copy it
                    // with one rectangle serving as both source and destination.
                    surfDescPrimary.dwHeight = (uint)_primarySurface.Height;
                    surfDescPrimary.dwWidth = (uint)_primarySurface.Width;

                    _backbuffer = CreateSurface(surfDescPrimary);
                } // if
            } // else

            // Initialize our clipper
            if (flags == CooperativeFlags.Normal)
            {
                // Created only in windowed mode; zero flags are passed, and binding the clipper to
                // the host handle keeps blits to the primary inside that window.
                result = _ddraw.CreateClipper(0, out _clipper, IntPtr.Zero);
                if (result != (uint)ErrorCodes.DD_OK)
                    throw ExceptionUtil.Create(result);

                // Associate the clipper with our target handle
                result = _clipper.SetHWnd(_hostControl.Handle);
                if (result != (uint)ErrorCodes.DD_OK)
                    throw ExceptionUtil.Create(result);

                // Associate our clipper with our primary surface. All blits made to it
                // will be clipped to our target window
                result = _primarySurface._surface.SetClipper(_clipper);
                if (result != (uint)ErrorCodes.DD_OK)
                    throw ExceptionUtil.Create(result);
            } // if

            // Create and set our screen area
            _screenArea = (tagRECT)new Rectangle(
                0, 0, _primarySurface.Width, _primarySurface.Height);

        } // DirectDrawGraphics

        /// <summary>
        /// Loads the unmanaged code library.
        /// </summary>
        public static IntPtr Init()
        {
            // Load our unmanaged code DLL.
            // LoadLibrary returns zero when the library cannot be loaded; Init is static and needs
            // no instance.
            return NativeMethods.LoadLibrary("DirectDrawWrapperUnmanaged.dll");
        }

        /// <summary>
        /// Create a new surface with the specified width and height.
        /// </summary>
        /// <param name="width">Width of the surface</param>
        /// <param name="height">Height of the surface</param>
        public Surface CreateSurface(int width, int height)
        {
            DDSURFACEDESC desc = new DDSURFACEDESC();
            desc.dwSize = (uint)Marshal.SizeOf(typeof(DDSURFACEDESC));
            desc.dwHeight = (uint)height;
            desc.dwWidth = (uint)width;
            // Uses the same video or system memory placement that the constructor chose from the
            // device caps.
            desc.ddsCaps.dwCaps = _surfaceFlags;
            desc.dwFlags = 
                SurfaceDescFlags.HEIGHT | 
                SurfaceDescFlags.WIDTH | 
                SurfaceDescFlags.CAPS;

            return CreateSurface(desc);
        } // CreateSurface

        /// <summary>
        /// Creates a surface from a surface description.
        /// </summary>
        /// <param name="surfaceDesc">Surface description</param>
        public Surface CreateSurface(DDSURFACEDESC surfaceDesc)
        {
            IDDrawSurface surf;
            // DDSURFACEDESC is a value type, so stamping dwSize here changes only this method's
            // copy, and callers need not set it.
            surfaceDesc.dwSize = (uint)Marshal.SizeOf(typeof(DDSURFACEDESC));

            uint result = _ddraw.CreateSurface(ref surfaceDesc, out surf, IntPtr.Zero);
            if (result != (uint)ErrorCodes.DD_OK)
                throw ExceptionUtil.Create(result);
            return new Surface(this, surf);
        } // CreateSurface

        /// <summary>
        /// Creates a surface and fills it with an image.
        /// </summary>
        /// <param name="image">Image</param>
        public Surface CreateSurfaceFromImage(Bitmap image)
        {
            DDSURFACEDESC surfDesc = new DDSURFACEDESC();
            surfDesc.dwSize = (uint)Marshal.SizeOf(typeof(DDSURFACEDESC));
            // A null image fails when its height is read, before any surface is created.
            surfDesc.dwHeight = (uint)image.Height;
            surfDesc.dwWidth = (uint)image.Width;
            surfDesc.ddsCaps.dwCaps = _surfaceFlags;
            surfDesc.dwFlags =
                SurfaceDescFlags.HEIGHT |
                SurfaceDescFlags.WIDTH |
                SurfaceDescFlags.CAPS;

            // The surface is sized exactly to the bitmap, so a 32 by 16 bitmap gives a 32 by 16
            // surface, and Surface.LoadImage then copies the pixels in.
            Surface surface = CreateSurface(surfDesc);
            surface.LoadImage(image);
            return surface;
        } // CreateSurfaceFromImage

        /// <summary>
        /// Flip layers to target screen
        /// </summary>
        public void Flip()
        {
            uint result;
            // _supportHardwareFlip was fixed in the constructor from the device caps and the
            // requested mode.
            if (_supportHardwareFlip)
            {
                // Flipping swaps the memory behind the primary and its attached buffer, so
                // ScreenSurface keeps addressing the hidden buffer for the next frame; any non-OK
                // result becomes a COMException.
                result = this._primarySurface._surface.Flip(IntPtr.Zero,
                    FlipFlags.WAITNOTBUSY);
                if (result != (uint)ErrorCodes.DD_OK)
                    throw ExceptionUtil.Create(result);
            } // if
            else 
            {
                // The full-screen rectangle serves as both source and destination, giving an
                // unscaled copy; a local is passed so that whatever Draw does through the
                // reference leaves _screenArea unchanged.
                tagRECT area = this._screenArea;
                _primarySurface.Draw(ref area, this._backbuffer,
                    ref area, BltFlags.DDBLT_WAITNOTBUSY);
            } // else
        }

        public void Dispose()
        {
            // Already called
            if (_isDisposed)
                return;

            // The flag is set before releasing, so a later call returns at once even if OnDispose
            // throws.
            _isDisposed = true;
            OnDispose();

            GC.SuppressFinalize(this);
        }

        private void OnDispose()
        {
            // FinalReleaseComObject drops every runtime-wrapper reference at once, so the
            // DirectDraw object and clipper are unusable afterward even through other managed
            // references.
            if (_ddraw != null)
                Marshal.FinalReleaseComObject(_ddraw);
            if (_clipper != null)
                Marshal.FinalReleaseComObject(_clipper);
            if (_backbuffer != null)
                _backbuffer.Dispose();
            if (_primarySurface != null)
                _primarySurface.Dispose();
            this._ddraw = null;
            this._clipper = null;
        }

        #region Properties
        /// <summary>
        /// The surface to draw into before calling Flip: the chain's attached buffer or the plain
        /// off-screen buffer, and null when built with None.
        /// </summary>
        public Surface ScreenSurface
        {
            get { return _backbuffer; }
        } // ScreenSurface
        #endregion

        #region Callback
        /// <summary>
        /// Native code calls this for each surface attached to the primary. It returns zero, the
        /// value of ContinueEnumationFlags.Cancel, so enumeration stops after the first surface,
        /// which becomes _backbuffer.
        /// </summary>
        uint EnumAttachSurfacesCallback(IDDrawSurface surface,
            ref DDSURFACEDESC surfaceDesc, IntPtr lpContext)
        {
            _backbuffer = new Surface(this, surface);
            return (uint)ContinueEnumationFlags.Cancel;
        }
        #endregion
    } // DirectDrawGraphics
} // namespace
