/*
 * Stand-in for the device drivers SingleCan.dll (one channel, built without DUAL_CAN) and
 * DualCan.dll (channels 0-3, built with -DDUAL_CAN) that src/CAN_Controller/CAN_Controller.cs
 * imports. It plays the CAN controller on the virtual bus of bus.h; no hardware is driven.
 *
 * - Bit rate in kbit/s: 10, 20, 50, 100, 125, 250, 500, 800 or 1000; 125 after a reset.
 * - Descriptor places 0-15 hold descr and mask: a standard frame is accepted when
 *   ((id << 21) ^ descr) & ~mask is 0, an extended one with id << 3; with no place written all
 *   frames pass.
 * - A frame with a non-zero error field is an error frame. While the receive queue runs, error
 *   frames go to the error callback and accepted frames to the callback; otherwise, or with no
 *   callback registered, they wait in the read buffer for CanReadMessage (up to the rx timeout,
 *   in ms). The receiver stamps time_stamp with its own clock (ms).
 * - Message places 0-15 hold a frame each (CanInitMessagePlace; the flattened Ex form, which has
 *   no place argument, uses place 0); CanTriggerRWEvent sends the frames of all held places.
 * - Registers 0-255 hold what is written to them. Monitor mode 1 (DualCan only) listens and does
 *   not send; 0 is normal.
 * - CanEmptyBuffers(rx, tx): 0 empties the channel's buffer of that direction (the transmit
 *   buffer is always empty, as a frame goes on the bus at once); another number leaves it alone.
 * - Status bits: 1 receive queue running, 2 a frame waits in the read buffer, 4 the read buffer
 *   overran, 8 monitor mode. Reset writes the status after the reset into its argument.
 * - Calls return false (the Ex calls their error code, 0 on success) and set the last error.
 */
#include "bus.h"
#include <errno.h>
#include <pthread.h>
#include <string.h>
#include <time.h>

enum {
    CAN_ERR_NONE, CAN_ERR_BAUDRATE, CAN_ERR_PLACE, CAN_ERR_TIMEOUT, CAN_ERR_REGISTER,
    CAN_ERR_ARGUMENT, CAN_ERR_MONITOR, CAN_ERR_BUS, CAN_ERR_DEVNO
};

#define PLACES 16
#define REGISTERS 256
#define BUFFER 256

/* CAN._CAN_MESSAGE_EXT as marshalled. */
typedef struct {
    int frametype;
    unsigned id;
    int rtr;
    unsigned short length, place;
    unsigned time_stamp, ErrorStatus;
    unsigned char data[8];
    int count;
} can_message;

typedef void (*can_callback)(can_message *msg);

typedef struct {
    bus_node node;
    pthread_mutex_t lock;
    pthread_cond_t arrived;
    int started;
    int descr[PLACES], mask[PLACES], descr_written[PLACES];
    can_message place[PLACES];
    int place_held[PLACES];
    can_message buffer[BUFFER];
    int head, count, overrun;
    can_callback callback, error_callback;
    int receiving, monitor, priority, last_error;
    unsigned long long rx_timeout, tx_timeout;
    int registers[REGISTERS];
} channel;

#ifdef DUAL_CAN
#define CHANNELS 4
#define NODE_PREFIX "DualCan"
#define API(name) DCan##name
#define EVB2(name) Evb2DCan##name
#define DEVNO int devno,
#define DEVNO_ONLY int devno
#define CH chan(devno)
#else
#define CHANNELS 1
#define NODE_PREFIX "SingleCan"
#define API(name) Can##name
#define EVB2(name) Evb2Can##name
#define DEVNO
#define DEVNO_ONLY void
#define CH chan(0)
#endif

static channel channels[CHANNELS];
static pthread_mutex_t init_lock = PTHREAD_MUTEX_INITIALIZER;

static void heard(bus_node *node, const bus_frame *f);

/* Power-up state of the controller; callbacks, timeouts and priority are the driver's and stay. */
static void reset_controller(channel *c)
{
    c->node.rate = 125000;
    memset(c->descr_written, 0, sizeof c->descr_written);
    memset(c->place_held, 0, sizeof c->place_held);
    memset(c->registers, 0, sizeof c->registers);
    c->head = c->count = c->overrun = c->monitor = c->last_error = 0;
}

