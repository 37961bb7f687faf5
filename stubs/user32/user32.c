/*
 * Stand-in for the two functions of Windows' user32.dll that AltaNex's App calls through
 * WinAPI (RegisterWindowMessage and PostMessage). Mono has no user32; this file is built into
 * libuser32.so beside AltaNex.exe, which Mono loads for [DllImport("user32.dll")].
 * Mono passes strings as UTF-8 and looks the entries up by these plain names.
 */
#include <stdint.h>

/* The same string gives the same id in every process: an FNV-1a hash of its bytes, folded
   into 0xC000..0xFFFF, the range of registered window messages. */
unsigned int RegisterWindowMessage(const char *name)
{
	uint32_t hash = 2166136261u;

	for (; *name; name++)
		hash = (hash ^ (unsigned char)*name) * 16777619u;
	return 0xC000 + hash % 0x4000;
}

/* Windows of other processes cannot be reached here: the message goes nowhere and success is
   reported. */
int PostMessage(void *hwnd, unsigned int msg, void *wparam, void *lparam)
{
	return 1;
}
