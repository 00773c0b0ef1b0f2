/* Stand-in for a serial device's modem lines, preloaded (LD_PRELOAD) by stubs/serial-device.sh.
 * Mono's SerialPort sets DTR/RTS on open and gives up when the kernel answers ENOTTY, which it does
 * for the modem-line requests on a pseudo-terminal. For TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC
 * only, and only where the real ioctl answers ENOTTY, this library keeps the line state itself;
 * every other call passes through untouched. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int line_state;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && arg) {
        int *bits = arg;
        switch (request) {
        case TIOCMGET: *bits = line_state; return 0;
        case TIOCMSET: line_state = *bits; return 0;
        case TIOCMBIS: line_state |= *bits; return 0;
        case TIOCMBIC: line_state &= ~*bits; return 0;
        }
    }
    return result;
}
