/*
 * Stand-in for ads5550dio.dll, the driver of the ADAM-5550 controller's I/O slots, which the
 * local controller pages reach through Common's AdsdioAPI (Advantech.Adam.AdamControl). It keeps
 * plain state: the module in each of the 8 slots, the analog inputs' ranges, enabled channels
 * and values (nothing drives them: they read 0), the digital channels' states (outputs read back
 * as set, inputs read 0), the analog outputs' ranges and values and the counters' settings,
 * counts (they count no pulses here) and alarms.
 * The slots are given by the setting ADS5550_SLOTS, the module ID of each slot in hex, slot 0
 * first, e.g. "5050,5024,,5081" (an empty entry is an empty slot). Without the setting there is
 * no controller: ADAMDrvOpen fails (map address failed).
 * Outputs start at range 0x30 (0~20 mA) and 0; inputs at the first range of their module's list
 * (a 5013's 0x20, a 5017's 0x08 +/-10 V, a 5018's 0x00), all enabled.
 */
#include <stdlib.h>
#include <string.h>

#define MAX_SLOT 8
#define MAX_AO 8
#define MAX_AI 8
#define MAX_CNT 8
/* The driver's codes (AdsdioAPI): DevErrorCode 300 + 1 map address failed (no controller), + 2
   handle, + 4 slot, + 5 channel. */
#define ERR_SUCCESS 0
#define ERR_NO_DEVICE 301
#define ERR_HANDLE 302
#define ERR_SLOT 304
#define ERR_CHANNEL 305

static unsigned short s_usID[MAX_SLOT];
static unsigned char s_byAoRange[MAX_SLOT][MAX_AO];
static float s_fAoValue[MAX_SLOT][MAX_AO];
static unsigned char s_byAiRange[MAX_SLOT][MAX_AI];
static int s_bAiEnabled[MAX_SLOT][MAX_AI];
static float s_fAiValue[MAX_SLOT][MAX_AI];
static unsigned int s_uiDio[MAX_SLOT];
static int s_bLoaded;

typedef struct
{
	unsigned char byRange[MAX_CNT];
	unsigned int uiValue[MAX_CNT], uiStartup[MAX_CNT], uiLimit[MAX_CNT];
	int bRun[MAX_CNT], bOverflow[MAX_CNT], bAlarmFlag[MAX_CNT], bAlarmEnable[MAX_CNT], bDo[MAX_CNT];
	unsigned char byAlarmType[MAX_CNT], byAlarmMap[MAX_CNT];
	unsigned int uiFilter, uiFreqAcqTime;
} Counters;
static Counters s_cnt[MAX_SLOT];

static void Load(void)
{
	const char *szSlots = getenv("ADS5550_SLOTS");
	int iSlot = 0;
	if (s_bLoaded)
		return;
	s_bLoaded = 1;
	memset(s_usID, 0, sizeof(s_usID));
	for (int i = 0; i < MAX_SLOT; i++)
	{
		for (int j = 0; j < MAX_AO; j++)
			s_byAoRange[i][j] = 0x30;
		for (int j = 0; j < MAX_AI; j++)
			s_bAiEnabled[i][j] = 1;
		s_cnt[i].uiFreqAcqTime = 1000;	/* a fresh counter's frequency acquisition time, in ms */
	}
	while (szSlots != NULL && *szSlots != '\0' && iSlot < MAX_SLOT)
	{
		char *pEnd;
		unsigned long ul = strtoul(szSlots, &pEnd, 16);
		s_usID[iSlot++] = (unsigned short)ul;
		szSlots = (*pEnd == ',') ? pEnd + 1 : pEnd;
		if (*pEnd != ',')
			break;
	}
	for (int i = 0; i < MAX_SLOT; i++)
		memset(s_byAiRange[i], s_usID[i] == 0x5013 ? 0x20 : (s_usID[i] == 0x5018 ? 0x00 : 0x08), MAX_AI);
}

static int AoTotal(int iSlot)
{
	return s_usID[iSlot] == 0x5024 ? 4 : 0;
}

static int CheckAo(int handle, unsigned short usSlot, unsigned short usCh)
{
	if (handle != 1)
		return ERR_HANDLE;
	if (usSlot >= MAX_SLOT)
		return ERR_SLOT;
	if (usCh >= AoTotal(usSlot))
		return ERR_CHANNEL;
	return ERR_SUCCESS;
}

int ADAMDrvOpen(int *handle)
{
	if (getenv("ADS5550_SLOTS") == NULL)
		return ERR_NO_DEVICE;
	Load();
	*handle = 1;
	return ERR_SUCCESS;
}

int ADAMDrvClose(int *handle)
{
	*handle = 0;
	return ERR_SUCCESS;
}

