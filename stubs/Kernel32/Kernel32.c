/* Stand-in for the four file calls of kernel32.dll that 006_UnmngdMem/src/LockableMemory/FileMappedArray.cs
 * makes (CreateFile, ReadFile, WriteFile, CloseHandle), which Mono lacks. They work over the system's
 * open/read/write/close; a handle is the file descriptor. A path may use '\' as well as '/', as on
 * Windows. CreateFile takes GENERIC_READ/GENERIC_WRITE and CREATE_ALWAYS/OPEN_EXISTING, the ones the
 * caller passes. Built to libkernel32.so by 006_UnmngdMem/UnmngdMem.csproj, which Mono finds for
 * "kernel32.dll" through the map in UnmngdMem.dll.config beside it. */
#include <fcntl.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define GENERIC_READ 0x80000000u
#define GENERIC_WRITE 0x40000000u
#define CREATE_ALWAYS 2
#define OPEN_EXISTING 3
#define INVALID_HANDLE_VALUE ((void *)(intptr_t)-1)

void *CreateFile(const char *fileName, uint32_t desiredAccess, uint32_t shareMode, void *securityAttributes,
                 uint32_t creationDisposition, uint32_t flagsAndAttributes, void *templateFile)
{
    int flags = (desiredAccess & GENERIC_READ) ? ((desiredAccess & GENERIC_WRITE) ? O_RDWR : O_RDONLY) : O_WRONLY;
    if (creationDisposition == CREATE_ALWAYS)
        flags |= O_CREAT | O_TRUNC;
    else if (creationDisposition != OPEN_EXISTING)
        return INVALID_HANDLE_VALUE;

    char *path = strdup(fileName);
    if (path == NULL)
        return INVALID_HANDLE_VALUE;
    for (char *c = path; *c; c++)
        if (*c == '\\')
            *c = '/';
    int fd = open(path, flags, 0666);
    free(path);
    return fd < 0 ? INVALID_HANDLE_VALUE : (void *)(intptr_t)fd;
}

int ReadFile(void *file, void *buffer, uint32_t count, uint32_t *done, void *overlapped)
{
    *done = 0;
    while (*done < count) {
        ssize_t n = read((int)(intptr_t)file, (char *)buffer + *done, count - *done);
        if (n < 0)
            return 0;
        if (n == 0)
            break;
        *done += (uint32_t)n;
    }
    return 1;
}

int WriteFile(void *file, const void *buffer, uint32_t count, uint32_t *done, void *overlapped)
{
    *done = 0;
    while (*done < count) {
        ssize_t n = write((int)(intptr_t)file, (const char *)buffer + *done, count - *done);
        if (n < 0)
            return 0;
        *done += (uint32_t)n;
    }
    return 1;
}

int CloseHandle(void *object)
{
    return close((int)(intptr_t)object) == 0;
}
