/* Stand-in for user32.dll on Mono: the Win32 window functions MelneRel calls.
   No other program's window can be found here (DALDEVAN is not on this machine and Mono shows
   no other process's windows), and no window timer is created: each function answers as
   Windows does on failure, and the program's own code decides what follows. */
#include <stddef.h>
#include <stdint.h>

void *FindWindowA(const char *className, const char *windowName)
{
    (void)className;
    (void)windowName;
    return NULL;
}

intptr_t SendMessage(void *hWnd, int msg, intptr_t wParam, intptr_t lParam)
{
    (void)hWnd;
    (void)msg;
    (void)wParam;
    (void)lParam;
    return 0;
}

unsigned int SetTimer(void *hWnd, unsigned int id, unsigned int elapse, intptr_t timerProc)
{
    (void)hWnd;
    (void)id;
    (void)elapse;
    (void)timerProc;
    return 0;
}
