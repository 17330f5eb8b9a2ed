/*
 * ddraw.c - STAND-IN for Windows CE's DirectDraw (ddraw.dll), a display driver these machines lack.
 * Built into libddraw.so, which Mono loads for [DllImport("ddraw.dll")]. Surfaces are 16-bit RGB565
 * pixels in memory; only the members that the wrapper calls do work, every other slot answers
 * DDERR_UNSUPPORTED. After a Flip, and after a Blt onto the primary surface, the primary's pixels
 * are shown in the cooperative window over the stand-in's own X display connection.
 */
#include <stdlib.h>
#include <string.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include "ddraw.h"

static const GUID IID_IUnknown =
    { 0x00000000, 0x0000, 0x0000, { 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46 } };
static const GUID IID_IDirectDraw =
    { 0x9C59509A, 0x39BD, 0x11D1, { 0x8C, 0x4A, 0x00, 0xC0, 0x4F, 0xD9, 0x30, 0xC5 } };
static const GUID IID_IDirectDrawSurface =
    { 0x0B0E83E4, 0xF37F, 0x11D2, { 0x8B, 0x15, 0x00, 0xC0, 0x4F, 0x68, 0x92, 0x92 } };
static const GUID IID_IDirectDrawClipper =
    { 0x6C14DB85, 0xA733, 0x11CE, { 0xA5, 0x21, 0x00, 0x20, 0xAF, 0x0B, 0xE5, 0x60 } };

/* One object type serves the DirectDraw object, its surfaces and its clippers. */
typedef struct Object
{
    const void *lpVtbl;
    ULONG refs;
    const GUID *iid;
    HWND window;              /* the cooperative window, or the clipper's */
    DWORD width, height, caps;
    uint16_t *pixels;
    struct Object *attached;  /* the back buffer of a flip chain */
    struct Object *clipper;
    DDCOLORKEY srcKey;
} Object;

static Display *display(void)
{
    static Display *connection;
    if (!connection)
        connection = XOpenDisplay(NULL);
    return connection;
}

static HRESULT unsupported(void)
{
    return DDERR_UNSUPPORTED;
}

static Object *newObject(const void *vtbl, const GUID *iid)
{
    Object *o = calloc(1, sizeof(Object));
    o->lpVtbl = vtbl;
    o->refs = 1;
    o->iid = iid;
    return o;
}

static HRESULT queryInterface(void *This, REFIID riid, void **ppvObj)
{
    Object *o = This;
    if (memcmp(riid, &IID_IUnknown, sizeof(GUID)) && memcmp(riid, o->iid, sizeof(GUID)))
    {
        *ppvObj = NULL;
        return E_NOINTERFACE;
    }
    o->refs++;
    *ppvObj = o;
    return DD_OK;
}

static ULONG addRef(void *This)
{
    return ++((Object *)This)->refs;
}

static ULONG release(void *This)
{
    Object *o = This;
    if (--o->refs)
        return o->refs;
    if (o->attached)
        release(o->attached);
    if (o->clipper)
        release(o->clipper);
    free(o->pixels);
    free(o);
    return 0;
}

/* Shows a primary surface in its window, RGB565 widened to the window's 24-bit colour. */
static void show(Object *s)
{
    Display *d = display();
    uint32_t *rgb = malloc(s->width * s->height * 4);
    for (DWORD i = 0; i < s->width * s->height; i++)
    {
        uint32_t p = s->pixels[i];
        rgb[i] = (p & 0xF800) << 8 | (p & 0x07E0) << 5 | (p & 0x001F) << 3;
    }
    XImage *image = XCreateImage(d, DefaultVisual(d, DefaultScreen(d)), 24, ZPixmap, 0,
        (char *)rgb, s->width, s->height, 32, 0);
    XPutImage(d, (Window)s->window, DefaultGC(d, DefaultScreen(d)), image, 0, 0, 0, 0,
        s->width, s->height);
    XDestroyImage(image);
    XFlush(d);
}

static void describe(Object *s, DDSURFACEDESC *desc)
{
    memset(desc, 0, sizeof *desc);
    desc->dwSize = sizeof *desc;
    desc->dwFlags = DDSD_CAPS | DDSD_HEIGHT | DDSD_WIDTH | DDSD_PITCH | DDSD_XPITCH | DDSD_PIXELFORMAT;
    desc->dwWidth = s->width;
    desc->dwHeight = s->height;
    desc->lPitch = s->width * 2;
    desc->lXPitch = 2;
    desc->ddpfPixelFormat.dwSize = sizeof(DDPIXELFORMAT);
    desc->ddpfPixelFormat.dwFlags = DDPF_RGB;
    desc->ddpfPixelFormat.dwRGBBitCount = 16;
    desc->ddpfPixelFormat.dwRBitMask = 0xF800;
    desc->ddpfPixelFormat.dwGBitMask = 0x07E0;
    desc->ddpfPixelFormat.dwBBitMask = 0x001F;
    desc->ddsCaps.dwCaps = s->caps;
}

