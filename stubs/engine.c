/*
 * engine.c -> Rcxakp (no extension; loaded as StartupPath + "\Rcxakp")
 *
 * A plain stand-in for the streaming engine (a console device and its
 * vendor's library). It is NOT the engine: there is no network, video or
 * audio. It exports the 81 names the client looks up, with the signatures of
 * its Function* delegates, keeps what the setters are given, reports one
 * registered console with one controller, and answers the calls that start,
 * stop, register or request something by posting the matching RpEvent.
 *
 * ABI (Mono delegate marshalling): BOOL is a 4-byte int, LPWStr is UTF-16
 * (uint16_t *), IntPtr is void *.
 *
 * Events: PostMessage(window, 0x8001 (INTERFACE_MESSAGE_ID), wParam = RpEvent
 * number, lParam = data block or 0). The window is the handle given to init
 * or sendmainwindowhandle (the later one wins). Data block layout:
 *     int32 size;  uint8 data[size];   (size counts only data)
 * Blocks sit in a ring of 16 slots, so each one stays valid until at least 16
 * later events have been posted. The ring lives below 2 GiB because the X11
 * route of PostMessage carries 32-bit (sign-extended) values.
 *
 * Connecting (constart, startinet, clistart, starthome, startpin) without a
 * non-empty access token fails with ErrorInfo.ErrorCode = RP_ERR_NOT_SIGNED_IN
 * (0x1001, "not signed in") and an ERROR event.
 *
 * Output StringBuilder buffers: getAccountId respects its capacity argument
 * (UTF-16 units including the terminating 0); every other string output
 * writes at most 64 UTF-16 units including the terminating 0.
 */
#define _DEFAULT_SOURCE
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>

#define AS(name) __asm__("\"" name "\"")        /* export under this exact name */

#define RP_MSG               0x8001             /* MessageID.INTERFACE_MESSAGE_ID */
#define RP_ERR_NOT_SIGNED_IN 0x1001
#define OUT_MAX              64                 /* UTF-16 units, with the 0 */

/* RpEvent numbers used here (enum order in RemotePlayWrap.cs). */
enum {
    EV_ERROR = 0, EV_START_DEVICE_REGISTRATION = 5, EV_RESULT_PASSCODE = 7,
    EV_START_STREAMING = 9, EV_STOP_COMPLETE = 10, EV_START_CONNECTING = 13,
    EV_PAD_CONNECTED = 15, EV_NAT_TYPE_INFORMATION = 17,
    EV_RESULT_REMOVE_REGISTERKEY = 19, EV_MIC_START_SUCCESS = 29,
    EV_MIC_STOP_COMPLETE = 31, EV_MIC_CONNECT_CHANGE = 33,
    EV_MIC_VOLUME_DETECTED = 34, EV_DEVICE_LIST_RESULT = 40,
    EV_TARGET_ON_STANDBY_RESULT = 41, EV_AV_CAPTURE_RESULT = 42,
    EV_CHECK_UPDATE_RESULT = 44, EV_IS_CHILD_ACCOUNT_RESULT = 50,
    EV_KEYBOARD_START_SUCCESS = 54, EV_KEYBOARD_STOP_COMPLETE = 56
};

typedef struct {
    int32_t ErrorCode, DisconnectReason, ConnectPathType, GoodNetwork,
            fBadQualityReason, bandWidth, loss, rtt, clValid, cldbm, clPercent,
            svValid, svdbm, svPercent, exceptionalErrorCode;
} ErrorInfo;

typedef struct {                                /* C# RegisteredDeviceInfo, Ansi */
    int32_t isValidData;
    int32_t deviceType;
    char deviceNameStr[130];
    int32_t isAvailableDuid;
} RegisteredDeviceInfo;

typedef struct {                                /* C# DeviceInfo, Ansi */
    int32_t deviceType;
    char deviceNameStr[130];
    char latestLoginStr[33];
    uint32_t index;
    int32_t isRegisteredDeviceData;
} DeviceInfo;

_Static_assert(sizeof(ErrorInfo) == 60, "ErrorInfo layout");
_Static_assert(sizeof(RegisteredDeviceInfo) == 144, "RegisteredDeviceInfo layout");
_Static_assert(sizeof(DeviceInfo) == 176, "DeviceInfo layout");

