/* Stand-in for the user32.dll functions the program calls that Mono has no entry point for
 * (RegisterHotKey, UnregisterHotKey, ReleaseCapture) and for SendMessage, which must come from the
 * same place once user32.dll is mapped. Mono only: app.config.part maps them here. Nothing is done:
 * no global hot keys, no window-move message loop. */
int RegisterHotKey(void *hWnd, int id, unsigned int fsModifiers, unsigned int vk) { return 1; }
int UnregisterHotKey(void *hWnd, int id) { return 1; }
int ReleaseCapture(void) { return 1; }
long SendMessage(void *hWnd, int msg, long wParam, long lParam) { return 0; }
