/* Stand-in for Windows' kernel32.dll LoadLibrary under Mono: loads the named library and returns
   its handle, or 0 when it can't be loaded. Windows path separators are read as '/'. */
#include <dlfcn.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

int LoadLibrary(const char *name)
{
    char *path = strdup(name);
    for (char *c = path; *c; c++)
        if (*c == '\\')
            *c = '/';
    void *handle = dlopen(path, RTLD_NOW);
    free(path);
    return (int)(intptr_t)handle;
}