/* The module's ID and its order among the modules of the same ID in the slots before it. */
int SYS_GetModuleID_EX(int handle, unsigned short usSlot, unsigned short *o_usID, int *o_iOrder)
{
	if (handle != 1)
		return ERR_HANDLE;
	if (usSlot >= MAX_SLOT)
		return ERR_SLOT;
	*o_usID = s_usID[usSlot];
	*o_iOrder = 0;
	for (int i = 0; i < usSlot; i++)
		if (s_usID[i] == s_usID[usSlot])
			(*o_iOrder)++;
	return ERR_SUCCESS;
}

int SYS_GetModuleID(int handle, unsigned short usSlot, unsigned short *o_usID)
{
	int iOrder;
	return SYS_GetModuleID_EX(handle, usSlot, o_usID, &iOrder);
}

int AO_GetChannelTotal(int handle, unsigned short usSlot, unsigned short *o_usChannels)
{
	if (handle != 1)
		return ERR_HANDLE;
	if (usSlot >= MAX_SLOT)
		return ERR_SLOT;
	*o_usChannels = (unsigned short)AoTotal(usSlot);
	return ERR_SUCCESS;
}

int AO_GetOutputRange(int handle, unsigned short usSlot, unsigned short usCh, unsigned char *o_byRange)
{
	int iRet = CheckAo(handle, usSlot, usCh);
	if (iRet == ERR_SUCCESS)
		*o_byRange = s_byAoRange[usSlot][usCh];
	return iRet;
}

int AO_SetOutputRange(int handle, unsigned short usSlot, unsigned short usCh, unsigned char byRange)
{
	int iRet = CheckAo(handle, usSlot, usCh);
	if (iRet == ERR_SUCCESS)
		s_byAoRange[usSlot][usCh] = byRange;
	return iRet;
}

int AO_GetValue(int handle, unsigned short usSlot, unsigned short usCh, float *o_fValue)
{
	int iRet = CheckAo(handle, usSlot, usCh);
	if (iRet == ERR_SUCCESS)
		*o_fValue = s_fAoValue[usSlot][usCh];
	return iRet;
}

int AO_SetValue(int handle, unsigned short usSlot, unsigned short usCh, float fValue)
{
	int iRet = CheckAo(handle, usSlot, usCh);
	if (iRet == ERR_SUCCESS)
		s_fAoValue[usSlot][usCh] = fValue;
	return iRet;
}

int AO_GetValues(int handle, unsigned short usSlot, float *o_fValues)
{
	int iRet = CheckAo(handle, usSlot, 0);
	if (iRet == ERR_SUCCESS)
		memcpy(o_fValues, s_fAoValue[usSlot], AoTotal(usSlot) * sizeof(float));
	return iRet;
}

int AO_SetValues(int handle, unsigned short usSlot, const float *fValues)
{
	int iRet = CheckAo(handle, usSlot, 0);
	if (iRet == ERR_SUCCESS)
		memcpy(s_fAoValue[usSlot], fValues, AoTotal(usSlot) * sizeof(float));
	return iRet;
}

/* Analog inputs: an ADAM-5017 (and its H/UH/+ kinds) has 8 channels, an ADAM-5018 (+) 7, an
   ADAM-5013 3. BOOLs are 4 bytes. */
static int AiTotal(int iSlot)
{
	return s_usID[iSlot] == 0x5017 ? 8 : (s_usID[iSlot] == 0x5018 ? 7 : (s_usID[iSlot] == 0x5013 ? 3 : 0));
}

static int CheckAi(int handle, unsigned short usSlot, unsigned short usCh)
{
	if (handle != 1)
		return ERR_HANDLE;
	if (usSlot >= MAX_SLOT)
		return ERR_SLOT;
	if (usCh >= AiTotal(usSlot))
		return ERR_CHANNEL;
	return ERR_SUCCESS;
}

int AI_GetValues(int handle, unsigned short usSlot, float *o_fValues)
{
	int iRet = CheckAi(handle, usSlot, 0);
	if (iRet == ERR_SUCCESS)
		memcpy(o_fValues, s_fAiValue[usSlot], AiTotal(usSlot) * sizeof(float));
	return iRet;
}

int AI_GetInputRange(int handle, unsigned short usSlot, unsigned short usCh, unsigned char *o_byRange)
{
	int iRet = CheckAi(handle, usSlot, usCh);
	if (iRet == ERR_SUCCESS)
		*o_byRange = s_byAiRange[usSlot][usCh];
	return iRet;
}

