/*
 * Stand-in for the user32.dll functions that NativeMethods imports, for running under Mono on
 * Linux with X11 (src/App.config maps user32.dll here). Not part of the program: on Windows the
 * real user32.dll answers.
 *
 * A window handle here is the X window that Mono gives for a form; Mono sees a move or resize
 * only when it is made on that window's toplevel frame, its parent.
 * PostMessage stands in for the resident part, another program that is not rebuilt here: a
 * message to HWND_BROADCAST is written as one line to standard error, naming the message and its
 * sub-message (wParam) by their registered names.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <X11/Xlib.h>

#define FIRST_MESSAGE 0xC000
#define MAX_MESSAGES 256
#define HWND_BROADCAST ((uintptr_t)0xffff)
#define SWP_NOSIZE 0x0001
#define SWP_NOMOVE 0x0002
#define SWP_SHOWWINDOW 0x0040

static char *messages[MAX_MESSAGES];
static int message_count;
static Display *display;

unsigned int RegisterWindowMessage(const char *name)
{
    int i;
    if (name == NULL || *name == '\0')
        return 0;
    for (i = 0; i < message_count; i++) {
        if (strcasecmp(messages[i], name) == 0)
            return FIRST_MESSAGE + i;
    }
    if (message_count >= MAX_MESSAGES)
        return 0;
    messages[message_count] = strdup(name);
    return FIRST_MESSAGE + message_count++;
}

static const char *message_name(uintptr_t id, char *buf, size_t size)
{
    if (id >= FIRST_MESSAGE && id < FIRST_MESSAGE + (uintptr_t)message_count)
        return messages[id - FIRST_MESSAGE];
    snprintf(buf, size, "0x%lx", (unsigned long)id);
    return buf;
}

int PostMessage(uintptr_t hwnd, unsigned int msg, uintptr_t wparam, intptr_t lparam)
{
    char msgbuf[32], subbuf[32];
    fprintf(stderr, "PostMessage %s %s %s %ld\n",
            hwnd == HWND_BROADCAST ? "HWND_BROADCAST" : "hwnd",
            message_name(msg, msgbuf, sizeof(msgbuf)), message_name(wparam, subbuf, sizeof(subbuf)),
            (long)lparam);
    fflush(stderr);
    return 1;
}

static int ignore_error(Display *d, XErrorEvent *e)
{
    (void)d;
    (void)e;
    return 0;
}

/* The toplevel frame of Mono's window: its parent, unless that is the root window. */
static Window frame_of(Window w)
{
    Window root, parent, *children = NULL;
    unsigned int n;
    if (!XQueryTree(display, w, &root, &parent, &children, &n))
        return w;
    if (children != NULL)
        XFree(children);
    return (parent == root) ? w : parent;
}

/* Runs one window call with X errors (a stale handle) ignored. */
static int window_call(uintptr_t hwnd, int x, int y, int cx, int cy, unsigned int flags)
{
    int (*old)(Display *, XErrorEvent *);
    Window frame;
    if (hwnd == 0)
        return 0;
    if (display == NULL && (display = XOpenDisplay(NULL)) == NULL)
        return 0;
    old = XSetErrorHandler(ignore_error);
    frame = frame_of((Window)hwnd);
    if (!(flags & SWP_NOMOVE) && !(flags & SWP_NOSIZE) && cx > 0 && cy > 0)
        XMoveResizeWindow(display, frame, x, y, cx, cy);
    else if (!(flags & SWP_NOMOVE))
        XMoveWindow(display, frame, x, y);
    else if (!(flags & SWP_NOSIZE) && cx > 0 && cy > 0)
        XResizeWindow(display, frame, cx, cy);
    if (flags & SWP_SHOWWINDOW)
        XMapRaised(display, frame);
    else
        XRaiseWindow(display, frame);
    XSync(display, False);
    XSetErrorHandler(old);
    return 1;
}

int SetWindowPos(uintptr_t hwnd, intptr_t after, int x, int y, int cx, int cy, unsigned int flags)
{
    (void)after;
    return window_call(hwnd, x, y, cx, cy, flags);
}

int ShowWindow(uintptr_t hwnd, int cmd)
{
    (void)cmd;
    return window_call(hwnd, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_SHOWWINDOW);
}

int SetForegroundWindow(uintptr_t hwnd)
{
    return window_call(hwnd, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_SHOWWINDOW);
}

/* Mono draws its own caret, so there is nothing to hide. */
int HideCaret(uintptr_t hwnd)
{
    (void)hwnd;
    return 1;
}
