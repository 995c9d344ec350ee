/* Stand-in for user32.dll where the OS is not Windows, built to libuser32.so beside Live.exe, which
   Mono loads for DllImport("user32.dll"). A "window" is a stand-in window of stubs/window.c: a Unix
   socket named after its title in $LIVE_WINDOWS (or /tmp). FindWindow answers a handle while such
   a window is open, else 0; SendMessage with WM_COPYDATA hands dwData, cbData and the payload to
   it. A window that has gone away is answered 0, and never stops the caller. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/un.h>
#include <unistd.h>

#define WM_COPYDATA 0x004A
#define MAX_WINDOWS 16

typedef struct {
	int dwData;
	int cbData;
	void *lpData;
} COPYDATASTRUCT;

static char titles[MAX_WINDOWS][64];
static int nb_titles;

static int connect_window(const char *title) {
	struct sockaddr_un address;
	const char *folder = getenv("LIVE_WINDOWS");
	int s = socket(AF_UNIX, SOCK_STREAM, 0);
	memset(&address, 0, sizeof address);
	address.sun_family = AF_UNIX;
	snprintf(address.sun_path, sizeof address.sun_path, "%s/live_window_%s", folder ? folder : "/tmp", title);
	if (s >= 0 && connect(s, (struct sockaddr *)&address, sizeof address) < 0) {
		close(s);
		s = -1;
	}
	return s;
}

void *FindWindow(const char *class_name, const char *title) {
	int i, s = connect_window(title);
	if (s < 0)
		return 0;
	close(s);
	for (i = 0; i < nb_titles && strcmp(titles[i], title); i++)
		;
	if (i == MAX_WINDOWS)
		return 0;
	if (i == nb_titles)
		snprintf(titles[nb_titles++], sizeof titles[0], "%s", title);
	return (void *)(intptr_t)(i + 1);
}

intptr_t SendMessage(void *window, int message, int wparam, COPYDATASTRUCT *cds) {
	intptr_t handle = (intptr_t)window;
	int header[2], s;
	if (message != WM_COPYDATA || handle < 1 || handle > nb_titles || (s = connect_window(titles[handle - 1])) < 0)
		return 0;
	header[0] = cds->dwData;
	header[1] = cds->cbData;
	if (send(s, header, sizeof header, MSG_NOSIGNAL) == sizeof header)
		send(s, cds->lpData, cds->cbData, MSG_NOSIGNAL);
	close(s);
	return 1;
}
