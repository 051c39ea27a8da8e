/*
 * Stand-in for Windows' user32.dll under Mono on Linux: only GetForegroundWindow, which
 * MainForm.isWindowPlacingValid hands to Screen.FromHandle. It answers the X window that holds
 * the input focus on the program's display ($DISPLAY), or 0 when there is none. Terminal.csproj
 * builds it with gcc into the output folder as libuser32.so, where Mono finds it for
 * DllImport("user32.dll").
 */
#include <stddef.h>

/* The libX11 calls used, declared here so that the build needs no X11 headers. */
typedef struct _XDisplay Display;
typedef unsigned long Window;
extern Display *XOpenDisplay(const char *display_name);
extern int XGetInputFocus(Display *display, Window *focus_return, int *revert_to_return);
extern int XCloseDisplay(Display *display);

/* What XGetInputFocus answers when no window holds the focus. */
#define None 0UL
#define PointerRoot 1UL

void *GetForegroundWindow(void)
{
    Window focus = None;
    int revert_to;
    Display *display = XOpenDisplay(NULL);

    if (display == NULL)
        return NULL;
    XGetInputFocus(display, &focus, &revert_to);
    XCloseDisplay(display);
    return focus == None || focus == PointerRoot ? NULL : (void *)focus;
}
