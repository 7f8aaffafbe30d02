/*
 * Stand-in for the Windows API calls (kernel32.dll, user32.dll) that the dialogs make. The
 * resource calls really load a resource DLL stand-in and find its TYPE_ID symbols. The foreground
 * calls are a plain stand-in: there is no foreground window, so nothing is ever attached.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <sys/syscall.h>

struct resource
{
    const unsigned char *start, *end;
};

/* flags are ignored: the stand-in library has no code that runs on loading. */
void *LoadLibraryEx(const char *path, void *file, unsigned flags)
{
    char unix_path[4096], *p;

    snprintf(unix_path, sizeof unix_path, "%s", path);
    for (p = unix_path; *p; p++)
        if (*p == '\\')
            *p = '/';
    return dlopen(unix_path, RTLD_NOW | RTLD_LOCAL);
}

int FreeLibrary(void *module)
{
    return dlclose(module) == 0;
}

void *FindResource(void *module, int id, const char *type)
{
    char symbol[64];

    snprintf(symbol, sizeof symbol, "%s_%d", type, id);
    return dlsym(module, symbol);
}

unsigned SizeofResource(void *module, const struct resource *res)
{
    return (unsigned)(res->end - res->start);
}

const void *LoadResource(void *module, const struct resource *res)
{
    return res->start;
}

int FreeResource(void *res)
{
    return 1;
}

unsigned GetCurrentThreadId(void)
{
    return (unsigned)syscall(SYS_gettid);
}

void *GetForegroundWindow(void)
{
    return NULL;
}

unsigned GetWindowThreadProcessId(void *window, unsigned *process)
{
    return 0;
}

void *SendMessageTimeout(void *window, unsigned msg, void *wparam, void *lparam, unsigned flags,
                         unsigned timeout, void **result)
{
    *result = NULL;
    return NULL;
}

int AttachThreadInput(unsigned attach, unsigned attach_to, int do_attach)
{
    return 0;
}
