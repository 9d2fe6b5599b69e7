/*
 * Stands in for the Windows system DLLs user32.dll and kernel32.dll, for the functions that
 * 003_WindowsBackup calls through P/Invoke (Program, FormBackupHome, View_RegUI, SyncCore,
 * SystemSleep). Mono maps the DLL names to this library with the dllmap lines in
 * WindowsBackup.exe.config; the build compiles it with gcc into libwin32.so beside the exe.
 *
 * What Linux can do is done: OpenThread/SuspendThread/ResumeThread pause and continue the process
 * that owns a thread (SIGSTOP/SIGCONT, with a suspend count per thread), RegisterWindowMessage
 * gives every name the same id in every process. There are no Win32 windows here, so FindWindow
 * finds none and the window calls succeed without effect.
 */
#include <ctype.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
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
