/* Stand-in for Windows' advapi32.dll sign-in (LogonUser), which the mall files' network-folder
 * send calls before impersonating the share's user. Linux has no Windows logon: this library,
 * built beside the program (libadvapi32.so; RetailPOS.exe.config's dllmap points advapi32.dll at
 * it), accepts any user and hands back this process's own user id as the token, so Mono's
 * WindowsIdentity impersonation keeps the current user and the copy to the folder runs. */
#include <stdint.h>
#include <unistd.h>

int LogonUser(const char *user, const char *domain, const char *password, int logonType, int logonProvider, intptr_t *token)
{
    *token = (intptr_t)geteuid();
    return 1;
}
