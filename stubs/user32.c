/*
 * Stand-in for Windows' user32.dll, so that changesize runs under Mono on Linux. It is not
 * Windows: Mono loads it as libuser32.so from the exe's folder for DllImport("user32.dll").
 *
 * SystemParametersInfo keeps the NONCLIENTMETRICS and ICONMETRICS that the program sets, in the
 * ANSI layout that Mono marshals for CharSet.Auto (LOGFONTA, 60 bytes), and returns them. With
 * SPIF_UPDATEINIFILE they are written to $HOME/.user32-stub, so a new start sees them as Windows
 * would. The first values use an installed font (fc-match sans-serif).
 * RegisterHotKey and UnregisterHotKey keep a table of this process: a key combination is refused
 * while another registration holds it. There are no other top-level windows, so EnumWindows
 * lists none and the window calls find no window.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t BOOL;

typedef struct {
    int32_t lfHeight, lfWidth, lfEscapement, lfOrientation, lfWeight;
    uint8_t lfItalic, lfUnderline, lfStrikeOut, lfCharSet;
    uint8_t lfOutPrecision, lfClipPrecision, lfQuality, lfPitchAndFamily;
    char lfFaceName[32];
} LOGFONTA;

typedef struct {
    int32_t cbSize, iBorderWidth, iScrollWidth, iScrollHeight, iCaptionWidth, iCaptionHeight;
    LOGFONTA lfCaptionFont;
    int32_t iSmCaptionWidth, iSmCaptionHeight;
    LOGFONTA lfSmCaptionFont;
    int32_t iMenuWidth, iMenuHeight;
    LOGFONTA lfMenuFont, lfStatusFont, lfMessageFont;
    int32_t iPaddedBorderWidth;
} NONCLIENTMETRICSA;

typedef struct {
    int32_t cbSize, iHorzSpacing, iVertSpacing, iTitleWrap;
    LOGFONTA lfFont;
} ICONMETRICSA;

#define SPI_GETNONCLIENTMETRICS 0x0029
#define SPI_SETNONCLIENTMETRICS 0x002A
#define SPI_GETICONMETRICS 0x002D
#define SPI_SETICONMETRICS 0x002E
#define SPIF_UPDATEINIFILE 0x0001
#define MOD_NOREPEAT 0x4000

static struct {
    NONCLIENTMETRICSA ncm;
    ICONMETRICSA im;
} metrics;
static int metricsLoaded;

static const char *statePath(void)
{
    static char path[4096];
    const char *home = getenv("HOME");
    snprintf(path, sizeof path, "%s/.user32-stub", home ? home : ".");
    return path;
}

static void firstFont(LOGFONTA *lf)
{
    memset(lf, 0, sizeof *lf);
    lf->lfHeight = -12;
    lf->lfWeight = 400;
    lf->lfCharSet = 1;
    strcpy(lf->lfFaceName, "DejaVu Sans");
    FILE *p = popen("fc-match -f '%{family[0]}' sans-serif 2>/dev/null", "r");
    if (p) {
        char name[32] = "";
        if (fgets(name, sizeof name, p) && name[0])
            strcpy(lf->lfFaceName, name);
        pclose(p);
    }
}

static void loadMetrics(void)
{
    if (metricsLoaded)
        return;
    metricsLoaded = 1;
    FILE *f = fopen(statePath(), "rb");
    if (f) {
        size_t n = fread(&metrics, sizeof metrics, 1, f);
        fclose(f);
        if (n == 1)
            return;
    }
    NONCLIENTMETRICSA *ncm = &metrics.ncm;
    ncm->cbSize = sizeof *ncm;
    ncm->iBorderWidth = 1;
    ncm->iScrollWidth = 17;
    ncm->iScrollHeight = 17;
    ncm->iCaptionWidth = 22;
    ncm->iCaptionHeight = 22;
    ncm->iSmCaptionWidth = 22;
    ncm->iSmCaptionHeight = 22;
    ncm->iMenuWidth = 19;
    ncm->iMenuHeight = 19;
    ncm->iPaddedBorderWidth = 4;
    firstFont(&ncm->lfCaptionFont);
    ncm->lfSmCaptionFont = ncm->lfMenuFont = ncm->lfStatusFont = ncm->lfMessageFont = ncm->lfCaptionFont;
    metrics.im.cbSize = sizeof metrics.im;
    metrics.im.iHorzSpacing = 75;
    metrics.im.iVertSpacing = 75;
    metrics.im.iTitleWrap = 1;
    metrics.im.lfFont = ncm->lfCaptionFont;
}

static void saveMetrics(void)
{
    FILE *f = fopen(statePath(), "wb");
    if (f) {
        fwrite(&metrics, sizeof metrics, 1, f);
        fclose(f);
    }
}

BOOL SystemParametersInfo(uint32_t uiAction, uint32_t uiParam, void *pvParam, uint32_t fWinIni)
{
    (void)uiParam;
    if (!pvParam)
        return 0;
    loadMetrics();
    void *kept;
    int32_t size;
    int set;
    switch (uiAction) {
    case SPI_GETNONCLIENTMETRICS: kept = &metrics.ncm; size = sizeof metrics.ncm; set = 0; break;
    case SPI_SETNONCLIENTMETRICS: kept = &metrics.ncm; size = sizeof metrics.ncm; set = 1; break;
    case SPI_GETICONMETRICS: kept = &metrics.im; size = sizeof metrics.im; set = 0; break;
    case SPI_SETICONMETRICS: kept = &metrics.im; size = sizeof metrics.im; set = 1; break;
    default: return 0;
    }
    /* As on Windows, cbSize must hold the size of the structure. */
    if (*(int32_t *)pvParam != size)
        return 0;
    if (!set) {
        memcpy(pvParam, kept, size);
        return 1;
    }
    memcpy(kept, pvParam, size);
    if (fWinIni & SPIF_UPDATEINIFILE)
        saveMetrics();
    return 1;
}

