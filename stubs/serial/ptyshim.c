/*
 * Stand-in for a real serial port's modem lines: loaded with LD_PRELOAD, it lets Mono's SerialPort
 * open a pty (made by socat). Mono sets and reads the modem lines (DTR, RTS, ...), which a pty does
 * not have: the ioctl fails with ENOTTY. This shim answers those modem-line ioctls with success
 * (and no lines set) when the real call fails with ENOTTY; every other call is passed on unchanged.
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...) = 0;
    va_list args;
    void *arg;
    int result;

    if (!real_ioctl) {
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    }
    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);

    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY) {
        switch (request) {
        case TIOCMGET:
            if (arg) { *(int *)arg = 0; }
            /* fall through */
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            errno = 0;
            return 0;
        }
    }
    return result;
}
