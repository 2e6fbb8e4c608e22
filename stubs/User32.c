/* Stand-in for Windows' User32.dll, which Mono lacks: LockWindowUpdate only reports success. */
int LockWindowUpdate(void *h) { return 1; }
