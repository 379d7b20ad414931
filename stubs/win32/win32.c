/*
 * Stand-in for the two Windows calls frmMain P/Invokes, for machines without Windows.
 * Mono's App.config dllmap points User32.dll and Winmm.dll here.
 * PostMessageW queues the message for the window the way Mono's X11 driver does for its own
 * PostMessage: a ClientMessage of type _SWF_PostMessageAtom, handled later on the window's thread.
 * PlaySound has no sound device to play on: it plays nothing and reports success when asked to
 * stop (no sound given) or when the named file exists.
 */
#include <stdint.h>
#include <stdlib.h>
#include <unistd.h>
#include <X11/Xlib.h>

int PostMessageW(intptr_t hwnd, int msg, int wparam, int lparam)
{
	Display *display = XOpenDisplay(NULL);
	XEvent event = {0};
	Status sent;

	if (display == NULL)
		return 0;
	event.xclient.type = ClientMessage;
	event.xclient.display = display;
	event.xclient.window = (Window)hwnd;
	event.xclient.message_type = XInternAtom(display, "_SWF_PostMessageAtom", False);
	event.xclient.format = 32;
	event.xclient.data.l[0] = hwnd;
	event.xclient.data.l[1] = msg;
	event.xclient.data.l[2] = wparam;
	event.xclient.data.l[3] = lparam;
	sent = XSendEvent(display, (Window)hwnd, False, NoEventMask, &event);
	XCloseDisplay(display);
	return sent != 0;
}

/* The char[] file name arrives as ANSI text (the DllImport sets no CharSet). */
int PlaySound(const char *sound, intptr_t module, unsigned int flags)
{
	(void)module;
	(void)flags;
	return sound == NULL || access(sound, F_OK) == 0;
}