int AI_SetInputRange(int handle, unsigned short usSlot, unsigned short usCh, unsigned char byRange)
{
	int iRet = CheckAi(handle, usSlot, usCh);
	if (iRet == ERR_SUCCESS)
		s_byAiRange[usSlot][usCh] = byRange;
	return iRet;
}

int AI_GetChannelEnabled(int handle, unsigned short usSlot, int *o_bEnabled)
{
	int iRet = CheckAi(handle, usSlot, 0);
	if (iRet == ERR_SUCCESS)
		memcpy(o_bEnabled, s_bAiEnabled[usSlot], AiTotal(usSlot) * sizeof(int));
	return iRet;
}

int AI_SetChannelEnabled(int handle, unsigned short usSlot, const int *bEnabled)
{
	int iRet = CheckAi(handle, usSlot, 0);
	if (iRet == ERR_SUCCESS)
		memcpy(s_bAiEnabled[usSlot], bEnabled, AiTotal(usSlot) * sizeof(int));
	return iRet;
}

/* Digital channels of the DI/DO modules, channel i as bit i: how many each has and which are
   inputs (an ADAM-5050's are all outputs here, as if its switches set them so). */
static const struct
{
	unsigned short usID;
	int iTotal;
	unsigned int uiInputs;
} s_dioKinds[] =
{
	{ 0x5050, 16, 0 }, { 0x5051, 16, 0xFFFF }, { 0x5052, 8, 0xFF }, { 0x5055, 16, 0xFF00 },
	{ 0x5056, 16, 0 }, { 0x5060, 6, 0 }, { 0x5068, 8, 0 }, { 0x5069, 8, 0 }
};

static int DioKind(int iSlot)
{
	for (int i = 0; i < (int)(sizeof(s_dioKinds) / sizeof(s_dioKinds[0])); i++)
		if (s_dioKinds[i].usID == s_usID[iSlot])
			return i;
	return -1;
}

static int CheckDio(int handle, unsigned short usSlot, unsigned short usCh)
{
	if (handle != 1)
		return ERR_HANDLE;
	if (usSlot >= MAX_SLOT)
		return ERR_SLOT;
	if (DioKind(usSlot) < 0 || usCh >= s_dioKinds[DioKind(usSlot)].iTotal)
		return ERR_CHANNEL;
	return ERR_SUCCESS;
}

/* Which channels are inputs, as bits. */
int DIO_GetUniversalStatus(int handle, unsigned short usSlot, unsigned short *o_usStatus)
{
	int iRet = CheckDio(handle, usSlot, 0);
	if (iRet == ERR_SUCCESS)
		*o_usStatus = (unsigned short)s_dioKinds[DioKind(usSlot)].uiInputs;
	return iRet;
}

/* The states of all the slot's channels, outputs included. */
int DI_GetValues(int handle, unsigned short usSlot, unsigned int *o_uiValue)
{
	int iRet = CheckDio(handle, usSlot, 0);
	if (iRet == ERR_SUCCESS)
		*o_uiValue = s_uiDio[usSlot];
	return iRet;
}

int DO_SetValue(int handle, unsigned short usSlot, unsigned short usCh, int bValue)
{
	int iRet = CheckDio(handle, usSlot, usCh);
	if (iRet == ERR_SUCCESS && (s_dioKinds[DioKind(usSlot)].uiInputs >> usCh) & 1)
		iRet = ERR_CHANNEL;
	if (iRet == ERR_SUCCESS)
		s_uiDio[usSlot] = bValue ? (s_uiDio[usSlot] | (1u << usCh)) : (s_uiDio[usSlot] & ~(1u << usCh));
	return iRet;
}

/* Counters: an ADAM-5081 has 8 channels (and 4 local alarms with their DO). BOOLs are 4 bytes. */
static int CntTotal(int iSlot)
{
	return s_usID[iSlot] == 0x5081 ? MAX_CNT : 0;
}

static int CheckCnt(int handle, unsigned short usSlot, int iCh)
{
	if (handle != 1)
		return ERR_HANDLE;
	if (usSlot >= MAX_SLOT)
		return ERR_SLOT;
	if (iCh >= CntTotal(usSlot))
		return ERR_CHANNEL;
	return ERR_SUCCESS;
}

#define CNT_GET(name, field, type) \
int name(int handle, unsigned short usSlot, unsigned short usCh, type *o_val) \
{ \
	int iRet = CheckCnt(handle, usSlot, usCh); \
	if (iRet == ERR_SUCCESS) \
		*o_val = s_cnt[usSlot].field[usCh]; \
	return iRet; \
}
#define CNT_SET(name, field, type) \
int name(int handle, unsigned short usSlot, unsigned short usCh, type val) \
{ \
	int iRet = CheckCnt(handle, usSlot, usCh); \
	if (iRet == ERR_SUCCESS) \
		s_cnt[usSlot].field[usCh] = val; \
	return iRet; \
}

