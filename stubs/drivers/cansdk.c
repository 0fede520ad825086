/*
 * Stand-in for the device driver cansdk.dll that src/CANSDK_managed/CANSDK.cs imports. It plays
 * the devices CAN1: and CAN2: on the virtual bus of bus.h; no hardware is driven.
 *
 * - Clock rate in bit/s: 10000, 20000, 50000, 100000, 125000, 250000, 500000, 800000 or 1000000;
 *   125000 when the handle is opened.
 * - Message boxes 0-15, each reset (neither sending nor receiving) until set to CAN_TX or CAN_RX.
 *   A frame is taken by the lowest receive box of its format whose (id ^ box id) & box mask is 0
 *   (mask 0 takes all); a frame taken by box 1 signals the device's event (CanMessageReceived,
 *   CanMessageReceived2) through coredll.dll. A frame with a non-zero error field is taken by no
 *   box: it is counted as an error and becomes the last controller status.
 * - CANTransfer: a write packet goes on the bus from a box in CAN_TX mode; a read packet takes one
 *   frame of its box, or gets CAN_ERR_TRANSFER_TIMEOUT when none waits (box 1 is signalled again
 *   while more wait). Each packet's result goes to its lpiResult. With TLPRIO enabled the packets
 *   of a block are handled in descending PRIO order, else in their order. iTimeout is not used: on
 *   64-bit it overlaps the high half of lpiResult.
 * - CAN_STATUS: ReceivedPackets taken by boxes, DeliveredPakets handed out by reads,
 *   GlobalMessageCount sent, MessagesDropped for a full box, LastControllerStatus the last packet
 *   result or error frame, ErrorCounter the failed packets and error frames.
 * - Closing a handle ends its event, so a thread waiting on it returns at once.
 */
#include "bus.h"
#include <pthread.h>
#include <stdint.h>
#include <string.h>

#define CAN_NO_ERROR 0
#define CAN_ERR_INVALID_BUFSIZE -9
#define CAN_ERR_TRANSFER_TIMEOUT -12
#define CAN_ERR_TRANSFER_ERR -14
#define CAN_TX 0
#define CAN_RX 1
#define CAN_RW_WRITE 0
#define BOXES 16
#define BOX_FRAMES 64
#define INVALID_HANDLE_VALUE ((void *)-1)

/* CANSDK.CAN_PACKET as marshalled: 48 bytes. */
typedef struct {
    uint32_t ID;
    uint16_t wLen;
    uint8_t byIndex, byRW;
    int32_t format, frame;
    uint16_t timestamp;
    uint8_t PRIO;
    uint32_t AcceptMask;
    int32_t *lpiResult;
#if UINTPTR_MAX == 0xffffffffu
    uint32_t iTimeout;
#endif
    uint32_t status;
    uint8_t data[8];
    int32_t count;
} can_packet;
_Static_assert(sizeof(can_packet) == 48, "CAN_PACKET is 48 bytes");

typedef struct {
    int32_t iNumPackets;
    can_packet CANPackets[64];
} can_transfer_block;

typedef struct {
    uint32_t ReceivedPackets, DeliveredPakets, GlobalMessageCount, MessagesDropped,
             LastControllerStatus, ErrorCounter;
} can_status;

typedef struct {
    int mode, format;
    uint32_t id, mask;
    bus_frame frames[BOX_FRAMES];
    unsigned stamps[BOX_FRAMES];
    int head, count;
} box;

typedef struct {
    bus_node node;
    pthread_mutex_t lock;
    int open, tlprio;
    box boxes[BOXES];
    can_status status;
    void *event;
} device;

/* coredll.dll */
void *CreateEvent(void *attributes, int manual_reset, int initial_state, const char *name);
int SetEvent(void *event);
int CloseHandle(void *handle);

static const char *const names[] = {"CAN1:", "CAN2:"};
static const char *const events[] = {"CanMessageReceived", "CanMessageReceived2"};
static device devices[2];
static pthread_mutex_t open_lock = PTHREAD_MUTEX_INITIALIZER;

static void reset_boxes(device *d)
{
    memset(d->boxes, 0, sizeof d->boxes);
    for (int i = 0; i < BOXES; i++)
        d->boxes[i].mode = -1;
}

