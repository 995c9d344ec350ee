/* Stand-in for a window of another program, opened under a given title: control_board (the DMX
   interface program) or timeline (the Timeline program). Usage: window TITLE. It listens on the Unix
   socket that stubs/user32.c finds by that title and prints each WM_COPYDATA message it receives:
   a control_board frame (a 20-byte sender name and 1024 channels) as its non-zero channels, 1-based,
   as received; any other message as dwData and its payload as text. */
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/un.h>
#include <unistd.h>

#define PROGRAM_NAME_LENGTH 20
#define NB_CHANNELS 1024

static struct sockaddr_un address;

static void close_window(int signal_number) {
	unlink(address.sun_path);
	_exit(0);
}

static int read_all(int s, void *buffer, int size) {
	int done = 0, n;
	while (done < size && (n = read(s, (char *)buffer + done, size - done)) > 0)
		done += n;
	return done == size;
}

int main(int argc, char **argv) {
	const char *folder = getenv("LIVE_WINDOWS");
	int header[2], s, client, i;
	unsigned char *payload;
	if (argc != 2) {
		fprintf(stderr, "usage: window TITLE\n");
		return 2;
	}
	address.sun_family = AF_UNIX;
	snprintf(address.sun_path, sizeof address.sun_path, "%s/live_window_%s", folder ? folder : "/tmp", argv[1]);
	unlink(address.sun_path);
	s = socket(AF_UNIX, SOCK_STREAM, 0);
	if (s < 0 || bind(s, (struct sockaddr *)&address, sizeof address) < 0 || listen(s, 16) < 0) {
		perror("window");
		return 1;
	}
	signal(SIGINT, close_window);
	signal(SIGTERM, close_window);
	printf("window %s open\n", argv[1]);
	fflush(stdout);
	while ((client = accept(s, 0, 0)) >= 0) {
		if (read_all(client, header, sizeof header) && header[1] >= 0 && (payload = calloc(header[1] + 1, 1)) != 0) {
			if (read_all(client, payload, header[1])) {
				if (!strcmp(argv[1], "control_board") && header[1] == PROGRAM_NAME_LENGTH + NB_CHANNELS) {
					printf("frame from %s:", (char *)payload);
					for (i = 0; i < NB_CHANNELS; i++)
						if (payload[PROGRAM_NAME_LENGTH + i])
							printf(" %d=%d", i + 1, payload[PROGRAM_NAME_LENGTH + i]);
					printf("\n");
				}
				else
					printf("message %d: %s\n", header[0], (char *)payload);
				fflush(stdout);
			}
			free(payload);
		}
		close(client);
	}
	return 0;
}