/* From the user32 stand-in (libwinapi.so). */
int PostMessage(void *hwnd, int msg, void *wParam, void *lParam);

/* ---- the 81 exports ---- */
int32_t rp_init(void *hwnd, const uint16_t *ip) AS("d65N");
int32_t rp_sendvideoh(void *hwnd) AS("q9HBY");
int32_t rp_constart(const uint16_t *target) AS("W5qH");
int32_t rp_setvideores(int32_t resolution) AS("PYjCT4");
int32_t rp_setbwspeed(int32_t bitrate) AS("EJAn7q");
int32_t rp_setvideofps(int32_t fps) AS("zNcP");
int32_t rp_conabrt(void) AS("vZr5Ss");
int32_t rp_fin(void) AS("FUFK");
int32_t rp_startcap(int32_t display, int32_t excludeCursor, int32_t bt601) AS("m6d7");
int32_t rp_stopcap(void) AS("Sfcw");
int32_t rp_geterr(ErrorInfo *info) AS("NXGs");
int32_t rp_getcliver(int32_t *major, int32_t *minor) AS("U3X3S");
int32_t rp_resizewin(int32_t x, int32_t y) AS("d65Nq7FjA");
int32_t rp_senddeter(void) AS("sat56H");
int32_t rp_sendPad(int32_t slicePaletteId) AS("wcRjF6");
int32_t rp_toglo(void) AS("zzJQ");
int32_t rp_swlo(void) AS("G9rrd2");
int32_t rp_mvlo(void) AS("xAzV9");
int32_t rp_startpin(const uint16_t *pin) AS("HcGZw");
int32_t rp_inputpass(void *passcode) AS("qLAGA8");
int32_t rp_isps4reg(void) AS("wcRjF6zzJQ");
int32_t rp_clistart(void) AS("dsHZzN");
int32_t rp_starthome(void) AS("zfQv");
int32_t rp_startinet(const uint16_t *target) AS("NXGsG9rrd2");
int32_t rp_startdiagnat(void) AS("yxZvS");
int32_t rp_getpadbat(int32_t *flag, int32_t *level, int32_t *percent) AS("NFEhra");
int32_t rp_getnpconf(uint16_t *npId, uint16_t *onlineId, uint16_t *receptionId) AS("dRzHX2");
int32_t rp_removeregkey(void) AS("dsHZzNNXGs");
int32_t rp_isoppad(void) AS("CWkj");
int32_t rp_getfps(double *fps) AS("dRzHX2NFEhra");
int32_t rp_getnat(int32_t *own, int32_t *peer) AS("HcGZwzzJQ");
int32_t rp_getratevalue(double *bitrate) AS("\\\\RcxakpHLZS");
int32_t rp_videoterm(void) AS("yxZvSq7FjA");
int32_t rp_setoid(const uint16_t *onlineId) AS("NFEhrazzJQ");
int32_t rp_isconpad(void) AS("cEXHQHdRzHX2");
int32_t rp_setosk(int32_t state) AS("ADG2zzJQ");
int32_t rp_setoskin(void *hwnd, const uint16_t *text) AS("cEXHQHzzJQ");
int32_t rp_notifyoskstop(int32_t cancel) AS("qLAGA8zzJQ");
int32_t rp_getoskparam(void *hwnd, uint16_t *initialText) AS("wcRjF6EtxGxe");
int32_t rp_getoskfilter(void *hwnd) AS("vZr5Sssat56H");
int32_t rp_susvideo(void) AS("Sfcwd65N");
int32_t rp_resvideo(void) AS("SfcwEWFbz");
int32_t rp_iswifi(void) AS("vnDXzzJQ");
int32_t rp_startmic(void) AS("ADG2CWkj");
int32_t rp_stopmic(void) AS("ADG2HcGZw");
int32_t rp_setmut(int32_t mute) AS("vnDXCWkj");
int32_t rp_regmicvol(void) AS("CWkjCWkj");
int32_t rp_unregmicvol(void) AS("HvjB5DCWkj");
int32_t rp_enablebi(int32_t enable) AS("Gmf8zzJQ");
int32_t rp_sendmainwindowhandle(void *hwnd) AS("Zh3YEzzJQ");
int32_t rp_getoskDisplayedText(void *hwnd, uint16_t *text) AS("Sfcw1");
int32_t rp_setConnecttionTarget(int32_t target) AS("zzJQG9rrd2");
int32_t rp_setaccountid(const uint16_t *accountId) AS("CWkjtXJQFW");
int32_t rp_isHdrSupported(void) AS("CWkjyxZvS");
int32_t rp_setEnableHdrStream(int32_t enable) AS("d65NtXJQFW");
int32_t rp_getRegisteredDeviceInfo(void *info) AS("d65NyxZvS");
int32_t rp_requestDeviceList(uint32_t a, uint32_t b) AS("yxZvSCWkj");
int32_t rp_getDeviceList(void *list, uint32_t count) AS("yxZvSGL6tj");
int32_t rp_setAccessToken(const uint16_t *token) AS("tXJQFWCWkj");
int32_t rp_setSelectedDeviceListIndex(int32_t index) AS("EtxGxeHLZS");
int32_t rp_getConnecttionTarget(int32_t *target) AS("KPUhZPzzJQ");
int32_t rp_getSelectedDeviceListIndex(void) AS("KPUhZPCWkj");
int32_t rp_requestTargetOnStandby(void) AS("CWkjEtxGxe");
int32_t rp_requestTargetToHomeScreen(void) AS("CWkjzzJQ");
int32_t rp_checkUpdate(const uint16_t *appType, int32_t major, int32_t minor, int32_t grade) AS("dRzHX2dRzHX2");
int32_t rp_getUpdateInfo(uint16_t *url, uint16_t *version) AS("dRzHX2CWkj");
int32_t rp_setMuteState(int32_t state) AS("HcGZwCWkj");
int32_t rp_getPadInfomation(int32_t *count, int32_t *connected) AS("HcGZwyxZvS");
int32_t rp_getAccountId(uint16_t *buf, uint32_t capacity) AS("G9rrd2CWkj");
int32_t rp_IsChildAccount(int32_t a, int32_t b, const uint16_t *c) AS("G9rrd2yxZvS");
int32_t rp_isConnectedStandardPs4(void) AS("wcRjF6yxZvS");
int32_t rp_setLockKeyboard(int32_t lock) AS("wcRjF6CWkj");
int32_t rp_addKeyboard(uint32_t id) AS("CWkjyxZvS1");
int32_t rp_removeKeyboard(uint32_t id) AS("CWkjyxZvS5");
int32_t rp_setKeyboardData(uint32_t data) AS("CWkjyxZvS23");
int32_t rp_resetKeyboardData(uint32_t data) AS("CWkjyxZvS3");
int32_t rp_enableKeyboardInput(uint32_t id, int32_t enable) AS("CWkjyxZvS15");
int32_t rp_setTextScale(uint32_t scale) AS("CWkjyxZvS19");
int32_t rp_setVolumeForAppSpeaker(int32_t volume) AS("CWkjgm6N1");
int32_t rp_getVolumeForAppSpeaker(int32_t *volume) AS("CWkjgm6N5");
int32_t rp_setNpIdInfo(const uint16_t *npId, const uint16_t *onlineId, const uint16_t *receptionId) AS("d65NEtxGxe1");

