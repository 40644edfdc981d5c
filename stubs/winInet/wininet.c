/*
 * Stand-in for winInet.dll (Windows), which Mono on Linux does not have.
 * NetIOStatusTester.GetLocalConnectionStatus P/Invokes InternetGetConnectedState;
 * this library answers it from this machine's network interfaces.
 * Built as libwinInet.so next to BELTEDEX.exe: Mono's library probing turns the
 * DllImport name "winInet.dll" into "libwinInet.so" in the assembly's folder.
 */
#include <stddef.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <sys/socket.h>

#define INTERNET_CONNECTION_LAN 0x02

/*
 * Connected (returns 1, *lpdwFlags = INTERNET_CONNECTION_LAN) when a network
 * interface other than loopback is up and running and holds an IPv4 or IPv6
 * address; otherwise returns 0 with *lpdwFlags = 0.
 */
int InternetGetConnectedState(unsigned int *lpdwFlags, unsigned int dwReserved)
{
    struct ifaddrs *list, *ifa;
    int connected = 0;
    (void)dwReserved;

    if (getifaddrs(&list) == 0)
    {
        for (ifa = list; ifa != NULL; ifa = ifa->ifa_next)
        {
            if (ifa->ifa_addr == NULL)
                continue;
            if (ifa->ifa_addr->sa_family != AF_INET && ifa->ifa_addr->sa_family != AF_INET6)
                continue;
            if ((ifa->ifa_flags & IFF_LOOPBACK) != 0)
                continue;
            if ((ifa->ifa_flags & IFF_UP) != 0 && (ifa->ifa_flags & IFF_RUNNING) != 0)
            {
                connected = 1;
                break;
            }
        }
        freeifaddrs(list);
    }
    if (lpdwFlags != NULL)
        *lpdwFlags = connected ? INTERNET_CONNECTION_LAN : 0;
    return connected;
}
