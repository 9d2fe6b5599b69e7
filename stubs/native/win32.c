/*
 * Stands in for the Windows system DLLs user32.dll, kernel32.dll and shell32.dll, for the functions
 * that 003_WindowsBackup calls through P/Invoke (Program, FormBackupHome, View_RegUI, SyncCore,
 * SystemSleep, KnownFolderFinder). Mono maps the DLL names to this library with the dllmap lines in
 * WindowsBackup.exe.config; the build compiles it with gcc into libwin32.so beside the exe.
 *
 * What Linux can do is done: OpenThread/SuspendThread/ResumeThread pause and continue the process
 * that owns a thread (SIGSTOP/SIGCONT, with a suspend count per thread), RegisterWindowMessage
 * gives every name the same id in every process, SHGetKnownFolderPath gives the user's folders
 * (XDG user dirs). There are no Win32 windows here, so FindWindow finds none and the window calls
 * succeed without effect.
 */
#include <ctype.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/types.h>
#include <unistd.h>

typedef uint32_t DWORD;
typedef int32_t BOOL;
typedef void *HANDLE;

/* ---------------- user32 ---------------- */

/* Ids of registered messages lie in 0xC000-0xFFFF and are equal for equal names (case-insensitive). */
unsigned int RegisterWindowMessage(const char *name)
{
    uint32_t h = 2166136261u;
    if (name == NULL || *name == '\0')
        return 0;
    for (; *name; name++)
        h = (h ^ (unsigned char)tolower((unsigned char)*name)) * 16777619u;
    return 0xC000u + h % 0x4000u;
}

HANDLE FindWindow(const char *lpClassName, const char *lpWindowName)
{
    return NULL;
}

BOOL SetForegroundWindow(HANDLE hWnd)
{
    return 1;
}

/* Returns whether the window was visible before; no window here was. */
BOOL ShowWindow(HANDLE hWnd, int nCmdShow)
{
    return 0;
}

int SendMessage(HANDLE hWnd, int msg, int wParam, const uint16_t *lParam)
{
    return 1;
}

BOOL ShutdownBlockReasonCreate(HANDLE hWnd, const uint16_t *pwszReason)
{
    return 1;
}

/* ---------------- kernel32 ---------------- */

#define MAX_SUSPENDED 256

static struct { pid_t tid; pid_t tgid; DWORD count; } suspended[MAX_SUSPENDED];

/* The process (thread group) a thread id belongs to, from /proc/<tid>/status; -1 if gone. */
static pid_t owner_of(pid_t tid)
{
    char path[64], line[128];
    pid_t tgid = -1;
    FILE *f;
    snprintf(path, sizeof path, "/proc/%d/status", (int)tid);
    f = fopen(path, "r");
    if (f == NULL)
        return -1;
    while (fgets(line, sizeof line, f))
        if (sscanf(line, "Tgid: %d", &tgid) == 1)
            break;
    fclose(f);
    return tgid;
}

static int slot_of(pid_t tid, int create)
{
    int i, free_slot = -1;
    for (i = 0; i < MAX_SUSPENDED; i++) {
        if (suspended[i].count > 0 && suspended[i].tid == tid)
            return i;
        if (suspended[i].count == 0 && free_slot < 0)
            free_slot = i;
    }
    return create ? free_slot : -1;
}

/* The handle is the thread id itself. */
HANDLE OpenThread(DWORD dwDesiredAccess, BOOL bInheritHandle, DWORD dwThreadId)
{
    if (dwThreadId == 0 || owner_of((pid_t)dwThreadId) < 0)
        return NULL;
    return (HANDLE)(uintptr_t)dwThreadId;
}

/* Returns the previous suspend count, or (DWORD)-1. A thread of this process cannot be stopped
 * alone, so that fails. */
DWORD SuspendThread(HANDLE hThread)
{
    pid_t tid = (pid_t)(uintptr_t)hThread;
    pid_t tgid = owner_of(tid);
    int i;
    if (tgid < 0 || tgid == getpid())
        return (DWORD)-1;
    i = slot_of(tid, 1);
    if (i < 0 || kill(tgid, SIGSTOP) != 0)
        return (DWORD)-1;
    suspended[i].tid = tid;
    suspended[i].tgid = tgid;
    return suspended[i].count++;
}

/* Returns the previous suspend count. The process continues once none of its threads is
 * suspended any more. */
DWORD ResumeThread(HANDLE hThread)
{
    pid_t tid = (pid_t)(uintptr_t)hThread;
    pid_t tgid;
    DWORD previous;
    int i = slot_of(tid, 0), j;
    if (i < 0)
        return owner_of(tid) < 0 ? (DWORD)-1 : 0;
    tgid = suspended[i].tgid;
    previous = suspended[i].count--;
    for (j = 0; j < MAX_SUSPENDED; j++)
        if (suspended[j].count > 0 && suspended[j].tgid == tgid)
            return previous;
    if (kill(tgid, SIGCONT) != 0)
        return (DWORD)-1;
    return previous;
}

BOOL CloseHandle(HANDLE hObject)
{
    return 1;
}