/* The channel, started on first use: it listens to the bus from then on. */
static channel *chan(int devno)
{
    if (devno < 0 || devno >= CHANNELS)
        return NULL;
    channel *c = &channels[devno];
    pthread_mutex_lock(&init_lock);
    if (!c->started) {
        pthread_mutex_init(&c->lock, NULL);
        pthread_cond_init(&c->arrived, NULL);
        reset_controller(c);
        c->node.owner = c;
        c->node.heard = heard;
        bus_listen(&c->node, NODE_PREFIX);
        c->started = 1;
    }
    pthread_mutex_unlock(&init_lock);
    return c;
}

static int fail(channel *c, int error)
{
    c->last_error = error;
    pthread_mutex_unlock(&c->lock);
    return 0;
}

static int done(channel *c)
{
    c->last_error = CAN_ERR_NONE;
    pthread_mutex_unlock(&c->lock);
    return 1;
}

/* The descriptor place that accepts the frame: 0 when none is written, -1 when none accepts. */
static int accepting_place(channel *c, const bus_frame *f)
{
    int any = 0;
    unsigned code = f->ext ? f->id << 3 : f->id << 21;
    for (int p = 0; p < PLACES; p++) {
        if (!c->descr_written[p])
            continue;
        any = 1;
        if (((code ^ (unsigned)c->descr[p]) & ~(unsigned)c->mask[p]) == 0)
            return p;
    }
    return any ? -1 : 0;
}

static void heard(bus_node *node, const bus_frame *f)
{
    channel *c = node->owner;
    can_message m;
    can_callback call = NULL;
    memset(&m, 0, sizeof m);
    m.frametype = f->ext;
    m.id = f->id;
    m.rtr = f->rtr;
    m.length = (unsigned short)f->len;
    m.ErrorStatus = f->error;
    m.time_stamp = bus_ms();
    memcpy(m.data, f->data, 8);
    pthread_mutex_lock(&c->lock);
    int place = f->error ? 0 : accepting_place(c, f);
    if (place < 0) {
        pthread_mutex_unlock(&c->lock);
        return;
    }
    m.place = (unsigned short)place;
    if (c->receiving)
        call = f->error ? c->error_callback : c->callback;
    if (!call) {
        if (c->count == BUFFER)
            c->overrun = 1;
        else {
            c->buffer[(c->head + c->count++) % BUFFER] = m;
            pthread_cond_broadcast(&c->arrived);
        }
    }
    pthread_mutex_unlock(&c->lock);
    if (call)
        call(&m);
}

static int transmit(channel *c, const can_message *m)
{
    bus_frame f;
    if (c->monitor)
        return CAN_ERR_MONITOR;
    if (m->length > 8)
        return CAN_ERR_ARGUMENT;
    f.id = m->id;
    f.ext = m->frametype != 0;
    f.rtr = m->rtr != 0;
    f.len = m->length;
    f.error = m->ErrorStatus;
    memcpy(f.data, m->data, 8);
    return bus_send(&c->node, &f) ? CAN_ERR_NONE : CAN_ERR_BUS;
}

static int read_message(channel *c, can_message *m)
{
    struct timespec until;
    clock_gettime(CLOCK_REALTIME, &until);
    until.tv_sec += c->rx_timeout / 1000;
    until.tv_nsec += (c->rx_timeout % 1000) * 1000000;
    if (until.tv_nsec >= 1000000000) {
        until.tv_sec++;
        until.tv_nsec -= 1000000000;
    }
    while (c->count == 0)
        if (pthread_cond_timedwait(&c->arrived, &c->lock, &until) == ETIMEDOUT)
            return CAN_ERR_TIMEOUT;
    *m = c->buffer[c->head];
    c->head = (c->head + 1) % BUFFER;
    c->count--;
    return CAN_ERR_NONE;
}

static int status(channel *c)
{
    return (c->receiving ? 1 : 0) | (c->count ? 2 : 0) | (c->overrun ? 4 : 0) | (c->monitor ? 8 : 0);
}

/* Runs one message call under the channel's lock: the Ex result, 0 or the error code. */
static int with_message(channel *c, can_message *m, int (*op)(channel *, can_message *))
{
    if (!c)
        return CAN_ERR_DEVNO;
    pthread_mutex_lock(&c->lock);
    int error = op(c, m);
    if (error)
        fail(c, error);
    else
        done(c);
    return error;
}