static void heard(bus_node *node, const bus_frame *f)
{
    device *d = node->owner;
    pthread_mutex_lock(&d->lock);
    if (d->open && f->error) {
        d->status.LastControllerStatus = f->error;
        d->status.ErrorCounter++;
    }
    for (int i = 0; d->open && !f->error && i < BOXES; i++) {
        box *b = &d->boxes[i];
        if (b->mode != CAN_RX || b->format != f->ext || ((f->id ^ b->id) & b->mask) != 0)
            continue;
        if (b->count == BOX_FRAMES)
            d->status.MessagesDropped++;
        else {
            b->frames[(b->head + b->count) % BOX_FRAMES] = *f;
            b->stamps[(b->head + b->count++) % BOX_FRAMES] = bus_ms();
            d->status.ReceivedPackets++;
            if (i == 1)
                SetEvent(d->event);
        }
        break;
    }
    pthread_mutex_unlock(&d->lock);
}

/* The open device behind a handle, locked; NULL for any other handle. */
static device *locked(void *handle)
{
    for (int i = 0; i < 2; i++)
        if (handle == &devices[i]) {
            pthread_mutex_lock(&devices[i].lock);
            if (devices[i].open)
                return &devices[i];
            pthread_mutex_unlock(&devices[i].lock);
        }
    return NULL;
}

static int unlock(device *d, int result)
{
    pthread_mutex_unlock(&d->lock);
    return result;
}

void *CANOpenHandle(const uint16_t *name)
{
    void *handle = INVALID_HANDLE_VALUE;
    pthread_mutex_lock(&open_lock);
    for (int i = 0; name && i < 2; i++) {
        int n = 0;
        while (names[i][n] && name[n] == (uint16_t)names[i][n])
            n++;
        device *d = &devices[i];
        if (names[i][n] || name[n] || d->open)
            continue;
        if (!d->node.owner) {
            pthread_mutex_init(&d->lock, NULL);
            d->node.owner = d;
            d->node.heard = heard;
        }
        pthread_mutex_lock(&d->lock);
        reset_boxes(d);
        memset(&d->status, 0, sizeof d->status);
        d->tlprio = 0;
        d->node.rate = 125000;
        d->event = CreateEvent(NULL, 0, 0, events[i]);
        d->open = 1;
        bus_listen(&d->node, "cansdk");
        pthread_mutex_unlock(&d->lock);
        handle = d;
    }
    pthread_mutex_unlock(&open_lock);
    return handle;
}

/* Does not wait for the listener: a frame being taken finds the device closed. */
int CANCloseHandle(void *handle)
{
    device *d = locked(handle);
    if (!d)
        return 0;
    d->open = 0;
    bus_stop(&d->node);
    CloseHandle(d->event);
    return unlock(d, 1);
}

int CANSetClockRate(void *handle, uint32_t rate)
{
    static const uint32_t rates[] = {10000, 20000, 50000, 100000, 125000, 250000, 500000, 800000,
                                     1000000};
    device *d = locked(handle);
    if (!d)
        return 0;
    for (unsigned i = 0; i < sizeof rates / sizeof rates[0]; i++)
        if (rates[i] == rate) {
            d->node.rate = rate;
            return unlock(d, 1);
        }
    return unlock(d, 0);
}

int CANGetClockRate(void *handle, uint32_t *rate)
{
    device *d = locked(handle);
    if (!d)
        return 0;
    *rate = d->node.rate;
    return unlock(d, 1);
}

/* The box at index, for a call that sets it; NULL (and the device unlocked) when out of range. */
static box *box_of(device *d, uint32_t index)
{
    if (index < BOXES)
        return &d->boxes[index];
    pthread_mutex_unlock(&d->lock);
    return NULL;
}

int CANSetMode(void *handle, uint32_t index, int mode)
{
    device *d = locked(handle);
    box *b = d ? box_of(d, index) : NULL;
    if (!b || (mode != CAN_TX && mode != CAN_RX))
        return b ? unlock(d, 0) : 0;
    b->mode = mode;
    return unlock(d, 1);
}

