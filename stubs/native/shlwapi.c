/*
 * Stand-in for the Windows Shlwapi.dll function AssocQueryString that PlaylistTools calls, for
 * running under Mono on Linux (mapped from "Shlwapi.dll" with <dllmap> in PlaylistTools.exe.config).
 * Only ASSOCSTR_EXECUTABLE is answered: the program for an extension is read from the
 * associations file, one ".ext=/path/to/program" a line ('#' starts a comment). The file is
 * associations.txt beside this library, or the file named by PLAYLISTTOOLS_ASSOCIATIONS.
 * Strings are UTF-8 (CharSet.Auto under Mono on Linux); sizes count bytes with the terminator.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

#define ASSOCF_VERIFY 64
#define ASSOCSTR_EXECUTABLE 2

#define S_OK 0x00000000u
#define S_FALSE 0x00000001u
#define E_NOTIMPL 0x80004001u
#define E_POINTER 0x80004003u
#define E_INVALIDARG 0x80070057u
#define HRESULT_FILE_NOT_FOUND 0x80070002u      /* HRESULT_FROM_WIN32(ERROR_FILE_NOT_FOUND) */
#define HRESULT_NO_ASSOCIATION 0x80070483u      /* HRESULT_FROM_WIN32(ERROR_NO_ASSOCIATION) */

/* The associations file: the environment variable, else associations.txt in this library's folder. */
static int associations_path(char *path, size_t size)
{
    const char *env = getenv("PLAYLISTTOOLS_ASSOCIATIONS");
    Dl_info info;
    const char *slash;

    if (env != NULL && env[0] != '\0')
        return snprintf(path, size, "%s", env) < (int)size;

    if (dladdr((void *)associations_path, &info) == 0 || info.dli_fname == NULL)
        return 0;
    slash = strrchr(info.dli_fname, '/');
    if (slash == NULL)
        return snprintf(path, size, "associations.txt") < (int)size;
    return snprintf(path, size, "%.*s/associations.txt", (int)(slash - info.dli_fname), info.dli_fname) < (int)size;
}

static char *trim(char *text)
{
    char *end;
    while (*text == ' ' || *text == '\t')
        text++;
    end = text + strlen(text);
    while (end > text && (end[-1] == ' ' || end[-1] == '\t' || end[-1] == '\r' || end[-1] == '\n'))
        *--end = '\0';
    return text;
}

/* Copies the program for the extension (with or without its dot, any case) into program. */
static int find_program(const char *extension, char *program, size_t size)
{
    char path[4096];
    char line[4096];
    int found = 0;
    FILE *file;

    if (extension[0] == '.')
        extension++;
    if (!associations_path(path, sizeof path) || (file = fopen(path, "r")) == NULL)
        return 0;

    while (!found && fgets(line, sizeof line, file) != NULL)
    {
        char *key = trim(line);
        char *value = strchr(key, '=');
        if (key[0] == '#' || value == NULL)
            continue;
        *value++ = '\0';
        key = trim(key);
        if (key[0] == '.')
            key++;
        if (strcasecmp(key, extension) == 0)
        {
            snprintf(program, size, "%s", trim(value));
            found = program[0] != '\0';
        }
    }
    fclose(file);
    return found;
}

uint32_t AssocQueryString(int flags, int str, const char *assoc, const char *extra, char *out, uint32_t *out_size)
{
    char program[4096];
    uint32_t needed;

    if (assoc == NULL || out_size == NULL)
        return E_INVALIDARG;
    if (str != ASSOCSTR_EXECUTABLE)
        return E_NOTIMPL;
    if (!find_program(assoc, program, sizeof program))
        return HRESULT_NO_ASSOCIATION;
    if ((flags & ASSOCF_VERIFY) && access(program, X_OK) != 0)
        return HRESULT_FILE_NOT_FOUND;

    needed = (uint32_t)strlen(program) + 1;
    if (out == NULL)
    {
        *out_size = needed;
        return S_FALSE;
    }
    if (*out_size < needed)
    {
        *out_size = needed;
        return E_POINTER;
    }
    memcpy(out, program, needed);
    *out_size = needed;
    return S_OK;
}