static int op_read(channel *c, can_message *m) { return read_message(c, m); }
static int op_transmit(channel *c, can_message *m) { return transmit(c, m); }

static int op_init_place(channel *c, can_message *m)
{
    if (m->place >= PLACES)
        return CAN_ERR_PLACE;
    c->place[m->place] = *m;
    c->place_held[m->place] = 1;
    return CAN_ERR_NONE;
}

/* The flattened Ex calls: the message spread over ref arguments, in and out. */
static int flattened(channel *c, int (*op)(channel *, can_message *), int *frametype, int *id,
                     int *rtr, int *length, int *time_stamp, int *error, unsigned char *b1,
                     unsigned char *b2, unsigned char *b3, unsigned char *b4, unsigned char *b5,
                     unsigned char *b6, unsigned char *b7, unsigned char *b8)
{
    unsigned char *b[8] = {b1, b2, b3, b4, b5, b6, b7, b8};
    can_message m;
    memset(&m, 0, sizeof m);
    m.frametype = *frametype;
    m.id = (unsigned)*id;
    m.rtr = *rtr;
    m.length = (unsigned short)*length;
    m.time_stamp = (unsigned)*time_stamp;
    m.ErrorStatus = (unsigned)*error;
    for (int i = 0; i < 8; i++)
        m.data[i] = *b[i];
    int result = with_message(c, &m, op);
    *frametype = m.frametype;
    *id = (int)m.id;
    *rtr = m.rtr;
    *length = m.length;
    *time_stamp = (int)m.time_stamp;
    *error = (int)m.ErrorStatus;
    for (int i = 0; i < 8; i++)
        *b[i] = m.data[i];
    return result;
}

#define LOCKED(c) if (!(c)) return 0; pthread_mutex_lock(&(c)->lock)

int API(Reset)(DEVNO int *data)
{
    channel *c = CH;
    LOCKED(c);
    reset_controller(c);
    *data = status(c);
    return done(c);
}

int API(SetBaudrate)(DEVNO int *baud)
{
    static const int rates[] = {10, 20, 50, 100, 125, 250, 500, 800, 1000};
    channel *c = CH;
    LOCKED(c);
    for (unsigned i = 0; i < sizeof rates / sizeof rates[0]; i++)
        if (rates[i] == *baud) {
            c->node.rate = *baud * 1000;
            return done(c);
        }
    *baud = c->node.rate / 1000;
    return fail(c, CAN_ERR_BAUDRATE);
}

int API(GetBaudrate)(DEVNO int *baud)
{
    channel *c = CH;
    LOCKED(c);
    *baud = c->node.rate / 1000;
    return done(c);
}

int API(WriteDescriptor)(DEVNO int place, int descr, int mask)
{
    channel *c = CH;
    LOCKED(c);
    if (place < 0 || place >= PLACES)
        return fail(c, CAN_ERR_PLACE);
    c->descr[place] = descr;
    c->mask[place] = mask;
    c->descr_written[place] = 1;
    return done(c);
}

int API(ReadDescriptor)(DEVNO int place, int *descr)
{
    channel *c = CH;
    LOCKED(c);
    if (place < 0 || place >= PLACES)
        return fail(c, CAN_ERR_PLACE);
    *descr = c->descr_written[place] ? c->descr[place] : 0;
    return done(c);
}

int API(SetRxTxTimeouts)(DEVNO unsigned long long rxtimeout, unsigned long long txtimeout)
{
    channel *c = CH;
    LOCKED(c);
    c->rx_timeout = rxtimeout;
    c->tx_timeout = txtimeout;
    return done(c);
}

int API(RegisterCallback)(DEVNO can_callback fn)
{
    channel *c = CH;
    LOCKED(c);
    c->callback = fn;
    return done(c);
}

int API(RegisterErrorCallback)(DEVNO can_callback fn)
{
    channel *c = CH;
    LOCKED(c);
    c->error_callback = fn;
    return done(c);
}

int API(StartReceiveQueue)(DEVNO_ONLY)
{
    channel *c = CH;
    LOCKED(c);
    c->receiving = 1;
    return done(c);
}

/* Does not wait for a callback in progress: the caller may be the thread that callback waits on.
   The listener that called back is retired and a fresh one listens on: the runtime a callback
   enters waits at its exit for every thread that entered it and is still alive. */
