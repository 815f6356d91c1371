/* Stand-in for user32.dll: the "windows" of the stand-in programs (see standin.c).
   A table file (env USER32_STUB_TABLE, default /tmp/user32-stub-windows.tab) holds one line
   per window: pid<TAB>class<TAB>title. The pid is the window handle. Built as libuser32.so. */
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define WM_DESTROY 0x2
#define WM_CLOSE 0x10

static const char *table(void)
{
    const char *t = getenv("USER32_STUB_TABLE");
    return t && *t ? t : "/tmp/user32-stub-windows.tab";
}

/* Alive = signalable and not a zombie. */
static int alive(long pid)
{
    char path[64], buf[512];
    if (pid <= 0 || kill((pid_t)pid, 0) != 0) return 0;
    snprintf(path, sizeof path, "/proc/%ld/stat", pid);
    FILE *f = fopen(path, "r");
    if (!f) return 0;
    size_t n = fread(buf, 1, sizeof buf - 1, f);
    fclose(f);
    buf[n] = 0;
    char *p = strrchr(buf, ')');
    return !(p && p[1] == ' ' && p[2] == 'Z');
}

/* First live entry matching pid (if pid > 0), class and title (when non-NULL); returns its pid or 0. */
static long lookup(long pid, const char *cls, const char *title)
{
    FILE *f = fopen(table(), "r");
    char line[1024];
    long found = 0;
    if (!f) return 0;
    while (!found && fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        char *c = strchr(line, '\t'), *t = c ? strchr(c + 1, '\t') : NULL;
        if (!t) continue;
        *c++ = 0; *t++ = 0;
        long p = atol(line);
        if ((pid <= 0 || p == pid) && (!cls || strcmp(c, cls) == 0) &&
            (!title || strcmp(t, title) == 0) && alive(p))
            found = p;
    }
    fclose(f);
    return found;
}

intptr_t FindWindow(const char *cls, const char *title)
{
    return (intptr_t)lookup(0, cls, title);
}

intptr_t FindWindowEx(intptr_t parent, intptr_t after, intptr_t cls, intptr_t title)
{
    (void)parent; (void)after; (void)cls; (void)title;
    return 0;   /* stand-in windows have no children */
}

static int close_msg(intptr_t hwnd, int msg, int wait)
{
    if ((msg != WM_CLOSE && msg != WM_DESTROY) || !lookup((long)hwnd, NULL, NULL)) return 0;
    kill((pid_t)hwnd, SIGTERM);
    for (int i = 0; wait && i < 40 && alive((long)hwnd); i++) usleep(50000);
    return 1;
}

int SendMessage(intptr_t hwnd, int msg, intptr_t w, intptr_t l)
{
    (void)w; (void)l;
    return close_msg(hwnd, msg, 1);
}

int PostMessage(intptr_t hwnd, int msg, intptr_t w, intptr_t l)
{
    (void)w; (void)l;
    return close_msg(hwnd, msg, 0);
}

int CloseWindow(intptr_t hwnd)
{
    return lookup((long)hwnd, NULL, NULL) != 0;
}
