/* Stand-in for PlaySound of coredll.dll, the device's operating system library: there is no
   speaker to drive here, so it plays nothing and reports success (non-zero) as the real call does. */
int PlaySound(const char *sound, void *module, int flags)
{
    (void)sound;
    (void)module;
    (void)flags;
    return 1;
}
