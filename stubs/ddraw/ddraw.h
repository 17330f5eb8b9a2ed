/*
 * ddraw.h - STAND-IN for the header of Windows CE's DirectDraw, which these machines lack. It holds
 * the interface tables (every slot, in Windows CE's vtable order), the structures and the constants
 * that the stand-in ddraw.c and the project's native helper compile against. Slots that neither
 * calls are declared without parameters.
 */
#ifndef DDRAW_H
#define DDRAW_H

#include <stdint.h>

typedef uint32_t DWORD;
typedef int32_t LONG;
typedef uint32_t ULONG;
typedef uint32_t HRESULT;
typedef void *HWND;
typedef struct { uint32_t Data1; uint16_t Data2, Data3; uint8_t Data4[8]; } GUID;
typedef const GUID *REFIID;
typedef struct { LONG left, top, right, bottom; } RECT;

#define DD_OK 0
#define E_NOINTERFACE 0x80004002
#define DDERR_UNSUPPORTED 0x80004001
#define DDERR_NOCOOPERATIVELEVELSET 0x887600d4
#define DDERR_NOTFLIPPABLE 0x88760246

#define DDSCAPS_BACKBUFFER 0x00000002
#define DDSCAPS_FLIP 0x00000004
#define DDSCAPS_PRIMARYSURFACE 0x00000040
#define DDSCAPS_SYSTEMMEMORY 0x00000080

#define DDSD_CAPS 0x00000001
#define DDSD_HEIGHT 0x00000002
#define DDSD_WIDTH 0x00000004
#define DDSD_PITCH 0x00000008
#define DDSD_XPITCH 0x00000010
#define DDSD_BACKBUFFERCOUNT 0x00000020
#define DDSD_LPSURFACE 0x00000800
#define DDSD_PIXELFORMAT 0x00001000

#define DDPF_RGB 0x00000040
#define DDBLT_COLORFILL 0x00000400
#define DDBLT_KEYSRC 0x00008000
#define DDCKEY_SRCBLT 0x00000008

typedef struct { DWORD dwColorSpaceLowValue, dwColorSpaceHighValue; } DDCOLORKEY;
typedef struct { DWORD dwCaps; } DDSCAPS;
typedef struct
{
    DWORD dwSize, dwFlags, dwFourCC, dwRGBBitCount;
    DWORD dwRBitMask, dwGBitMask, dwBBitMask, dwRGBAlphaBitMask;
} DDPIXELFORMAT;
typedef struct
{
    DWORD dwSize, dwFlags, dwHeight, dwWidth;
    LONG lPitch, lXPitch;
    DWORD dwBackBufferCount, dwRefreshRate;
    void *lpSurface;
    DDCOLORKEY ddckCKDestOverlay, ddckCKDestBlt, ddckCKSrcOverlay, ddckCKSrcBlt;
    DDPIXELFORMAT ddpfPixelFormat;
    DDSCAPS ddsCaps;
    DWORD dwSurfaceSize;
} DDSURFACEDESC;
typedef struct
{
    DWORD dwSize, dwVidMemTotal, dwVidMemFree, dwVidMemStride;
    DDSCAPS ddsCaps;
    DWORD dwNumFourCCCodes, dwPalCaps, dwBltCaps, dwCKeyCaps, dwAlphaCaps, dwRops[8];
    DWORD dwOverlayCaps, dwMaxVisibleOverlays, dwCurrVisibleOverlays, dwAlignBoundarySrc;
    DWORD dwAlignSizeSrc, dwAlignBoundaryDest, dwAlignSizeDest, dwMinOverlayStretch;
    DWORD dwMaxOverlayStretch, dwMiscCaps;
} DDCAPS;
typedef struct
{
    DWORD dwSize, dwROP, dwFillColor;
    DDCOLORKEY ddckDestColorkey, ddckSrcColorkey;
} DDBLTFX;

typedef struct IDirectDraw IDirectDraw;
typedef struct IDirectDrawSurface IDirectDrawSurface;
typedef struct IDirectDrawClipper IDirectDrawClipper;
typedef HRESULT (*LPDDENUMSURFACESCALLBACK)(IDirectDrawSurface *lpDDSurface,
    DDSURFACEDESC *lpDDSurfaceDesc, void *lpContext);

/* IUnknown's slots, with which every interface starts; This is any of the interfaces. */
#define DDRAW_IUNKNOWN_SLOTS \
    HRESULT (*QueryInterface)(void *This, REFIID riid, void **ppvObj); \
    ULONG (*AddRef)(void *This); \
    ULONG (*Release)(void *This);

