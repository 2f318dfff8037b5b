/* Stand-in for the modem lines a pseudo-terminal lacks: LD_PRELOAD wrapper of ioctl that reports CTS, DSR and CD held and accepts line changes. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

/*
 * Calls the real ioctl. Only when a terminal refuses the modem line requests (ENOTTY or
 * EINVAL, as a pseudo-terminal does) is the answer made up: TIOCMGET reads CTS, DSR and CD
 * held, and TIOCMSET, TIOCMBIS and TIOCMBIC succeed without effect.
 */
int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real_ioctl;
    va_list ap;
    void *arg;
    int ret, err;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (real_ioctl == NULL)
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");

    ret = real_ioctl(fd, request, arg);
    if (ret != -1)
        return ret;

    err = errno;
    if (err != ENOTTY && err != EINVAL)
        return ret;

    switch (request) {
    case TIOCMGET:
        if (arg == NULL || !isatty(fd))
            break;
        *(int *)arg = TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    case TIOCMSET:
    case TIOCMBIS:
    case TIOCMBIC:
        if (!isatty(fd))
            break;
        return 0;
    }
    errno = err;
    return ret;
}