/* A NULL rectangle is the whole surface. */
static RECT area(RECT *rect, Object *s)
{
    RECT whole = { 0, 0, s->width, s->height };
    return rect ? *rect : whole;
}

static HRESULT blt(IDirectDrawSurface *This, RECT *lpDestRect, IDirectDrawSurface *lpDDSrcSurface,
    RECT *lpSrcRect, DWORD dwFlags, DDBLTFX *lpDDBltFx)
{
    Object *d = (Object *)This, *s = (Object *)lpDDSrcSurface;
    RECT dest = area(lpDestRect, d), src = s ? area(lpSrcRect, s) : dest;
    LONG width = dest.right - dest.left, height = dest.bottom - dest.top;
    for (LONG y = 0; y < height; y++)
    {
        for (LONG x = 0; x < width; x++)
        {
            LONG dx = dest.left + x, dy = dest.top + y;
            if (dx < 0 || dy < 0 || dx >= (LONG)d->width || dy >= (LONG)d->height)
                continue;
            uint16_t pixel = lpDDBltFx->dwFillColor;
            if (!(dwFlags & DDBLT_COLORFILL))
            {
                /* nearest source pixel, so rectangles of other sizes stretch */
                LONG sx = src.left + x * (src.right - src.left) / width;
                LONG sy = src.top + y * (src.bottom - src.top) / height;
                pixel = s->pixels[sy * s->width + sx];
                if ((dwFlags & DDBLT_KEYSRC) && pixel == s->srcKey.dwColorSpaceLowValue)
                    continue;
            }
            d->pixels[dy * d->width + dx] = pixel;
        }
    }
    if (d->caps & DDSCAPS_PRIMARYSURFACE)
        show(d);
    return DD_OK;
}

/* A surface has one attached surface at most, so the callback's answer ends the enumeration. */
static HRESULT enumAttachedSurfaces(IDirectDrawSurface *This, void *lpContext,
    LPDDENUMSURFACESCALLBACK lpEnumSurfacesCallback)
{
    Object *s = (Object *)This;
    DDSURFACEDESC desc;
    if (s->attached)
    {
        describe(s->attached, &desc);
        addRef(s->attached);
        lpEnumSurfacesCallback((IDirectDrawSurface *)s->attached, &desc, lpContext);
    }
    return DD_OK;
}

static HRESULT flip(IDirectDrawSurface *This, IDirectDrawSurface *lpDDSurfaceTargetOverride,
    DWORD dwFlags)
{
    Object *s = (Object *)This;
    if (!s->attached)
        return DDERR_NOTFLIPPABLE;
    uint16_t *pixels = s->pixels;
    s->pixels = s->attached->pixels;
    s->attached->pixels = pixels;
    show(s);
    return DD_OK;
}

static HRESULT getSurfaceDesc(IDirectDrawSurface *This, DDSURFACEDESC *lpDDSurfaceDesc)
{
    describe((Object *)This, lpDDSurfaceDesc);
    return DD_OK;
}

static HRESULT lock(IDirectDrawSurface *This, RECT *lpDestRect, DDSURFACEDESC *lpDDSurfaceDesc,
    DWORD dwFlags, void *hEvent)
{
    describe((Object *)This, lpDDSurfaceDesc);
    lpDDSurfaceDesc->dwFlags |= DDSD_LPSURFACE;
    lpDDSurfaceDesc->lpSurface = ((Object *)This)->pixels;
    return DD_OK;
}

static HRESULT unlock(IDirectDrawSurface *This, RECT *lpRect)
{
    return DD_OK;
}

static HRESULT setClipper(IDirectDrawSurface *This, IDirectDrawClipper *lpDDClipper)
{
    Object *s = (Object *)This;
    if (lpDDClipper)
        addRef(lpDDClipper);
    if (s->clipper)
        release(s->clipper);
    s->clipper = (Object *)lpDDClipper;
    return DD_OK;
}

static HRESULT setColorKey(IDirectDrawSurface *This, DWORD dwFlags, DDCOLORKEY *lpDDColorKey)
{
    if (!(dwFlags & DDCKEY_SRCBLT))
        return DDERR_UNSUPPORTED;
    ((Object *)This)->srcKey = *lpDDColorKey;
    return DD_OK;
}

