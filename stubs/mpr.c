/* Stand-in for Windows' mpr.dll: WNetCancelConnection2 drops a connection that the `net`
   stand-in (stubs/windows/net) remembers, one name a line, in $HOME/.net_use. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define NO_ERROR 0
#define ERROR_NOT_CONNECTED 2250

int WNetCancelConnection2(const char *name, int flags, int force)
{
    char path[4096], line[4096], kept[65536] = "";
    int found = 0;
    FILE *file;
    (void)flags;
    (void)force;
    snprintf(path, sizeof path, "%s/.net_use", getenv("HOME") ? getenv("HOME") : ".");
    if (!(file = fopen(path, "r")))
        return ERROR_NOT_CONNECTED;
    while (fgets(line, sizeof line, file)) {
        line[strcspn(line, "\n")] = 0;
        if (strcmp(line, name) == 0)
            found = 1;
        else if (*line && strlen(kept) + strlen(line) + 2 < sizeof kept)
            strcat(strcat(kept, line), "\n");
    }
    fclose(file);
    if (!found)
        return ERROR_NOT_CONNECTED;
    if (!(file = fopen(path, "w")))
        return ERROR_NOT_CONNECTED;
    fputs(kept, file);
    fclose(file);
    return NO_ERROR;
}
