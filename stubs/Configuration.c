/*
 * Stand-in for Configuration.dll, the configuration store, for running the dialogs off Windows.
 * A value is a backslash path such as PendingUpdates\Alpha\Version. The local store (Local true)
 * is local.cfg in the working directory and the other is global.cfg, one path=value line each.
 * A container is a path segment that has entries below it. Booleans are written as 1 and 0.
 * Only the calls that the dialogs make are here.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define LINE 4096

static const char *store(int local)
{
    return local ? "local.cfg" : "global.cfg";
}

/* Copies the value stored under name into value (LINE bytes); returns 0 when there is none. */
static int lookup(int local, const char *name, char *value)
{
    char line[LINE];
    size_t n = strlen(name);
    int found = 0;
    FILE *f = fopen(store(local), "r");

    while (f && fgets(line, LINE, f))
    {
        line[strcspn(line, "\r\n")] = 0;
        if (strncmp(line, name, n) == 0 && line[n] == '=')
        {
            strcpy(value, line + n + 1);
            found = 1;
        }
    }
    if (f)
        fclose(f);
    return found;
}

/* *len goes in as the buffer's size and comes back as what was written, terminator included. */
static int put_string(const char *s, char *buf, unsigned *len)
{
    size_t n = strlen(s) + 1;

    if (n > *len)
        return 0;
    memcpy(buf, s, n);
    *len = (unsigned)n;
    return 1;
}

static int set_value(int local, const char *name, const char *value)
{
    char line[LINE], tmp[32];
    size_t n = strlen(name);
    int done = 0;
    FILE *in = fopen(store(local), "r"), *out;

    snprintf(tmp, sizeof tmp, "%s.tmp", store(local));
    out = fopen(tmp, "w");
    if (!out)
        return 0;
    while (in && fgets(line, LINE, in))
    {
        line[strcspn(line, "\r\n")] = 0;
        if (strncmp(line, name, n) == 0 && line[n] == '=')
        {
            if (!done)
                fprintf(out, "%s=%s\n", name, value);
            done = 1;
        }
        else
            fprintf(out, "%s\n", line);
    }
    if (!done)
        fprintf(out, "%s=%s\n", name, value);
    if (in)
        fclose(in);
    fclose(out);
    return rename(tmp, store(local)) == 0;
}

int CfgGetString(int local, const char *name, const char *def, char *value, unsigned *len)
{
    char found[LINE];

    return put_string(lookup(local, name, found) ? found : def, value, len);
}

int CfgGetBoolean(int local, const char *name, int def, int *value)
{
    char found[LINE];

    *value = lookup(local, name, found) ? (found[0] == '1' || found[0] == 't' || found[0] == 'T') : def;
    return 1;
}

int CfgSetBoolean(int local, const char *name, int value)
{
    return set_value(local, name, value ? "1" : "0");
}

int CfgSetUInt(int local, const char *name, unsigned value)
{
    char text[16];

    snprintf(text, sizeof text, "%u", value);
    return set_value(local, name, text);
}

/* Gives the index-th container directly below root, in the order the store first names them. */
int CfgEnumContainers(int local, const char *root, unsigned index, char *name, unsigned *len)
{
    char line[LINE], *seen = strdup("\n"), *child, *end;
    size_t n = strlen(root);
    int found = 0;
    FILE *f = fopen(store(local), "r");

    while (f && !found && fgets(line, LINE, f))
    {
        line[strcspn(line, "=\r\n")] = 0;
        if (strncmp(line, root, n) != 0 || line[n] != '\\' || !(end = strchr(line + n + 1, '\\')))
            continue;
        /* child becomes "\nName\n", the form in which seen lists the names met so far. */
        child = line + n;
        child[0] = '\n';
        end[0] = '\n';
        end[1] = 0;
        if (strstr(seen, child))
            continue;
        if (index-- == 0)
        {
            end[0] = 0;
            found = put_string(child + 1, name, len);
            break;
        }
        seen = realloc(seen, strlen(seen) + strlen(child));
        strcat(seen, child + 1);
    }
    if (f)
        fclose(f);
    free(seen);
    return found;
}