typedef struct IDirectDrawVtbl
{
    DDRAW_IUNKNOWN_SLOTS
    HRESULT (*CreateClipper)(IDirectDraw *This, DWORD dwFlags, IDirectDrawClipper **lplpDDClipper,
        void *pUnkOuter);
    HRESULT (*CreatePalette)();
    HRESULT (*CreateSurface)(IDirectDraw *This, DDSURFACEDESC *lpDDSurfaceDesc,
        IDirectDrawSurface **lplpDDSurface, void *pUnkOuter);
    HRESULT (*EnumDisplayModes)(), (*EnumSurfaces)(), (*FlipToGDISurface)();
    HRESULT (*GetCaps)(IDirectDraw *This, DDCAPS *lpDDDriverCaps, DDCAPS *lpDDHELCaps);
    HRESULT (*GetDisplayMode)(), (*GetFourCCCodes)(), (*GetGDISurface)(), (*GetMonitorFrequency)(),
        (*GetScanLine)(), (*GetVerticalBlankStatus)(), (*RestoreDisplayMode)();
    HRESULT (*SetCooperativeLevel)(IDirectDraw *This, HWND hWnd, DWORD dwFlags);
    HRESULT (*SetDisplayMode)(), (*WaitForVerticalBlank)(), (*GetAvailableVidMem)(),
        (*GetSurfaceFromDC)(), (*RestoreAllSurfaces)(), (*TestCooperativeLevel)(),
        (*GetDeviceIdentifier)();
} IDirectDrawVtbl;

typedef struct IDirectDrawSurfaceVtbl
{
    DDRAW_IUNKNOWN_SLOTS
    HRESULT (*AddOverlayDirtyRect)();
    HRESULT (*Blt)(IDirectDrawSurface *This, RECT *lpDestRect, IDirectDrawSurface *lpDDSrcSurface,
        RECT *lpSrcRect, DWORD dwFlags, DDBLTFX *lpDDBltFx);
    HRESULT (*EnumAttachedSurfaces)(IDirectDrawSurface *This, void *lpContext,
        LPDDENUMSURFACESCALLBACK lpEnumSurfacesCallback);
    HRESULT (*EnumOverlayZOrders)();
    HRESULT (*Flip)(IDirectDrawSurface *This, IDirectDrawSurface *lpDDSurfaceTargetOverride,
        DWORD dwFlags);
    HRESULT (*GetBltStatus)(), (*GetCaps)(), (*GetClipper)(), (*GetColorKey)(), (*GetDC)(),
        (*GetFlipStatus)(), (*GetOverlayPosition)(), (*GetPalette)(), (*GetPixelFormat)();
    HRESULT (*GetSurfaceDesc)(IDirectDrawSurface *This, DDSURFACEDESC *lpDDSurfaceDesc);
    HRESULT (*IsLost)();
    HRESULT (*Lock)(IDirectDrawSurface *This, RECT *lpDestRect, DDSURFACEDESC *lpDDSurfaceDesc,
        DWORD dwFlags, void *hEvent);
    HRESULT (*ReleaseDC)(), (*Restore)();
    HRESULT (*SetClipper)(IDirectDrawSurface *This, IDirectDrawClipper *lpDDClipper);
    HRESULT (*SetColorKey)(IDirectDrawSurface *This, DWORD dwFlags, DDCOLORKEY *lpDDColorKey);
    HRESULT (*SetOverlayPosition)(), (*SetPalette)();
    HRESULT (*Unlock)(IDirectDrawSurface *This, RECT *lpRect);
    HRESULT (*UpdateOverlay)(), (*UpdateOverlayZOrder)(), (*GetDDInterface)(), (*AlphaBlt)();
} IDirectDrawSurfaceVtbl;

typedef struct IDirectDrawClipperVtbl
{
    DDRAW_IUNKNOWN_SLOTS
    HRESULT (*GetClipList)(), (*GetHWnd)(), (*IsClipListChanged)(), (*SetClipList)();
    HRESULT (*SetHWnd)(IDirectDrawClipper *This, HWND hWnd);
} IDirectDrawClipperVtbl;

struct IDirectDraw { const IDirectDrawVtbl *lpVtbl; };
struct IDirectDrawSurface { const IDirectDrawSurfaceVtbl *lpVtbl; };
struct IDirectDrawClipper { const IDirectDrawClipperVtbl *lpVtbl; };

#endif
