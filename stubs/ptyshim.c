/* Stand-in for the serial hardware that a pseudo-terminal lacks, preloaded into Mono (LD_PRELOAD)
 * so that its SerialPort can open the radio stand-in's pty. Mono reads and sets the modem lines
 * with the TIOCMGET and TIOCMSET ioctls, which a pty refuses ("Inappropriate ioctl for device");
 * on a pty these are answered with no lines set and success. A pty has no parity either, and the
 * kernel here refuses a parity bit with "Invalid argument", so it is left out of the framing that
 * Mono sets on a pty. Every other call goes to the real function. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

static int is_pty(int fd)
{
	char *name = ttyname(fd);

	return name != NULL && strncmp(name, "/dev/pts/", 9) == 0;
}

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, void *);
	va_list args;
	void *arg;

	va_start(args, request);
	arg = va_arg(args, void *);
	va_end(args);
	if (real_ioctl == NULL)
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	if ((request == TIOCMGET || request == TIOCMSET) && is_pty(fd)) {
		if (request == TIOCMGET)
			*(int *)arg = 0;
		return 0;
	}
	return real_ioctl(fd, request, arg);
}

int tcsetattr(int fd, int actions, const struct termios *settings)
{
	static int (*real_tcsetattr)(int, int, const struct termios *);
	struct termios framing = *settings;

	if (real_tcsetattr == NULL)
		real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
	if (is_pty(fd))
		framing.c_cflag &= ~(PARENB | PARODD | CMSPAR);
	return real_tcsetattr(fd, actions, &framing);
}
