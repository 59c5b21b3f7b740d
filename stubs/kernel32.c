/*
 * Stand-in for the kernel32.dll functions that NativeMethods imports, for running under Mono on
 * Linux (src/App.config maps kernel32.dll here). Not part of the program: on Windows the real
 * kernel32.dll answers.
 *
 * GetPrivateProfileString, GetPrivateProfileInt and WritePrivateProfileString keep a real INI
 * file: sections and keys match without regard to case, a write creates or updates the key, a
 * NULL key deletes the section and a NULL value the key. A '\' in a path is read as '/'.
 * GetSystemDefaultLCID answers from the locale in LC_ALL or LANG.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define MAX_LINES 4096
#define LINE_LEN 2048

typedef struct {
    int count;
    char *lines[MAX_LINES];
} IniFile;

static void unix_path(const char *path, char *out, size_t size)
{
    size_t i;
    for (i = 0; path[i] != '\0' && i + 1 < size; i++)
        out[i] = (path[i] == '\\') ? '/' : path[i];
    out[i] = '\0';
}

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

static void ini_load(IniFile *ini, const char *path)
{
    char name[LINE_LEN], buf[LINE_LEN];
    FILE *fp;
    ini->count = 0;
    unix_path(path, name, sizeof(name));
    if ((fp = fopen(name, "r")) == NULL)
        return;
    while (ini->count < MAX_LINES && fgets(buf, sizeof(buf), fp) != NULL) {
        buf[strcspn(buf, "\r\n")] = '\0';
        ini->lines[ini->count++] = strdup(buf);
    }
    fclose(fp);
}

static int ini_save(IniFile *ini, const char *path)
{
    char name[LINE_LEN];
    FILE *fp;
    int i;
    unix_path(path, name, sizeof(name));
    if ((fp = fopen(name, "w")) == NULL)
        return 0;
    for (i = 0; i < ini->count; i++)
        fprintf(fp, "%s\r\n", ini->lines[i]);
    return fclose(fp) == 0;
}

static void ini_free(IniFile *ini)
{
    int i;
    for (i = 0; i < ini->count; i++)
        free(ini->lines[i]);
    ini->count = 0;
}

/* Is line a "[section]" header, and for which name? */
static int is_section(const char *line, const char *section)
{
    char buf[LINE_LEN], *s, *end;
    strncpy(buf, line, sizeof(buf) - 1);
    buf[sizeof(buf) - 1] = '\0';
    s = trim(buf);
    if (*s != '[' || (end = strchr(s, ']')) == NULL)
        return 0;
    *end = '\0';
    return section == NULL || strcasecmp(trim(s + 1), section) == 0;
}

/* The value of "key=value", or NULL when the line holds another key. */
static const char *key_value(const char *line, const char *key, char *buf)
{
    char *eq;
    strncpy(buf, line, LINE_LEN - 1);
    buf[LINE_LEN - 1] = '\0';
    if ((eq = strchr(buf, '=')) == NULL)
        return NULL;
    *eq = '\0';
    if (strcasecmp(trim(buf), key) != 0)
        return NULL;
    return trim(eq + 1);
}

/* Index of the section's header line, or -1; *end is set to the line after the section. */
static int find_section(IniFile *ini, const char *section, int *end)
{
    int i, start = -1;
    for (i = 0; i < ini->count; i++) {
        if (start < 0) {
            if (is_section(ini->lines[i], section))
                start = i;
        } else if (is_section(ini->lines[i], NULL)) {
            break;
        }
    }
    *end = i;
    return start;
}

static void remove_lines(IniFile *ini, int from, int to)
{
    int i;
    for (i = from; i < to; i++)
        free(ini->lines[i]);
    memmove(&ini->lines[from], &ini->lines[to], (ini->count - to) * sizeof(char *));
    ini->count -= to - from;
}

static int insert_line(IniFile *ini, int at, const char *text)
{
    if (ini->count >= MAX_LINES)
        return 0;
    memmove(&ini->lines[at + 1], &ini->lines[at], (ini->count - at) * sizeof(char *));
    ini->lines[at] = strdup(text);
    ini->count++;
    return 1;
}

static int lookup(const char *section, const char *key, const char *path, char *out, size_t size)
{
    IniFile ini;
    char buf[LINE_LEN];
    const char *value;
    int i, end, found = 0;
    ini_load(&ini, path);
    i = find_section(&ini, section, &end);
    for (i = (i < 0) ? end : i + 1; i < end; i++) {
        if ((value = key_value(ini.lines[i], key, buf)) != NULL) {
            strncpy(out, value, size - 1);
            out[size - 1] = '\0';
            found = 1;
            break;
        }
    }
    ini_free(&ini);
    return found;
}

unsigned int GetPrivateProfileString(const char *section, const char *key, const char *def,
                                     char *ret, unsigned int size, const char *path)
{
    if (size == 0)
        return 0;
    if (!lookup(section, key, path, ret, size)) {
        strncpy(ret, def != NULL ? def : "", size - 1);
        ret[size - 1] = '\0';
    }
    return (unsigned int)strlen(ret);
}

unsigned int GetPrivateProfileInt(const char *section, const char *key, int def, const char *path)
{
    char value[LINE_LEN];
    if (!lookup(section, key, path, value, sizeof(value)))
        return (unsigned int)def;
    return (unsigned int)strtol(value, NULL, 10);
}

int WritePrivateProfileString(const char *section, const char *key, const char *value,
                              const char *path)
{
    IniFile ini;
    char buf[LINE_LEN];
    int i, start, end, ok = 1;
    ini_load(&ini, path);
    start = find_section(&ini, section, &end);
    if (key == NULL) {
        if (start >= 0)
            remove_lines(&ini, start, end);
    } else {
        if (start < 0 && value != NULL) {
            snprintf(buf, sizeof(buf), "[%s]", section);
            start = ini.count;
            ok = insert_line(&ini, start, buf);
            end = ini.count;
        }
        for (i = start + 1; start >= 0 && i < end; i++) {
            if (key_value(ini.lines[i], key, buf) != NULL)
                break;
        }
        if (start >= 0 && i < end) {
            remove_lines(&ini, i, i + 1);
            end--;
        } else {
            /* A new key goes after the section's last non-blank line. */
            for (i = end; i > start + 1 && *trim(strcpy(buf, ini.lines[i - 1])) == '\0'; i--)
                ;
        }
        if (value != NULL && ok) {
            snprintf(buf, sizeof(buf), "%s=%s", key, value);
            ok = insert_line(&ini, i, buf);
        }
    }
    ok = ok && ini_save(&ini, path);
    ini_free(&ini);
    return ok;
}

unsigned int GetSystemDefaultLCID(void)
{
    static const struct { const char *name; unsigned int lcid; } table[] = {
        { "ja_JP", 1041 }, { "en_US", 1033 }, { "en_GB", 2057 }, { "de_DE", 1031 },
        { "fr_FR", 1036 }, { "es_ES", 3082 }, { "it_IT", 1040 }, { "ko_KR", 1042 },
        { "zh_CN", 2052 }, { "zh_TW", 1028 }, { "pt_BR", 1046 }, { "ru_RU", 1049 },
    };
    const char *locale = getenv("LC_ALL");
    size_t i;
    if (locale == NULL || *locale == '\0')
        locale = getenv("LANG");
    for (i = 0; locale != NULL && i < sizeof(table) / sizeof(table[0]); i++) {
        if (strncmp(locale, table[i].name, 5) == 0)
            return table[i].lcid;
    }
    return 1033;
}
