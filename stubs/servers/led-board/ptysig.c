/* Stand-in piece of the LED board (TabVelmeTra.TabelloneChina, System.IO.Ports under Mono): preloaded into the
 * program (LD_PRELOAD) so that Mono's SerialPort can open the board's pseudo-terminal. Mono 6.8 sets DTR/RTS on
 * open with TIOCMGET/TIOCMSET, which a pty refuses (ENOTTY); for those modem-line calls only, a pty answers as a
 * serial line with no modem lines would. Everything else goes to the real ioctl. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    int r = real(fd, req, arg);
    if (r == -1 && errno == ENOTTY && (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC))
    {
        if (req == TIOCMGET) *(int *)arg = 0;
        return 0;
    }
    return r;
}
