/*
 * Stand-in for the modem-control lines of a real serial port, for CommProcessor's port COM2
 * when it is a pseudo-terminal (made by the handheld stand-in, handheld.c). Mono's SerialPort
 * sets DTR and RTS when it opens a port (ioctl TIOCMGET/TIOCMSET), which a pseudo-terminal
 * refuses ("Inappropriate ioctl for device"). Loaded with LD_PRELOAD=out/libserialsignals.so,
 * this lets those calls through on a pseudo-terminal: the lines read as off and are set without
 * error. Every other ioctl, and these on a real port, go to the C library as they are.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result;
    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && isatty(fd)) {
        if (request == TIOCMGET) {
            *(int *)arg = 0;
            return 0;
        }
        if (request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC) return 0;
    }
    return result;
}
