/*
 * Stand-in for the Windows clock calls of kernel32.dll that the module tester makes
 * (mt_global_func.ChangeSystemDateTime: SetSystemTime, GetSystemTime). It moves only this
 * program's clock, never the machine's. The program's RetailPOS.exe.config maps kernel32.dll to
 * this library (Mono's dllmap), and stubs/clock.sh preloads it (LD_PRELOAD) into the program, so
 * that its wall-clock calls (gettimeofday, clock_gettime of CLOCK_REALTIME, time) are read through
 * here: SetSystemTime keeps how far the time asked for is from the real clock, and they add that.
 * As on Windows, the SYSTEMTIME is UTC. It also takes the mall files' network-folder send's
 * CloseHandle of the token that the LogonUser stand-in (stubs/advapi32.c) gave: that token is a
 * user id, not an open handle, so there is nothing to close.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <time.h>
#include <sys/time.h>

typedef struct {
    unsigned short wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

/* Seconds the program's clock is ahead of the real one. */
static volatile long long offset;

static int real_clock_gettime(clockid_t id, struct timespec *ts)
{
    static int (*real)(clockid_t, struct timespec *);
    if (real == NULL)
        real = dlsym(RTLD_NEXT, "clock_gettime");
    return real(id, ts);
}

int clock_gettime(clockid_t id, struct timespec *ts)
{
    int result = real_clock_gettime(id, ts);
    if (result == 0 && (id == CLOCK_REALTIME || id == CLOCK_REALTIME_COARSE))
        ts->tv_sec += offset;
    return result;
}

int gettimeofday(struct timeval *tv, void *tz)
{
    static int (*real)(struct timeval *, void *);
    int result;
    if (real == NULL)
        real = dlsym(RTLD_NEXT, "gettimeofday");
    result = real(tv, tz);
    if (result == 0 && tv != NULL)
        tv->tv_sec += offset;
    return result;
}

time_t time(time_t *t)
{
    struct timespec ts;
    clock_gettime(CLOCK_REALTIME, &ts);
    if (t != NULL)
        *t = ts.tv_sec;
    return ts.tv_sec;
}

int SetSystemTime(const SYSTEMTIME *t)
{
    struct tm tm = { 0 };
    struct timespec now;
    tm.tm_year = t->wYear - 1900;
    tm.tm_mon = t->wMonth - 1;
    tm.tm_mday = t->wDay;
    tm.tm_hour = t->wHour;
    tm.tm_min = t->wMinute;
    tm.tm_sec = t->wSecond;
    real_clock_gettime(CLOCK_REALTIME, &now);
    offset = (long long)timegm(&tm) - now.tv_sec;
    return 1;
}

void GetSystemTime(SYSTEMTIME *t)
{
    time_t now = time(NULL);
    struct tm tm;
    gmtime_r(&now, &tm);
    t->wYear = tm.tm_year + 1900;
    t->wMonth = tm.tm_mon + 1;
    t->wDayOfWeek = tm.tm_wday;
    t->wDay = tm.tm_mday;
    t->wHour = tm.tm_hour;
    t->wMinute = tm.tm_min;
    t->wSecond = tm.tm_sec;
    t->wMilliseconds = 0;
}

int CloseHandle(intptr_t handle)
{
    return 1;
}
