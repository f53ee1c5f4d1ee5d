/* Stand-in for Windows' ole32 COM activation under Mono on Linux: CoCreateInstance hands the CLSID and IID
   to the managed activator that the IManage stand-in registers with SetActivator (IManage.Activation.ComActivator). */
typedef int (*activator_fn)(const void *clsid, const void *iid, void **ppv);
static activator_fn activator;

void SetActivator(activator_fn fn) { activator = fn; }

int CoCreateInstance(const void *clsid, void *outer, unsigned int ctx, const void *iid, void **ppv)
{
    if (!activator) { *ppv = 0; return (int)0x80040154; } /* REGDB_E_CLASSNOTREG */
    return activator(clsid, iid, ppv);
}

/* AddRef/Release of the IManage stand-in's tear-offs (IManage.Store.TearOff): a tear-off holds its object for the
   process, so releasing it (also when Mono releases its RCWs at domain unload) touches no freed CCW */
static unsigned int TearOffRef(void *self) { return 1; }
void *GetTearOffRef(void) { return (void *)TearOffRef; }
