/*
 * Stand-in for Windows' user32.dll outside Windows: a small X11 library (libuser32.so) that
 * Mono loads for DllImport("user32.dll"). It holds only the two calls AutoClosingMessageBox
 * makes: FindWindow finds a top-level window by its title, SendMessage closes it on WM_CLOSE.
 * Each call opens and closes its own Display, since it runs on a timer's thread.
 */
#include <stdint.h>
#include <string.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

#define WM_CLOSE 0x0010

/* The top-level window (a child of the root window) whose name equals windowName, or 0. */
intptr_t FindWindow(const char *className, const char *windowName)
{
    Display *display;
    Window rootReturn, parentReturn, *children = NULL, found = 0;
    unsigned int count = 0, i;
    (void)className;
    if (windowName == NULL || (display = XOpenDisplay(NULL)) == NULL)
        return 0;
    if (XQueryTree(display, DefaultRootWindow(display), &rootReturn, &parentReturn, &children, &count))
    {
        for (i = 0; i < count && found == 0; i++)
        {
            char *name = NULL;
            if (XFetchName(display, children[i], &name) && name != NULL)
            {
                if (strcmp(name, windowName) == 0)
                    found = children[i];
                XFree(name);
            }
        }
        if (children != NULL)
            XFree(children);
    }
    XCloseDisplay(display);
    return (intptr_t)found;
}

/* For WM_CLOSE, asks the window to close through WM_PROTOCOLS with WM_DELETE_WINDOW. */
intptr_t SendMessage(intptr_t hWnd, uint32_t msg, intptr_t wParam, intptr_t lParam)
{
    Display *display;
    XEvent event;
    (void)wParam;
    (void)lParam;
    if (msg != WM_CLOSE || hWnd == 0 || (display = XOpenDisplay(NULL)) == NULL)
        return 0;
    memset(&event, 0, sizeof(event));
    event.xclient.type = ClientMessage;
    event.xclient.window = (Window)hWnd;
    event.xclient.message_type = XInternAtom(display, "WM_PROTOCOLS", False);
    event.xclient.format = 32;
    event.xclient.data.l[0] = (long)XInternAtom(display, "WM_DELETE_WINDOW", False);
    event.xclient.data.l[1] = CurrentTime;
    XSendEvent(display, (Window)hWnd, False, NoEventMask, &event);
    XFlush(display);
    XCloseDisplay(display);
    return 0;
}
