/*
 * Stand-in for Windows' Shlwapi.dll, which Linux lacks. It exports only AssocQueryString,
 * the one function that src/FileAssociation.cs imports, and answers from the desktop's MIME
 * associations: the extension's MIME type from shared-mime-info's globs, then that type's
 * default application from `xdg-mime query default TYPE`. Built into libShlwapi.so.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define S_OK 0u
#define S_FALSE 1u
#define E_POINTER 0x80004003u
#define HRESULT_NO_ASSOCIATION 0x80070483u
#define ASSOCSTR_FRIENDLYAPPNAME 4

/* Finds the MIME type of the glob "*EXT" in DIR/mime/globs2 (lines "weight:type:glob[:flags]"). */
static int find_mime_type_in(const char *dir, const char *glob, char *type, size_t size)
{
    char path[4096], line[1024];
    snprintf(path, sizeof path, "%s/mime/globs2", dir);
    FILE *globs = fopen(path, "r");
    if (!globs)
        return 0;
    int found = 0;
    while (!found && fgets(line, sizeof line, globs)) {
        char *first = strchr(line, ':'), *second = first ? strchr(first + 1, ':') : NULL;
        if (line[0] == '#' || !second)
            continue;
        second[1 + strcspn(second + 1, ":\r\n")] = '\0';
        if (strcasecmp(second + 1, glob) == 0 && (size_t)(second - first - 1) < size) {
            memcpy(type, first + 1, second - first - 1);
            type[second - first - 1] = '\0';
            found = 1;
        }
    }
    fclose(globs);
    return found;
}

/* Looks in XDG_DATA_HOME, then in each folder of XDG_DATA_DIRS, with their default values. */
static int find_mime_type(const char *extension, char *type, size_t size)
{
    char glob[256], dirs[8192], fallback[4096];
    const char *home = getenv("XDG_DATA_HOME"), *data_dirs = getenv("XDG_DATA_DIRS");
    snprintf(glob, sizeof glob, "*%s", extension);
    if (!home || !*home) {
        snprintf(fallback, sizeof fallback, "%s/.local/share", getenv("HOME") ? getenv("HOME") : "");
        home = fallback;
    }
    snprintf(dirs, sizeof dirs, "%s:%s", home, data_dirs && *data_dirs ? data_dirs : "/usr/local/share:/usr/share");
    for (char *dir = strtok(dirs, ":"); dir; dir = strtok(NULL, ":"))
        if (find_mime_type_in(dir, glob, type, size))
            return 1;
    return 0;
}

/* Writes the default application of TYPE, as xdg-mime names it, to NAME. */
static int find_default_application(const char *type, char *name, size_t size)
{
    char command[512];
    snprintf(command, sizeof command, "xdg-mime query default '%s' 2>/dev/null", type);
    FILE *query = popen(command, "r");
    if (!query)
        return 0;
    if (!fgets(name, (int)size, query))
        name[0] = '\0';
    pclose(query);
    name[strcspn(name, "\r\n")] = '\0';
    return name[0] != '\0';
}

/* Only the friendly app name is answered; the flags are not used. */
uint32_t AssocQueryString(int32_t flags, int32_t str, const char *pszAssoc, const char *pszExtra,
                          char *pszOut, uint32_t *pcchOut)
{
    char type[256], name[1024];
    (void)flags;
    (void)pszExtra;
    if (str != ASSOCSTR_FRIENDLYAPPNAME || !pszAssoc || !pcchOut || !find_mime_type(pszAssoc, type, sizeof type)
        || !find_default_application(type, name, sizeof name))
        return HRESULT_NO_ASSOCIATION;
    uint32_t needed = (uint32_t)strlen(name) + 1;
    if (!pszOut) {
        *pcchOut = needed;
        return S_FALSE;
    }
    if (*pcchOut < needed) {
        *pcchOut = needed;
        return E_POINTER;
    }
    memcpy(pszOut, name, needed);
    *pcchOut = needed;
    return S_OK;
}