static HRESULT setHWnd(IDirectDrawClipper *This, HWND hWnd)
{
    ((Object *)This)->window = hWnd;
    return DD_OK;
}

static const IDirectDrawSurfaceVtbl surfaceVtbl =
{
    queryInterface, addRef, release, unsupported, blt, enumAttachedSurfaces, unsupported, flip,
    unsupported, unsupported, unsupported, unsupported, unsupported, unsupported, unsupported,
    unsupported, unsupported, getSurfaceDesc, unsupported, lock, unsupported, unsupported,
    setClipper, setColorKey, unsupported, unsupported, unlock, unsupported, unsupported,
    unsupported, unsupported
};

static const IDirectDrawClipperVtbl clipperVtbl =
{
    queryInterface, addRef, release, unsupported, unsupported, unsupported, unsupported, setHWnd
};

static Object *newSurface(HWND window, DWORD width, DWORD height, DWORD caps)
{
    Object *s = newObject(&surfaceVtbl, &IID_IDirectDrawSurface);
    s->window = window;
    s->width = width;
    s->height = height;
    s->caps = caps;
    s->pixels = calloc(width * height, sizeof(uint16_t));
    return s;
}

static HRESULT createClipper(IDirectDraw *This, DWORD dwFlags, IDirectDrawClipper **lplpDDClipper,
    void *pUnkOuter)
{
    *lplpDDClipper = (IDirectDrawClipper *)newObject(&clipperVtbl, &IID_IDirectDrawClipper);
    return DD_OK;
}

/* A primary surface has the size of the cooperative window; FLIP with one back buffer attaches it. */
static HRESULT createSurface(IDirectDraw *This, DDSURFACEDESC *lpDDSurfaceDesc,
    IDirectDrawSurface **lplpDDSurface, void *pUnkOuter)
{
    Object *dd = (Object *)This, *s;
    DWORD caps = lpDDSurfaceDesc->ddsCaps.dwCaps;
    XWindowAttributes attributes;
    if (caps & DDSCAPS_PRIMARYSURFACE)
    {
        if (!dd->window || !XGetWindowAttributes(display(), (Window)dd->window, &attributes))
            return DDERR_NOCOOPERATIVELEVELSET;
        s = newSurface(dd->window, attributes.width, attributes.height, caps);
        if ((caps & DDSCAPS_FLIP) && (lpDDSurfaceDesc->dwFlags & DDSD_BACKBUFFERCOUNT) &&
            lpDDSurfaceDesc->dwBackBufferCount == 1)
            s->attached = newSurface(dd->window, s->width, s->height,
                (caps & ~DDSCAPS_PRIMARYSURFACE) | DDSCAPS_BACKBUFFER);
    }
    else
        s = newSurface(dd->window, lpDDSurfaceDesc->dwWidth, lpDDSurfaceDesc->dwHeight, caps);
    *lplpDDSurface = (IDirectDrawSurface *)s;
    return DD_OK;
}

static HRESULT getCaps(IDirectDraw *This, DDCAPS *lpDDDriverCaps, DDCAPS *lpDDHELCaps)
{
    memset(lpDDDriverCaps, 0, sizeof(DDCAPS));
    memset(lpDDHELCaps, 0, sizeof(DDCAPS));
    lpDDDriverCaps->dwSize = lpDDHELCaps->dwSize = sizeof(DDCAPS);
    lpDDDriverCaps->ddsCaps.dwCaps = DDSCAPS_BACKBUFFER | DDSCAPS_FLIP | DDSCAPS_SYSTEMMEMORY;
    return DD_OK;
}

static HRESULT setCooperativeLevel(IDirectDraw *This, HWND hWnd, DWORD dwFlags)
{
    ((Object *)This)->window = hWnd;
    return DD_OK;
}

static const IDirectDrawVtbl directDrawVtbl =
{
    queryInterface, addRef, release, createClipper, unsupported, createSurface, unsupported,
    unsupported, unsupported, getCaps, unsupported, unsupported, unsupported, unsupported,
    unsupported, unsupported, unsupported, setCooperativeLevel, unsupported, unsupported,
    unsupported, unsupported, unsupported, unsupported, unsupported
};

HRESULT DirectDrawCreate(GUID *lpGUID, IDirectDraw **lplpDD, void *pUnkOuter)
{
    *lplpDD = (IDirectDraw *)newObject(&directDrawVtbl, &IID_IDirectDraw);
    return DD_OK;
}