/* ---- state ---- */

static const char console_name[] = "Living Room Console";
static const char console_login[] = "2024-01-01 00:00:00";

static void *window;                            /* where events go */
static void *video_window;
static uint16_t *ip, *target, *pin, *account_id, *access_token;
static uint16_t *np_id, *online_id, *reception_id, *osk_text;
static int32_t resolution, bitrate, fps, hdr, connect_target, device_index;
static int32_t width, height, osk_state, bi_enabled, mic_muted, mute_state;
static int32_t lock_keyboard, text_scale, app_volume = 100;
static ErrorInfo error_info;

/* Replace *dst with a copy of the UTF-16 string src (NULL clears). */
static void wset(uint16_t **dst, const uint16_t *src)
{
    free(*dst);
    *dst = NULL;
    if (!src) return;
    size_t n = 0;
    while (src[n]) n++;
    *dst = malloc((n + 1) * sizeof *src);
    if (*dst) memcpy(*dst, src, (n + 1) * sizeof *src);
}

/* Copy src (may be NULL = empty) into buf of cap units, always terminated. */
static void wout(uint16_t *buf, size_t cap, const uint16_t *src)
{
    if (!buf || cap == 0) return;
    size_t n = 0;
    while (src && src[n] && n < cap - 1) { buf[n] = src[n]; n++; }
    buf[n] = 0;
}

