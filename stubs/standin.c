/* Stand-in for the simulator (F4-BMS.exe) and every companion program the launcher starts
   (config editor, voice setup/server, HOTASCompiler, TrackIR, TeamSpeak) and for Windows' file
   manager (explorer.exe, which the launcher opens on the install folder). One program copied
   under each name. It logs its command line to standin.log next to itself, registers a window
   in the user32 stub table (see user32.c) and waits for SIGTERM/SIGINT
   (HOTASCompiler.exe /LOADER exits after 2 s). */
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/file.h>
#include <unistd.h>

static volatile sig_atomic_t stop;
static void on_signal(int s) { (void)s; stop = 1; }

static const char *table(void)
{
    const char *t = getenv("USER32_STUB_TABLE");
    return t && *t ? t : "/tmp/user32-stub-windows.tab";
}

static void add_window(const char *cls, const char *title)
{
    char line[1024];
    int n = snprintf(line, sizeof line, "%d\t%s\t%s\n", (int)getpid(), cls, title);
    int fd = open(table(), O_WRONLY | O_CREAT | O_APPEND, 0666);
    if (fd < 0) return;
    flock(fd, LOCK_EX);
    if (write(fd, line, n) != n) perror("standin: table");
    close(fd);
}

/* Rewrites the table without the lines of drop_pid and of processes that no longer exist. */
static void prune(int drop_pid)
{
    char line[1024];
    int fd = open(table(), O_RDWR);
    if (fd < 0) return;
    flock(fd, LOCK_EX);
    FILE *f = fdopen(fd, "r+");
    char *keep = NULL;
    size_t klen = 0;
    FILE *mem = open_memstream(&keep, &klen);
    while (fgets(line, sizeof line, f)) {
        int pid = atoi(line);
        if (pid != drop_pid && pid > 0 && (kill(pid, 0) == 0 || errno != ESRCH)) fputs(line, mem);
    }
    fclose(mem);
    rewind(f);
    fwrite(keep, 1, klen, f);
    fflush(f);
    if (ftruncate(fd, (off_t)klen) != 0) perror("standin: table");
    fclose(f);   /* closes fd and drops the lock */
    free(keep);
}

int main(int argc, char **argv)
{
    char exe[PATH_MAX], logpath[PATH_MAX + 16];
    ssize_t n = readlink("/proc/self/exe", exe, sizeof exe - 1);
    if (n < 0) return 1;
    exe[n] = 0;
    char *slash = strrchr(exe, '/');
    const char *name = slash + 1;
    *slash = 0;
    snprintf(logpath, sizeof logpath, "%s/standin.log", exe);

    FILE *log = fopen(logpath, "a");
    if (log) {
        fputs(name, log);
        for (int i = 1; i < argc; i++) fprintf(log, " %s", argv[i]);
        fputc('\n', log);
        fclose(log);
    }

    const char *cls = "", *title = name;
    if (strcmp(name, "TrackIR.exe") == 0) { cls = "TrackIRClass"; title = "TrackIR"; }
    else if (strcmp(name, "HOTASCompiler.exe") == 0) title = "HOTAS Cougar Compiler, version 3.00.1";
    else if (strcmp(name, "TeamSpeak.exe") == 0) title = "TeamSpeak 2";

    int loader = 0;
    for (int i = 1; i < argc; i++)
        if (strcasecmp(argv[i], "/LOADER") == 0) loader = 1;
    loader = loader && strcmp(name, "HOTASCompiler.exe") == 0;

    struct sigaction sa;
    memset(&sa, 0, sizeof sa);
    sa.sa_handler = on_signal;
    sigaction(SIGTERM, &sa, NULL);
    sigaction(SIGINT, &sa, NULL);
    sigset_t block, old;
    sigemptyset(&block);
    sigaddset(&block, SIGTERM);
    sigaddset(&block, SIGINT);
    sigprocmask(SIG_BLOCK, &block, &old);   /* no signal lost between test and wait */

    prune(0);
    add_window(cls, title);
    if (loader) {
        sigprocmask(SIG_SETMASK, &old, NULL);
        for (int i = 0; i < 20 && !stop; i++) usleep(100000);
    } else {
        while (!stop) sigsuspend(&old);
    }
    prune((int)getpid());
    return 0;
}
