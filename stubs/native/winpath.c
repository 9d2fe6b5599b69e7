/*
 * Stands in for the Windows file system's "\" separator in native code. MONO_IOMAP=all lets the
 * managed file calls of 003_WindowsBackup take paths such as StartupPath + "\\Resources\\x.png",
 * but System.Drawing hands such paths unchanged to libgdiplus, which opens them with fopen
 * (Image.FromFile, new Bitmap(path)). Preloaded (LD_PRELOAD=.../libwin32.so), this fopen opens the
 * path as given and, when that fails and the path holds a "\", opens it again with "/" instead.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <limits.h>
#include <stdio.h>
#include <string.h>

FILE *fopen(const char *path, const char *mode)
{
    static FILE *(*real_fopen)(const char *, const char *);
    char unix_path[PATH_MAX];
    FILE *f;
    size_t i;
    if (real_fopen == NULL)
        real_fopen = (FILE *(*)(const char *, const char *))dlsym(RTLD_NEXT, "fopen");
    f = real_fopen(path, mode);
    if (f != NULL || path == NULL || strchr(path, '\\') == NULL || strlen(path) >= sizeof unix_path)
        return f;
    for (i = 0; path[i]; i++)
        unix_path[i] = path[i] == '\\' ? '/' : path[i];
    unix_path[i] = '\0';
    return real_fopen(unix_path, mode);
}
