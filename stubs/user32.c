/* Stand-in for the Windows desktop's user32.dll: the SystemParametersInfo entry that
   WallPaperChanger calls. It prints the wallpaper path it was given and reports success.
   Build: gcc -shared -fPIC -o stubs/libuser32.so stubs/user32.c */
#include <stdio.h>

int SystemParametersInfo(int action, int param, const char *value, int flags)
{
    printf("SystemParametersInfo(%d, %d, %s, %d)\n", action, param, value, flags);
    fflush(stdout);
    return 1;
}
