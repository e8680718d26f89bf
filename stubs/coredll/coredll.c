/*
 * A stand-in for Windows CE's coredll.dll, for running RenreDex under Mono on
 * Linux. It provides only what RenreDex calls:
 *   regions: CreateRectRgn, CombineRgn (RGN_OR), PtInRegion, DeleteObject,
 *            SetWindowRgn (keeps the region; no X window is reshaped)
 *   windows: GetForegroundWindow, SetForegroundWindow (a remembered value)
 *   memory:  GlobalMemoryStatus, GetSystemMemoryDivision (from sysinfo(2))
 *   shell:   RegisterWindowMessage, ExtractIconEx, DestroyIcon, LocalAlloc,
 *            LocalFree, Shell_NotifyIcon (tray changes printed to stdout)
 *   power:   CreateMsgQueue, ReadMsgQueue, CloseMsgQueue,
 *            RequestPowerNotifications, StopPowerNotifications
 *            (each SIGCONT, i.e. resume, posts one PBT_RESUME to every
 *            registered queue)
 * Handles are numbers from one counter, never reused, so a bad or stale
 * handle fails instead of crashing.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <pthread.h>
#include <sched.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/resource.h>
#include <sys/sysinfo.h>
#include <time.h>
#include <unistd.h>

#define MIN(a, b) ((a) < (b) ? (a) : (b))
#define MAX(a, b) ((a) > (b) ? (a) : (b))

static pthread_mutex_t lk = PTHREAD_MUTEX_INITIALIZER; /* guards all tables below */
static uintptr_t last_handle = 0x10000;
static uintptr_t new_handle(void) { return last_handle += 4; }

/* ---- regions: lists of disjoint rectangles ---- */
typedef struct { int l, t, r, b; } rc_t;
typedef struct rgn { uintptr_t h; void *owner; int n, cap; rc_t *rc; struct rgn *next; } rgn_t;
static rgn_t *rgns;
static rgn_t *find_rgn(void *h)
{
    for (rgn_t *g = rgns; g && h; g = g->next)
        if (g->h == (uintptr_t)h) return g;
    return NULL;
}

/* Append c to g, first joining it with any rectangle it extends exactly. */
static int add_rc(rgn_t *g, rc_t c)
{
    for (int i = 0; i < g->n; i++) {
        rc_t e = g->rc[i];
        if ((e.l == c.l && e.r == c.r && (e.b == c.t || c.b == e.t)) ||
            (e.t == c.t && e.b == c.b && (e.r == c.l || c.r == e.l))) {
            c = (rc_t){ MIN(e.l, c.l), MIN(e.t, c.t), MAX(e.r, c.r), MAX(e.b, c.b) };
            g->rc[i] = g->rc[--g->n];
            i = -1; /* rescan with the bigger rect */
        }
    }
    if (g->n == g->cap) {
        rc_t *p = realloc(g->rc, (g->cap * 2 + 8) * sizeof *p);
        if (!p) return -1;
        g->rc = p, g->cap = g->cap * 2 + 8;
    }
    g->rc[g->n++] = c;
    return 0;
}

/* Add to out the parts of c not covered by base->rc[i..]. */
static int subtract(const rgn_t *base, int i, rc_t c, rgn_t *out)
{
    for (; i < base->n; i++) {
        rc_t e = base->rc[i], p[4];
        if (c.l >= e.r || e.l >= c.r || c.t >= e.b || e.t >= c.b) continue;
        int k = 0, t = MAX(c.t, e.t), b = MIN(c.b, e.b);
        if (c.t < e.t) p[k++] = (rc_t){ c.l, c.t, c.r, e.t };
        if (c.b > e.b) p[k++] = (rc_t){ c.l, e.b, c.r, c.b };
        if (c.l < e.l) p[k++] = (rc_t){ c.l, t, e.l, b };
        if (c.r > e.r) p[k++] = (rc_t){ e.r, t, c.r, b };
        for (int j = 0; j < k; j++)
            if (subtract(base, i + 1, p[j], out)) return -1;
        return 0;
    }
    return add_rc(out, c);
}

static uint64_t area(rc_t c) { return (uint64_t)((int64_t)c.r - c.l) * (uint64_t)((int64_t)c.b - c.t); }

/* NULLREGION 1, SIMPLEREGION 2 (then kept as one rect), COMPLEXREGION 3 */
static int rgn_type(rgn_t *g)
{
    if (g->n == 0) return 1;
    rc_t bb = g->rc[0];
    uint64_t sum = 0;
    for (int i = 0; i < g->n; i++) {
        rc_t c = g->rc[i];
        sum += area(c);
        bb = (rc_t){ MIN(bb.l, c.l), MIN(bb.t, c.t), MAX(bb.r, c.r), MAX(bb.b, c.b) };
    }
    if (sum != area(bb)) return 3;
    g->rc[0] = bb, g->n = 1;
    return 2;
}

