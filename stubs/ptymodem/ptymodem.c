/*
 * Stand-in for the modem-control lines (DTR, RTS) of a real serial port. Mono's SerialPort.Open
 * sets DTR and RTS with ioctls that a pseudo-terminal refuses ("Inappropriate ioctl for device").
 * Loaded with LD_PRELOAD, this library lets TIOCMBIS, TIOCMBIC and TIOCMGET succeed where the
 * line refuses them (TIOCMGET then reports no line set), and passes every other call through
 * unchanged.
 * Build: gcc -shared -fPIC -o ptymodem.so ptymodem.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
    {
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    }
    result = real_ioctl(fd, request, arg);
    if (result == -1 && (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMGET))
    {
        if (request == TIOCMGET)
        {
            *(int *)arg = 0;
        }
        result = 0;
    }
    return result;
}
