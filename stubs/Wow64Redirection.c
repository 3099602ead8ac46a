/*
 * Stand-in for kernel32's Wow64DisableWow64FsRedirection and Wow64RevertWow64FsRedirection,
 * mapped for Mono by CxUIULibrary.dll.config. File-system redirection has no meaning off
 * Windows, so both succeed.
 */
#include <stddef.h>

int Wow64DisableWow64FsRedirection(void **oldValue)
{
    *oldValue = NULL;
    return 1;
}

int Wow64RevertWow64FsRedirection(void *oldValue)
{
    (void)oldValue;
    return 1;
}
