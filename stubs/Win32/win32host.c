/* Stand-in for the Windows host calls the program makes (user32.dll, winspool.drv), bound by
   <dllmap> in valtanix.exe.config. Each call does the plain equivalent on this host. */
#include <dlfcn.h>
#include <fcntl.h>
#include <stdint.h>
#include <sys/wait.h>
#include <unistd.h>

/* winspool.drv: makes the named CUPS queue this user's default printer. */
int SetDefaultPrinter(const char *name)
{
    pid_t pid = fork();
    int status = 0;
    if (pid == 0)
    {
        dup2(open("/dev/null", O_WRONLY), 1);
        execlp("lpoptions", "lpoptions", "-d", name, (char *)0);
        _exit(127);
    }
    if (pid < 0 || waitpid(pid, &status, 0) < 0)
        return 0;
    return WIFEXITED(status) && WEXITSTATUS(status) == 0;
}

/* user32.dll: font-change broadcast; fontconfig finds new fonts by itself. */
intptr_t SendMessageTimeout(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam, int flags, int timeout, intptr_t *result)
{
    *result = 0;
    return 1;
}

/* WM_CANCELMODE to a pressed child: Mono's controls keep no native capture to cancel. */
intptr_t SendMessage(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam)
{
    return 0;
}

/* Only VK_LBUTTON is asked: read the pointer's button state from the X server. */
short GetKeyState(int key)
{
    static void *display;
    static int (*query)(void *, unsigned long, unsigned long *, unsigned long *, int *, int *, int *, int *, unsigned int *);
    static unsigned long (*root)(void *);
    unsigned long r, c;
    int rx, ry, wx, wy;
    unsigned int mask = 0;
    if (!display)
    {
        void *x11 = dlopen("libX11.so.6", RTLD_NOW);
        void *(*open)(const char *) = x11 ? dlsym(x11, "XOpenDisplay") : 0;
        query = x11 ? dlsym(x11, "XQueryPointer") : 0;
        root = x11 ? dlsym(x11, "XDefaultRootWindow") : 0;
        display = open && query && root ? open(0) : 0;
        if (!display)
            return 0;
    }
    query(display, root(display), &r, &c, &rx, &ry, &wx, &wy, &mask);
    return key == 1 && (mask & (1 << 8)) ? (short)0x8000 : 0;
}

/* Caps Lock taps of the on-screen keyboards: the keyboards here type what their keys show. */
void keybd_event(unsigned char vk, unsigned char scan, unsigned int flags, uintptr_t extra)
{
}

/* Touch gesture settings: X11 sends plain mouse events, nothing to configure. */
int SetGestureConfig(intptr_t hwnd, int reserved, unsigned int count, void *config, unsigned int size)
{
    return 1;
}

/* Bringing a second launch's window forward: the window manager owns focus here. */
int ShowWindow(intptr_t hwnd, int cmd)
{
    return 1;
}

int SetForegroundWindow(intptr_t hwnd)
{
    return 1;
}