/* ---- events ---- */

#define RING_SLOTS 16
#define SLOT_SIZE  256                          /* int32 size + up to 252 data bytes */
#define LOW_LIMIT  0x80000000u

static pthread_mutex_t ev_lock = PTHREAD_MUTEX_INITIALIZER;
static uint8_t *ring;
static unsigned ring_next;

/* One page-sized arena for the ring, mapped below 2 GiB (hinted mmap). */
static uint8_t *low_arena(void)
{
    size_t len = RING_SLOTS * SLOT_SIZE;
    for (uintptr_t hint = 0x10000000u; hint < LOW_LIMIT; hint += 0x08000000u) {
        void *p = mmap((void *)hint, len, PROT_READ | PROT_WRITE,
                       MAP_PRIVATE | MAP_ANONYMOUS, -1, 0);
        if (p == MAP_FAILED) continue;
        if ((uintptr_t)p + len <= LOW_LIMIT) return p;
        munmap(p, len);
    }
    return NULL;
}

static void post_event(int ev, const void *data, int32_t size)
{
    void *block = NULL;
    pthread_mutex_lock(&ev_lock);
    if (data) {
        if (!ring) ring = low_arena();
        if (ring && size >= 0 && size <= SLOT_SIZE - 4) {
            block = ring + (ring_next++ % RING_SLOTS) * SLOT_SIZE;
            memcpy(block, &size, 4);
            memcpy((uint8_t *)block + 4, data, (size_t)size);
        }
    }
    void *hwnd = window;
    pthread_mutex_unlock(&ev_lock);
    if (hwnd) PostMessage(hwnd, RP_MSG, (void *)(intptr_t)ev, block);
}

static void post_int(int ev, int32_t v) { post_event(ev, &v, sizeof v); }

/* Common path of every "connect" call. */
static int32_t start_connection(int registering)
{
    memset(&error_info, 0, sizeof error_info);
    if (!access_token || !access_token[0]) {
        error_info.ErrorCode = RP_ERR_NOT_SIGNED_IN;
        post_event(EV_ERROR, NULL, 0);
        return 0;
    }
    if (registering) post_event(EV_START_DEVICE_REGISTRATION, NULL, 0);
    post_event(EV_START_CONNECTING, NULL, 0);
    post_event(EV_START_STREAMING, NULL, 0);
    post_event(EV_PAD_CONNECTED, NULL, 0);
    return 0;
}

/* ---- setup, connection and video ---- */

int32_t rp_init(void *hwnd, const uint16_t *addr) { window = hwnd; wset(&ip, addr); return 0; }
int32_t rp_sendmainwindowhandle(void *hwnd) { window = hwnd; return 0; }
int32_t rp_sendvideoh(void *hwnd) { video_window = hwnd; return 0; }
int32_t rp_fin(void) { post_event(EV_STOP_COMPLETE, NULL, 0); return 0; }
int32_t rp_conabrt(void) { post_event(EV_STOP_COMPLETE, NULL, 0); return 0; }
int32_t rp_constart(const uint16_t *t) { wset(&target, t); return start_connection(0); }
int32_t rp_startinet(const uint16_t *t) { wset(&target, t); return start_connection(0); }
int32_t rp_clistart(void) { return start_connection(0); }
int32_t rp_starthome(void) { return start_connection(0); }
int32_t rp_startpin(const uint16_t *p) { wset(&pin, p); return start_connection(1); }
int32_t rp_inputpass(void *passcode) { (void)passcode; post_int(EV_RESULT_PASSCODE, 0); return 0; }
int32_t rp_geterr(ErrorInfo *info) { if (info) *info = error_info; return 0; }
int32_t rp_getcliver(int32_t *major, int32_t *minor) { *major = 1; *minor = 0; return 0; }

