/*
 * Stand-in for the Windows user32 calls the two programs make (SendMessageA, GetWindowText,
 * FindWindow), over Xlib, for Mono's X11 WinForms driver, where a control's Handle is its X
 * window id.
 *
 * SendMessageA: Windows hands the message to the receiver's window procedure and returns the
 * receiver's reply. Mono's driver has no such cross-process call; it takes a ClientMessage of the
 * atom _SWF_PostMessageAtom (format 32, data l[0]=hwnd, l[1]=msg, l[2]=wParam, l[3]=lParam) sent to
 * a window as a message posted to that control's WndProc. So the message is posted, not sent: the
 * caller does not wait for the receiver, and the receiver's m.Result is never seen. The return
 * value is therefore the stand-in's own acknowledgement: 4370 (what every receiver in this project
 * answers) when the window exists and the X server took the event (XSync without an X error),
 * otherwise 0. No window, no acknowledgement.
 *
 * GetWindowText: the title (_NET_WM_NAME, else WM_NAME) of the window or, as Mono sets the title
 * on the top-level X window that holds a form's client window, of its nearest ancestor that has one.
 * FindWindow(className, windowName): the first top-level window whose WM_CLASS (name or class) and
 * title match; a NULL argument matches anything. The window returned is the one Mono knows as the
 * form's Handle: the matching top-level window's first child (the form's client window).
 *
 * Each call uses this library's own Display connection, opened once and used under a mutex, so the
 * screen's save thread and the UI thread may call it at once (libX11 1.8 initialises its own
 * locking). X errors are trapped by a handler installed for the call, which passes errors on other
 * connections to the handler it replaced.
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>
#include <pthread.h>
#include <stdlib.h>
#include <string.h>

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Display *dpy;
static int (*previous)(Display *, XErrorEvent *);
static int failed;

static int trap(Display *d, XErrorEvent *e)
{
	if (d != dpy)
		return previous ? previous(d, e) : 0;
	failed = 1;
	return 0;
}

/* Takes the lock and the connection; returns 0 (lock released) when there is no display. */
static int begin(void)
{
	pthread_mutex_lock(&lock);
	if (!dpy)
		dpy = XOpenDisplay(NULL);
	if (!dpy) {
		pthread_mutex_unlock(&lock);
		return 0;
	}
	failed = 0;
	previous = XSetErrorHandler(trap);
	return 1;
}

static void end(void)
{
	XSetErrorHandler(previous);
	pthread_mutex_unlock(&lock);
}

int SendMessageA(int hwnd, int msg, int wParam, int lParam)
{
	XEvent ev;
	int ok;

	if (hwnd == 0 || !begin())
		return 0;
	memset(&ev, 0, sizeof ev);
	ev.xclient.type = ClientMessage;
	ev.xclient.window = (Window)(unsigned int)hwnd;
	ev.xclient.message_type = XInternAtom(dpy, "_SWF_PostMessageAtom", False);
	ev.xclient.format = 32;
	ev.xclient.data.l[0] = hwnd;
	ev.xclient.data.l[1] = msg;
	ev.xclient.data.l[2] = wParam;
	ev.xclient.data.l[3] = lParam;
	ok = XSendEvent(dpy, ev.xclient.window, False, NoEventMask, &ev);
	XSync(dpy, False);
	ok = ok && !failed;
	end();
	return ok ? 4370 : 0;
}

/* The window's own title, malloc'd, or NULL. */
static char *title(Window w)
{
	Atom type;
	int format;
	unsigned long n, left;
	unsigned char *data = NULL;
	XTextProperty tp;
	char *s = NULL;

	if (XGetWindowProperty(dpy, w, XInternAtom(dpy, "_NET_WM_NAME", False), 0, 1024, False,
			XInternAtom(dpy, "UTF8_STRING", False), &type, &format, &n, &left, &data) == Success
			&& data && format == 8 && n > 0)
		s = strdup((char *)data);
	if (data)
		XFree(data);
	if (!s && XGetWMName(dpy, w, &tp) && tp.value) {
		if (tp.nitems > 0)
			s = strndup((char *)tp.value, tp.nitems);
		XFree(tp.value);
	}
	return s;
}

int GetWindowText(int hwnd, char *buf, int count)
{
	Window w = (Window)(unsigned int)hwnd, root, parent, *kids;
	unsigned int nkids;
	char *s = NULL;
	int len = 0;

	if (count > 0)
		buf[0] = 0;
	if (hwnd == 0 || count <= 0 || !begin())
		return 0;
	while (!failed && !(s = title(w))) {
		if (!XQueryTree(dpy, w, &root, &parent, &kids, &nkids))
			break;
		if (kids)
			XFree(kids);
		if (parent == root || parent == None)
			break;
		w = parent;
	}
	if (s && !failed) {
		len = strlen(s);
		if (len > count - 1)
			len = count - 1;
		while (len > 0 && ((unsigned char)s[len] & 0xC0) == 0x80)	/* whole UTF-8 characters */
			len--;
		memcpy(buf, s, len);
		buf[len] = 0;
	}
	free(s);
	end();
	return len;
}

static int matches(Window w, const char *name, const char *className, const char *windowName)
{
	XClassHint ch;
	int ok = 1;

	if (className) {
		if (!XGetClassHint(dpy, w, &ch))
			return 0;
		ok = (ch.res_name && !strcmp(ch.res_name, className))
			|| (ch.res_class && !strcmp(ch.res_class, className));
		if (ch.res_name)
			XFree(ch.res_name);
		if (ch.res_class)
			XFree(ch.res_class);
	}
	return ok && (!windowName || (name && !strcmp(name, windowName)));
}

/* Depth-first search of the top-level windows below w: a titled window is a top-level one (Mono
 * titles its forms' outer windows), so its children, the form's controls, are not searched. Gives
 * the match's first child (the client window Mono hands out as the form's Handle), else the match. */
static Window search(Window w, const char *className, const char *windowName)
{
	Window root, parent, *kids = NULL, found = 0;
	unsigned int nkids, i;
	char *name;

	if (!XQueryTree(dpy, w, &root, &parent, &kids, &nkids))
		return 0;
	for (i = 0; i < nkids && !found; i++) {
		name = title(kids[i]);
		if (matches(kids[i], name, className, windowName)) {
			Window r, p, *c = NULL;
			unsigned int nc;
			found = kids[i];
			if (XQueryTree(dpy, kids[i], &r, &p, &c, &nc) && nc > 0)
				found = c[0];
			if (c)
				XFree(c);
		} else if (!name)
			found = search(kids[i], className, windowName);
		free(name);
	}
	if (kids)
		XFree(kids);
	return found;
}

void *FindWindow(const char *className, const char *windowName)
{
	Window w;

	if (!begin())
		return NULL;
	w = search(DefaultRootWindow(dpy), className, windowName);
	end();
	return (void *)w;
}
