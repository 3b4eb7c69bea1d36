/*
 * Stand-in for Windows' user32.dll, which this machine lacks: the four functions the Service
 * Manager imports. There is no system menu and no broadcast receiver here, so the menu calls
 * and PostMessage only report success; RegisterWindowMessage gives every process the same ID
 * for the same name, in the range Windows uses (0xC000 to 0xFFFF).
 * Build: gcc -shared -fPIC -o libuser32.so user32.c   (found through LD_LIBRARY_PATH)
 */
#include <stdint.h>

void *GetSystemMenu(void *window, int revert)
{
	return window;
}

int AppendMenu(void *menu, unsigned int flags, uintptr_t id, const char *text)
{
	return 1;
}

int PostMessage(void *window, unsigned int message, uintptr_t wparam, intptr_t lparam)
{
	return 1;
}

unsigned int RegisterWindowMessage(const char *name)
{
	unsigned int hash = 5381;
	while (*name)
		hash = hash * 33 + (unsigned char)*name++;
	return 0xC000 + hash % 0x4000;
}
