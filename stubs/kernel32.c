/* Stand-in for kernel32.dll: GetPrivateProfileString / WritePrivateProfileString
   (plain ini read and write, Windows matching rules). Built as libkernel32.so. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Reads the whole file; returns NULL if it cannot be read. */
static char *slurp(const char *file, size_t *len)
{
    FILE *f = fopen(file, "rb");
    if (!f) return NULL;
    size_t cap = 4096, n = 0, r;
    char *b = malloc(cap + 1);
    while ((r = fread(b + n, 1, cap - n, f)) > 0) {
        n += r;
        if (n == cap) { cap *= 2; b = realloc(b, cap + 1); }
    }
    fclose(f);
    b[n] = 0;
    *len = n;
    return b;
}

/* Trims spaces/tabs (and a trailing \r) of [*s, *e). */
static void trim(const char **s, const char **e)
{
    while (*s < *e && (**s == ' ' || **s == '\t')) (*s)++;
    while (*e > *s && ((*e)[-1] == ' ' || (*e)[-1] == '\t' || (*e)[-1] == '\r' || (*e)[-1] == '\n')) (*e)--;
}

static int eqi(const char *s, const char *e, const char *name)
{
    size_t n = strlen(name);
    return (size_t)(e - s) == n && strncasecmp(s, name, n) == 0;
}

/* Line kinds: 1 = section header (name in ns..ne), 2 = key line (key in ks..ke, value in vs..ve), 0 = other. */
static int parse(const char *l, const char *end, const char **ns, const char **ne, const char **vs, const char **ve)
{
    const char *s = l, *e = end;
    trim(&s, &e);
    if (s < e && *s == '[') {
        const char *c = memchr(s, ']', e - s);
        *ns = s + 1; *ne = c ? c : e;
        trim(ns, ne);
        return 1;
    }
    const char *eq = memchr(s, '=', e - s);
    if (!eq) return 0;
    *ns = s; *ne = eq; trim(ns, ne);
    *vs = eq + 1; *ve = e; trim(vs, ve);
    return 2;
}

static int copy_out(const char *s, size_t n, char *buf, int size)
{
    if (!buf || size <= 0) return 0;
    if (n > (size_t)size - 1) {
        n = size - 1;
        while (n > 0 && ((unsigned char)s[n] & 0xC0) == 0x80) n--;  /* don't cut a UTF-8 char */
    }
    memcpy(buf, s, n);
    buf[n] = 0;
    return (int)n;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buf, int size, const char *file)
{
    if (!def) def = "";
    size_t len;
    char *data = (section && key && file) ? slurp(file, &len) : NULL;
    if (!data) return copy_out(def, strlen(def), buf, size);
    int in = 0, res = -1;
    for (char *l = data; *l && res < 0; ) {
        char *nl = strchr(l, '\n');
        char *end = nl ? nl : l + strlen(l);
        const char *ns, *ne, *vs, *ve;
        int k = parse(l, end, &ns, &ne, &vs, &ve);
        if (k == 1) in = eqi(ns, ne, section);
        else if (k == 2 && in && eqi(ns, ne, key)) res = copy_out(vs, ve - vs, buf, size);
        l = nl ? nl + 1 : end;
    }
    if (res < 0) res = copy_out(def, strlen(def), buf, size);
    free(data);
    return res;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    if (!section || !key || !value || !file) return 0;
    size_t len = 0;
    char *data = slurp(file, &len);
    if (!data) { data = calloc(1, 1); len = 0; }
    const char *eol = strstr(data, "\r\n") ? "\r\n" : "\n";
    /* Where to cut: replace [cut_s, cut_e) with the new text. */
    char *cut_s = NULL, *cut_e = NULL, *lastkey = NULL;
    const char *key_s = key;
    int key_n = (int)strlen(key);
    int in = 0, found_sec = 0;
    for (char *l = data; *l; ) {
        char *nl = strchr(l, '\n');
        char *end = nl ? nl : l + strlen(l);
        const char *ns, *ne, *vs, *ve;
        int k = parse(l, end, &ns, &ne, &vs, &ve);
        if (k == 1) {
            if (in) break;                       /* end of our section */
            in = eqi(ns, ne, section);
            if (in && !found_sec) { found_sec = 1; lastkey = l; }
            else in = 0;
        } else if (in && k == 2 && eqi(ns, ne, key)) {
            key_s = ns; key_n = (int)(ne - ns);  /* keep the file's spelling of the key */
            cut_s = l;
            cut_e = end;                         /* keep the line's own ending */
            if (end > l && end[-1] == '\r') cut_e = end - 1;
            break;
        }
        if (in) {
            const char *s = l, *e = end;
            trim(&s, &e);
            if (s < e) lastkey = l;              /* last non-blank line of the section */
        }
        l = nl ? nl + 1 : end;
    }
    size_t need = strlen(section) + strlen(key) + strlen(value) + 16;
    char *ins = malloc(need);
    const char *pre = "";
    if (cut_s) {
        snprintf(ins, need, "%.*s=%s", key_n, key_s, value);
    } else {
        if (found_sec) {                         /* after the section's last non-blank line */
            char *nl = strchr(lastkey, '\n');
            if (nl) { cut_s = cut_e = nl + 1; }
            else { cut_s = cut_e = data + len; pre = eol; }
            snprintf(ins, need, "%s%s=%s%s", pre, key, value, eol);
        } else {                                 /* new section at the end of the file */
            cut_s = cut_e = data + len;
            if (len > 0 && data[len - 1] != '\n') pre = eol;
            snprintf(ins, need, "%s[%s]%s%s=%s%s", pre, section, eol, key, value, eol);
        }
    }
    FILE *f = fopen(file, "wb");
    if (!f) { free(ins); free(data); return 0; }
    fwrite(data, 1, cut_s - data, f);
    fwrite(ins, 1, strlen(ins), f);
    fwrite(cut_e, 1, data + len - cut_e, f);
    int ok = fclose(f) == 0;
    free(ins);
    free(data);
    return ok;
}
