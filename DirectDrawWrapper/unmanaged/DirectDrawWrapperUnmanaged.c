/*
 * DirectDrawWrapperUnmanaged: the wrapper's native helper. NativeMethods imports Fill and Flip from
 * it, and DirectDrawGraphics.Init loads it. Each calls the surface's DirectDraw interface and
 * returns the DirectDraw result.
 */
#include <stddef.h>
#include <ddraw.h>

/* Fills the entire surface with a color. */
HRESULT Fill(IDirectDrawSurface *surface, DWORD color)
{
    DDBLTFX bltFx = { 0 };
    bltFx.dwSize = sizeof(DDBLTFX);
    bltFx.dwFillColor = color;
    return surface->lpVtbl->Blt(surface, NULL, NULL, NULL, DDBLT_COLORFILL, &bltFx);
}

/* Flips the selected surface. */
HRESULT Flip(IDirectDrawSurface *surface, DWORD dwFlags)
{
    return surface->lpVtbl->Flip(surface, NULL, dwFlags);
}
