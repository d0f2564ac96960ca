/*
 * Stand-in for ADSDIO.dll, the driver of an APAX controller's I/O slots, which the local
 * controller page (007's FormApaxIOModule) reaches through 017's ApaxAPI (Advantech.Adam.AdamControl).
 * It keeps plain state: each slot's module, its I/O type and channel total (the configuration
 * block SYS_GetSlotInfo gives, laid out as Advantech.Adam's Configuration reads it) and its
 * digital channels' states.
 * The slots are given by the setting APAX_SLOTS, one entry a slot from slot 0, each
 * "ID:type:total:states" in hex (ID the module, type the I/O type: 1 DI, 2 DO, 3 AI, 4 AO;
 * states the digital channels, channel 0 in the lowest bit), e.g. "5040:1:18:5,,5046:2:18:0"
 * (an empty entry is an empty slot). Without the setting there is no controller: ADAMDrvOpen
 * fails (map address failed). The setting is read at each open.
 */
#include <stdlib.h>
#include <string.h>

#define MAX_SLOT 32
/* The driver's codes (ApaxAPI): DevErrorCode 300 + 1 map address failed (no controller), + 2
   handle, + 3 module, + 4 slot. */
#define ERR_SUCCESS 0
#define ERR_MAPADDR_FAILED 301
#define ERR_HANDLE_INVALID 302
#define ERR_MODULE_INVALID 303
#define ERR_SLOT_INVALID 304
/* The configuration block's fields, as Configuration.ParseModuleConfig reads them. */
#define OFS_MODNAME 12
#define OFS_CHTOTAL 16
#define OFS_CHMASK 17
#define OFS_HWIOTYPE 85
#define OFS_HWIOTOTAL 90

static unsigned short s_usID[MAX_SLOT];
static unsigned char s_byType[MAX_SLOT], s_byTotal[MAX_SLOT];
static unsigned long long s_ullStates[MAX_SLOT];

static void Load(const char *szSlots)
{
	memset(s_usID, 0, sizeof(s_usID));
	for (int iSlot = 0; iSlot < MAX_SLOT && *szSlots != '\0'; iSlot++)
	{
		char *pEnd;
		s_usID[iSlot] = (unsigned short)strtoul(szSlots, &pEnd, 16);
		if (*pEnd == ':')
			s_byType[iSlot] = (unsigned char)strtoul(pEnd + 1, &pEnd, 16);
		if (*pEnd == ':')
			s_byTotal[iSlot] = (unsigned char)strtoul(pEnd + 1, &pEnd, 16);
		if (*pEnd == ':')
			s_ullStates[iSlot] = strtoull(pEnd + 1, &pEnd, 16);
		if (*pEnd != ',')
			break;
		szSlots = pEnd + 1;
	}
}

static int Check(int handle, unsigned short i_usSlot)
{
	if (handle != 1)
		return ERR_HANDLE_INVALID;
	if (i_usSlot >= MAX_SLOT)
		return ERR_SLOT_INVALID;
	return s_usID[i_usSlot] == 0 ? ERR_MODULE_INVALID : ERR_SUCCESS;
}

int ADAMDrvOpen(int *handle)
{
	const char *szSlots = getenv("APAX_SLOTS");
	if (szSlots == NULL)
		return ERR_MAPADDR_FAILED;
	Load(szSlots);
	*handle = 1;
	return ERR_SUCCESS;
}

int ADAMDrvClose(int *handle)
{
	*handle = 0;
	return ERR_SUCCESS;
}

int SYS_GetSlotInfo(int handle, unsigned short i_usSlot, unsigned char *o_byInfo)
{
	int iRet = Check(handle, i_usSlot);
	if (iRet != ERR_SUCCESS)
		return iRet;
	unsigned int uiName = (unsigned int)s_usID[i_usSlot] << 16;
	unsigned int uiMask = s_byTotal[i_usSlot] >= 32 ? 0xFFFFFFFFu : (1u << s_byTotal[i_usSlot]) - 1;
	memset(o_byInfo, 0, 1024);
	memcpy(o_byInfo + OFS_MODNAME, &uiName, 4);
	o_byInfo[OFS_CHTOTAL] = s_byTotal[i_usSlot];
	memcpy(o_byInfo + OFS_CHMASK, &uiMask, 4);
	o_byInfo[OFS_HWIOTYPE] = s_byType[i_usSlot];
	o_byInfo[OFS_HWIOTOTAL] = s_byTotal[i_usSlot];
	return ERR_SUCCESS;
}

int DIO_GetValues(int handle, unsigned short i_usSlot, unsigned int *o_dwHighValue, unsigned int *o_dwLowValue)
{
	int iRet = Check(handle, i_usSlot);
	if (iRet != ERR_SUCCESS)
		return iRet;
	*o_dwHighValue = (unsigned int)(s_ullStates[i_usSlot] >> 32);
	*o_dwLowValue = (unsigned int)s_ullStates[i_usSlot];
	return ERR_SUCCESS;
}
