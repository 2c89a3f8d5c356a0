/*
 * Stand-in for the card reader's library dcrf32.dll, which DeviceDriver.ReadCardLR calls
 * (mapped by the dllmap in DeviceDriver.dll.config to libdcrf32.so beside it, in out/).
 * The card "on the reader" is the serial number written in the file cardreader.txt beside
 * this library (decimal, e.g. "3735928559"); no file, or no number in it, means no card.
 *   dc_init(port, baud)       opens the reader: returns a handle above 0
 *   dc_card(handle, mode, &snr) reads the card's serial number into snr: 0, or 1 with no card
 *   dc_beep(handle, msec)     0
 *   dc_exit(handle)           closes the reader: 0, or -1 for a handle it never gave
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <libgen.h>
#include <limits.h>
#include <stdio.h>
#include <string.h>

#define READER_HANDLE 1

static int opened;

static void card_file(char *path, size_t size)
{
    Dl_info info;
    char dir[PATH_MAX] = ".";
    if (dladdr((void *)card_file, &info) && info.dli_fname) {
        strncpy(dir, info.dli_fname, sizeof dir - 1);
        strcpy(dir, dirname(dir));
    }
    snprintf(path, size, "%s/cardreader.txt", dir);
}

int dc_init(short port, int baud)
{
    (void)port;
    (void)baud;
    opened = 1;
    return READER_HANDLE;
}

short dc_card(int icdev, unsigned char mode, unsigned long long *snr)
{
    char path[PATH_MAX + 32];
    unsigned long long number;
    FILE *f;
    int found;
    (void)mode;
    if (!opened || icdev != READER_HANDLE) return -1;
    card_file(path, sizeof path);
    f = fopen(path, "r");
    if (!f) return 1;
    found = fscanf(f, "%llu", &number) == 1;
    fclose(f);
    if (!found) return 1;
    *snr = number;
    return 0;
}

short dc_beep(int icdev, unsigned int msec)
{
    (void)msec;
    return opened && icdev == READER_HANDLE ? 0 : -1;
}

short dc_exit(int icdev)
{
    if (!opened || icdev != READER_HANDLE) return -1;
    opened = 0;
    return 0;
}