void *CreateRectRgn(int left, int top, int right, int bottom)
{
    rgn_t *g = calloc(1, sizeof *g);
    rc_t c = { MIN(left, right), MIN(top, bottom), MAX(left, right), MAX(top, bottom) };
    if (!g || (c.l < c.r && c.t < c.b && add_rc(g, c))) { free(g); return NULL; }
    pthread_mutex_lock(&lk);
    g->h = new_handle();
    g->next = rgns, rgns = g;
    pthread_mutex_unlock(&lk);
    return (void *)g->h;
}

int CombineRgn(void *hDest, void *hSrc1, void *hSrc2, int mode)
{
    int ret = 0;
    pthread_mutex_lock(&lk);
    rgn_t *d = find_rgn(hDest), *a = find_rgn(hSrc1), *b = find_rgn(hSrc2);
    if (d && a && b && mode == 2 /* RGN_OR */) {
        rgn_t u = { .n = a->n, .cap = a->n, .rc = malloc(a->n * sizeof(rc_t) + 1) }, part = { 0 };
        ret = u.rc != NULL;
        if (ret) memcpy(u.rc, a->rc, a->n * sizeof(rc_t));
        for (int i = 0; i < b->n && ret; i++) { /* add the parts of b not yet in u */
            part.n = 0;
            ret = !subtract(&u, 0, b->rc[i], &part);
            for (int j = 0; j < part.n && ret; j++) ret = !add_rc(&u, part.rc[j]);
        }
        free(part.rc);
        if (ret) {
            free(d->rc);
            d->rc = u.rc, d->n = u.n, d->cap = u.cap;
            ret = rgn_type(d);
        } else free(u.rc);
    }
    pthread_mutex_unlock(&lk);
    return ret;
}

int PtInRegion(void *hrgn, int x, int y)
{
    int in = 0;
    pthread_mutex_lock(&lk);
    rgn_t *g = find_rgn(hrgn);
    for (int i = 0; g && i < g->n && !in; i++)
        in = x >= g->rc[i].l && x < g->rc[i].r && y >= g->rc[i].t && y < g->rc[i].b;
    pthread_mutex_unlock(&lk);
    return in;
}

static void free_rgn(rgn_t *g)
{
    rgn_t **p = &rgns;
    while (*p != g) p = &(*p)->next;
    *p = g->next;
    free(g->rc), free(g);
}

/* Fails for a region a window owns: the window frees it. */
void *DeleteObject(void *hObj)
{
    pthread_mutex_lock(&lk);
    rgn_t *g = find_rgn(hObj);
    int ok = g && !g->owner;
    if (ok) free_rgn(g);
    pthread_mutex_unlock(&lk);
    return (void *)(intptr_t)ok;
}

/* The window takes hRgn (NULL: none) and frees the region it held before. */
int SetWindowRgn(void *hWnd, void *hRgn, int bRedraw)
{
    (void)bRedraw;
    if (!hWnd) return 0;
    pthread_mutex_lock(&lk);
    rgn_t *g = find_rgn(hRgn);
    int ok = !hRgn || (g && (!g->owner || g->owner == hWnd));
    for (rgn_t *o = rgns; ok && o; o = o->next)
        if (o->owner == hWnd && o != g) { free_rgn(o); break; }
    if (ok && g) g->owner = hWnd;
    pthread_mutex_unlock(&lk);
    return ok;
}

/* ---- windows ---- */
static void *fg_wnd;
void *GetForegroundWindow(void) { return __atomic_load_n(&fg_wnd, __ATOMIC_SEQ_CST); }

int SetForegroundWindow(void *hWnd)
{
    if (hWnd) __atomic_store_n(&fg_wnd, hWnd, __ATOMIC_SEQ_CST);
    return hWnd != NULL;
}

/* ---- memory ---- */
typedef struct {
    unsigned dwLength, dwMemoryLoad, dwTotalPhys, dwAvailPhys,
             dwTotalPageFile, dwAvailPageFile, dwTotalVirtual, dwAvailVirtual;
} MEMORYSTATUS;
static unsigned clamp32(uint64_t v) { return v > 0xFFFFFFFFu ? 0xFFFFFFFFu : (unsigned)v; }

