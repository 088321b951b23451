/*
 * ptyshim: LD_PRELOAD shim for running the program against the DTU stand-in (not part of the device).
 * Mono's SerialPort.Open() sets the modem control lines (DTR/RTS), which a pty refuses with ENOTTY.
 * On a pty, TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC succeed here and keep the lines in a variable.
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <errno.h>
#include <sys/ioctl.h>

static int lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r < 0 && errno == ENOTTY && arg &&
        (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
        int *v = arg;
        if (req == TIOCMGET) *v = lines;
        else if (req == TIOCMSET) lines = *v;
        else if (req == TIOCMBIS) lines |= *v;
        else lines &= ~*v;
        return 0;
    }
    return r;
}
