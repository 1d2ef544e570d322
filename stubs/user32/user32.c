/*
 * Stand-in for Windows' user32.dll under Mono on X11 (Mono has no user32). Mapped by a <dllmap>
 * in "Firmador EVVELIN.exe.config". Only the calls the agent makes:
 *  - FindWindowA: a top-level X window whose title (_NET_WM_NAME or WM_NAME) equals the name.
 *  - ShowWindow / SetForegroundWindow: a form of this program is shown/activated through Mono's
 *    Windows Forms (so its Visible state follows); any other window is mapped and raised, and the
 *    window manager asked to activate it.
 *  - RegisterHotKey / UnregisterHotKey: grab the key on the root window; a press is posted to
 *    the registering window as WM_HOTKEY through Mono's own post-message ClientMessage
 *    (_SWF_PostMessageAtom), so the form's WndProc receives it as on Windows.
 *  - GetWindowDC / ReleaseDC: a libgdiplus graphics on the X window, which Graphics.FromHdc takes.
 *  - ReleaseCapture / SendMessage(WM_NCLBUTTONDOWN, HTCAPTION): ungrab the pointer and let the
 *    window manager move the window (_NET_WM_MOVERESIZE).
 * Window handles are X window ids (Mono's Control.Handle is one too).
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>
#include <X11/keysym.h>
#include <dlfcn.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

static Display *la_pantalla;          /* calls made from the program's threads */
static pthread_mutex_t el_candado = PTHREAD_MUTEX_INITIALIZER;

static Display *pantalla(void)
{
    if (!la_pantalla)
        la_pantalla = XOpenDisplay(NULL);
    return la_pantalla;
}

/* ---- FindWindowA ------------------------------------------------------------------------ */

static int titulo_igual(Display *d, Window w, const char *nombre)
{
    int igual = 0;
    Atom utf8 = XInternAtom(d, "UTF8_STRING", False);
    Atom net_name = XInternAtom(d, "_NET_WM_NAME", False);
    Atom tipo; int formato; unsigned long n, resto; unsigned char *datos = NULL;
    if (XGetWindowProperty(d, w, net_name, 0, 1024, False, utf8, &tipo, &formato, &n, &resto, &datos) == Success && datos) {
        igual = strcmp((char *)datos, nombre) == 0;
        XFree(datos);
        if (igual) return 1;
    }
    char *viejo = NULL;
    if (XFetchName(d, w, &viejo) && viejo) {
        igual = strcmp(viejo, nombre) == 0;
        XFree(viejo);
    }
    return igual;
}

/* Children of root and, under a reparenting window manager, their children. */
static Window busque(Display *d, Window padre, const char *nombre, int profundidad)
{
    Window raiz, p, *hijos = NULL; unsigned int n = 0; Window hallada = 0;
    if (!XQueryTree(d, padre, &raiz, &p, &hijos, &n)) return 0;
    for (unsigned int i = 0; i < n && !hallada; i++)
        if (titulo_igual(d, hijos[i], nombre)) hallada = hijos[i];
    for (unsigned int i = 0; i < n && !hallada && profundidad > 0; i++)
        hallada = busque(d, hijos[i], nombre, profundidad - 1);
    if (hijos) XFree(hijos);
    return hallada;
}

int FindWindowA(const char *clase, const char *nombre)
{
    (void)clase;
    if (!nombre) return 0;
    pthread_mutex_lock(&el_candado);
    Window w = 0;
    Display *d = pantalla();
    if (d) w = busque(d, DefaultRootWindow(d), nombre, 1);
    pthread_mutex_unlock(&el_candado);
    return (int)w;
}

/* ---- ShowWindow / SetForegroundWindow --------------------------------------------------- */

static void active(Display *d, Window w)
{
    XEvent ev; memset(&ev, 0, sizeof ev);
    ev.xclient.type = ClientMessage;
    ev.xclient.window = w;
    ev.xclient.message_type = XInternAtom(d, "_NET_ACTIVE_WINDOW", False);
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = 2; /* from a pager: the request is honoured */
    ev.xclient.data.l[1] = CurrentTime;
    XSendEvent(d, DefaultRootWindow(d), False, SubstructureRedirectMask | SubstructureNotifyMask, &ev);
}

/* A window of this very program (a Mono form) is shown or activated through its own Windows Forms
 * (Control.FromChildHandle(h).Show() / Form.Activate()), so the form's Visible state follows as it does on
 * Windows, where the form hears of ShowWindow; mapping its X window alone leaves Mono's form hidden and
 * unpainted. The callers run on the form's own thread. Answers 0 for a window Mono does not know
 * (another program's), which is then mapped and raised in X. */