void GlobalMemoryStatus(MEMORYSTATUS *m)
{
    struct sysinfo si;
    struct rlimit rl;
    unsigned long pages = 0;
    if (!m) return;
    memset(m, 0, sizeof *m);
    m->dwLength = sizeof *m;
    if (sysinfo(&si)) return;
    uint64_t u = si.mem_unit ? si.mem_unit : 1, tot = si.totalram * u;
    uint64_t avail = MIN(tot, (si.freeram + si.bufferram) * u);
    m->dwMemoryLoad = tot ? (unsigned)((tot - avail) * 100 / tot) : 0;
    m->dwTotalPhys = clamp32(tot), m->dwAvailPhys = clamp32(avail);
    m->dwTotalPageFile = clamp32(si.totalswap * u), m->dwAvailPageFile = clamp32(si.freeswap * u);
    /* virtual: the 47-bit user space (or RLIMIT_AS) less this process's VmSize */
    uint64_t vtot = 1ull << 47, vused;
    if (!getrlimit(RLIMIT_AS, &rl) && rl.rlim_cur != RLIM_INFINITY) vtot = MIN(vtot, rl.rlim_cur);
    FILE *f = fopen("/proc/self/statm", "r");
    if (f) { if (fscanf(f, "%lu", &pages) != 1) pages = 0; fclose(f); }
    vused = (uint64_t)pages * sysconf(_SC_PAGESIZE);
    m->dwTotalVirtual = clamp32(vtot), m->dwAvailVirtual = clamp32(vused < vtot ? vtot - vused : 0);
}

int GetSystemMemoryDivision(unsigned *store, unsigned *ram, unsigned *pagesize)
{
    struct sysinfo si;
    long ps = sysconf(_SC_PAGESIZE);
    uint64_t tot = sysinfo(&si) ? 0 : (uint64_t)si.totalram * (si.mem_unit ? si.mem_unit : 1);
    if (store) *store = 0;
    if (ram) *ram = clamp32(tot / (uint64_t)ps);
    if (pagesize) *pagesize = (unsigned)ps;
    return 1;
}

/* ---- shell ---- */
static char **wmsgs;
static unsigned nwmsgs;
/* Ids 0xC000.. by first registration; names compare ASCII case-insensitively. */
unsigned RegisterWindowMessage(const char *s)
{
    unsigned id = 0, i;
    if (!s || !*s) return 0;
    pthread_mutex_lock(&lk);
    for (i = 0; i < nwmsgs && strcasecmp(wmsgs[i], s); i++) ;
    if (i < nwmsgs) id = 0xC000 + i;
    else if (nwmsgs < 0x4000) {
        char **p = realloc(wmsgs, (nwmsgs + 1) * sizeof *p);
        if (p && (wmsgs = p, p[nwmsgs] = strdup(s))) id = 0xC000 + nwmsgs++;
    }
    pthread_mutex_unlock(&lk);
    return id;
}

static uintptr_t *icons;
static int nicons;
unsigned ExtractIconEx(const char *file, int index, int phiconLarge, void **phiconSmall, unsigned nIcons)
{
    (void)index; (void)phiconLarge;
    if (!file || !phiconSmall || !nIcons || access(file, F_OK)) return 0;
    pthread_mutex_lock(&lk);
    uintptr_t *p = realloc(icons, (nicons + 1) * sizeof *p);
    if (p) icons = p, icons[nicons] = new_handle(), *phiconSmall = (void *)icons[nicons++];
    pthread_mutex_unlock(&lk);
    return p != NULL;
}

int DestroyIcon(void *hIcon)
{
    int ok = 0;
    pthread_mutex_lock(&lk);
    for (int i = 0; i < nicons && !ok; i++)
        if (hIcon && icons[i] == (uintptr_t)hIcon) icons[i] = icons[--nicons], ok = 1;
    pthread_mutex_unlock(&lk);
    return ok;
}

void *LocalAlloc(unsigned uFlags, unsigned uBytes) { (void)uFlags; return calloc(1, uBytes ? uBytes : 1); }
void *LocalFree(void *hMem) { free(hMem); return NULL; }

