/*
 * Stand-in for the Windows print spooler's raw printing calls (winspool.drv), which
 * ClientUtility.PrintBill uses to send receipt-printer commands such as the cash-drawer kick.
 * Mapped by the dllmap in ClientUtility.dll.config. Each document is appended, byte for byte,
 * to rawprint/<printer name>.bin in the folder this library stands in (the build output out/).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <libgen.h>
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef struct {
    FILE *file;
} printer;

static void output_path(const char *name, char *path, size_t size)
{
    Dl_info info;
    char dir[PATH_MAX] = ".";
    char clean[256];
    size_t i;
    if (dladdr((void *)output_path, &info) && info.dli_fname) {
        strncpy(dir, info.dli_fname, sizeof dir - 1);
        strcpy(dir, dirname(dir));
    }
    snprintf(clean, sizeof clean, "%s", name && *name ? name : "default");
    for (i = 0; clean[i]; i++)
        if (clean[i] == '/' || clean[i] == '\\') clean[i] = '_';
    snprintf(path, size, "%s/rawprint", dir);
    mkdir(path, 0777);
    snprintf(path + strlen(path), size - strlen(path), "/%s.bin", clean);
}

int OpenPrinterA(const char *name, void **handle, void *defaults)
{
    char path[PATH_MAX];
    printer *p;
    (void)defaults;
    output_path(name, path, sizeof path);
    p = calloc(1, sizeof *p);
    p->file = fopen(path, "ab");
    if (!p->file) { free(p); *handle = NULL; return 0; }
    *handle = p;
    return 1;
}

int StartDocPrinterA(void *handle, int level, void *docinfo) { (void)level; (void)docinfo; return handle != NULL; }
int StartPagePrinter(void *handle) { return handle != NULL; }
int EndPagePrinter(void *handle) { return handle != NULL; }
int EndDocPrinter(void *handle) { return handle && fflush(((printer *)handle)->file) == 0; }

int WritePrinter(void *handle, const void *bytes, int count, int *written)
{
    printer *p = handle;
    *written = p ? (int)fwrite(bytes, 1, (size_t)count, p->file) : 0;
    return p && *written == count;
}

int ClosePrinter(void *handle)
{
    printer *p = handle;
    if (!p) return 0;
    fclose(p->file);
    free(p);
    return 1;
}