int32_t rp_setvideores(int32_t v) { resolution = v; return 0; }
int32_t rp_setbwspeed(int32_t v) { bitrate = v; return 0; }
int32_t rp_setvideofps(int32_t v) { fps = v; return 0; }
int32_t rp_getfps(double *v) { *v = fps; return 0; }
int32_t rp_getratevalue(double *v) { *v = bitrate; return 0; }
int32_t rp_setEnableHdrStream(int32_t v) { hdr = v; return 0; }
int32_t rp_isHdrSupported(void) { return 1; }
int32_t rp_resizewin(int32_t x, int32_t y) { width = x; height = y; return 0; }
int32_t rp_videoterm(void) { return 0; }
int32_t rp_susvideo(void) { return 0; }
int32_t rp_resvideo(void) { return 0; }
int32_t rp_senddeter(void) { return 0; }
int32_t rp_enablebi(int32_t v) { bi_enabled = v; return 0; }
int32_t rp_startcap(int32_t d, int32_t c, int32_t b) { (void)d; (void)c; (void)b; post_int(EV_AV_CAPTURE_RESULT, 1); return 0; }
int32_t rp_stopcap(void) { post_int(EV_AV_CAPTURE_RESULT, 0); return 0; }

/* ---- network ---- */

int32_t rp_iswifi(void) { return 0; }
int32_t rp_getnat(int32_t *own, int32_t *peer) { *own = 2; *peer = 2; return 0; }
int32_t rp_startdiagnat(void)
{
    int32_t nat[2];
    rp_getnat(&nat[0], &nat[1]);
    post_event(EV_NAT_TYPE_INFORMATION, nat, sizeof nat);
    return 0;
}

/* ---- the registered console and the device list ---- */

int32_t rp_isps4reg(void) { return 1; }
int32_t rp_isConnectedStandardPs4(void) { return 0; }
int32_t rp_removeregkey(void) { post_int(EV_RESULT_REMOVE_REGISTERKEY, 0); return 0; }
int32_t rp_setConnecttionTarget(int32_t v) { connect_target = v; return 0; }
int32_t rp_getConnecttionTarget(int32_t *v) { *v = connect_target; return 0; }
int32_t rp_setSelectedDeviceListIndex(int32_t v) { device_index = v; return 0; }
int32_t rp_getSelectedDeviceListIndex(void) { return device_index; }
int32_t rp_requestDeviceList(uint32_t a, uint32_t b) { (void)a; (void)b; post_int(EV_DEVICE_LIST_RESULT, 0); return 0; }
int32_t rp_requestTargetOnStandby(void) { post_int(EV_TARGET_ON_STANDBY_RESULT, 0); return 0; }
int32_t rp_requestTargetToHomeScreen(void) { return 0; }

int32_t rp_getRegisteredDeviceInfo(void *p)
{
    RegisteredDeviceInfo *info = p;
    if (!info) return 0;
    memset(info, 0, sizeof *info);
    info->isValidData = 1;
    info->deviceType = 0;
    strcpy(info->deviceNameStr, console_name);
    info->isAvailableDuid = 1;
    return 0;
}

int32_t rp_getDeviceList(void *p, uint32_t count)
{
    if (!p || count == 0) return 0;
    DeviceInfo *d = p;                          /* exactly one device */
    memset(d, 0, sizeof *d);
    d->deviceType = 0;
    strcpy(d->deviceNameStr, console_name);
    strcpy(d->latestLoginStr, console_login);
    d->index = 0;
    d->isRegisteredDeviceData = 1;
    return 0;
}

/* ---- controller, OSK, keyboard ---- */