static struct {
    void *hWnd;
    int32_t id;
    uint32_t modifiers, vk;
} hotkeys[64];
static int hotkeyCount;

BOOL RegisterHotKey(void *hWnd, int32_t id, uint32_t fsModifiers, uint32_t vk)
{
    fsModifiers &= ~MOD_NOREPEAT;
    for (int i = 0; i < hotkeyCount; i++)
        if (hotkeys[i].modifiers == fsModifiers && hotkeys[i].vk == vk)
            return 0;
    if (hotkeyCount == 64)
        return 0;
    hotkeys[hotkeyCount].hWnd = hWnd;
    hotkeys[hotkeyCount].id = id;
    hotkeys[hotkeyCount].modifiers = fsModifiers;
    hotkeys[hotkeyCount].vk = vk;
    hotkeyCount++;
    return 1;
}

BOOL UnregisterHotKey(void *hWnd, int32_t id)
{
    BOOL found = 0;
    for (int i = 0; i < hotkeyCount;) {
        if (hotkeys[i].hWnd == hWnd && hotkeys[i].id == id) {
            hotkeys[i] = hotkeys[--hotkeyCount];
            found = 1;
        } else {
            i++;
        }
    }
    return found;
}

typedef BOOL (*WNDENUMPROC)(void *hWnd, intptr_t lParam);

BOOL EnumWindows(WNDENUMPROC lpEnumFunc, intptr_t lParam)
{
    (void)lpEnumFunc;
    (void)lParam;
    return 1;
}

BOOL IsWindowVisible(void *hWnd)
{
    (void)hWnd;
    return 0;
}

BOOL GetWindowRect(void *hWnd, int32_t *lpRect)
{
    (void)hWnd;
    (void)lpRect;
    return 0;
}

BOOL SetWindowPos(void *hWnd, void *hWndInsertAfter, int32_t X, int32_t Y, int32_t cx, int32_t cy, uint32_t uFlags)
{
    (void)hWnd; (void)hWndInsertAfter; (void)X; (void)Y; (void)cx; (void)cy; (void)uFlags;
    return 0;
}
