/* Stand-in for kernel32's loader (LoadLibrary, GetProcAddress, FreeLibrary), which is not here
 * off Windows. It hands the calls on to dlopen, dlsym and dlclose. Mono maps kernel32.dll to its
 * own process, so this library is loaded with LD_PRELOAD to give those names a home. */
#include <dlfcn.h>

void *LoadLibrary(const char *fileName)
{
    return dlopen(fileName, RTLD_NOW);
}

void *GetProcAddress(void *module, const char *procName)
{
    return dlsym(module, procName);
}

int FreeLibrary(void *module)
{
    return dlclose(module) == 0;
}
