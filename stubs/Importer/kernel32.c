/* Stand-in for the three kernel32 functions (Windows) the schematic importer calls to load its
 * native import library: LoadLibraryEx, GetProcAddress and FreeLibrary, done with dlopen, dlsym
 * and dlclose. Mono maps "kernel32.dll" to this library through Ralnenex.exe.config. */
#include <dlfcn.h>
#include <stdlib.h>
#include <string.h>

/* A Windows path may come with backslashes: they become slashes before dlopen. The flags
 * (LOAD_WITH_ALTERED_SEARCH_PATH) ask for nothing dlopen doesn't do with a full path. */
void *LoadLibraryEx(const char *path, void *file, unsigned int flags)
{
    char *unixPath;
    char *c;
    void *handle;

    (void)file;
    (void)flags;
    if (path == NULL) return NULL;
    unixPath = strdup(path);
    if (unixPath == NULL) return NULL;
    for (c = unixPath; *c; c++)
        if (*c == '\\') *c = '/';
    handle = dlopen(unixPath, RTLD_NOW | RTLD_LOCAL);
    free(unixPath);
    return handle;
}

void *GetProcAddress(void *module, const char *name)
{
    if (module == NULL || name == NULL) return NULL;
    return dlsym(module, name);
}

int FreeLibrary(void *module)
{
    if (module == NULL) return 0;
    return dlclose(module) == 0;
}
