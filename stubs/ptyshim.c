/*
 * ptyshim.c - stand-in for a real serial port's modem-line and serial-driver ioctls.
 *
 * An LD_PRELOAD shim for running the BMS tool under Mono against a pseudo-terminal (socat pty
 * pair). Mono's SerialPort.Open reads and sets DTR/RTS with TIOCMGET/TIOCMSET and, for baud
 * rates termios has no constant for (14400, 56000, 128000), uses TIOCGSERIAL/TIOCSSERIAL with a
 * custom divisor; a pty refuses all of these with ENOTTY/EINVAL, so Open throws. This wraps
 * ioctl: every request goes to the real ioctl first; only when one of the requests below fails
 * on a terminal is it answered here from a small per-descriptor state instead. A custom rate is
 * put on the pty with TCSETS2/BOTHER so the device stand-in can still read it.
 *
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
 * Use:   LD_PRELOAD=/path/to/ptyshim.so mono BMS.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <unistd.h>
#include <sys/ioctl.h>
#include <asm/termbits.h>
#include <linux/serial.h>

#define MAXFD 4096
#define BAUD_BASE 8064000 /* divides 14400, 56000 and 128000 exactly */
#define INPUT_LINES (TIOCM_CTS | TIOCM_DSR | TIOCM_CD)

static struct { int used, lines, flags, divisor; } st[MAXFD];

static int (*real_ioctl)(int, unsigned long, ...);

static int *lines_of(int fd)
{
    if (!st[fd].used) { st[fd].used = 1; st[fd].lines = TIOCM_DTR | TIOCM_RTS | INPUT_LINES; }
    return &st[fd].lines;
}

static void set_custom_speed(int fd)
{
    struct termios2 t;
    if ((st[fd].flags & ASYNC_SPD_MASK) != ASYNC_SPD_CUST || st[fd].divisor <= 0) return;
    if (real_ioctl(fd, TCGETS2, &t) < 0) return;
    t.c_cflag = (t.c_cflag & ~CBAUD) | BOTHER;
    t.c_ispeed = t.c_ospeed = BAUD_BASE / st[fd].divisor;
    real_ioctl(fd, TCSETS2, &t);
}

int ioctl(int fd, unsigned long req, ...)
{
    va_list ap;
    void *arg;
    int r, saved;

    va_start(ap, req);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    r = real_ioctl(fd, req, arg);
    if (r >= 0 || (errno != ENOTTY && errno != EINVAL) || fd < 0 || fd >= MAXFD) return r;
    saved = errno;
    if (!isatty(fd)) { errno = saved; return r; }

    switch (req) {
    case TIOCMGET:
        if (!arg) break;
        *(int *)arg = *lines_of(fd);
        return 0;
    case TIOCMSET:
        if (!arg) break;
        *lines_of(fd) = (*(int *)arg & ~INPUT_LINES) | INPUT_LINES;
        return 0;
    case TIOCMBIS:
        if (!arg) break;
        *lines_of(fd) |= *(int *)arg;
        return 0;
    case TIOCMBIC:
        if (!arg) break;
        *lines_of(fd) = (*lines_of(fd) & ~*(int *)arg) | INPUT_LINES;
        return 0;
    case TIOCSBRK: case TIOCCBRK: case TCSBRK: case TCSBRKP:
        return 0;
    case TIOCGICOUNT:
        if (!arg) break;
        memset(arg, 0, sizeof(struct serial_icounter_struct));
        return 0;
    case TIOCGSERIAL: {
        struct serial_struct *s = arg;
        if (!s) break;
        memset(s, 0, sizeof *s);
        s->type = PORT_16550A;
        s->line = fd;
        s->baud_base = BAUD_BASE;
        s->flags = st[fd].flags;
        s->custom_divisor = st[fd].divisor;
        s->xmit_fifo_size = 16;
        return 0;
    }
    case TIOCSSERIAL: {
        struct serial_struct *s = arg;
        if (!s) break;
        st[fd].flags = s->flags;
        st[fd].divisor = s->custom_divisor;
        set_custom_speed(fd);
        return 0;
    }
    }
    errno = saved;
    return r;
}
