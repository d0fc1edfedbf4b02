/*
 * Stand-in for the user32 functions the program calls that Mono on Linux lacks. There is no
 * Win32 window manager here: no global hotkey is registered, no foreign window is found or
 * flashed, no window style bits are set, and the pointer is not confined (ClipCursor). Built
 * with gcc into libuser32.so and mapped by WeChat.exe.config.
 */
#include <stdint.h>

int RegisterHotKey(void *hwnd, int id, unsigned int modifiers, unsigned int vk) { return 1; }
int UnregisterHotKey(void *hwnd, int id) { return 1; }
int FindWindow(const char *cls, const char *title) { return 0; }
int FindWindowA(const char *cls, const char *title) { return 0; }
int FindWindowW(const uint16_t *cls, const uint16_t *title) { return 0; }
int SetForegroundWindow(intptr_t hwnd) { return 0; }
int FlashWindow(void *hwnd, int invert) { return 0; }
void *GetActiveWindow(void) { return 0; }
int GetWindowLong(void *hwnd, int index) { return 0; }
int GetWindowLongA(void *hwnd, int index) { return 0; }
int GetWindowLongW(void *hwnd, int index) { return 0; }
int ClipCursor(void *rect) { return 1; }
