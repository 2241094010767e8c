/* Stand-in for the Windows COM runtime: keeps the server object that the
   stand-in SEMS service registers, and creates instances from it. */
#include <string.h>

typedef struct IUnknown IUnknown;
struct IUnknown
{
    struct
    {
        int (*QueryInterface)(IUnknown *self, const void *iid, void **result);
        unsigned (*AddRef)(IUnknown *self);
    } *vtbl;
};

static unsigned char keptClsid[16];
static IUnknown *kept;

void RegisterServer(const void *clsid, IUnknown *server)
{
    server->vtbl->AddRef(server);
    memcpy(keptClsid, clsid, 16);
    kept = server;
}

int CoCreateInstance(const void *clsid, void *outer, unsigned context, const void *iid, void **result)
{
    if (kept && memcmp(clsid, keptClsid, 16) == 0)
    {
        return kept->vtbl->QueryInterface(kept, iid, result);
    }
    *result = NULL;
    return (int)0x80040154; /* REGDB_E_CLASSNOTREG */
}