int API(StopReceiveQueue)(DEVNO_ONLY)
{
    channel *c = CH;
    LOCKED(c);
    c->receiving = 0;
    bus_stop(&c->node);
    bus_listen(&c->node, NODE_PREFIX);
    return done(c);
}

int API(ReadMessage)(DEVNO can_message *msg)
{
    return with_message(CH, msg, op_read) == CAN_ERR_NONE;
}

int API(TransmittMessage)(DEVNO can_message *msg)
{
    return with_message(CH, msg, op_transmit) == CAN_ERR_NONE;
}

int API(GetStatus)(DEVNO int *st)
{
    channel *c = CH;
    LOCKED(c);
    *st = status(c);
    return done(c);
}

int API(GetLastError)(DEVNO_ONLY)
{
    channel *c = CH;
    return c ? c->last_error : CAN_ERR_DEVNO;
}

int EVB2(ReadMessageEx)(DEVNO int *frametype, int *id, int *rtr, int *length, int *time_stamp,
                        int *error, unsigned char *b1, unsigned char *b2, unsigned char *b3,
                        unsigned char *b4, unsigned char *b5, unsigned char *b6,
                        unsigned char *b7, unsigned char *b8)
{
    return flattened(CH, op_read, frametype, id, rtr, length, time_stamp, error, b1, b2, b3, b4,
                     b5, b6, b7, b8);
}

int EVB2(TransmittMessageEx)(DEVNO int *frametype, int *id, int *rtr, int *length,
                             int *time_stamp, int *error, unsigned char *b1, unsigned char *b2,
                             unsigned char *b3, unsigned char *b4, unsigned char *b5,
                             unsigned char *b6, unsigned char *b7, unsigned char *b8)
{
    return flattened(CH, op_transmit, frametype, id, rtr, length, time_stamp, error, b1, b2, b3,
                     b4, b5, b6, b7, b8);
}

int EVB2(InitMessagePlaceEx)(DEVNO int *frametype, int *id, int *rtr, int *length,
                             int *time_stamp, int *error, unsigned char *b1, unsigned char *b2,
                             unsigned char *b3, unsigned char *b4, unsigned char *b5,
                             unsigned char *b6, unsigned char *b7, unsigned char *b8)
{
    return flattened(CH, op_init_place, frametype, id, rtr, length, time_stamp, error, b1, b2, b3,
                     b4, b5, b6, b7, b8);
}

int API(ReadRegister)(DEVNO int adr, int *val)
{
    channel *c = CH;
    LOCKED(c);
    if (adr < 0 || adr >= REGISTERS)
        return fail(c, CAN_ERR_REGISTER);
    *val = c->registers[adr];
    return done(c);
}

int API(WriteRegister)(DEVNO int adr, int val)
{
    channel *c = CH;
    LOCKED(c);
    if (adr < 0 || adr >= REGISTERS)
        return fail(c, CAN_ERR_REGISTER);
    c->registers[adr] = val;
    return done(c);
}

int API(InitMessagePlace)(DEVNO can_message *msg)
{
    return with_message(CH, msg, op_init_place) == CAN_ERR_NONE;
}

int API(TriggerRWEvent)(DEVNO_ONLY)
{
    channel *c = CH;
    int error = CAN_ERR_PLACE;
    LOCKED(c);
    for (int p = 0; p < PLACES; p++)
        if (c->place_held[p] && (error = transmit(c, &c->place[p])) != CAN_ERR_NONE)
            break;
    return error ? fail(c, error) : done(c);
}

int API(EmptyBuffers)(DEVNO int rx, int tx)
{
    channel *c = CH;
    LOCKED(c);
    if (rx == 0)
        c->head = c->count = c->overrun = 0;
    (void)tx;
    return done(c);
}

int API(SetCallbackPriority)(DEVNO int prio256)
{
    channel *c = CH;
    LOCKED(c);
    if (prio256 < 0 || prio256 > 255)
        return fail(c, CAN_ERR_ARGUMENT);
    c->priority = prio256;
    return done(c);
}

#ifdef DUAL_CAN
int DCanSetMonitorMode(int devno, int mode)
{
    channel *c = CH;
    LOCKED(c);
    if (mode != 0 && mode != 1)
        return fail(c, CAN_ERR_ARGUMENT);
    c->monitor = mode;
    return done(c);
}
#endif