int32_t rp_sendPad(int32_t v) { (void)v; return 0; }
int32_t rp_toglo(void) { return 0; }
int32_t rp_swlo(void) { return 0; }
int32_t rp_mvlo(void) { return 0; }
int32_t rp_isoppad(void) { return 1; }
int32_t rp_isconpad(void) { return 1; }
int32_t rp_getpadbat(int32_t *flag, int32_t *level, int32_t *percent) { *flag = 0; *level = 3; *percent = 80; return 0; }
int32_t rp_getPadInfomation(int32_t *count, int32_t *connected) { *count = 1; *connected = 1; return 0; }
int32_t rp_setosk(int32_t v) { osk_state = v; return 0; }
int32_t rp_setoskin(void *hwnd, const uint16_t *text) { (void)hwnd; wset(&osk_text, text); return 0; }
int32_t rp_notifyoskstop(int32_t cancel) { (void)cancel; return 0; }
int32_t rp_getoskparam(void *hwnd, uint16_t *buf) { (void)hwnd; wout(buf, OUT_MAX, NULL); return 0; }
int32_t rp_getoskDisplayedText(void *hwnd, uint16_t *buf) { (void)hwnd; wout(buf, OUT_MAX, osk_text); return 0; }
int32_t rp_getoskfilter(void *hwnd) { (void)hwnd; return 0; }
int32_t rp_setLockKeyboard(int32_t v) { lock_keyboard = v; return 0; }
int32_t rp_addKeyboard(uint32_t id) { (void)id; post_event(EV_KEYBOARD_START_SUCCESS, NULL, 0); return 0; }
int32_t rp_removeKeyboard(uint32_t id) { (void)id; post_event(EV_KEYBOARD_STOP_COMPLETE, NULL, 0); return 0; }
int32_t rp_setKeyboardData(uint32_t v) { (void)v; return 0; }
int32_t rp_resetKeyboardData(uint32_t v) { (void)v; return 0; }
int32_t rp_enableKeyboardInput(uint32_t id, int32_t v) { (void)id; (void)v; return 0; }
int32_t rp_setTextScale(uint32_t v) { text_scale = (int32_t)v; return 0; }

/* ---- microphone and sound ---- */

int32_t rp_startmic(void)
{
    post_event(EV_MIC_START_SUCCESS, NULL, 0);
    post_int(EV_MIC_CONNECT_CHANGE, 1);
    return 0;
}

int32_t rp_stopmic(void)
{
    post_event(EV_MIC_STOP_COMPLETE, NULL, 0);
    post_int(EV_MIC_CONNECT_CHANGE, 0);
    return 0;
}

int32_t rp_setmut(int32_t v) { mic_muted = v; return 0; }
int32_t rp_regmicvol(void) { post_event(EV_MIC_VOLUME_DETECTED, NULL, 0); return 0; }
int32_t rp_unregmicvol(void) { return 0; }
int32_t rp_setMuteState(int32_t v) { mute_state = v; return 0; }
int32_t rp_setVolumeForAppSpeaker(int32_t v) { app_volume = v; return 0; }
int32_t rp_getVolumeForAppSpeaker(int32_t *v) { *v = app_volume; return 0; }

/* ---- account and update ---- */

int32_t rp_setAccessToken(const uint16_t *t) { wset(&access_token, t); return 0; }
int32_t rp_setaccountid(const uint16_t *id) { wset(&account_id, id); return 0; }
int32_t rp_getAccountId(uint16_t *buf, uint32_t capacity) { wout(buf, capacity, account_id); return 0; }
int32_t rp_setoid(const uint16_t *id) { wset(&online_id, id); return 0; }

int32_t rp_setNpIdInfo(const uint16_t *np, const uint16_t *online, const uint16_t *reception)
{
    wset(&np_id, np);
    wset(&online_id, online);
    wset(&reception_id, reception);
    return 0;
}

int32_t rp_getnpconf(uint16_t *np, uint16_t *online, uint16_t *reception)
{
    wout(np, OUT_MAX, np_id);
    wout(online, OUT_MAX, online_id);
    wout(reception, OUT_MAX, reception_id);
    return 0;
}

int32_t rp_IsChildAccount(int32_t a, int32_t b, const uint16_t *c)
{
    (void)a; (void)b; (void)c;
    post_int(EV_IS_CHILD_ACCOUNT_RESULT, 0);
    return 0;
}

int32_t rp_checkUpdate(const uint16_t *app, int32_t major, int32_t minor, int32_t grade)
{
    (void)app; (void)major; (void)minor; (void)grade;
    post_int(EV_CHECK_UPDATE_RESULT, 0);        /* no update */
    return 0;
}

int32_t rp_getUpdateInfo(uint16_t *url, uint16_t *version)
{
    wout(url, OUT_MAX, NULL);
    wout(version, OUT_MAX, NULL);
    return 0;
}
