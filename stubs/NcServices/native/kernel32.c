// Stands for the Windows kernel32 INI reader GetPrivateProfileString that the HMI infrastructure calls; built for Mono on Linux.
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

int GetPrivateProfileString(const char *app, const char *key, const char *def, char *out, int size, const char *file)
{
    char line[1024], section[256] = "", value[1024];
    const char *found = def ? def : "";
    FILE *f = file ? fopen(file, "r") : NULL;
    if (f)
    {
        while (fgets(line, sizeof line, f))
        {
            char *t = trim(line), *eq;
            if (*t == '[')
            {
                char *end = strchr(t, ']');
                if (end) { *end = 0; strncpy(section, t + 1, sizeof section - 1); }
            }
            else if (app && strcasecmp(section, app) == 0 && (eq = strchr(t, '=')) != NULL)
            {
                *eq = 0;
                if (key && strcasecmp(trim(t), key) == 0)
                {
                    strncpy(value, trim(eq + 1), sizeof value - 1);
                    value[sizeof value - 1] = 0;
                    found = value;
                    break;
                }
            }
        }
        fclose(f);
    }
    if (size <= 0) return 0;
    strncpy(out, found, (size_t)size - 1);
    out[size - 1] = 0;
    return (int)strlen(out);
}
