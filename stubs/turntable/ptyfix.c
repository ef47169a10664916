/*
 * Helper for the turntable stand-in (turntable.py): lets Mono's SerialPort open a
 * pseudo-terminal, which has no modem control lines.
 *
 * SerialPort.Open sets the DTR and RTS lines with TIOCMGET/TIOCMSET and throws when they fail,
 * and on a pseudo-terminal Linux fails them with ENOTTY ("Inappropriate ioctl for device").
 * Preloaded into mono, this makes those calls succeed where the kernel answered ENOTTY (TIOCMGET
 * then reports no line set) and leaves every other call as it is:
 *
 *     gcc -shared -fPIC -o ptyfix.so ptyfix.c -ldl
 *     LD_PRELOAD=/path/to/ptyfix.so mono Spotter.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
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
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        errno = 0;
        result = 0;
    }
    return result;
}
