/*
 * Stand-in for the handheld terminal and its serial cable, talking to CommProcessor
 * (DeviceDriver.CommModule) the way the terminal does. It makes a pseudo-terminal, links its
 * far end as PORT (CommProcessor opens "COM2" in its working folder), waits until that end is
 * opened, then sends the terminal's frames one by one and prints each answer:
 *   handheld PORT ADDRESS COMMAND...
 *     price BARCODE          price query        7D 20 ADDRESS 01 BARCODE 00 7E
 *     scan CZTYPE BARCODE    a sheet line       7D 20 ADDRESS CZTYPE BARCODE 00 7E
 *     submit CZTYPE          save the sheet     7D 21 ADDRESS CZTYPE 7E
 *     confirm CZTYPE         post the sheet     7D 22 ADDRESS CZTYPE 7E
 * Bytes 7D, 7E and 7F inside a frame go as 7F FD, 7F FE, 7F FF. An answer (7D 30 ADDRESS CZTYPE
 * RESULT TEXT 7E) prints as "answer ADDRESS CZTYPE RESULT TEXT"; none in 10 s as "no answer".
 * Run Mono with LD_PRELOAD=libserialsignals.so so that SerialPort can open the pseudo-terminal.
 */
#define _GNU_SOURCE
#include <fcntl.h>
#include <poll.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

static int master;

static long now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec * 1000L + ts.tv_nsec / 1000000L;
}

/* Waits until the far end is open: the master reports a hang-up while no one holds it. */
static int wait_opened(int timeout_ms)
{
    long end = now_ms() + timeout_ms;
    while (now_ms() < end) {
        struct pollfd p = { master, POLLIN, 0 };
        poll(&p, 1, 0);
        if (!(p.revents & POLLHUP)) return 1;
        usleep(50000);
    }
    return 0;
}

static void send_frame(unsigned char type, int address, int cztype, const char *barcode, int with_code)
{
    unsigned char raw[600], wire[1200];
    size_t n = 0, w = 0, i;
    raw[n++] = 0x7D;
    raw[n++] = type;
    raw[n++] = (unsigned char)address;
    raw[n++] = (unsigned char)cztype;
    if (with_code) {
        for (i = 0; barcode[i] && n < sizeof raw - 3; i++) raw[n++] = (unsigned char)barcode[i];
        raw[n++] = 0;
    }
    raw[n++] = 0x7E;
    wire[w++] = raw[0];
    for (i = 1; i + 1 < n; i++) {
        if (raw[i] >= 0x7D && raw[i] <= 0x7F) {
            wire[w++] = 0x7F;
            wire[w++] = (unsigned char)(0xFD + raw[i] - 0x7D);
        } else wire[w++] = raw[i];
    }
    wire[w++] = raw[n - 1];
    if (write(master, wire, w) != (ssize_t)w) perror("handheld: write");
}

static void print_answer(void)
{
    unsigned char buf[4096], frame[4096];
    size_t len = 0, f = 0, i, start = 0;
    int head = -1, tail = -1;
    long end = now_ms() + 10000;
    while (now_ms() < end && tail < 0) {
        struct pollfd p = { master, POLLIN, 0 };
        if (poll(&p, 1, 100) <= 0 || !(p.revents & POLLIN)) continue;
        ssize_t r = read(master, buf + len, sizeof buf - len);
        if (r <= 0) continue;
        len += (size_t)r;
        for (i = start; i < len; i++) {
            if (buf[i] == 0x7D) head = (int)i;
            else if (buf[i] == 0x7E && head >= 0) { tail = (int)i; break; }
        }
        start = len;
    }
    if (tail < 0) {
        printf("no answer\n");
        fflush(stdout);
        return;
    }
    for (i = (size_t)head; i <= (size_t)tail; i++) {
        if (buf[i] == 0x7F && i < (size_t)tail && buf[i + 1] >= 0xFD) frame[f++] = (unsigned char)(0x7D + buf[++i] - 0xFD);
        else frame[f++] = buf[i];
    }
    if (f < 6 || frame[1] != 0x30) {
        printf("answer of another kind\n");
    } else {
        printf("answer %d %d %d %.*s\n", frame[2], frame[3], frame[4], (int)(f - 6), (const char *)frame + 5);
    }
    fflush(stdout);
}

int main(int argc, char **argv)
{
    struct termios tio;
    int address, i, slave;
    const char *port;
    if (argc < 4) {
        fprintf(stderr, "usage: handheld PORT ADDRESS price BARCODE | scan CZTYPE BARCODE | submit CZTYPE | confirm CZTYPE ...\n");
        return 2;
    }
    port = argv[1];
    address = atoi(argv[2]);
    master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) || unlockpt(master)) { perror("handheld: pseudo-terminal"); return 1; }
    /* The line carries bytes as they are (no echo, no line editing), as a serial cable does. */
    slave = open(ptsname(master), O_RDWR | O_NOCTTY);
    if (slave >= 0 && tcgetattr(slave, &tio) == 0) {
        cfmakeraw(&tio);
        tcsetattr(slave, TCSANOW, &tio);
    }
    if (slave >= 0) close(slave);
    unlink(port);
    if (symlink(ptsname(master), port)) { perror("handheld: link"); return 1; }
    printf("%s ready\n", port);
    fflush(stdout);
    if (!wait_opened(30000)) {
        fprintf(stderr, "handheld: %s was not opened\n", port);
        unlink(port);
        return 1;
    }
    usleep(300000);
    for (i = 3; i < argc; i++) {
        if (!strcmp(argv[i], "price") && i + 1 < argc) {
            send_frame(0x20, address, 1, argv[++i], 1);
        } else if (!strcmp(argv[i], "scan") && i + 2 < argc) {
            int cz = atoi(argv[++i]);
            send_frame(0x20, address, cz, argv[++i], 1);
        } else if (!strcmp(argv[i], "submit") && i + 1 < argc) {
            send_frame(0x21, address, atoi(argv[++i]), NULL, 0);
        } else if (!strcmp(argv[i], "confirm") && i + 1 < argc) {
            send_frame(0x22, address, atoi(argv[++i]), NULL, 0);
        } else {
            fprintf(stderr, "handheld: unknown command %s\n", argv[i]);
            continue;
        }
        print_answer();
    }
    unlink(port);
    close(master);
    return 0;
}