typedef struct { int cbSize; void *hWnd; unsigned uID, uFlags, uCallbackMessage; void *hIcon; } NOTIFYICONDATA;
typedef struct { void *hWnd, *hIcon; unsigned id, cb; char tip[64 * 3 + 1]; } tray_t;
static tray_t tray[32];
static int ntray;
/* UTF-16 (up to max units, zero-terminated) to UTF-8; BMP only. */
static void tip_utf8(const unsigned char *src, int max, char *out)
{
    for (int i = 0; i < max; i++) {
        uint16_t c;
        memcpy(&c, src + 2 * i, 2);
        if (!c) break;
        if (c >= 0xD800 && c < 0xE000) c = 0xFFFD;
        if (c < 0x80) *out++ = (char)c;
        else if (c < 0x800) *out++ = 0xC0 | c >> 6, *out++ = 0x80 | (c & 0x3F);
        else *out++ = 0xE0 | c >> 12, *out++ = 0x80 | (c >> 6 & 0x3F), *out++ = 0x80 | (c & 0x3F);
    }
    *out = 0;
}

/* Icons are keyed by (hWnd, uID); the tip follows the struct, within cbSize. */
int Shell_NotifyIcon(unsigned msg, void *lpData)
{
    static const char *verb[] = { "add", "modify", "delete" };
    const NOTIFYICONDATA *d = lpData;
    int i, ok = 0;
    if (!d || msg > 2) return 0;
    pthread_mutex_lock(&lk);
    for (i = 0; i < ntray && !(tray[i].hWnd == d->hWnd && tray[i].id == d->uID); i++) ;
    tray_t *t = &tray[i];
    if (msg == 2 && i < ntray) { /* NIM_DELETE */
        printf("Shell_NotifyIcon: delete hWnd=%p id=%u\n", d->hWnd, d->uID);
        tray[i] = tray[--ntray];
        ok = 1;
    } else if ((msg == 0 && i == ntray && ntray < 32) || (msg == 1 && i < ntray)) { /* NIM_ADD, NIM_MODIFY */
        if (msg == 0) memset(t, 0, sizeof *t), t->hWnd = d->hWnd, t->id = d->uID, ntray++;
        if (d->uFlags & 1) t->cb = d->uCallbackMessage; /* NIF_MESSAGE */
        if (d->uFlags & 2) t->hIcon = d->hIcon;         /* NIF_ICON */
        if (d->uFlags & 4) {                            /* NIF_TIP */
            int max = d->cbSize > (int)sizeof *d ? (d->cbSize - (int)sizeof *d) / 2 : 64;
            tip_utf8((const unsigned char *)(d + 1), MIN(max, 64), t->tip);
        }
        printf("Shell_NotifyIcon: %s hWnd=%p id=%u icon=%p callback=0x%x tip=\"%s\"\n",
               verb[msg], t->hWnd, t->id, t->hIcon, t->cb, t->tip);
        ok = 1;
    }
    if (ok) fflush(stdout);
    pthread_mutex_unlock(&lk);
    return ok;
}

/* ---- power: each queue is a pipe; the SIGCONT handler writes PBT_RESUME ---- */
typedef struct { unsigned Message, Flags, Length; } POWER_BROADCAST;
typedef struct { unsigned dwSize, dwFlags, dwMaxMessages, cbMaxMessage; int bReadAccess; } MSGQUEUEOPTIONS;
/* wake: closing wake[1] wakes readers; a closed queue is freed by its last reader */
typedef struct { int used, closed, users, rfd, wfd, wake[2]; uintptr_t h, nh; } mq_t;
#define MAXQ 32
static mq_t mq[MAXQ];
static int notify_fd1[MAXQ]; /* write fd + 1 of each registered queue, 0 = none */
static int in_handler, cont_installed;

static void on_cont(int sig) /* async-signal-safe: atomics and write() only */
{
    static const POWER_BROADCAST pb = { 2 /* PBT_RESUME */, 0, 0 };
    int e = errno;
    (void)sig;
    __atomic_add_fetch(&in_handler, 1, __ATOMIC_SEQ_CST);
    for (int i = 0; i < MAXQ; i++) {
        int fd = __atomic_load_n(&notify_fd1[i], __ATOMIC_SEQ_CST) - 1;
        if (fd >= 0 && write(fd, &pb, sizeof pb) < 0) { /* queue full: dropped */ }
    }
    __atomic_sub_fetch(&in_handler, 1, __ATOMIC_SEQ_CST);
    errno = e;
}

/* Unregister queue i; once the handler is out, its fd is no longer used. */
static void unnotify(int i)
{
    __atomic_store_n(&notify_fd1[i], 0, __ATOMIC_SEQ_CST);
    while (__atomic_load_n(&in_handler, __ATOMIC_SEQ_CST)) sched_yield();
    mq[i].nh = 0;
}

static int64_t now_ms(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1000LL + t.tv_nsec / 1000000;
}

static int find_q(void *h)
{
    for (int i = 0; i < MAXQ && h; i++)
        if (mq[i].used && !mq[i].closed && mq[i].h == (uintptr_t)h) return i;
    return -1;
}