static int por_mono(intptr_t hwnd, const char *clase, const char *metodo)
{
    void *(*raiz)(void) = dlsym(RTLD_DEFAULT, "mono_get_root_domain");
    void *(*adjunte)(void *) = dlsym(RTLD_DEFAULT, "mono_thread_attach");
    void *(*cargue)(const char *, void *) = dlsym(RTLD_DEFAULT, "mono_assembly_load_with_partial_name");
    void *(*imagen)(void *) = dlsym(RTLD_DEFAULT, "mono_assembly_get_image");
    void *(*tipo)(void *, const char *, const char *) = dlsym(RTLD_DEFAULT, "mono_class_from_name");
    void *(*metodo_de)(void *, const char *, int) = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
    void *(*invoque)(void *, void *, void **, void **) = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
    if (!raiz || !adjunte || !cargue || !imagen || !tipo || !metodo_de || !invoque) return 0;
    adjunte(raiz());
    void *ensamblado = cargue("System.Windows.Forms", NULL);
    if (!ensamblado) return 0;
    void *img = imagen(ensamblado);
    void *control = tipo(img, "System.Windows.Forms", "Control");
    void *destino = tipo(img, "System.Windows.Forms", clase);
    void *desde = control ? metodo_de(control, "FromChildHandle", 1) : NULL;
    void *accion = destino ? metodo_de(destino, metodo, 0) : NULL;
    if (!desde || !accion) return 0;
    void *excepcion = NULL;
    void *argumentos[1] = { &hwnd };
    void *el_control = invoque(desde, NULL, argumentos, &excepcion);
    /* FindWindow gives the titled top-level X window; Mono's form handle is its client window, a child. */
    Display *d = pantalla();
    Window r, p, *hijos = NULL; unsigned int n = 0;
    if (!el_control && !excepcion && d) {
        pthread_mutex_lock(&el_candado);
        int hay = XQueryTree(d, (Window)hwnd, &r, &p, &hijos, &n);
        pthread_mutex_unlock(&el_candado);
        for (unsigned int i = 0; hay && i < n && !el_control && !excepcion; i++) {
            intptr_t hijo = (intptr_t)hijos[i];
            argumentos[0] = &hijo;
            el_control = invoque(desde, NULL, argumentos, &excepcion);
        }
        if (hijos) XFree(hijos);
    }
    if (!el_control || excepcion) return 0;
    invoque(accion, el_control, NULL, &excepcion);
    return excepcion == NULL;
}

int ShowWindow(intptr_t hwnd, int comando)
{
    if (hwnd && comando != 0 && comando != 2 && comando != 6 && por_mono(hwnd, "Control", "Show"))
        return 1;
    pthread_mutex_lock(&el_candado);
    Display *d = pantalla();
    int ok = 0;
    if (d && hwnd) {
        if (comando == 0) XUnmapWindow(d, (Window)hwnd);         /* SW_HIDE */
        else if (comando == 6 || comando == 2) XIconifyWindow(d, (Window)hwnd, DefaultScreen(d));
        else XMapRaised(d, (Window)hwnd);
        XFlush(d);
        ok = 1;
    }
    pthread_mutex_unlock(&el_candado);
    return ok;
}

int SetForegroundWindow(intptr_t hwnd)
{
    if (hwnd) por_mono(hwnd, "Form", "Activate");
    pthread_mutex_lock(&el_candado);
    Display *d = pantalla();
    int ok = 0;
    if (d && hwnd) {
        XRaiseWindow(d, (Window)hwnd);
        active(d, (Window)hwnd);
        XWindowAttributes a;
        if (XGetWindowAttributes(d, (Window)hwnd, &a) && a.map_state == IsViewable)
            XSetInputFocus(d, (Window)hwnd, RevertToParent, CurrentTime);
        XFlush(d);
        ok = 1;
    }
    pthread_mutex_unlock(&el_candado);
    return ok;
}

/* ---- RegisterHotKey / UnregisterHotKey -------------------------------------------------- */

#define MOD_ALT 1
#define MOD_CONTROL 2
#define MOD_SHIFT 4
#define MOD_WIN 8
#define WM_HOTKEY 0x0312
#define MAX_TECLAS 64

struct tecla { intptr_t hwnd; int id; int modificadores; int vk; KeyCode codigo; unsigned int mascara; int usada; };

static struct tecla las_teclas[MAX_TECLAS];
static Display *la_pantalla_de_teclas;  /* owned by the hotkey thread's loop, under el_candado */
static pthread_t el_hilo;
static int hay_hilo;

