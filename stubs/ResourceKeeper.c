/*
 * Stand-in for ResourceKeeper.dll, the resource DLL: the product name and the app icon as "PNG"
 * resources 101 (16x16) and 102 (256x256), blank placeholders. Built as an ELF library under the
 * DLL's own name. Each resource is a symbol TYPE_ID that the Windows API stand-in finds.
 */
#include <uchar.h>

struct resource
{
    const unsigned char *start, *end;
};

extern const unsigned char png16[], png16_end[], png256[], png256_end[];

__asm__(".section .rodata\n"
        "png16: .incbin \"appicon16.png\"\npng16_end:\n"
        "png256: .incbin \"appicon256.png\"\npng256_end:\n"
        ".previous");

const struct resource PNG_101 = { png16, png16_end };
const struct resource PNG_102 = { png256, png256_end };

const char16_t *GetProductNameW(void)
{
    return u"App Updater";
}