int CANSetID(void *handle, uint32_t index, int format, uint32_t id)
{
    device *d = locked(handle);
    box *b = d ? box_of(d, index) : NULL;
    if (!b)
        return 0;
    b->format = format;
    b->id = id;
    return unlock(d, 1);
}

int CANSetMask(void *handle, uint32_t index, int format, uint32_t mask)
{
    device *d = locked(handle);
    box *b = d ? box_of(d, index) : NULL;
    if (!b)
        return 0;
    b->format = format;
    b->mask = mask;
    return unlock(d, 1);
}

int CANPrepareMB(void *handle, uint32_t index, int mode, int format, uint32_t id, uint32_t mask)
{
    device *d = locked(handle);
    box *b = d ? box_of(d, index) : NULL;
    if (!b || (mode != CAN_TX && mode != CAN_RX))
        return b ? unlock(d, 0) : 0;
    b->mode = mode;
    b->format = format;
    b->id = id;
    b->mask = mask;
    return unlock(d, 1);
}

int CANReset(void *handle)
{
    device *d = locked(handle);
    if (!d)
        return 0;
    reset_boxes(d);
    return unlock(d, 1);
}

int CANEnableTLPRIO(void *handle)
{
    device *d = locked(handle);
    if (!d)
        return 0;
    d->tlprio = 1;
    return unlock(d, 1);
}

int CANDisableTLPRIO(void *handle)
{
    device *d = locked(handle);
    if (!d)
        return 0;
    d->tlprio = 0;
    return unlock(d, 1);
}

int CANGetStatus(void *handle, can_status *status)
{
    device *d = locked(handle);
    if (!d)
        return 0;
    *status = d->status;
    return unlock(d, 1);
}

static int write_packet(device *d, const can_packet *p)
{
    bus_frame f;
    if (d->boxes[p->byIndex].mode != CAN_TX)
        return CAN_ERR_TRANSFER_ERR;
    if (p->wLen > 8)
        return CAN_ERR_INVALID_BUFSIZE;
    f.id = p->ID;
    f.ext = p->format != 0;
    f.rtr = p->frame != 0;
    f.len = p->wLen;
    f.error = 0;
    memcpy(f.data, p->data, 8);
    if (!bus_send(&d->node, &f))
        return CAN_ERR_TRANSFER_ERR;
    d->status.GlobalMessageCount++;
    return CAN_NO_ERROR;
}

static int read_packet(device *d, can_packet *p)
{
    box *b = &d->boxes[p->byIndex];
    if (b->count == 0)
        return CAN_ERR_TRANSFER_TIMEOUT;
    const bus_frame *f = &b->frames[b->head];
    p->ID = f->id;
    p->format = f->ext;
    p->frame = f->rtr;
    p->wLen = (uint16_t)f->len;
    p->timestamp = (uint16_t)b->stamps[b->head];
    memcpy(p->data, f->data, 8);
    b->head = (b->head + 1) % BOX_FRAMES;
    b->count--;
    d->status.DeliveredPakets++;
    if (p->byIndex == 1 && b->count)
        SetEvent(d->event);
    return CAN_NO_ERROR;
}

int CANTransfer(void *handle, can_transfer_block *block)
{
    int order[64], n, ok = 1;
    if (!block || block->iNumPackets < 0 || block->iNumPackets > 64)
        return 0;
    device *d = locked(handle);
    if (!d)
        return 0;
    n = block->iNumPackets;
    for (int i = 0; i < n; i++) {
        int j = i;
        for (; d->tlprio && j > 0 && block->CANPackets[order[j - 1]].PRIO < block->CANPackets[i].PRIO; j--)
            order[j] = order[j - 1];
        order[j] = i;
    }
    for (int i = 0; i < n; i++) {
        can_packet *p = &block->CANPackets[order[i]];
        int result = CAN_ERR_TRANSFER_ERR;
        if (p->byIndex < BOXES)
            result = p->byRW == CAN_RW_WRITE ? write_packet(d, p) : read_packet(d, p);
        d->status.LastControllerStatus = (uint32_t)result;
        if (result != CAN_NO_ERROR) {
            d->status.ErrorCounter++;
            ok = 0;
        }
        if (p->lpiResult)
            *p->lpiResult = result;
        else
            ok = 0;
    }
    return unlock(d, ok);
}