static unsigned int mascara_x(int m)
{
    unsigned int x = 0;
    if (m & MOD_ALT) x |= Mod1Mask;
    if (m & MOD_CONTROL) x |= ControlMask;
    if (m & MOD_SHIFT) x |= ShiftMask;
    if (m & MOD_WIN) x |= Mod4Mask;
    return x;
}

static KeySym simbolo(int vk)
{
    if (vk >= 'A' && vk <= 'Z') return XK_a + (vk - 'A');
    if (vk >= '0' && vk <= '9') return XK_0 + (vk - '0');
    if (vk >= 0x70 && vk <= 0x7B) return XK_F1 + (vk - 0x70);
    return NoSymbol;
}

/* Whether a registered hotkey holds the key with these modifiers. */
static int ocupada(KeyCode k, unsigned int m)
{
    for (int i = 0; i < MAX_TECLAS; i++)
        if (las_teclas[i].usada && las_teclas[i].codigo == k && las_teclas[i].mascara == m) return 1;
    return 0;
}

/* NumLock and CapsLock must not stop a hotkey, so each is grabbed with and without them. */
static const unsigned int los_bloqueos[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };

static int atrape(Display *d, KeyCode k, unsigned int m, int atrapar)
{
    Window raiz = DefaultRootWindow(d);
    for (unsigned i = 0; i < sizeof los_bloqueos / sizeof *los_bloqueos; i++) {
        if (atrapar) XGrabKey(d, k, m | los_bloqueos[i], raiz, False, GrabModeAsync, GrabModeAsync);
        else XUngrabKey(d, k, m | los_bloqueos[i], raiz);
    }
    XSync(d, False);
    return 1;
}

static void publique(Display *d, struct tecla *t)
{
    XEvent ev; memset(&ev, 0, sizeof ev);
    ev.xclient.type = ClientMessage;
    ev.xclient.window = (Window)t->hwnd;
    ev.xclient.message_type = XInternAtom(d, "_SWF_PostMessageAtom", False);
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = (long)t->hwnd;
    ev.xclient.data.l[1] = WM_HOTKEY;
    ev.xclient.data.l[2] = t->id;
    ev.xclient.data.l[3] = (long)((t->vk << 16) | t->modificadores);
    XSendEvent(d, (Window)t->hwnd, False, NoEventMask, &ev);
    XFlush(d);
}

static void *escuche(void *arg)
{
    (void)arg;
    for (;;) {
        pthread_mutex_lock(&el_candado);
        Display *d = la_pantalla_de_teclas;
        while (XPending(d)) {
            XEvent ev;
            XNextEvent(d, &ev);
            if (ev.type != KeyPress) continue;
            unsigned int m = ev.xkey.state & (ShiftMask | ControlMask | Mod1Mask | Mod4Mask);
            for (int i = 0; i < MAX_TECLAS; i++)
                if (las_teclas[i].usada && las_teclas[i].codigo == ev.xkey.keycode && las_teclas[i].mascara == m)
                    publique(d, &las_teclas[i]);
            /* The grab ends at once, so the key-ups reach the focused window, as on Windows. */
            XUngrabKeyboard(d, ev.xkey.time);
            XFlush(d);
        }
        int fd = ConnectionNumber(d);
        pthread_mutex_unlock(&el_candado);
        struct pollfd p = { fd, POLLIN, 0 };
        poll(&p, 1, 200);
    }
    return NULL;
}

int RegisterHotKey(intptr_t hwnd, int id, int modificadores, int vk)
{
    int ok = 0;
    pthread_mutex_lock(&el_candado);
    if (!la_pantalla_de_teclas) la_pantalla_de_teclas = XOpenDisplay(NULL);
    Display *d = la_pantalla_de_teclas;
    KeySym s = simbolo(vk);
    if (d && s != NoSymbol) {
        KeyCode k = XKeysymToKeycode(d, s);
        /* As on Windows, keys another hotkey already holds are refused. */
        if (k && ocupada(k, mascara_x(modificadores))) k = 0;
        for (int i = 0; i < MAX_TECLAS && k; i++) {
            if (las_teclas[i].usada) continue;
            las_teclas[i] = (struct tecla){ hwnd, id, modificadores & 0xF, vk, k, mascara_x(modificadores), 1 };
            atrape(d, k, las_teclas[i].mascara, 1);
            ok = 1;
            break;
        }
    }
    if (ok && !hay_hilo) {
        hay_hilo = pthread_create(&el_hilo, NULL, escuche, NULL) == 0;
        if (hay_hilo) pthread_detach(el_hilo);
    }
    pthread_mutex_unlock(&el_candado);
    return ok;
}

