/* Plain stand-in for the Windows desktop's user32.dll, built to libuser32.so by stubs/up; Mono
 * finds it for [DllImport("user32.dll")] through LD_LIBRARY_PATH. SystemParametersInfo records the
 * wallpaper path it is given as a line "wallpaper: <path>" on its output and, when USER32_STUB_LOG
 * names a file, in that file; it reports success. It does not change any desktop. */
#include <stdio.h>
#include <stdlib.h>

int SystemParametersInfo(int action, int param, const char *path, int flags)
{
    const char *log = getenv("USER32_STUB_LOG");
    FILE *file;

    printf("wallpaper: %s\n", path);
    fflush(stdout);
    if (log && (file = fopen(log, "a"))) {
        fprintf(file, "wallpaper: %s\n", path);
        fclose(file);
    }
    return 1;
}
