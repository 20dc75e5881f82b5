/* Stand-in for the Windows API that the notification window calls, for Mono on Linux:
 * kernel32 GetPrivateProfileString (reads the INI file for real) and user32 FlashWindowEx (a plain
 * stand-in that reports the call on stderr). App.config maps both DLL names to this library. */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s))
        s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1]))
        *--end = '\0';
    return s;
}

/* Copies the value of key in [section] of the file into buffer, or the default when the file, the
 * section or the key is missing, cut to size - 1 characters; returns the count copied. A Windows
 * path (C:\dir\file) is read below the current folder, where MONO_IOMAP puts it too. */
int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buffer, int size, const char *file)
{
    char path[4096], line[4096], *p, *eq;
    const char *value = def ? def : "";
    int in_section = 0, found = 0, n;
    FILE *f;

    if (size <= 0)
        return 0;
    snprintf(path, sizeof path, "%s", file);
    for (p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    f = fopen(path, "r");
    while (f && !found && fgets(line, sizeof line, f)) {
        p = trim(line);
        if (*p == '[' && (eq = strchr(p, ']')) != NULL) {
            *eq = '\0';
            in_section = strcasecmp(trim(p + 1), section) == 0;
        } else if (in_section && *p != ';' && (eq = strchr(p, '=')) != NULL) {
            *eq = '\0';
            if (strcasecmp(trim(p), key) == 0) {
                value = trim(eq + 1);
                found = 1;
            }
        }
    }
    n = (int)strlen(value);
    if (n > size - 1)
        n = size - 1;
    memmove(buffer, value, n);
    buffer[n] = '\0';
    if (f)
        fclose(f);
    return n;
}

typedef struct {
    uint32_t cbSize;
    void *hwnd;
    uint32_t dwFlags;
    uint32_t uCount;
    uint32_t dwTimeout;
} FLASHWINFO;

int FlashWindowEx(const FLASHWINFO *info)
{
    fprintf(stderr, "FlashWindowEx: window %p flags %u count %u\n", info->hwnd,
            (unsigned)info->dwFlags, (unsigned)info->uCount);
    fflush(stderr);
    return 1;
}
