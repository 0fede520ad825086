/*
 * The virtual CAN bus that the driver stand-ins (SingleCan.dll, DualCan.dll, cansdk.dll) share.
 * It is a text file, path from $CANBUS (default /tmp/canbus). A node sends a frame by appending
 * one line with one write:
 *     <sender> <bit/s> <id hex> <ext 0|1> <rtr 0|1> <len> <error hex> <b0> ... <b7>
 * and hears the lines appended after it started listening, at its own bit rate, but not its own.
 */
#ifndef BUS_H
#define BUS_H

/* Each library keeps its own bus code: the runtime loads the drivers with global symbols, and an
   exported bus_listen of one would start the listeners of another. */
#pragma GCC visibility push(hidden)

typedef struct {
    unsigned id;
    int ext, rtr, len;
    unsigned error;
    unsigned char data[8];
} bus_frame;

typedef struct bus_node bus_node;
struct bus_node {
    char name[48];                                      /* sender name, unique on the bus */
    volatile unsigned rate;                             /* bit/s heard and sent at */
    void (*heard)(bus_node *node, const bus_frame *f);  /* called on the listener thread */
    void *owner;
    volatile int generation;                            /* a listener ends when it changes */
};

/* Names the node (once) and starts a listener thread that hears what is appended from now on.
   Unloading the library stops its listeners and waits for them to end. */
void bus_listen(bus_node *node, const char *prefix);
/* Ends the listener; does not wait for a frame being handed on. */
void bus_stop(bus_node *node);
/* Appends the frame at the node's bit rate; 0 when the bus cannot be written. */
int bus_send(const bus_node *node, const bus_frame *f);
/* Milliseconds of this machine's monotonic clock, for time stamps. */
unsigned bus_ms(void);

#pragma GCC visibility pop

#endif
