/* Stands in for CCodeAPI.dll, the vendor's native library, which is not available here. */
#include <stdio.h>
#include <string.h>
#include <sys/random.h>
#include <unistd.h>

static int put(const char *text, char *sb, int *len)
{
    int n = (int)strlen(text);
    if (n >= *len)
        return 2;
    memcpy(sb, text, n + 1);
    *len = n;
    return 0;
}

static void machine_id(char *id)
{
    char host[256] = "";
    unsigned long long hash = 14695981039346656037ULL;
    gethostname(host, sizeof host - 1);
    for (char *p = host; *p; p++)
        hash = (hash ^ (unsigned char)*p) * 1099511628211ULL;
    sprintf(id, "%016llx", hash);
}

static int seal(const char *id, const char *random, char *sb, int *len)
{
    char out[64];
    size_t r = random ? strlen(random) : 0;
    if (r == 0)
        return 1;
    for (size_t i = 0; id[i]; i++)
        sprintf(out + 2 * i, "%02x", (unsigned char)(id[i] ^ random[i % r]));
    return put(out, sb, len);
}

int GetInstallId(char *sb, int *len)
{
    char id[17];
    machine_id(id);
    return put(id, sb, len);
}

int GetSealedInstallId(const char *random, char *sb, int *len)
{
    char id[17];
    machine_id(id);
    return seal(id, random, sb, len);
}

int GetSealedNewInstallId(const char *random, char *sb, int *len)
{
    char id[17];
    unsigned long long value = 0;
    getrandom(&value, sizeof value, 0);
    sprintf(id, "%016llx", value);
    return seal(id, random, sb, len);
}