static void release_q(int i)
{
    if (mq[i].closed && mq[i].users == 0) {
        close(mq[i].rfd), close(mq[i].wfd), close(mq[i].wake[0]);
        memset(&mq[i], 0, sizeof mq[i]);
    }
}

/* Name, options and access are not used: every queue is private, read/write. */
void *CreateMsgQueue(const char *name, MSGQUEUEOPTIONS *opts)
{
    int p[2], w[2], i;
    uintptr_t h = 0;
    (void)name; (void)opts;
    if (pipe2(p, O_NONBLOCK | O_CLOEXEC)) return NULL;
    if (pipe2(w, O_NONBLOCK | O_CLOEXEC)) { close(p[0]), close(p[1]); return NULL; }
    pthread_mutex_lock(&lk);
    for (i = 0; i < MAXQ && mq[i].used; i++) ;
    if (i < MAXQ)
        mq[i] = (mq_t){ .used = 1, .rfd = p[0], .wfd = p[1], .wake = { w[0], w[1] }, .h = h = new_handle() };
    pthread_mutex_unlock(&lk);
    if (!h) close(p[0]), close(p[1]), close(w[0]), close(w[1]);
    return (void *)h;
}

int ReadMsgQueue(void *hq, unsigned char *buf, unsigned cb, unsigned *nread, int timeout, unsigned *flags)
{
    int ok = 0, kfd = -1, rfd = -1;
    if (nread) *nread = 0;
    if (flags) *flags = 0;
    pthread_mutex_lock(&lk);
    int i = find_q(hq);
    if (i >= 0) mq[i].users++, kfd = mq[i].wake[0], rfd = mq[i].rfd;
    pthread_mutex_unlock(&lk);
    if (i < 0) return 0;
    int64_t end = now_ms() + timeout;
    for (;;) {
        int ms = timeout < 0 ? -1 : (int)MAX(end - now_ms(), 0); /* -1: INFINITE */
        struct pollfd pf[2] = { { kfd, POLLIN, 0 }, { rfd, POLLIN, 0 } };
        int r = poll(pf, 2, ms);
        if (r < 0 && errno == EINTR) continue;
        if (r <= 0 || pf[0].revents) break; /* error, timeout or closed */
        POWER_BROADCAST m;
        ssize_t n = read(rfd, &m, sizeof m);
        if (n == (ssize_t)sizeof m) {
            unsigned c = MIN(cb, (unsigned)sizeof m);
            if (buf) memcpy(buf, &m, c);
            if (nread) *nread = c;
            ok = 1;
            break;
        }
        if (n >= 0 || (errno != EAGAIN && errno != EINTR)) break; /* EAGAIN: another reader took it */
    }
    pthread_mutex_lock(&lk);
    mq[i].users--;
    release_q(i);
    pthread_mutex_unlock(&lk);
    return ok;
}

/* Also stops its notifications and wakes its waiting readers. */
int CloseMsgQueue(void *hq)
{
    pthread_mutex_lock(&lk);
    int i = find_q(hq);
    if (i >= 0) {
        if (mq[i].nh) unnotify(i);
        mq[i].closed = 1;
        close(mq[i].wake[1]); /* readers see POLLHUP */
        release_q(i);
    }
    pthread_mutex_unlock(&lk);
    return i >= 0;
}

/* Flags are not filtered: a registered queue gets every PBT_RESUME. */
void *RequestPowerNotifications(void *hq, unsigned Flags)
{
    uintptr_t h = 0;
    (void)Flags;
    pthread_mutex_lock(&lk);
    int i = find_q(hq);
    if (i >= 0 && !cont_installed) {
        struct sigaction sa = { .sa_handler = on_cont, .sa_flags = SA_RESTART };
        sigemptyset(&sa.sa_mask);
        cont_installed = !sigaction(SIGCONT, &sa, NULL);
    }
    if (i >= 0 && cont_installed) {
        if (!mq[i].nh) mq[i].nh = new_handle();
        __atomic_store_n(&notify_fd1[i], mq[i].wfd + 1, __ATOMIC_SEQ_CST);
        h = mq[i].nh;
    }
    pthread_mutex_unlock(&lk);
    return (void *)h;
}

int StopPowerNotifications(void *h)
{
    int i;
    pthread_mutex_lock(&lk);
    for (i = 0; i < MAXQ && !(h && mq[i].used && mq[i].nh == (uintptr_t)h); i++) ;
    if (i < MAXQ) unnotify(i);
    pthread_mutex_unlock(&lk);
    return i < MAXQ;
}