/* Keeps the requested state (ES_CONTINUOUS requests persist) and returns the previous one. */
#define ES_CONTINUOUS 0x80000000u

static DWORD execution_state = ES_CONTINUOUS;

DWORD SetThreadExecutionState(DWORD esFlags)
{
    DWORD previous = execution_state;
    if (esFlags & ES_CONTINUOUS)
        execution_state = esFlags;
    return previous;
}

/* ---------------- shell32 ---------------- */

typedef struct { uint32_t Data1; uint16_t Data2; uint16_t Data3; uint8_t Data4[8]; } GUID;

static const struct { GUID id; const char *xdg; const char *name; } known_folders[] = {
    { { 0xB4BFCC3A, 0xDB2C, 0x424C, { 0xB0, 0x29, 0x7F, 0xE9, 0x9A, 0x87, 0xC6, 0x41 } }, "XDG_DESKTOP_DIR", "Desktop" },
    { { 0xFDD39AD0, 0x238F, 0x46AF, { 0xAD, 0xB4, 0x6C, 0x85, 0x48, 0x03, 0x69, 0xC7 } }, "XDG_DOCUMENTS_DIR", "Documents" },
    { { 0x374DE290, 0x123F, 0x4565, { 0x91, 0x64, 0x39, 0xC4, 0x92, 0x5E, 0x46, 0x7B } }, "XDG_DOWNLOAD_DIR", "Downloads" },
    { { 0x4BD8D571, 0x6D19, 0x48D3, { 0xBE, 0x97, 0x42, 0x22, 0x20, 0x08, 0x0E, 0x43 } }, "XDG_MUSIC_DIR", "Music" },
    { { 0x33E28130, 0x4E1E, 0x4676, { 0x83, 0x5A, 0x98, 0x39, 0x5C, 0x3B, 0xC3, 0xBB } }, "XDG_PICTURES_DIR", "Pictures" },
    { { 0x18989B1D, 0x99B5, 0x455B, { 0x84, 0x1C, 0xAB, 0x7C, 0x74, 0xE4, 0xDD, 0xFC } }, "XDG_VIDEOS_DIR", "Videos" },
};

/* The folder as user-dirs.dirs names it ("$HOME/..." or absolute), else $HOME/<name>. */
static void xdg_folder(const char *home, const char *xdg, const char *name, char *out, size_t size)
{
    char path[4096], line[4096];
    const char *config = getenv("XDG_CONFIG_HOME");
    FILE *f;
    size_t n = strlen(xdg);
    snprintf(out, size, "%s/%s", home, name);
    if (config != NULL && *config)
        snprintf(path, sizeof path, "%s/user-dirs.dirs", config);
    else
        snprintf(path, sizeof path, "%s/.config/user-dirs.dirs", home);
    if ((f = fopen(path, "r")) == NULL)
        return;
    while (fgets(line, sizeof line, f)) {
        char *value, *end;
        if (strncmp(line, xdg, n) != 0 || line[n] != '=' || line[n + 1] != '"')
            continue;
        value = line + n + 2;
        if ((end = strchr(value, '"')) == NULL)
            break;
        *end = '\0';
        if (strncmp(value, "$HOME", 5) == 0)
            snprintf(out, size, "%s%s", home, value + 5);
        else if (*value == '/')
            snprintf(out, size, "%s", value);
        break;
    }
    fclose(f);
}

/* Returns S_OK and a UTF-16 path the caller frees (Marshal.FreeCoTaskMem), or E_INVALIDARG for a
 * folder this system has no place for. */
int SHGetKnownFolderPath(const GUID *rfid, DWORD dwFlags, HANDLE hToken, uint16_t **ppszPath)
{
    char folder[4096];
    const char *home = getenv("HOME");
    const unsigned char *s;
    uint16_t *w;
    size_t i, n = 0;
    *ppszPath = NULL;
    for (i = 0; i < sizeof known_folders / sizeof known_folders[0]; i++)
        if (memcmp(rfid, &known_folders[i].id, sizeof(GUID)) == 0)
            break;
    if (i == sizeof known_folders / sizeof known_folders[0] || home == NULL)
        return (int)0x80070057;
    xdg_folder(home, known_folders[i].xdg, known_folders[i].name, folder, sizeof folder);
    if ((w = malloc((strlen(folder) + 1) * 2 * sizeof(uint16_t))) == NULL)
        return (int)0x8007000E;
    for (s = (const unsigned char *)folder; *s; ) {
        uint32_t c = *s++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        c &= more == 3 ? 0x07 : more == 2 ? 0x0F : more == 1 ? 0x1F : 0x7F;
        while (more-- > 0 && (*s & 0xC0) == 0x80)
            c = (c << 6) | (*s++ & 0x3F);
        if (c >= 0x10000) {
            w[n++] = (uint16_t)(0xD800 + ((c - 0x10000) >> 10));
            w[n++] = (uint16_t)(0xDC00 + ((c - 0x10000) & 0x3FF));
        } else {
            w[n++] = (uint16_t)c;
        }
    }
    w[n] = 0;
    *ppszPath = w;
    return 0;
}
