/* A stand-in for MultiTerm's COM automation server, for running the program here (part 1 of 2).
   Mono creates a COM object through CoCreateInstance from "ole32.dll", found as libole32.so.
   For MultiTerm's Application CLSID this loads MultiTermStandIn.dll from this library's folder,
   through Mono's embedding API, and answers with its Application; any other CLSID is not registered. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>

typedef struct { unsigned int Data1; unsigned short Data2, Data3; unsigned char Data4[8]; } GUID;
typedef struct IUnknown IUnknown;
struct IUnknown
{
    struct
    {
        int (*QueryInterface)(IUnknown *self, const GUID *iid, void **ppv);
        unsigned int (*AddRef)(IUnknown *self);
        unsigned int (*Release)(IUnknown *self);
    } *vtbl;
};

/* Exported by the mono executable. */
void *mono_domain_get(void);
void *mono_domain_assembly_open(void *domain, const char *name);
void *mono_assembly_get_image(void *assembly);
void *mono_class_from_name(void *image, const char *name_space, const char *name);
void *mono_class_get_method_from_name(void *klass, const char *name, int param_count);
void *mono_runtime_invoke(void *method, void *obj, void **params, void **exc);
void *mono_object_unbox(void *obj);

static const GUID CLSID_Application = {0x6277347C, 0x4CFB, 0x45D6, {0xAE, 0x37, 0xC8, 0x66, 0x65, 0x10, 0xCD, 0xDC}};

int CoCreateInstance(const GUID *clsid, void *outer, unsigned int context, const GUID *iid, void **ppv)
{
    Dl_info self;
    char path[4096];
    void *assembly, *exc = NULL;
    if (memcmp(clsid, &CLSID_Application, sizeof(GUID)) != 0)
        return 0x80040154; /* REGDB_E_CLASSNOTREG */
    dladdr((void *)CoCreateInstance, &self);
    snprintf(path, sizeof path, "%.*s/MultiTermStandIn.dll", (int)(strrchr(self.dli_fname, '/') - self.dli_fname), self.dli_fname);
    if ((assembly = mono_domain_assembly_open(mono_domain_get(), path)) == NULL)
        return 0x80040154;
    void *klass = mono_class_from_name(mono_assembly_get_image(assembly), "MultiTermStandIn", "Application");
    void *result = mono_runtime_invoke(mono_class_get_method_from_name(klass, "Create", 0), NULL, NULL, &exc);
    if (exc != NULL)
        return 0x80004005; /* E_FAIL */
    IUnknown *unknown = *(IUnknown **)mono_object_unbox(result);
    int hr = unknown->vtbl->QueryInterface(unknown, iid, ppv);
    unknown->vtbl->Release(unknown);
    return hr;
}
