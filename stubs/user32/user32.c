/*
 * user32 stand-in (stubs/user32): NOT the Windows user32.dll.
 * Under Mono on Linux there is no user32.dll; this small library answers the few
 * calls the program makes so that its own code can run. Windows is the host: no
 * clipboard viewer chain, no hotkey delivery, no window activation is rebuilt here.
 * Only GetForegroundWindow and GetWindowRect do real work, from the X display.
 */
#include <X11/Xlib.h>
#include <stdint.h>

typedef struct { int32_t left, top, right, bottom; } RECT;

/* Form1: there is no next viewer in the chain. */
intptr_t SetClipboardViewer(intptr_t hWndNewViewer) { return 0; }
int ChangeClipboardChain(intptr_t hWndRemove, intptr_t hWndNewNext) { return 1; }
int SendMessage(intptr_t hWnd, int msg, intptr_t wParam, intptr_t lParam) { return 0; }

/* HotKeyManager: registration always succeeds; the key press is the OS's part. */
int RegisterHotKey(intptr_t hWnd, int id, int modifiers, int key) { return 1; }
int UnregisterHotKey(intptr_t hWnd, int id) { return 1; }

/* ProcessControl (USER32.DLL). */
int ShowWindow(intptr_t hWnd, int nCmdShow) { return 1; }
int SetForegroundWindow(intptr_t hWnd) { return 1; }

/* ScreenCapture: the window with input focus, or the root window when none has it. */
intptr_t GetForegroundWindow(void)
{
    Display *dpy = XOpenDisplay(NULL);
    Window focus;
    int revert;
    if (dpy == NULL) return 0;
    XGetInputFocus(dpy, &focus, &revert);
    if (focus == None || focus == PointerRoot) focus = DefaultRootWindow(dpy);
    XCloseDisplay(dpy);
    return (intptr_t)focus;
}

/* ScreenCapture: the window's rectangle in screen coordinates. */
int GetWindowRect(intptr_t hWnd, RECT *rect)
{
    Display *dpy = XOpenDisplay(NULL);
    XWindowAttributes attr;
    Window child;
    int x, y, ok;
    if (dpy == NULL) return 0;
    ok = XGetWindowAttributes(dpy, (Window)hWnd, &attr)
        && XTranslateCoordinates(dpy, (Window)hWnd, DefaultRootWindow(dpy), 0, 0, &x, &y, &child);
    if (ok) {
        rect->left = x;
        rect->top = y;
        rect->right = x + attr.width;
        rect->bottom = y + attr.height;
    }
    XCloseDisplay(dpy);
    return ok;
}
