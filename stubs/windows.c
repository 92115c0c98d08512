/*
 * windows.c -> libwinapi.so
 *
 * A stand-in for the few Windows system DLL entry points the client calls
 * (kernel32, user32, gdi32, urlmon). It is NOT Windows: it does the same job
 * on Linux with dlopen, X11 (as Mono's WinForms uses it) and libgdiplus.
 *
 * ABI as Mono marshals the C# P/Invokes: BOOL is a 4-byte int, LPWStr is
 * UTF-16 (uint16_t *), a plain string is UTF-8 (char *).
 *
 * - kernel32: LoadLibraryExW = dlopen (UTF-16 -> UTF-8, '\' read as '/'),
 *   GetProcAddress = dlsym; the two DLL-directory calls just succeed.
 * - user32: a Mono WinForms handle is an X window id. PostMessage sends it a
 *   ClientMessage of type _SWF_PostMessageAtom, data.l = {hwnd, msg, w, l},
 *   which Mono hands to the control's WndProc. RegisterWindowMessage maps an
 *   X atom into 0xC000..0xFFFF, so it agrees across processes on a display.
 * - gdi32: a DC is a small struct (window + selected bitmap). The bitmaps
 *   come from Mono's Bitmap.GetHbitmap, which is a libgdiplus GpBitmap clone.
 *   UpdateLayeredWindow composites the selected bitmap over black and puts it
 *   into the X window at (0,0); the window is not moved or resized.
 * - urlmon: only URLMON_OPTION_USERAGENT is kept.
 *
 * An X ClientMessage carries 32-bit values, so PostMessage fails (returns 0)
 * when wParam or lParam does not fit in a sign-extended 32-bit value.
 */
#define _POSIX_C_SOURCE 200809L
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

/* ---- kernel32 ---- */

