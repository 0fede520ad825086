/*
 * Stand-in for the named events of the Windows CE system library coredll.dll, which CanMonitor
 * imports (as Coredll.dll and coredll.dll) and cansdk.dll signals. Events live in this process.
 * A handle is the event itself; closing it ends the event for every holder, and a wait on an
 * ended event returns WAIT_FAILED at once. A name whose event has ended names a new one.
 */
#include <errno.h>
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define WAIT_OBJECT_0 0
#define WAIT_TIMEOUT 0x102
#define WAIT_FAILED 0xFFFFFFFFu

typedef struct event {
    struct event *next;
    char name[64];
    int manual_reset, signalled, closed;
} event;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t changed = PTHREAD_COND_INITIALIZER;
static event *events;

static event *find(const char *name)
{
    for (event *e = events; e && name; e = e->next)
        if (!e->closed && strcmp(e->name, name) == 0)
            return e;
    return NULL;
}

void *CreateEvent(void *attributes, int manual_reset, int initial_state, const char *name)
{
    (void)attributes;
    pthread_mutex_lock(&lock);
    event *e = find(name);
    if (!e && (e = calloc(1, sizeof *e)) != NULL) {
        if (name)
            strncpy(e->name, name, sizeof e->name - 1);
        e->manual_reset = manual_reset;
        e->signalled = initial_state;
        e->next = events;
        events = e;
    }
    pthread_mutex_unlock(&lock);
    return e;
}

void *OpenEvent(unsigned access, int inherit, const char *name)
{
    (void)access;
    (void)inherit;
    pthread_mutex_lock(&lock);
    event *e = find(name);
    pthread_mutex_unlock(&lock);
    return e;
}

static int change(event *e, int signalled, int closed)
{
    if (!e)
        return 0;
    pthread_mutex_lock(&lock);
    e->signalled |= signalled;
    e->closed |= closed;
    pthread_cond_broadcast(&changed);
    pthread_mutex_unlock(&lock);
    return 1;
}

int SetEvent(void *handle) { return change(handle, 1, 0); }
int CloseHandle(void *handle) { return change(handle, 0, 1); }

/* ms -1 (INFINITE) waits without a time limit. */
unsigned WaitForSingleObject(void *handle, int ms)
{
    event *e = handle;
    struct timespec until;
    unsigned result = WAIT_OBJECT_0;
    if (!e)
        return WAIT_FAILED;
    clock_gettime(CLOCK_REALTIME, &until);
    until.tv_sec += ms / 1000;
    until.tv_nsec += (ms % 1000) * 1000000L;
    if (until.tv_nsec >= 1000000000L) {
        until.tv_sec++;
        until.tv_nsec -= 1000000000L;
    }
    pthread_mutex_lock(&lock);
    while (!e->signalled && !e->closed && result == WAIT_OBJECT_0)
        if (ms == -1)
            pthread_cond_wait(&changed, &lock);
        else if (pthread_cond_timedwait(&changed, &lock, &until) == ETIMEDOUT)
            result = WAIT_TIMEOUT;
    if (e->closed)
        result = WAIT_FAILED;
    else if (result == WAIT_OBJECT_0 && !e->manual_reset)
        e->signalled = 0;
    pthread_mutex_unlock(&lock);
    return result;
}
