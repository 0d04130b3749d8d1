/*
 * Stands in for the Windows API (user32.dll) on non-Windows: the few functions this program
 * P/Invokes from user32. Under Mono a Control.Handle is the X11 window id of the control's client
 * window; for a form that window is a child of the form's top-level window. Mono paints only the
 * windows it has shown itself, so ShowWindow sets the control's Visible through Mono's embedding
 * API (exported by the running mono); the rest is done through Xlib.
 * Built by the csproj as libuser32.so beside the exe, where Mono finds it for "user32.dll".
 */
#include <X11/Xlib.h>

/* Mono embedding API, resolved from the mono executable that loads this library. */
void *mono_image_loaded(const char *name);
void *mono_class_from_name(void *image, const char *name_space, const char *name);
void *mono_class_get_method_from_name(void *klass, const char *name, int param_count);
void *mono_runtime_invoke(void *method, void *obj, void **params, void **exc);
void *mono_object_unbox(void *obj);

#define SW_HIDE 0
#define SW_SHOWNOACTIVATE 4
#define SW_SHOWNA 8
#define SWP_NOSIZE 0x0001
#define SWP_NOMOVE 0x0002
#define SPI_SETSCREENSAVEACTIVE 0x0011

static Display *display;

static Display *get_display(void)
{
    if (display == NULL)
        display = XOpenDisplay(NULL);
    return display;
}

/* The top-level window that holds the client window of a form. */
static Window top_level(Display *d, Window w)
{
    Window root, parent, *children;
    unsigned int n;
    if (!XQueryTree(d, w, &root, &parent, &children, &n))
        return w;
    if (children != NULL)
        XFree(children);
    return parent == root ? w : parent;
}

/* A method of System.Windows.Forms.Control, or of XplatUI (Mono's window system layer). */
static void *forms_method(const char *class_name, const char *name, int param_count)
{
    void *image = mono_image_loaded("System.Windows.Forms");
    void *klass = image ? mono_class_from_name(image, "System.Windows.Forms", class_name) : NULL;
    return klass ? mono_class_get_method_from_name(klass, name, param_count) : NULL;
}

/* Shows (any nCmdShow but SW_HIDE) or hides the control whose handle is hWnd, as Visible does;
   the show commands that don't activate give the focus back to the control that had it. Returns
   whether it was visible before. */
int ShowWindow(void *hWnd, int nCmdShow)
{
    void *from_handle = forms_method("Control", "FromHandle", 1), *get_visible = forms_method("Control", "get_Visible", 0);
    void *set_visible = forms_method("Control", "set_Visible", 1), *focus = forms_method("Control", "Focus", 0);
    void *get_focus = forms_method("XplatUI", "GetFocus", 0);
    void *args[1] = { &hWnd };
    void *control, *focused = NULL;
    unsigned char show = nCmdShow != SW_HIDE, was_visible;
    if (from_handle == NULL || get_visible == NULL || set_visible == NULL || focus == NULL || get_focus == NULL)
        return 0;
    control = mono_runtime_invoke(from_handle, NULL, args, NULL);
    if (control == NULL)
        return 0;
    was_visible = *(unsigned char *)mono_object_unbox(mono_runtime_invoke(get_visible, control, NULL, NULL));
    if (nCmdShow == SW_SHOWNOACTIVATE || nCmdShow == SW_SHOWNA)
    {
        args[0] = mono_object_unbox(mono_runtime_invoke(get_focus, NULL, NULL, NULL));
        focused = mono_runtime_invoke(from_handle, NULL, args, NULL);
    }
    args[0] = &show;
    mono_runtime_invoke(set_visible, control, args, NULL);
    if (focused != NULL)
        mono_runtime_invoke(focus, focused, NULL, NULL);
    return was_visible;
}

/* Moves and sizes the window (unless SWP_NOMOVE / SWP_NOSIZE) and raises it above the others. */
int SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, unsigned int uFlags)
{
    Display *d = get_display();
    Window top;
    XWindowAttributes attributes;
    if (d == NULL)
        return 0;
    top = top_level(d, (Window)(unsigned int)hWnd);
    if (!XGetWindowAttributes(d, top, &attributes))
        return 0;
    if (uFlags & SWP_NOMOVE)
    {
        X = attributes.x;
        Y = attributes.y;
    }
    if (uFlags & SWP_NOSIZE)
    {
        cx = attributes.width;
        cy = attributes.height;
    }
    XMoveResizeWindow(d, top, X, Y, cx > 0 ? cx : 1, cy > 0 ? cy : 1);
    XRaiseWindow(d, top);
    XFlush(d);
    return 1;
}

/* Queues the message for the window's WndProc: Mono's X11 driver takes a client message of
   type _SWF_PostMessageAtom holding window, message, wParam and lParam as a posted message. */
void *PostMessage(void *hWnd, int msg, int wParam, int lParam)
{
    Display *d = get_display();
    XEvent event = { 0 };
    if (d == NULL)
        return 0;
    event.xclient.type = ClientMessage;
    event.xclient.window = (Window)hWnd;
    event.xclient.message_type = XInternAtom(d, "_SWF_PostMessageAtom", False);
    event.xclient.format = 32;
    event.xclient.data.l[0] = (long)hWnd;
    event.xclient.data.l[1] = msg;
    event.xclient.data.l[2] = wParam;
    event.xclient.data.l[3] = lParam;
    if (!XSendEvent(d, (Window)hWnd, False, NoEventMask, &event))
        return 0;
    XFlush(d);
    return (void *)1;
}

/* SPI_SETSCREENSAVEACTIVE: uiParam non-zero lets the X screen saver run again (its default
   timeout), zero switches it off. Other actions are not supported. */
int SystemParametersInfo(unsigned int uiAction, unsigned int uiParam, void *pvParam, unsigned int fWinIni)
{
    Display *d = get_display();
    if (d == NULL || uiAction != SPI_SETSCREENSAVEACTIVE)
        return 0;
    XSetScreenSaver(d, uiParam ? -1 : 0, -1, DefaultBlanking, DefaultExposures);
    XFlush(d);
    return 1;
}
