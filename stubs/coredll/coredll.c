/*
 * coredll.c - STAND-IN for Windows CE's core library (coredll.dll), part of the host these machines
 * lack. Built into libcoredll.so, which Mono loads for [DllImport("coredll.dll")]. It holds only
 * the members that the project calls.
 */
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <X11/Xlib.h>

/* libgdiplus, which System.Drawing runs on under Mono: a graphics that draws into an X drawable. */
int GdipCreateFromXDrawable_linux(Drawable drawable, Display *display, void **graphics);

/* Loads a library by its Windows name as Mono does ("X.dll" as libX.so along LD_LIBRARY_PATH);
   zero when it cannot be loaded. */
void *LoadLibrary(const char *name)
{
    char file[4096];
    int length = strlen(name);
    if (length > 4 && !strcasecmp(name + length - 4, ".dll"))
        length -= 4;
    snprintf(file, sizeof file, "lib%.*s.so", length, name);
    return dlopen(file, RTLD_NOW);
}

/* A DC for the window. Under Mono an HDC is a libgdiplus graphics and a window handle is its X
   window; the connection is synchronous, since the caller never flushes what it draws. */
void *GetWindowDC(Window window)
{
    static Display *display;
    void *graphics = NULL;
    if (!display)
    {
        display = XOpenDisplay(NULL);
        XSynchronize(display, True);
    }
    GdipCreateFromXDrawable_linux(window, display, &graphics);
    return graphics;
}
