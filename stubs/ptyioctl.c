/*
 * Stand-in helper for the device's virtual serial port (stubs/), loaded with LD_PRELOAD.
 * A pseudo-terminal has no modem lines, so it refuses the TIOCM* ioctls that Mono's SerialPort
 * makes to set RTS and DTR. Where the real call fails, this answers them from one int of
 * line bits kept here, so the port opens.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines = TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    rc = real_ioctl(fd, request, arg);
    if (rc != -1)
        return rc;

    if (request == TIOCMGET)
        *(int *)arg = lines;
    else if (request == TIOCMSET)
        lines = *(int *)arg;
    else if (request == TIOCMBIS)
        lines |= *(int *)arg;
    else if (request == TIOCMBIC)
        lines &= ~*(int *)arg;
    else
        return rc;
    return 0;
}
