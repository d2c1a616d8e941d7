/*
 * Stand-in for the Windows user32.dll functions PlaylistTools calls, for running under Mono on
 * Linux (mapped from "user32.dll" and "user32" with <dllmap> in PlaylistTools.exe.config).
 * MapVirtualKey maps virtual keys to their characters; FindWindow, GetDlgItem and SendMessage
 * find no Win32 window here and return 0.
 */
#include <stdint.h>

#define MAPVK_VK_TO_CHAR 2

/* The unshifted character of a virtual key on a US keyboard, 0 when the key has none. */
static unsigned int key_char(unsigned int vk)
{
    if (vk >= '0' && vk <= '9')
        return vk;
    if (vk >= 'A' && vk <= 'Z')
        return vk;                          /* letters come back as capitals */
    if (vk >= 0x60 && vk <= 0x69)           /* NumPad0 .. NumPad9 */
        return '0' + (vk - 0x60);

    switch (vk)
    {
    case 0x08: return 8;                    /* Back */
    case 0x09: return 9;                    /* Tab */
    case 0x0D: return 13;                   /* Return */
    case 0x1B: return 27;                   /* Escape */
    case 0x20: return ' ';                  /* Space */
    case 0x6A: return '*';                  /* Multiply */
    case 0x6B: return '+';                  /* Add */
    case 0x6D: return '-';                  /* Subtract */
    case 0x6E: return '.';                  /* Decimal */
    case 0x6F: return '/';                  /* Divide */
    case 0xBA: return ';';                  /* OemSemicolon */
    case 0xBB: return '=';                  /* Oemplus */
    case 0xBC: return ',';                  /* Oemcomma */
    case 0xBD: return '-';                  /* OemMinus */
    case 0xBE: return '.';                  /* OemPeriod */
    case 0xBF: return '/';                  /* OemQuestion */
    case 0xC0: return '`';                  /* Oemtilde */
    case 0xDB: return '[';                  /* OemOpenBrackets */
    case 0xDC: return '\\';                 /* OemPipe */
    case 0xDD: return ']';                  /* OemCloseBrackets */
    case 0xDE: return '\'';                 /* OemQuotes */
    case 0xE2: return '\\';                 /* OemBackslash */
    }
    return 0;
}

/* Only map type 2 (virtual key to character) is answered. A code with modifier bits above the
   key (as Keys.Shift | Keys.D1 gives) is no key, so 0. */
int MapVirtualKey(unsigned int code, unsigned int map_type)
{
    if (map_type != MAPVK_VK_TO_CHAR || code > 0xFF)
        return 0;
    return (int)key_char(code);
}

void *FindWindow(const char *class_name, const char *window_name)
{
    return 0;
}

void *GetDlgItem(void *window, int id)
{
    return 0;
}

intptr_t SendMessage(void *window, unsigned int message, intptr_t wparam, intptr_t lparam)
{
    return 0;
}