int UnregisterHotKey(intptr_t hwnd, int id)
{
    int ok = 0;
    pthread_mutex_lock(&el_candado);
    for (int i = 0; i < MAX_TECLAS && la_pantalla_de_teclas; i++) {
        struct tecla *t = &las_teclas[i];
        if (t->usada && t->hwnd == hwnd && t->id == id) {
            t->usada = 0;
            if (!ocupada(t->codigo, t->mascara)) atrape(la_pantalla_de_teclas, t->codigo, t->mascara, 0);
            ok = 1;
        }
    }
    pthread_mutex_unlock(&el_candado);
    return ok;
}

/* ---- GetWindowDC / ReleaseDC ------------------------------------------------------------ */

typedef int (*CreeDesdeDrawable)(Drawable, Display *, void **);
typedef int (*BorreGraphics)(void *);

static void *gdiplus(void)
{
    static void *la_libreria;
    if (!la_libreria) la_libreria = dlopen("libgdiplus.so.0", RTLD_NOW | RTLD_GLOBAL);
    if (!la_libreria) la_libreria = dlopen("libgdiplus.so", RTLD_NOW | RTLD_GLOBAL);
    return la_libreria;
}

intptr_t GetWindowDC(intptr_t hwnd)
{
    void *g = NULL;
    pthread_mutex_lock(&el_candado);
    Display *d = pantalla();
    void *lib = gdiplus();
    CreeDesdeDrawable cree = lib ? (CreeDesdeDrawable)dlsym(lib, "GdipCreateFromXDrawable_linux") : NULL;
    if (d && cree && hwnd && cree((Drawable)hwnd, d, &g) != 0) g = NULL;
    pthread_mutex_unlock(&el_candado);
    return (intptr_t)g;
}

int ReleaseDC(intptr_t hwnd, intptr_t hdc)
{
    (void)hwnd;
    void *lib = gdiplus();
    BorreGraphics borre = lib ? (BorreGraphics)dlsym(lib, "GdipDeleteGraphics") : NULL;
    if (borre && hdc) borre((void *)hdc);
    pthread_mutex_lock(&el_candado);
    if (la_pantalla) XFlush(la_pantalla);
    pthread_mutex_unlock(&el_candado);
    return hdc ? 1 : 0;
}

/* ---- ReleaseCapture / SendMessage ------------------------------------------------------- */

int ReleaseCapture(void)
{
    pthread_mutex_lock(&el_candado);
    Display *d = pantalla();
    if (d) { XUngrabPointer(d, CurrentTime); XFlush(d); }
    pthread_mutex_unlock(&el_candado);
    return d != NULL;
}

#define WM_NCLBUTTONDOWN 0xA1
#define HTCAPTION 2

/* The ancestor just below the root: the top-level window the window manager moves. */
static Window superior(Display *d, Window w)
{
    for (;;) {
        Window raiz, padre, *hijos = NULL; unsigned int n;
        if (!XQueryTree(d, w, &raiz, &padre, &hijos, &n)) return w;
        if (hijos) XFree(hijos);
        if (padre == raiz || padre == 0) return w;
        w = padre;
    }
}

int SendMessage(intptr_t hwnd, int mensaje, intptr_t wparam, intptr_t lparam)
{
    (void)lparam;
    if (mensaje != WM_NCLBUTTONDOWN || wparam != HTCAPTION || !hwnd) return 0;
    pthread_mutex_lock(&el_candado);
    Display *d = pantalla();
    if (d) {
        Window raiz, hijo; int x, y, wx, wy; unsigned int m;
        XQueryPointer(d, DefaultRootWindow(d), &raiz, &hijo, &x, &y, &wx, &wy, &m);
        XEvent ev; memset(&ev, 0, sizeof ev);
        ev.xclient.type = ClientMessage;
        ev.xclient.window = superior(d, (Window)hwnd);
        ev.xclient.message_type = XInternAtom(d, "_NET_WM_MOVERESIZE", False);
        ev.xclient.format = 32;
        ev.xclient.data.l[0] = x;
        ev.xclient.data.l[1] = y;
        ev.xclient.data.l[2] = 8; /* _NET_WM_MOVERESIZE_MOVE */
        ev.xclient.data.l[3] = Button1;
        ev.xclient.data.l[4] = 1;
        XUngrabPointer(d, CurrentTime);
        XSendEvent(d, DefaultRootWindow(d), False, SubstructureRedirectMask | SubstructureNotifyMask, &ev);
        XFlush(d);
    }
    pthread_mutex_unlock(&el_candado);
    return 0;
}
