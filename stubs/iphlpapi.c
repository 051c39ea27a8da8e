/*
 * Stand-in for Windows' iphlpapi.dll under Mono on Linux: the two functions that ArpTable calls
 * (GetIpNetTable, DeleteIpNetEntry), with Windows' signatures, table layout and return codes,
 * working on the kernel's ARP table. Terminal.csproj builds it with gcc into the output folder
 * as libiphlpapi.so, where Mono finds it for DllImport("iphlpapi.dll").
 */
#include <arpa/inet.h>
#include <errno.h>
#include <net/if.h>
#include <net/if_arp.h>
#include <netinet/in.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/ioctl.h>
#include <sys/socket.h>
#include <unistd.h>

#define NO_ERROR 0
#define ERROR_NOT_FOUND 1168
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_ACCESS_DENIED 5
#define ERROR_NO_DATA 232

#define MIB_IPNET_TYPE_OTHER 1
#define MIB_IPNET_TYPE_INVALID 2
#define MIB_IPNET_TYPE_DYNAMIC 3
#define MIB_IPNET_TYPE_STATIC 4

typedef struct {
	uint32_t dwIndex;
	uint32_t dwPhysAddrLen;
	unsigned char bPhysAddr[8];
	uint32_t dwAddr;
	uint32_t dwType;
} MIB_IPNETROW;

typedef struct {
	uint32_t dwNumEntries;
	MIB_IPNETROW table[1];
} MIB_IPNETTABLE;

/* Reads /proc/net/arp; with rows == NULL it only counts. */
static int read_arp(MIB_IPNETROW *rows, int max)
{
	char line[256], ip[64], mac[64], mask[64], dev[64];
	unsigned int hwtype, flags;
	int count = 0;
	FILE *f = fopen("/proc/net/arp", "r");
	if (!f)
		return -1;
	fgets(line, sizeof line, f); /* column titles */
	while (fgets(line, sizeof line, f)) {
		struct in_addr addr;
		unsigned int b[6];
		if (sscanf(line, "%63s 0x%x 0x%x %63s %63s %63s", ip, &hwtype, &flags, mac, mask, dev) != 6
			|| inet_pton(AF_INET, ip, &addr) != 1)
			continue;
		if (rows && count < max) {
			MIB_IPNETROW *r = &rows[count];
			memset(r, 0, sizeof *r);
			r->dwIndex = if_nametoindex(dev);
			if (sscanf(mac, "%x:%x:%x:%x:%x:%x", &b[0], &b[1], &b[2], &b[3], &b[4], &b[5]) == 6) {
				r->dwPhysAddrLen = 6;
				for (int i = 0; i < 6; i++)
					r->bPhysAddr[i] = (unsigned char)b[i];
			}
			r->dwAddr = addr.s_addr;
			r->dwType = (flags & ATF_PERM) ? MIB_IPNET_TYPE_STATIC
				: (flags & ATF_COM) ? MIB_IPNET_TYPE_DYNAMIC : MIB_IPNET_TYPE_INVALID;
		}
		count++;
	}
	fclose(f);
	return count;
}

uint32_t GetIpNetTable(MIB_IPNETTABLE *pIpNetTable, uint32_t *pdwSize, int bOrder)
{
	(void)bOrder;
	if (!pdwSize)
		return ERROR_INVALID_PARAMETER;
	int count = read_arp(NULL, 0);
	if (count < 0)
		return ERROR_ACCESS_DENIED;
	if (count == 0)
		return ERROR_NO_DATA;
	uint32_t needed = sizeof(uint32_t) + count * sizeof(MIB_IPNETROW);
	if (!pIpNetTable || *pdwSize < needed) {
		*pdwSize = needed;
		return ERROR_INSUFFICIENT_BUFFER;
	}
	/* The table may have grown since it was counted: only what fits is returned. */
	int n = read_arp(pIpNetTable->table, count);
	pIpNetTable->dwNumEntries = n < count ? n : count;
	return NO_ERROR;
}

uint32_t DeleteIpNetEntry(MIB_IPNETROW *pArpEntry)
{
	struct arpreq req;
	struct sockaddr_in *sin = (struct sockaddr_in *)&req.arp_pa;
	if (!pArpEntry)
		return ERROR_INVALID_PARAMETER;
	memset(&req, 0, sizeof req);
	sin->sin_family = AF_INET;
	sin->sin_addr.s_addr = pArpEntry->dwAddr;
	if (!if_indextoname(pArpEntry->dwIndex, req.arp_dev))
		return ERROR_INVALID_PARAMETER;
	int s = socket(AF_INET, SOCK_DGRAM, 0);
	if (s < 0)
		return ERROR_ACCESS_DENIED;
	int rc = ioctl(s, SIOCDARP, &req) == 0 ? NO_ERROR
		: errno == EPERM ? ERROR_ACCESS_DENIED : ERROR_NOT_FOUND;
	close(s);
	return rc;
}