/* UTF-16 to UTF-8 (malloc'd); backslashes become '/'. */
static char *utf16_to_path(const uint16_t *s)
{
    size_t n = 0, o = 0;
    while (s[n]) n++;
    char *out = malloc(n * 3 + 1);
    if (!out) return NULL;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (s[i + 1] - 0xDC00);
            i++;
        }
        if (c == '\\') c = '/';
        if (c < 0x80) {
            out[o++] = (char)c;
        } else if (c < 0x800) {
            out[o++] = (char)(0xC0 | (c >> 6));
            out[o++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            out[o++] = (char)(0xE0 | (c >> 12));
            out[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[o++] = (char)(0x80 | (c & 0x3F));
        } else {
            out[o++] = (char)(0xF0 | (c >> 18));
            out[o++] = (char)(0x80 | ((c >> 12) & 0x3F));
            out[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[o++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[o] = 0;
    return out;
}

void *LoadLibraryExW(const uint16_t *name, void *hFile, uint32_t flags)
{
    (void)hFile; (void)flags;
    if (!name) return NULL;
    char *path = utf16_to_path(name);
    if (!path) return NULL;
    void *h = dlopen(path, RTLD_NOW);
    free(path);
    return h;
}

void *GetProcAddress(void *module, const char *name)
{
    if (!module || !name) return NULL;
    return dlsym(module, name);
}

int SetDllDirectoryW(const uint16_t *path) { (void)path; return 1; }
int SetDefaultDllDirectories(uint32_t flags) { (void)flags; return 1; }

/* ---- X11 connection shared by user32 and gdi32 ---- */

static pthread_mutex_t x_lock = PTHREAD_MUTEX_INITIALIZER;
static Display *x_dpy;
static int x_failed;                            /* set by x_error */
static int (*x_prev_handler)(Display *, XErrorEvent *);

/* Errors on our connection mark the call failed; others go to the old handler. */
static int x_error(Display *d, XErrorEvent *e)
{
    if (d == x_dpy) { x_failed = 1; return 0; }
    return x_prev_handler ? x_prev_handler(d, e) : 0;
}

/* Lock, open the display once, catch X errors until x_end. NULL if no display. */
static Display *x_begin(void)
{
    pthread_mutex_lock(&x_lock);
    if (!x_dpy) x_dpy = XOpenDisplay(NULL);
    if (!x_dpy) { pthread_mutex_unlock(&x_lock); return NULL; }
    x_failed = 0;
    x_prev_handler = XSetErrorHandler(x_error);
    return x_dpy;
}

/* Flush, collect errors, restore the handler, unlock. Returns 1 if no error. */
static int x_end(void)
{
    XSync(x_dpy, False);
    XSetErrorHandler(x_prev_handler);
    int ok = !x_failed;
    pthread_mutex_unlock(&x_lock);
    return ok;
}

/* ---- user32 ---- */

#define HWND_BROADCAST ((void *)0xFFFF)

static void send_post(Display *d, Window w, Atom type, long msg, long wp, long lp)
{
    XEvent ev;
    memset(&ev, 0, sizeof ev);
    ev.xclient.type = ClientMessage;
    ev.xclient.display = d;
    ev.xclient.window = w;
    ev.xclient.message_type = type;
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = (long)w;
    ev.xclient.data.l[1] = msg;
    ev.xclient.data.l[2] = wp;
    ev.xclient.data.l[3] = lp;
    XSendEvent(d, w, False, 0, &ev);
}

int PostMessage(void *hwnd, int msg, void *wParam, void *lParam)
{
    long wp = (long)(intptr_t)wParam, lp = (long)(intptr_t)lParam;
    if (!hwnd) return 0;                        /* X window 0 would mean "pointer window" */
    if (wp != (int32_t)wp || lp != (int32_t)lp) return 0;   /* would be cut on the wire */
    Display *d = x_begin();
    if (!d) return 0;
    Atom type = XInternAtom(d, "_SWF_PostMessageAtom", False);
    if (hwnd != HWND_BROADCAST) {
        send_post(d, (Window)(uintptr_t)hwnd, type, msg, wp, lp);
        return x_end();
    }
    /* Broadcast: every top-level window and its direct children, best effort. */
    Window root_ret, parent, *tops = NULL, *kids = NULL;
    unsigned int ntops = 0, nkids = 0;
    if (XQueryTree(d, DefaultRootWindow(d), &root_ret, &parent, &tops, &ntops)) {
        for (unsigned int i = 0; i < ntops; i++) {
            send_post(d, tops[i], type, msg, wp, lp);
            if (XQueryTree(d, tops[i], &root_ret, &parent, &kids, &nkids)) {
                for (unsigned int j = 0; j < nkids; j++)
                    send_post(d, kids[j], type, msg, wp, lp);
                if (kids) XFree(kids);
                kids = NULL;
            }
        }
        if (tops) XFree(tops);
    }
    x_end();
    return 1;
}

int RegisterWindowMessage(const char *name)
{
    if (!name || !*name) return 0;
    Display *d = x_begin();
    if (!d) return 0;
    Atom a = XInternAtom(d, name, False);
    int ok = x_end();
    return (ok && a != None) ? (int)(0xC000 + (a % 0x4000)) : 0;
}

/* Only RichTextBox paragraph-format calls arrive here; nothing to do. */
int SendMessageW(void *hwnd, int msg, void *w, void *l)
{
    (void)hwnd; (void)msg; (void)w; (void)l;
    return 0;
}
int SendMessage(void *hwnd, int msg, void *w, void *l) { return SendMessageW(hwnd, msg, w, l); }

/* ---- gdi32 ---- */

/* libgdiplus (signatures as in its bitmap.h / image.h; GpStatus 0 = Ok). */
typedef int GpStatus;
GpStatus GdipGetImageWidth(void *image, unsigned int *width);
GpStatus GdipGetImageHeight(void *image, unsigned int *height);
GpStatus GdipBitmapGetPixel(void *bitmap, int x, int y, uint32_t *argb);
GpStatus GdipDisposeImage(void *image);

typedef struct { void *window; void *bitmap; } DC;
typedef struct { int32_t x, y; } POINT;
typedef struct { int32_t cx, cy; } SIZE;
typedef struct { uint8_t BlendOp, BlendFlags, SourceConstantAlpha, AlphaFormat; } BLENDFUNCTION;

/* Live DCs, and bitmaps seen by SelectObject (so DeleteObject only disposes
 * real GpBitmaps). Handles not in these tables are never dereferenced. */
#define MAX_HANDLES 64
static DC *dcs[MAX_HANDLES];
static void *bitmaps[MAX_HANDLES];
static pthread_mutex_t gdi_lock = PTHREAD_MUTEX_INITIALIZER;

/* Index of p in table (or of the first free slot when p is NULL), -1 if none. */
static int find(void **table, const void *p)
{
    for (int i = 0; i < MAX_HANDLES; i++)
        if (table[i] == p) return i;
    return -1;
}

static DC *as_dc(void *h)
{
    pthread_mutex_lock(&gdi_lock);
    int i = h ? find((void **)dcs, h) : -1;
    DC *dc = i >= 0 ? dcs[i] : NULL;
    pthread_mutex_unlock(&gdi_lock);
    return dc;
}

static DC *new_dc(void *window)
{
    DC *dc = calloc(1, sizeof *dc);
    if (!dc) return NULL;
    dc->window = window;
    pthread_mutex_lock(&gdi_lock);
    int i = find((void **)dcs, NULL);
    if (i >= 0) dcs[i] = dc;
    pthread_mutex_unlock(&gdi_lock);
    if (i < 0) { free(dc); return NULL; }
    return dc;
}

static int free_dc(void *h)
{
    pthread_mutex_lock(&gdi_lock);
    int i = h ? find((void **)dcs, h) : -1;
    if (i >= 0) dcs[i] = NULL;
    pthread_mutex_unlock(&gdi_lock);
    if (i < 0) return 0;
    free(h);
    return 1;
}

void *GetDC(void *hwnd) { return new_dc(hwnd); }

int ReleaseDC(void *hwnd, void *hdc) { (void)hwnd; return free_dc(hdc); }

void *CreateCompatibleDC(void *hdc)
{
    DC *src = as_dc(hdc);
    return new_dc(src ? src->window : NULL);
}

int DeleteDC(void *hdc) { return free_dc(hdc); }

void *SelectObject(void *hdc, void *obj)
{
    DC *dc = as_dc(hdc);
    if (!dc) return NULL;
    void *old = dc->bitmap;
    dc->bitmap = obj;
    if (obj) {
        pthread_mutex_lock(&gdi_lock);
        int i = find(bitmaps, NULL);
        if (find(bitmaps, obj) < 0 && i >= 0) bitmaps[i] = obj;
        pthread_mutex_unlock(&gdi_lock);
    }
    return old;
}

int DeleteObject(void *obj)
{
    pthread_mutex_lock(&gdi_lock);
    int i = obj ? find(bitmaps, obj) : -1;
    if (i >= 0) bitmaps[i] = NULL;
    pthread_mutex_unlock(&gdi_lock);
    if (i >= 0) GdipDisposeImage(obj);
    return 1;
}

/* Scale an 8-bit channel into a visual's colour mask. */
static unsigned long to_mask(unsigned int v, unsigned long mask)
{
    if (!mask) return 0;
    int shift = 0, bits = 0;
    while (!((mask >> shift) & 1)) shift++;
    while ((mask >> (shift + bits)) & 1) bits++;
    unsigned long c = bits >= 8 ? (unsigned long)v << (bits - 8) : v >> (8 - bits);
    return (c << shift) & mask;
}

#define AC_SRC_ALPHA 0x01
#define ULW_ALPHA    0x02

int UpdateLayeredWindow(void *hwnd, void *hdcDst, POINT *pptDst, SIZE *psize,
                        void *hdcSrc, POINT *pptSrc, int crKey,
                        BLENDFUNCTION *pblend, int flags)
{
    (void)hdcDst; (void)pptDst; (void)crKey;
    DC *src = as_dc(hdcSrc);
    if (!hwnd) return 0;
    if (!src || !src->bitmap) return 1;         /* nothing to paint */

    void *bmp = src->bitmap;
    unsigned int bw = 0, bh = 0;
    if (GdipGetImageWidth(bmp, &bw) != 0 || GdipGetImageHeight(bmp, &bh) != 0) return 0;
    int sx = pptSrc ? pptSrc->x : 0, sy = pptSrc ? pptSrc->y : 0;
    int w = psize ? psize->cx : (int)bw, h = psize ? psize->cy : (int)bh;
    if (sx < 0 || sy < 0) return 0;
    if (w > (int)bw - sx) w = (int)bw - sx;      /* clip to the bitmap */
    if (h > (int)bh - sy) h = (int)bh - sy;
    if (w <= 0 || h <= 0) return 1;

    /* Per-pixel alpha only with ULW_ALPHA + AC_SRC_ALPHA; constant alpha with ULW_ALPHA. */
    int use_alpha = (flags & ULW_ALPHA) && pblend;
    unsigned int k = use_alpha ? pblend->SourceConstantAlpha : 255;
    int pixel_alpha = use_alpha && (pblend->AlphaFormat & AC_SRC_ALPHA);

    Display *d = x_begin();
    if (!d) return 0;
    Window win = (Window)(uintptr_t)hwnd;
    XWindowAttributes wa;
    if (!XGetWindowAttributes(d, win, &wa)) { x_end(); return 0; }
    XImage *img = XCreateImage(d, wa.visual, wa.depth, ZPixmap, 0, NULL, w, h, 32, 0);
    if (!img) { x_end(); return 0; }
    img->data = malloc((size_t)img->bytes_per_line * h);
    if (!img->data) { XDestroyImage(img); x_end(); return 0; }

    for (int y = 0; y < h; y++) {
        for (int x = 0; x < w; x++) {
            uint32_t p = 0;
            GdipBitmapGetPixel(bmp, sx + x, sy + y, &p);
            unsigned int a = pixel_alpha ? (p >> 24) : 255;
            a = a * k / 255;                     /* over black: colour * alpha */
            unsigned int r = ((p >> 16) & 0xFF) * a / 255;
            unsigned int g = ((p >> 8) & 0xFF) * a / 255;
            unsigned int b = (p & 0xFF) * a / 255;
            XPutPixel(img, x, y, to_mask(r, wa.visual->red_mask) |
                                 to_mask(g, wa.visual->green_mask) |
                                 to_mask(b, wa.visual->blue_mask));
        }
    }

    XGCValues gv;
    gv.subwindow_mode = IncludeInferiors;       /* paint over Mono's child windows too */
    GC gc = XCreateGC(d, win, GCSubwindowMode, &gv);
    XPutImage(d, win, gc, img, 0, 0, 0, 0, w, h);
    XFreeGC(d, gc);
    XDestroyImage(img);                          /* frees img->data */
    return x_end();
}

/* ---- urlmon ---- */

#define URLMON_OPTION_USERAGENT 0x10000001
#define S_OK         0
#define E_INVALIDARG ((int)0x80070057)

static char user_agent[1024] =
    "Mozilla/5.0 (Windows NT 10.0; Win64; x64) AppleWebKit/537.36 "
    "(KHTML, like Gecko) Chrome/120.0.0.0 Safari/537.36";

int UrlMkGetSessionOption(int option, char *buf, int bufLen, int *len, int reserved)
{
    (void)reserved;
    if (option != URLMON_OPTION_USERAGENT) return E_INVALIDARG;
    size_t n = strlen(user_agent);
    if (buf && bufLen > 0) {
        size_t m = n < (size_t)bufLen - 1 ? n : (size_t)bufLen - 1;
        memcpy(buf, user_agent, m);
        buf[m] = 0;
    }
    if (len) *len = (int)n + 1;
    return S_OK;
}

int UrlMkSetSessionOption(int option, const char *buf, int bufLen, int reserved)
{
    (void)reserved;
    if (option != URLMON_OPTION_USERAGENT || !buf || bufLen < 0) return E_INVALIDARG;
    size_t n = strnlen(buf, (size_t)bufLen);
    if (n > sizeof user_agent - 1) n = sizeof user_agent - 1;
    memcpy(user_agent, buf, n);
    user_agent[n] = 0;
    return S_OK;
}
