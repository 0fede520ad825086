/* The virtual CAN bus of the driver stand-ins: see bus.h. */
#define _GNU_SOURCE
#include "bus.h"
#include <fcntl.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

static const char *bus_path(void)
{
    const char *p = getenv("CANBUS");
    return p && *p ? p : "/tmp/canbus";
}

unsigned bus_ms(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return (unsigned)(t.tv_sec * 1000 + t.tv_nsec / 1000000);
}

int bus_send(const bus_node *node, const bus_frame *f)
{
    char line[160];
    int n = snprintf(line, sizeof line, "%s %u %x %d %d %d %x", node->name, node->rate, f->id,
                     f->ext ? 1 : 0, f->rtr ? 1 : 0, f->len, f->error);
    for (int i = 0; i < 8; i++)
        n += snprintf(line + n, sizeof line - n, " %02x", f->data[i]);
    line[n++] = '\n';
    int fd = open(bus_path(), O_WRONLY | O_APPEND | O_CREAT, 0666);
    if (fd < 0)
        return 0;
    int ok = write(fd, line, n) == n;
    close(fd);
    return ok;
}

static void hear_line(bus_node *node, const char *line)
{
    char sender[64];
    unsigned rate, id, error, b[8];
    int ext, rtr, len;
    bus_frame f;
    if (sscanf(line, "%63s %u %x %d %d %d %x %x %x %x %x %x %x %x %x", sender, &rate, &id, &ext,
               &rtr, &len, &error, &b[0], &b[1], &b[2], &b[3], &b[4], &b[5], &b[6], &b[7]) != 15
        || len < 0 || len > 8 || rate != node->rate || strcmp(sender, node->name) == 0)
        return;
    f.id = id;
    f.ext = ext;
    f.rtr = rtr;
    f.len = len;
    f.error = error;
    for (int i = 0; i < 8; i++)
        f.data[i] = (unsigned char)b[i];
    node->heard(node, &f);
}

/* A listener thread this library started; it is joined before the library can go away. */
struct listener {
    struct listener *next;
    pthread_t thread;
    volatile int ended;
    bus_node *node;
    int generation;
    off_t offset;
};

static struct listener *listeners;
static pthread_mutex_t listeners_lock = PTHREAD_MUTEX_INITIALIZER;

static void *listen_thread(void *arg)
{
    struct listener l = *(struct listener *)arg;
    char buf[8192];
    size_t have = 0;
    int fd = open(bus_path(), O_RDONLY);
    while (fd >= 0 && l.node->generation == l.generation) {
        struct stat st;
        ssize_t got = 0;
        if (fstat(fd, &st) == 0 && st.st_size < l.offset)
            l.offset = have = 0;                        /* the bus was emptied: start over */
        if (have < sizeof buf - 1)
            got = pread(fd, buf + have, sizeof buf - 1 - have, l.offset);
        if (got <= 0) {
            struct stat now;
            if (stat(bus_path(), &now) == 0 && now.st_ino != st.st_ino) {
                close(fd);                              /* a new bus file: start over */
                fd = open(bus_path(), O_RDONLY);
                l.offset = have = 0;
            }
            usleep(2000);
            continue;
        }
        l.offset += got;
        have += got;
        buf[have] = 0;
        char *start = buf, *end;
        while ((end = strchr(start, '\n')) != NULL && l.node->generation == l.generation) {
            *end = 0;
            hear_line(l.node, start);
            start = end + 1;
        }
        have -= start - buf;
        memmove(buf, start, have);
        if (have == sizeof buf - 1)
            have = 0;                                   /* no line is that long: drop it */
    }
    if (fd >= 0)
        close(fd);
    ((struct listener *)arg)->ended = 1;
    return NULL;
}

/* Joins the listeners that have ended, or with stop tells all of them to end and waits up to a
   second for each: one still handing on a frame to a call that does not return (the process
   exiting from that call, or a runtime that no longer lets a thread in) stays blocked there. */
static void join_listeners(int stop)
{
    pthread_mutex_lock(&listeners_lock);
    for (struct listener **p = &listeners, *l; (l = *p) != NULL;) {
        struct timespec until;
        clock_gettime(CLOCK_REALTIME, &until);
        until.tv_sec++;
        if (stop)
            __sync_add_and_fetch(&l->node->generation, 1);
        if ((!stop && !l->ended) || pthread_timedjoin_np(l->thread, NULL, &until) != 0) {
            p = &l->next;
            continue;
        }
        *p = l->next;
        free(l);
    }
    pthread_mutex_unlock(&listeners_lock);
}

/* Unloading the library ends its listeners first: none may run once its code is unmapped. */
__attribute__((destructor)) static void bus_unload(void)
{
    join_listeners(1);
}

void bus_listen(bus_node *node, const char *prefix)
{
    static int nodes;
    struct stat st;
    struct listener *l = malloc(sizeof *l);
    join_listeners(0);
    if (!node->name[0])
        snprintf(node->name, sizeof node->name, "%s.%d.%d", prefix, (int)getpid(),
                 __sync_fetch_and_add(&nodes, 1));
    int fd = open(bus_path(), O_RDONLY | O_CREAT, 0666);
    l->offset = fd >= 0 && fstat(fd, &st) == 0 ? st.st_size : 0;
    if (fd >= 0)
        close(fd);
    l->node = node;
    l->generation = __sync_add_and_fetch(&node->generation, 1);
    l->ended = 0;
    pthread_mutex_lock(&listeners_lock);
    if (pthread_create(&l->thread, NULL, listen_thread, l) == 0) {
        l->next = listeners;
        listeners = l;
    } else
        free(l);
    pthread_mutex_unlock(&listeners_lock);
}

void bus_stop(bus_node *node)
{
    __sync_add_and_fetch(&node->generation, 1);
}
