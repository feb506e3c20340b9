/*
 * Stand-in for the Windows calls that bind OpenGL to a window: GetDC (user32.dll),
 * ChoosePixelFormat, SetPixelFormat and SwapBuffers (gdi32.dll), wglCreateContext and
 * wglMakeCurrent (opengl32.dll). It does the same through GLX on the X window of the control, as
 * DORNEMEX.exe.config maps those names here. A device context is the X window id itself; the
 * pixel format descriptor is read where Windows lays it out (flags at 4, depth bits at 23).
 */
#include <GL/glx.h>

static Display *display;
static XVisualInfo *visual;

void *GetDC(void *window)
{
    if (!display)
        display = XOpenDisplay(NULL);
    return display ? window : NULL;
}

int ChoosePixelFormat(void *dc, const unsigned char *descriptor)
{
    unsigned int flags = *(const unsigned int *)(descriptor + 4);
    int attributes[] = { GLX_RGBA, GLX_DEPTH_SIZE, descriptor[23] ? descriptor[23] : 16,
                         (flags & 1) ? GLX_DOUBLEBUFFER : None, None };
    visual = glXChooseVisual(display, DefaultScreen(display), attributes);
    return visual ? (int)visual->visualid : 0;
}

int SetPixelFormat(void *dc, int format, const void *descriptor)
{
    return visual && (int)visual->visualid == format;
}

void *wglCreateContext(void *dc)
{
    return visual ? glXCreateContext(display, visual, NULL, True) : NULL;
}

int wglMakeCurrent(void *dc, void *context)
{
    return glXMakeCurrent(display, context ? (Window)dc : None, context);
}

int SwapBuffers(void *dc)
{
    glXSwapBuffers(display, (Window)dc);
    return 1;
}
