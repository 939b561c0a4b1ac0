/*
 * Stand-in shim, not project code: an LD_PRELOAD library that lets the modem-line ioctls
 * (TIOCMBIS, TIOCMBIC, TIOCMSET, TIOCMGET) succeed on a pseudo-terminal, which has no modem
 * lines, so that Mono's SerialPort can open the pty of the DTSLocal device stand-in as a serial
 * port. On a pty it keeps the lines in memory (set, cleared and read back); every other call
 * goes to the real ioctl unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

static int lines;

static int is_pty(int fd)
{
    struct stat st;
    /* Unix98 pty slaves have majors 136 to 143; the master is /dev/ptmx (5, 2). */
    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
        return 0;
    return (major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143) || st.st_rdev == makedev(5, 2);
}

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
    if (rc == 0 || !is_pty(fd))
        return rc;
    switch (request) {
    case TIOCMBIS: lines |= *(int *)arg; return 0;
    case TIOCMBIC: lines &= ~*(int *)arg; return 0;
    case TIOCMSET: lines = *(int *)arg; return 0;
    case TIOCMGET: *(int *)arg = lines; return 0;
    }
    return rc;
}