CNT_GET(CNT_GetValue, uiValue, unsigned int)
CNT_GET(CNT_GetRange, byRange, unsigned char)
CNT_SET(CNT_SetRange, byRange, unsigned char)
CNT_GET(CNT_GetStartup, uiStartup, unsigned int)
CNT_SET(CNT_SetStartup, uiStartup, unsigned int)
CNT_GET(CNT_GetState, bRun, int)
CNT_SET(CNT_SetState, bRun, int)
CNT_GET(CNT_GetOverflow, bOverflow, int)
CNT_GET(CNT_GetAlarmFlag, bAlarmFlag, int)
CNT_GET(CNT_GetAlarmType, byAlarmType, unsigned char)
CNT_SET(CNT_SetAlarmType, byAlarmType, unsigned char)
CNT_GET(CNT_GetAlarmEnable, bAlarmEnable, int)
CNT_SET(CNT_SetAlarmEnable, bAlarmEnable, int)
CNT_GET(CNT_GetAlarmMap, byAlarmMap, unsigned char)
CNT_SET(CNT_SetAlarmMap, byAlarmMap, unsigned char)
CNT_GET(CNT_GetAlarmLimit, uiLimit, unsigned int)
CNT_SET(CNT_SetAlarmLimit, uiLimit, unsigned int)
CNT_GET(CNT_GetDoValue, bDo, int)
CNT_SET(CNT_SetDoValue, bDo, int)

/* The count goes back to the channel's startup value. */
int CNT_ClearValue(int handle, unsigned short usSlot, unsigned short usCh)
{
	int iRet = CheckCnt(handle, usSlot, usCh);
	if (iRet == ERR_SUCCESS)
		s_cnt[usSlot].uiValue[usCh] = s_cnt[usSlot].uiStartup[usCh];
	return iRet;
}

int CNT_ClearOverflow(int handle, unsigned short usSlot, unsigned short usCh)
{
	int iRet = CheckCnt(handle, usSlot, usCh);
	if (iRet == ERR_SUCCESS)
		s_cnt[usSlot].bOverflow[usCh] = 0;
	return iRet;
}

int CNT_ClearAlarmFlag(int handle, unsigned short usSlot, unsigned short usCh)
{
	int iRet = CheckCnt(handle, usSlot, usCh);
	if (iRet == ERR_SUCCESS)
		s_cnt[usSlot].bAlarmFlag[usCh] = 0;
	return iRet;
}

/* The alarm DOs as bits, DO 0 as bit 0. */
int CNT_GetDoValues(int handle, unsigned short usSlot, unsigned char *o_byValue)
{
	int iRet = CheckCnt(handle, usSlot, 0);
	if (iRet == ERR_SUCCESS)
	{
		*o_byValue = 0;
		for (int i = 0; i < CntTotal(usSlot); i++)
			if (s_cnt[usSlot].bDo[i])
				*o_byValue |= (unsigned char)(1 << i);
	}
	return iRet;
}

int CNT_SetDoValues(int handle, unsigned short usSlot, unsigned char byValue)
{
	int iRet = CheckCnt(handle, usSlot, 0);
	if (iRet == ERR_SUCCESS)
		for (int i = 0; i < CntTotal(usSlot); i++)
			s_cnt[usSlot].bDo[i] = (byValue >> i) & 1;
	return iRet;
}

int CNT_GetFilter(int handle, unsigned short usSlot, unsigned int *o_uiValue)
{
	int iRet = CheckCnt(handle, usSlot, 0);
	if (iRet == ERR_SUCCESS)
		*o_uiValue = s_cnt[usSlot].uiFilter;
	return iRet;
}

int CNT_SetFilter(int handle, unsigned short usSlot, unsigned int uiValue)
{
	int iRet = CheckCnt(handle, usSlot, 0);
	if (iRet == ERR_SUCCESS)
		s_cnt[usSlot].uiFilter = uiValue;
	return iRet;
}

int CNT_GetFreqAcqTime(int handle, unsigned short usSlot, unsigned int *o_uiValue)
{
	int iRet = CheckCnt(handle, usSlot, 0);
	if (iRet == ERR_SUCCESS)
		*o_uiValue = s_cnt[usSlot].uiFreqAcqTime;
	return iRet;
}

int CNT_SetFreqAcqTime(int handle, unsigned short usSlot, unsigned int uiValue)
{
	int iRet = CheckCnt(handle, usSlot, 0);
	if (iRet == ERR_SUCCESS)
		s_cnt[usSlot].uiFreqAcqTime = uiValue;
	return iRet;
}
