/*
 * Stand-in for the modem-control lines of a serial port, for the POS's stand-in devices
 * (serial-devices.py), which sit on pseudo-terminals.
 *
 * Mono's SerialPort.Open sets DTR and RTS through ioctl(TIOCMGET/TIOCMSET); a pseudo-terminal
 * has no modem lines and answers ENOTTY, so Mono refuses to open it ("Inappropriate ioctl for
 * device"). Preloaded into the POS (LD_PRELOAD), this makes those calls succeed on such a
 * device with all lines low; every other ioctl goes through unchanged.
 *
 *   gcc -shared -fPIC -o ptyserial.so ptyserial.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int r = real_ioctl(fd, request, arg);
    if (r == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return r;
}
