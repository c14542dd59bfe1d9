/*
 * Stand-in for Windows' COM (ole32.dll), so that changesize runs under Mono on Linux. It is not
 * Windows: Mono loads it as libole32.so, found through LD_LIBRARY_PATH, for mscorlib's
 * DllImport("ole32.dll") behind Activator.CreateInstance(Type.GetTypeFromCLSID(...)).
 *
 * CoCreateInstance hands back one bare COM object for any class id: it has IUnknown only
 * (QueryInterface, AddRef, Release). There is no Windows shell here, so a late-bound call on it,
 * such as ShutdownWindows, fails in the program as an exception it shows, not as an abort.
 */
#include <stdint.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint32_t data1; uint16_t data2, data3; uint8_t data4[8]; } GUID;

#define S_OK 0
#define E_POINTER ((HRESULT)0x80004003)
#define E_NOINTERFACE ((HRESULT)0x80004002)

static const GUID IID_IUnknown = { 0, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };

typedef struct unknown unknown;
typedef struct {
    HRESULT (*QueryInterface)(unknown *self, const GUID *riid, void **ppv);
    uint32_t (*AddRef)(unknown *self);
    uint32_t (*Release)(unknown *self);
} unknownVtbl;
struct unknown { const unknownVtbl *vtbl; uint32_t refs; };

static uint32_t addRef(unknown *self) { return ++self->refs; }

static uint32_t release(unknown *self) { return self->refs > 0 ? --self->refs : 0; }

static HRESULT queryInterface(unknown *self, const GUID *riid, void **ppv)
{
    if (ppv == NULL)
        return E_POINTER;
    *ppv = NULL;
    if (riid == NULL || memcmp(riid, &IID_IUnknown, sizeof(GUID)) != 0)
        return E_NOINTERFACE;
    addRef(self);
    *ppv = self;
    return S_OK;
}

static const unknownVtbl vtbl = { queryInterface, addRef, release };
static unknown bareObject = { &vtbl, 0 };

HRESULT CoCreateInstance(const GUID *rclsid, void *outer, uint32_t context, const GUID *riid, void **ppv)
{
    (void)rclsid; (void)outer; (void)context;
    return queryInterface(&bareObject, riid, ppv);
}
