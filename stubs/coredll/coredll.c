/* Stand-in for the Windows CE kernel's coredll.dll: only KernelIoControl with
   IOCTL_HAL_GET_DEVICEID, which fills a DEVICE_ID (size, preset id offset and length, platform
   id offset and length, then the ids) from this machine's /etc/machine-id. */
#include <errno.h>
#include <stdio.h>
#include <string.h>

#define IOCTL_HAL_GET_DEVICEID ((0x101 << 16) | (21 << 2))
#define ERROR_NOT_SUPPORTED 50
#define ERROR_INSUFFICIENT_BUFFER 122

static void put(unsigned char *p, int v) { memcpy(p, &v, 4); }

int KernelIoControl(int code, void *in, int inSize, unsigned char *out, int outSize, int *returned)
{
    unsigned char id[16] = {0};
    char hex[33] = {0};
    int i, size = 20 + sizeof id;
    FILE *f;
    if (code != IOCTL_HAL_GET_DEVICEID) { errno = ERROR_NOT_SUPPORTED; return 0; }
    if (outSize < size) {
        if (out && outSize >= 4) put(out, size);
        errno = ERROR_INSUFFICIENT_BUFFER;
        return 0;
    }
    if ((f = fopen("/etc/machine-id", "r")) != NULL) {
        if (fread(hex, 1, 32, f) == 32)
            for (i = 0; i < 16; i++) sscanf(hex + 2 * i, "%2hhx", &id[i]);
        fclose(f);
    }
    put(out, size);
    put(out + 4, 20); put(out + 8, 8);
    put(out + 12, 28); put(out + 16, 8);
    memcpy(out + 20, id, sizeof id);
    *returned = size;
    return 1;
}
