/* Stand-in for the two calls of the Windows COM runtime (ole32.dll) that Mono makes on Linux:
   CoRegisterClassObject keeps class id -> class factory, CoCreateInstance asks that factory. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef struct { uint8_t bytes[16]; } GUID;

typedef struct ClassFactory
{
    struct
    {
        int32_t (*QueryInterface)(struct ClassFactory *self, const GUID *iid, void **obj);
        uint32_t (*AddRef)(struct ClassFactory *self);
        uint32_t (*Release)(struct ClassFactory *self);
        int32_t (*CreateInstance)(struct ClassFactory *self, void *outer, const GUID *iid, void **obj);
    } *vtable;
} ClassFactory;

struct registration
{
    GUID clsid;
    ClassFactory *factory;
    struct registration *next;
};

static struct registration *registrations;
static uint32_t last_cookie;

int32_t CoRegisterClassObject(const GUID *clsid, ClassFactory *factory, uint32_t context, uint32_t flags, uint32_t *cookie)
{
    struct registration *entry = malloc(sizeof *entry);
    if (!entry)
        return (int32_t)0x8007000E; /* E_OUTOFMEMORY */
    factory->vtable->AddRef(factory);
    entry->clsid = *clsid;
    entry->factory = factory;
    entry->next = registrations;
    registrations = entry;
    *cookie = ++last_cookie;
    return 0;
}

int32_t CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **obj)
{
    for (struct registration *entry = registrations; entry; entry = entry->next)
        if (!memcmp(&entry->clsid, clsid, sizeof *clsid))
            return entry->factory->vtable->CreateInstance(entry->factory, outer, iid, obj);
    *obj = NULL;
    return (int32_t)0x80040154; /* REGDB_E_CLASSNOTREG */
}
