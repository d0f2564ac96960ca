/*
 * Stand-in for ADSDIO.dll, the driver of an APAX controller's I/O slots, which the local
 * controller pages (ApaxForm's FormApax5000, FormApaxIOModule, FormApax5090/5095) reach through Common's
 * ApaxAPI (Advantech.Adam.AdamControl). It holds the functions the project calls and keeps plain
 * state: each slot's module, its I/O type and channel total (the configuration block
 * SYS_GetSlotInfo gives, laid out as Advantech.Adam's Configuration reads it), its digital
 * channels' states and safety values, its analog channels' ranges, values (outputs read back as
 * written; nothing drives the inputs), safety and startup values, enabled channels and settings,
 * its counters' settings, counts (they count no pulses here) and alarms, and each slot command's
 * last parameters: a command that reads ten values (TOOL_SetCmdWrite5Read10) answers those of the
 * command two below it, the library's set/get pairs (106/108, 110/112, 138/140).
 * The slots are given by the setting APAX_SLOTS, one entry a slot from slot 0, each
 * "ID:type:total:states" in hex (ID the module, type the I/O type: 1 DI, 2 DO, 3 AI, 4 AO,
 * 5 counter; states the digital channels, channel 0 in the lowest bit), e.g.
 * "5040:1:18:5,,5046:2:18:0" (an empty entry is an empty slot). The block gives the device type
 * the pages look for (the I/O type; a counter module's 6), the ranges (a counter's modes) of the
 * module, its channels starting at the first, and the function slots the pages read back: an AI
 * module's integration code, a counter module's frequency acquisition time (in us, the ms set
 * x 1000). A fresh AI slot samples as the page offers: a 5017 at 10 Hz, another at 1000.
 * Without the setting there is no controller: ADAMDrvOpen fails (map address failed).
 * The setting is read at each open; the slots and what was set on them are kept while it stays
 * the same. SYS_GetVersion (which the main window asks before it opens the driver) and
 * SYS_GetFpgaVersion give this stand-in's versions, the controller's own block (slot 210, as
 * FormApax5000 asks it) its firmware version, a slot's block its module's firmware (A1.20 build 3)
 * and hardware (A1.03) versions.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_SLOT 32
#define MAX_CH 32
#define MAX_CMD 256
#define VERSION 0x147
#define FPGA_VERSION 0x100
/* the controller itself, as the pages address it (FormApax5000), and its firmware version */
#define PLATFORM_SLOT 210
#define FIRMWARE_VERSION 0x0100
/* the number of a download's last packet (FormApaxDownload) */
#define SEQUENCE_FINISH 0xFFFF
/* a slot module's firmware version A1.20, build 3, and hardware version A1.03 */
#define SLOT_FW_VERSION 0xA120
#define SLOT_FW_BUILD 3
#define SLOT_HW_VERSION 0xA103
/* The I/O type of a counter module and the device type its block gives. */
#define TYPE_CNT 5
#define DEVTYPE_CNT 6
/* The function slots' types: an AI module's integration, a counter module's frequency. */
#define FUN_INTEGRATION 2
#define FUN_FREQUENCY 3
/* The driver's codes (ApaxAPI): DevErrorCode 300 + 1 map address failed (no controller), + 2
   handle, + 3 module, + 4 slot. */
#define ERR_SUCCESS 0
#define ERR_MAPADDR_FAILED 301
#define ERR_HANDLE_INVALID 302
#define ERR_MODULE_INVALID 303
#define ERR_SLOT_INVALID 304
#define ERR_CHANNEL_INVALID 305
#define ERR_FUNC_INVALID 306
#define ERR_PARAM_INVALID 309
/* The configuration block's fields, as Configuration.ParseModuleConfig reads them. */
#define OFS_FWVERNO 4
#define OFS_HWVER 8
#define OFS_FWVERBLD 10
#define OFS_UID 11
#define OFS_MODNAME 12
#define OFS_CHTOTAL 16
#define OFS_CHMASK 17
#define OFS_HWIOTYPE 85
#define OFS_CHRANGE 21
#define OFS_HWIOTOTAL 90
#define OFS_TOTALRANGE 95
#define OFS_RANGES 100
#define OFS_FUNTYPE 422
#define OFS_FUNPARAM 427
/* A slot's settings, by index. */
enum { SET_SAFETY_EN, SET_INTEGRATION, SET_SAMPLE_RATE, SET_BURNOUT_EN, SET_BURNOUT_VAL, SET_DI_FILTER_H,
	SET_DI_FILTER_L, SET_DI_FILTER_VAL, SET_CNT_FILTER, SET_FREQ_ACQ, SET_LOCATE, SET_DOWNLOAD, SET_PACKETS,
	SET_CNT_ALARMS, SET_TOTAL };

static unsigned short s_usID[MAX_SLOT];
static unsigned char s_byType[MAX_SLOT], s_byTotal[MAX_SLOT];
static unsigned long long s_ullStates[MAX_SLOT], s_ullSafety[MAX_SLOT];
static unsigned int s_uiChMask[MAX_SLOT], s_uiSet[MAX_SLOT + 1][SET_TOTAL];
static unsigned short s_usRange[MAX_SLOT][MAX_CH], s_usValue[MAX_SLOT][MAX_CH], s_usAoSafety[MAX_SLOT][MAX_CH], s_usAoStartup[MAX_SLOT][MAX_CH];
static unsigned int s_uiCount[MAX_SLOT][MAX_CH], s_uiCntStartup[MAX_SLOT][MAX_CH];
static unsigned char s_byStatus[MAX_SLOT][MAX_CH];
/* a counter's type (repeat, reload) and gate (enable, trigger mode, active type, mapping) */
static int s_bRepeat[MAX_SLOT][MAX_CH], s_bReload[MAX_SLOT][MAX_CH], s_bGate[MAX_SLOT][MAX_CH];
static unsigned char s_byGate[MAX_SLOT][MAX_CH][3];
/* a counter alarm's enable, auto reload, type, mapped channel, limit, DO type and pulse width */
static struct { int bEnable, bReload; unsigned char byType, byCh, byDo; unsigned int uiLimit, uiWidth; } s_alarm[MAX_SLOT][MAX_CH];
static struct { unsigned int uiFreq; float fDuty; } s_pwm[MAX_SLOT][MAX_CH];
/* each slot command's last five parameters, by slot (the controller's after the slots) and message type */
static unsigned int s_uiCmd[MAX_SLOT + 1][MAX_CMD][5];
static unsigned short s_usTimeout, s_usDspFlag, s_usActive = 1;
/* the setting the slots were loaded from */
static char s_szSlots[1024];

/* The ranges a module offers: an RTD module's (5013), a thermocouple module's (5018), another
   AI or AO module's (voltage and current), a counter module's modes; 0 ends a list. */
static const unsigned short s_usRtdRanges[] = { 0x0300, 0x0301, 0x0302, 0x0303, 0x0304, 0x0305, 0x0310, 0x0320, 0x0330, 0x0331, 0 };
static const unsigned short s_usTcRanges[] = { 0x0200, 0x0201, 0x0202, 0x0203, 0x0204, 0x0205, 0x0206, 0x0207, 0x0102, 0x0103, 0 };
static const unsigned short s_usVoltRanges[] = { 0x0142, 0x0143, 0x0147, 0x0148, 0x0180, 0x0182, 0 };
static const unsigned short s_usCntModes[] = { 0x01C0, 0x01C1, 0x01C2, 0x01C3, 0x01C4, 0x01C5, 0x01C6, 0 };

/* The slot's ranges (none for a digital slot). */
static const unsigned short *Ranges(int iSlot)
{
	if (s_byType[iSlot] == TYPE_CNT)
		return s_usCntModes;
	if (s_byType[iSlot] != 3 && s_byType[iSlot] != 4)
		return NULL;
	return s_usID[iSlot] == 0x5013 ? s_usRtdRanges : s_usID[iSlot] == 0x5018 ? s_usTcRanges : s_usVoltRanges;
}

static void Load(const char *szSlots)
{
	memset(s_usID, 0, sizeof(s_usID));
	memset(s_ullSafety, 0, sizeof(s_ullSafety));
	memset(s_uiSet, 0, sizeof(s_uiSet));
	memset(s_usValue, 0, sizeof(s_usValue));
	memset(s_usAoSafety, 0, sizeof(s_usAoSafety));
	memset(s_usAoStartup, 0, sizeof(s_usAoStartup));
	memset(s_uiCount, 0, sizeof(s_uiCount));
	memset(s_uiCntStartup, 0, sizeof(s_uiCntStartup));
	memset(s_byStatus, 0, sizeof(s_byStatus));
	memset(s_bRepeat, 0, sizeof(s_bRepeat));
	memset(s_bReload, 0, sizeof(s_bReload));
	memset(s_bGate, 0, sizeof(s_bGate));
	memset(s_byGate, 0, sizeof(s_byGate));
	memset(s_alarm, 0, sizeof(s_alarm));
	memset(s_pwm, 0, sizeof(s_pwm));
	memset(s_uiCmd, 0, sizeof(s_uiCmd));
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
		if (s_byTotal[iSlot] > MAX_CH && Ranges(iSlot) != NULL)
			s_byTotal[iSlot] = MAX_CH;
		s_uiChMask[iSlot] = s_byTotal[iSlot] >= 32 ? 0xFFFFFFFFu : (1u << s_byTotal[iSlot]) - 1;
		for (int iCh = 0; iCh < MAX_CH; iCh++)
			s_usRange[iSlot][iCh] = Ranges(iSlot) != NULL ? Ranges(iSlot)[0] : 0;
		s_uiSet[iSlot][SET_FREQ_ACQ] = 1000;
		s_uiSet[iSlot][SET_SAMPLE_RATE] = s_usID[iSlot] == 0x5017 ? 10 : 1000;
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

/* A slot, or the controller itself (PLATFORM_SLOT), whose row of commands and settings (Row)
   follows the slots'. */
static int CheckOrPlatform(int handle, unsigned short i_usSlot)
{
	return i_usSlot == PLATFORM_SLOT && handle == 1 ? ERR_SUCCESS : Check(handle, i_usSlot);
}

static int Row(unsigned short i_usSlot)
{
	return i_usSlot == PLATFORM_SLOT ? MAX_SLOT : i_usSlot;
}

/* A slot's channel (an analog or counter channel below MAX_CH). */
static int CheckCh(int handle, unsigned short i_usSlot, unsigned short i_usCh)
{
	int iRet = Check(handle, i_usSlot);
	if (iRet == ERR_SUCCESS && (i_usCh >= s_byTotal[i_usSlot] || i_usCh >= MAX_CH))
		return ERR_CHANNEL_INVALID;
	return iRet;
}

/* The channels a call on the whole slot covers (no more than MAX_CH). */
static int Total(unsigned short i_usSlot, unsigned short i_usTotal)
{
	int iTotal = s_byTotal[i_usSlot] < MAX_CH ? s_byTotal[i_usSlot] : MAX_CH;
	return i_usTotal < iTotal ? i_usTotal : iTotal;
}

/* Sets or gets one of a slot's settings. */
static int Setting(int handle, unsigned short i_usSlot, int i_iSet, unsigned int *io_uiValue, int i_bSet)
{
	int iRet = Check(handle, i_usSlot);
	if (iRet == ERR_SUCCESS && i_bSet)
		s_uiSet[i_usSlot][i_iSet] = *io_uiValue;
	else if (iRet == ERR_SUCCESS)
		*io_uiValue = s_uiSet[i_usSlot][i_iSet];
	return iRet;
}

int ADAMDrvOpen(int *handle)
{
	const char *szSlots = getenv("APAX_SLOTS");
	if (szSlots == NULL)
		return ERR_MAPADDR_FAILED;
	if (strcmp(szSlots, s_szSlots) != 0)
	{
		strncpy(s_szSlots, szSlots, sizeof(s_szSlots) - 1);
		Load(szSlots);
	}
	*handle = 1;
	return ERR_SUCCESS;
}

int ADAMDrvClose(int *handle)
{
	*handle = 0;
	return ERR_SUCCESS;
}

/* A slot's configuration block; the controller's (PLATFORM_SLOT) holds its firmware version. The
   block's UID is the slot's number. */
int SYS_GetSlotInfo(int handle, unsigned short i_usSlot, unsigned char *o_byInfo)
{
	if (handle == 1 && i_usSlot == PLATFORM_SLOT)
	{
		unsigned short usVer = FIRMWARE_VERSION;
		memset(o_byInfo, 0, 1024);
		memcpy(o_byInfo + OFS_FWVERNO, &usVer, 2);
		o_byInfo[OFS_UID] = PLATFORM_SLOT;
		return ERR_SUCCESS;
	}
	int iRet = Check(handle, i_usSlot);
	if (iRet != ERR_SUCCESS)
		return iRet;
	unsigned int uiName = (unsigned int)s_usID[i_usSlot] << 16;
	unsigned short usFwVer = SLOT_FW_VERSION, usHwVer = SLOT_HW_VERSION;
	memset(o_byInfo, 0, 1024);
	memcpy(o_byInfo + OFS_FWVERNO, &usFwVer, 2);
	memcpy(o_byInfo + OFS_HWVER, &usHwVer, 2);
	o_byInfo[OFS_FWVERBLD] = SLOT_FW_BUILD;
	o_byInfo[OFS_UID] = (unsigned char)i_usSlot;
	memcpy(o_byInfo + OFS_MODNAME, &uiName, 4);
	o_byInfo[OFS_CHTOTAL] = s_byTotal[i_usSlot];
	memcpy(o_byInfo + OFS_CHMASK, &s_uiChMask[i_usSlot], 4);
	memcpy(o_byInfo + OFS_CHRANGE, s_usRange[i_usSlot], sizeof(s_usRange[i_usSlot]));
	const unsigned short *pRanges = Ranges(i_usSlot);
	for (int i = 0; pRanges != NULL && pRanges[i] != 0; i++)
	{
		o_byInfo[OFS_TOTALRANGE] = (unsigned char)(i + 1);
		memcpy(o_byInfo + OFS_RANGES + 2 * i, &pRanges[i], 2);
	}
	o_byInfo[0] = s_byType[i_usSlot] == TYPE_CNT ? DEVTYPE_CNT : s_byType[i_usSlot];
	if (s_byType[i_usSlot] == 3 || s_byType[i_usSlot] == TYPE_CNT)
	{
		unsigned int uiParam = s_byType[i_usSlot] == 3 ? s_uiSet[i_usSlot][SET_INTEGRATION] : s_uiSet[i_usSlot][SET_FREQ_ACQ] * 1000;
		o_byInfo[OFS_FUNTYPE] = s_byType[i_usSlot] == 3 ? FUN_INTEGRATION : FUN_FREQUENCY;
		memcpy(o_byInfo + OFS_FUNPARAM, &uiParam, 4);
	}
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

int SYS_GetVersion(int handle, unsigned int *o_dwVersion)
{
	*o_dwVersion = VERSION;
	return ERR_SUCCESS;
}

int SYS_GetFpgaVersion(int handle, unsigned int *o_dwVer)
{
	if (handle != 1)
		return ERR_HANDLE_INVALID;
	*o_dwVer = FPGA_VERSION;
	return ERR_SUCCESS;
}

/* The module ID as SYS_GetSlotInfo's name (ID in the high word; 0 in an empty slot, as FormApax5090
   walks every slot) and its order among the modules of the same ID in the slots before it. */
int SYS_GetModuleID_EX(int handle, unsigned short i_usSlot, unsigned int *o_dwModuleID, int *o_iOrder)
{
	int iRet = Check(handle, i_usSlot);
	if (iRet != ERR_SUCCESS && iRet != ERR_MODULE_INVALID)
		return iRet;
	*o_dwModuleID = (unsigned int)s_usID[i_usSlot] << 16;
	*o_iOrder = 0;
	for (int i = 0; i < i_usSlot; i++)
		if (s_usID[i] == s_usID[i_usSlot])
			(*o_iOrder)++;
	return ERR_SUCCESS;
}

/* 1: this program holds control of the outputs (no other controller on this stand-in). */
int SYS_GetGlobalActive(int handle, unsigned short *o_wActive)
{
	if (handle != 1)
		return ERR_HANDLE_INVALID;
	*o_wActive = s_usActive;
	return ERR_SUCCESS;
}

int SYS_SetInnerTimeout(int handle, unsigned short i_wTimeout)
{
	if (handle != 1)
		return ERR_HANDLE_INVALID;
	s_usTimeout = i_wTimeout;
	return ERR_SUCCESS;
}

int SYS_SetDspChannelFlag(int handle, unsigned short i_wFlag)
{
	if (handle != 1)
		return ERR_HANDLE_INVALID;
	s_usDspFlag = i_wFlag;
	return ERR_SUCCESS;
}

int TOOL_SetCmdWriteReadRet(int handle, unsigned short i_usSlot, unsigned short i_wMsgType, unsigned int i_dwParam0,
	unsigned int i_dwParam1, unsigned int i_dwParam2, unsigned int i_dwParam3, unsigned int i_dwParam4)
{
	int iRet = CheckOrPlatform(handle, i_usSlot);
	if (iRet != ERR_SUCCESS)
		return iRet;
	if (i_wMsgType >= MAX_CMD)
		return ERR_PARAM_INVALID;
	unsigned int *pCmd = s_uiCmd[Row(i_usSlot)][i_wMsgType];
	pCmd[0] = i_dwParam0; pCmd[1] = i_dwParam1; pCmd[2] = i_dwParam2; pCmd[3] = i_dwParam3; pCmd[4] = i_dwParam4;
	return ERR_SUCCESS;
}

int SYS_SetCmdWriteRead(int handle, unsigned short i_usSlot, unsigned short i_wMsgType, unsigned int i_dwPara1,
	unsigned int i_dwPara2, unsigned int i_dwPara3, unsigned int i_dwPara4, unsigned int i_dwPara5)
{
	return TOOL_SetCmdWriteReadRet(handle, i_usSlot, i_wMsgType, i_dwPara1, i_dwPara2, i_dwPara3, i_dwPara4, i_dwPara5);
}

int TOOL_SetCmdWrite5Read10(int handle, unsigned short i_usSlot, unsigned short i_wMsgType, const unsigned int *i_dwParam0To4, unsigned int *o_dwParam0To9)
{
	int iRet = TOOL_SetCmdWriteReadRet(handle, i_usSlot, i_wMsgType, i_dwParam0To4[0], i_dwParam0To4[1], i_dwParam0To4[2], i_dwParam0To4[3], i_dwParam0To4[4]);
	if (iRet != ERR_SUCCESS)
		return iRet;
	memset(o_dwParam0To9, 0, 10 * sizeof(unsigned int));
	if (i_wMsgType >= 2)
		memcpy(o_dwParam0To9, s_uiCmd[Row(i_usSlot)][i_wMsgType - 2], 5 * sizeof(unsigned int));
	return ERR_SUCCESS;
}

int SYS_SetLocateModule(int handle, unsigned short i_usSlot, unsigned short i_wTimes)
{
	unsigned int ui = i_wTimes;
	return Setting(handle, i_usSlot, SET_LOCATE, &ui, 1);
}

/* A firmware download, to a slot or the controller (PLATFORM_SLOT, its settings after the slots'):
   download mode, then start, then the packets numbered from 0, the last one SEQUENCE_FINISH. The
   file is kept as it arrives, from its first packet on, in ApaxDio-<slot>.bin in the temp
   directory (TMPDIR, else /tmp). */
static FILE *Firmware(unsigned short i_usSlot, const char *i_szMode)
{
	char szPath[1024];
	const char *szDir = getenv("TMPDIR");
	snprintf(szPath, sizeof(szPath), "%s/ApaxDio-%u.bin", szDir != NULL ? szDir : "/tmp", i_usSlot);
	return fopen(szPath, i_szMode);
}

int SYS_SetDownloadMode(int handle, unsigned short i_usSlot)
{
	int iRet = CheckOrPlatform(handle, i_usSlot);
	if (iRet == ERR_SUCCESS)
		s_uiSet[Row(i_usSlot)][SET_DOWNLOAD] = 1;
	return iRet;
}

int SYS_SetDownloadStart(int handle, unsigned short i_usSlot)
{
	int iRet = CheckOrPlatform(handle, i_usSlot);
	unsigned int *pSet = s_uiSet[Row(i_usSlot)];
	if (iRet != ERR_SUCCESS || pSet[SET_DOWNLOAD] == 0)
		return iRet != ERR_SUCCESS ? iRet : ERR_FUNC_INVALID;
	pSet[SET_DOWNLOAD] = 2;
	pSet[SET_PACKETS] = 0;
	return ERR_SUCCESS;
}

int SYS_SetDownloadPacket(int handle, unsigned short i_usSlot, unsigned short i_wSequence, unsigned short i_wDataLen, const unsigned char *i_byData)
{
	int iRet = CheckOrPlatform(handle, i_usSlot);
	unsigned int *pSet = s_uiSet[Row(i_usSlot)];
	if (iRet != ERR_SUCCESS || pSet[SET_DOWNLOAD] != 2)
		return iRet != ERR_SUCCESS ? iRet : ERR_FUNC_INVALID;
	if (i_wSequence != pSet[SET_PACKETS] && i_wSequence != SEQUENCE_FINISH)
		return ERR_PARAM_INVALID;
	FILE *pFile = Firmware(i_usSlot, pSet[SET_PACKETS] == 0 ? "wb" : "ab");
	if (pFile == NULL)
		return ERR_FUNC_INVALID;
	fwrite(i_byData, 1, i_wDataLen, pFile);
	fclose(pFile);
	pSet[SET_PACKETS]++;
	return ERR_SUCCESS;
}

int OUT_GetSaftyEnable(int handle, unsigned short i_wSlot, int *o_bEnable)
{
	unsigned int ui = 0;
	int iRet = Setting(handle, i_wSlot, SET_SAFETY_EN, &ui, 0);
	*o_bEnable = ui != 0;
	return iRet;
}

int OUT_SetSaftyEnable(int handle, unsigned short i_wSlot, int i_bEnable)
{
	unsigned int ui = i_bEnable != 0;
	return Setting(handle, i_wSlot, SET_SAFETY_EN, &ui, 1);
}

int DO_SetValue(int handle, unsigned short i_usSlot, unsigned short i_usChannel, int i_bValue)
{
	int iRet = Check(handle, i_usSlot);
	if (iRet != ERR_SUCCESS)
		return iRet;
	if (i_usChannel >= s_byTotal[i_usSlot] || i_usChannel >= 64)
		return ERR_CHANNEL_INVALID;
	if (i_bValue)
		s_ullStates[i_usSlot] |= 1ULL << i_usChannel;
	else
		s_ullStates[i_usSlot] &= ~(1ULL << i_usChannel);
	return ERR_SUCCESS;
}

int DO_SetValues(int handle, unsigned short i_usSlot, unsigned int i_dwHighValue, unsigned int i_dwLowValue)
{
	int iRet = Check(handle, i_usSlot);
	if (iRet == ERR_SUCCESS)
		s_ullStates[i_usSlot] = ((unsigned long long)i_dwHighValue << 32) | i_dwLowValue;
	return iRet;
}

int DIO_GetSaftyValues(int handle, unsigned short i_usSlot, unsigned int *o_dwHighValue, unsigned int *o_dwLowValue)
{
	int iRet = Check(handle, i_usSlot);
	if (iRet != ERR_SUCCESS)
		return iRet;
	*o_dwHighValue = (unsigned int)(s_ullSafety[i_usSlot] >> 32);
	*o_dwLowValue = (unsigned int)s_ullSafety[i_usSlot];
	return ERR_SUCCESS;
}

int DIO_SetSaftyValues(int handle, unsigned short i_usSlot, unsigned int i_dwHighValue, unsigned int i_dwLowValue)
{
	int iRet = Check(handle, i_usSlot);
	if (iRet == ERR_SUCCESS)
		s_ullSafety[i_usSlot] = ((unsigned long long)i_dwHighValue << 32) | i_dwLowValue;
	return iRet;
}

int DI_GetFilters(int handle, unsigned short i_usSlot, unsigned int *o_dwHighMask, unsigned int *o_dwLowMask, unsigned int *o_dwValue)
{
	int iRet = Setting(handle, i_usSlot, SET_DI_FILTER_H, o_dwHighMask, 0);
	if (iRet == ERR_SUCCESS)
		Setting(handle, i_usSlot, SET_DI_FILTER_L, o_dwLowMask, 0);
	if (iRet == ERR_SUCCESS)
		Setting(handle, i_usSlot, SET_DI_FILTER_VAL, o_dwValue, 0);
	return iRet;
}

int DI_SetFilters(int handle, unsigned short i_usSlot, unsigned int i_dwHighMask, unsigned int i_dwLowMask, unsigned int i_dwValue)
{
	int iRet = Setting(handle, i_usSlot, SET_DI_FILTER_H, &i_dwHighMask, 1);
	if (iRet == ERR_SUCCESS)
		Setting(handle, i_usSlot, SET_DI_FILTER_L, &i_dwLowMask, 1);
	if (iRet == ERR_SUCCESS)
		Setting(handle, i_usSlot, SET_DI_FILTER_VAL, &i_dwValue, 1);
	return iRet;
}

int AIO_GetValue(int handle, unsigned short i_usSlot, unsigned short i_usChannel, unsigned short *o_wValue)
{
	int iRet = CheckCh(handle, i_usSlot, i_usChannel);
	if (iRet == ERR_SUCCESS)
		*o_wValue = s_usValue[i_usSlot][i_usChannel];
	return iRet;
}

int AIO_GetValues(int handle, unsigned short i_usSlot, unsigned short *o_wValues)
{
	int iRet = Check(handle, i_usSlot);
	if (iRet == ERR_SUCCESS)
		memcpy(o_wValues, s_usValue[i_usSlot], Total(i_usSlot, MAX_CH) * sizeof(unsigned short));
	return iRet;
}

int AIO_GetChannelStatus(int handle, unsigned short i_usSlot, unsigned char *o_byValues)
{
	int iRet = Check(handle, i_usSlot);
	if (iRet == ERR_SUCCESS)
		memcpy(o_byValues, s_byStatus[i_usSlot], Total(i_usSlot, MAX_CH));
	return iRet;
}

int CNT_GetChannelStatus(int handle, unsigned short i_usSlot, unsigned char *o_byValues)
{
	return AIO_GetChannelStatus(handle, i_usSlot, o_byValues);
}

int AO_SetValue(int handle, unsigned short i_usSlot, unsigned short i_usChannel, unsigned short i_wValue)
{
	int iRet = CheckCh(handle, i_usSlot, i_usChannel);
	if (iRet == ERR_SUCCESS)
		s_usValue[i_usSlot][i_usChannel] = i_wValue;
	return iRet;
}

/* Copies i_iTotal values of a slot's channel array out (i_bSet 0) or in, in the masked channels. */
static int Values(int handle, unsigned short i_usSlot, unsigned short i_usTotal, unsigned int i_uiMask, void *io_pValues, void *io_pSlot, int i_iSize, int i_bSet)
{
	int iRet = Check(handle, i_usSlot);
	for (int i = 0; iRet == ERR_SUCCESS && i < Total(i_usSlot, i_usTotal); i++)
		if (!i_bSet)
			memcpy((char *)io_pValues + i * i_iSize, (char *)io_pSlot + i * i_iSize, i_iSize);
		else if (i_uiMask & (1u << i))
			memcpy((char *)io_pSlot + i * i_iSize, (char *)io_pValues + i * i_iSize, i_iSize);
	return iRet;
}

int AO_GetSaftyValues(int handle, unsigned short i_usSlot, unsigned short i_wChannelTotal, unsigned short *o_wValues)
{
	return Values(handle, i_usSlot, i_wChannelTotal, 0, o_wValues, s_usAoSafety[i_usSlot % MAX_SLOT], 2, 0);
}

int AO_SetSaftyValues(int handle, unsigned short i_usSlot, unsigned int i_dwMask, unsigned short *i_wValues)
{
	return Values(handle, i_usSlot, MAX_CH, i_dwMask, i_wValues, s_usAoSafety[i_usSlot % MAX_SLOT], 2, 1);
}

int AO_GetStartupValues(int handle, unsigned short i_usSlot, unsigned short i_wChannelTotal, unsigned short *o_wValues)
{
	return Values(handle, i_usSlot, i_wChannelTotal, 0, o_wValues, s_usAoStartup[i_usSlot % MAX_SLOT], 2, 0);
}

int AO_SetStartupValues(int handle, unsigned short i_usSlot, unsigned short i_wChannelTotal, unsigned short *i_wValues)
{
	return Values(handle, i_usSlot, i_wChannelTotal, 0xFFFFFFFFu, i_wValues, s_usAoStartup[i_usSlot % MAX_SLOT], 2, 1);
}

int AIO_SetRanges(int handle, unsigned short i_usSlot, unsigned short i_wChannelTotal, unsigned short *i_wRanges)
{
	return Values(handle, i_usSlot, i_wChannelTotal, 0xFFFFFFFFu, i_wRanges, s_usRange[i_usSlot % MAX_SLOT], 2, 1);
}

int CNT_SetRanges(int handle, unsigned short i_usSlot, unsigned short i_wChannelTotal, unsigned short *i_wRanges)
{
	return AIO_SetRanges(handle, i_usSlot, i_wChannelTotal, i_wRanges);
}

int CNT_GetValues(int handle, unsigned short i_usSlot, unsigned int *o_dwValues)
{
	return Values(handle, i_usSlot, MAX_CH, 0, o_dwValues, s_uiCount[i_usSlot % MAX_SLOT], 4, 0);
}

int CNT_GetStartupValues(int handle, unsigned short i_usSlot, unsigned short i_wChannelTotal, unsigned int *o_wValues)
{
	return Values(handle, i_usSlot, i_wChannelTotal, 0, o_wValues, s_uiCntStartup[i_usSlot % MAX_SLOT], 4, 0);
}

int CNT_SetStartupValues(int handle, unsigned short i_usSlot, unsigned short i_wChannelTotal, unsigned int *i_wValues)
{
	return Values(handle, i_usSlot, i_wChannelTotal, 0xFFFFFFFFu, i_wValues, s_uiCntStartup[i_usSlot % MAX_SLOT], 4, 1);
}

/* A counter cleared starts again from its startup value. */
int CNT_ClearValues(int handle, unsigned short i_usSlot, unsigned int i_dwMask)
{
	return Values(handle, i_usSlot, MAX_CH, i_dwMask, s_uiCntStartup[i_usSlot % MAX_SLOT], s_uiCount[i_usSlot % MAX_SLOT], 4, 1);
}

/* The masked channels' status back to normal. */
int CNT_ClearOverflows(int handle, unsigned short i_usSlot, unsigned int i_dwMask)
{
	int iRet = Check(handle, i_usSlot);
	for (int i = 0; iRet == ERR_SUCCESS && i < Total(i_usSlot, MAX_CH); i++)
		if (i_dwMask & (1u << i))
			s_byStatus[i_usSlot][i] = 0;
	return iRet;
}

int AI_SetChannelMask(int handle, unsigned short i_usSlot, unsigned int i_dwMask)
{
	int iRet = Check(handle, i_usSlot);
	if (iRet == ERR_SUCCESS)
		s_uiChMask[i_usSlot] = i_dwMask;
	return iRet;
}

int CNT_SetChannelMask(int handle, unsigned short i_usSlot, unsigned int i_dwMask)
{
	return AI_SetChannelMask(handle, i_usSlot, i_dwMask);
}

int AI_SetIntegrationTime(int handle, unsigned short i_usSlot, unsigned int i_dwIntegration)
{
	return Setting(handle, i_usSlot, SET_INTEGRATION, &i_dwIntegration, 1);
}

int AI_GetSampleRate(int handle, unsigned short i_usSlot, unsigned int *o_dwRate)
{
	return Setting(handle, i_usSlot, SET_SAMPLE_RATE, o_dwRate, 0);
}

int AI_SetSampleRate(int handle, unsigned short i_usSlot, unsigned int i_dwRate)
{
	return Setting(handle, i_usSlot, SET_SAMPLE_RATE, &i_dwRate, 1);
}

int AI_GetBurnoutFunEnable(int handle, unsigned short i_usSlot, unsigned int *o_dwEnableMask)
{
	return Setting(handle, i_usSlot, SET_BURNOUT_EN, o_dwEnableMask, 0);
}

int AI_SetBurnoutFunEnable(int handle, unsigned short i_usSlot, unsigned int i_dwEnableMask)
{
	return Setting(handle, i_usSlot, SET_BURNOUT_EN, &i_dwEnableMask, 1);
}

int AI_GetBurnoutValue(int handle, unsigned short i_usSlot, unsigned int *o_dwVal)
{
	return Setting(handle, i_usSlot, SET_BURNOUT_VAL, o_dwVal, 0);
}

int AI_SetBurnoutValue(int handle, unsigned short i_usSlot, unsigned int i_dwValue)
{
	return Setting(handle, i_usSlot, SET_BURNOUT_VAL, &i_dwValue, 1);
}

int CNT_GetFilter(int handle, unsigned short i_usSlot, unsigned int *o_dwValue)
{
	return Setting(handle, i_usSlot, SET_CNT_FILTER, o_dwValue, 0);
}

int CNT_SetFilter(int handle, unsigned short i_usSlot, unsigned int i_dwValue)
{
	return Setting(handle, i_usSlot, SET_CNT_FILTER, &i_dwValue, 1);
}

int CNT_SetFreqAcqTime(int handle, unsigned short i_usSlot, unsigned int i_dwValue)
{
	return Setting(handle, i_usSlot, SET_FREQ_ACQ, &i_dwValue, 1);
}

/* The cold junction's value (nothing measures it: 0) and its status (normal). */
int AI_GetCjcValue(int handle, unsigned short i_usSlot, unsigned int *o_dwVal, unsigned char *o_byStatus)
{
	*o_dwVal = 0;
	*o_byStatus = 0;
	return Check(handle, i_usSlot);
}

/* The calibrations: there is no converter to trim, so they take the slot and change nothing. */
int AO_SetCalibrationMode(int handle, unsigned short i_usSlot) { return Check(handle, i_usSlot); }
int AI_SetAutoCalibration(int handle, unsigned short i_usSlot) { return Check(handle, i_usSlot); }
int AI_SetCjcInitValRecord(int handle, unsigned short i_usSlot) { return Check(handle, i_usSlot); }
int AI_SetThermoCalibration(int handle, unsigned short i_usSlot) { return Check(handle, i_usSlot); }
int AIO_SetZeroCalibration(int handle, unsigned short i_usSlot, unsigned short i_wChannel, unsigned short i_wType) { return CheckCh(handle, i_usSlot, i_wChannel); }
int AIO_SetSpanCalibration(int handle, unsigned short i_usSlot, unsigned short i_wChannel, unsigned short i_wType) { return CheckCh(handle, i_usSlot, i_wChannel); }

int CNT_GetAlarmFlags(int handle, unsigned short i_usSlot, unsigned int *i_dwAlarmFlags)
{
	return Setting(handle, i_usSlot, SET_CNT_ALARMS, i_dwAlarmFlags, 0);
}

int CNT_ClearAlarmFlags(int handle, unsigned short i_usSlot, unsigned int i_dwMask)
{
	int iRet = Check(handle, i_usSlot);
	if (iRet == ERR_SUCCESS)
		s_uiSet[i_usSlot][SET_CNT_ALARMS] &= ~i_dwMask;
	return iRet;
}

int CNT_GetAlarmConfig(int handle, unsigned short i_usSlot, unsigned short i_usAlarmIndex, int *o_bEnable, int *o_bAutoReloadEn,
	unsigned char *o_byType, unsigned char *o_byMappingCh, unsigned int *o_dwLimitValue, unsigned char *o_byDoType, unsigned int *o_dwDoPulseWidth)
{
	int iRet = Check(handle, i_usSlot);
	if (iRet != ERR_SUCCESS || i_usAlarmIndex >= MAX_CH)
		return iRet != ERR_SUCCESS ? iRet : ERR_PARAM_INVALID;
	*o_bEnable = s_alarm[i_usSlot][i_usAlarmIndex].bEnable;
	*o_bAutoReloadEn = s_alarm[i_usSlot][i_usAlarmIndex].bReload;
	*o_byType = s_alarm[i_usSlot][i_usAlarmIndex].byType;
	*o_byMappingCh = s_alarm[i_usSlot][i_usAlarmIndex].byCh;
	*o_dwLimitValue = s_alarm[i_usSlot][i_usAlarmIndex].uiLimit;
	*o_byDoType = s_alarm[i_usSlot][i_usAlarmIndex].byDo;
	*o_dwDoPulseWidth = s_alarm[i_usSlot][i_usAlarmIndex].uiWidth;
	return ERR_SUCCESS;
}

int CNT_SetAlarmConfig(int handle, unsigned short i_usSlot, unsigned short i_usAlarmIndex, int i_bEnable, int i_bAutoReloadEn,
	unsigned char i_byType, unsigned char i_byMappingCh, unsigned int i_dwLimitValue, unsigned char i_byDoType, unsigned int i_dwDoPulseWidth)
{
	int iRet = Check(handle, i_usSlot);
	if (iRet != ERR_SUCCESS || i_usAlarmIndex >= MAX_CH)
		return iRet != ERR_SUCCESS ? iRet : ERR_PARAM_INVALID;
	s_alarm[i_usSlot][i_usAlarmIndex].bEnable = i_bEnable;
	s_alarm[i_usSlot][i_usAlarmIndex].bReload = i_bAutoReloadEn;
	s_alarm[i_usSlot][i_usAlarmIndex].byType = i_byType;
	s_alarm[i_usSlot][i_usAlarmIndex].byCh = i_byMappingCh;
	s_alarm[i_usSlot][i_usAlarmIndex].uiLimit = i_dwLimitValue;
	s_alarm[i_usSlot][i_usAlarmIndex].byDo = i_byDoType;
	s_alarm[i_usSlot][i_usAlarmIndex].uiWidth = i_dwDoPulseWidth;
	return ERR_SUCCESS;
}

int CNT_GetGateConfig(int handle, unsigned short i_usSlot, unsigned short i_usChannel, int *o_bEnable,
	unsigned char *o_byTriggerMode, unsigned char *o_byGateActiveType, unsigned char *o_byMappingGate)
{
	int iRet = CheckCh(handle, i_usSlot, i_usChannel);
	if (iRet != ERR_SUCCESS)
		return iRet;
	*o_bEnable = s_bGate[i_usSlot][i_usChannel];
	*o_byTriggerMode = s_byGate[i_usSlot][i_usChannel][0];
	*o_byGateActiveType = s_byGate[i_usSlot][i_usChannel][1];
	*o_byMappingGate = s_byGate[i_usSlot][i_usChannel][2];
	return ERR_SUCCESS;
}

int CNT_SetGateConfig(int handle, unsigned short i_usSlot, unsigned short i_usChannel, int i_bEnable,
	unsigned char i_byTriggerMode, unsigned char i_byGateActiveType, unsigned char i_byMappingGate)
{
	int iRet = CheckCh(handle, i_usSlot, i_usChannel);
	if (iRet != ERR_SUCCESS)
		return iRet;
	s_bGate[i_usSlot][i_usChannel] = i_bEnable;
	s_byGate[i_usSlot][i_usChannel][0] = i_byTriggerMode;
	s_byGate[i_usSlot][i_usChannel][1] = i_byGateActiveType;
	s_byGate[i_usSlot][i_usChannel][2] = i_byMappingGate;
	return ERR_SUCCESS;
}

int CNT_GetCntTypeConfig(int handle, unsigned short i_usSlot, unsigned short i_usChannel, int *o_bRepeat, int *o_bReload)
{
	int iRet = CheckCh(handle, i_usSlot, i_usChannel);
	if (iRet == ERR_SUCCESS)
	{
		*o_bRepeat = s_bRepeat[i_usSlot][i_usChannel];
		*o_bReload = s_bReload[i_usSlot][i_usChannel];
	}
	return iRet;
}

int CNT_SetCntTypeConfig(int handle, unsigned short i_usSlot, unsigned short i_usChannel, int i_bRepeat, int i_bReload)
{
	int iRet = CheckCh(handle, i_usSlot, i_usChannel);
	if (iRet == ERR_SUCCESS)
	{
		s_bRepeat[i_usSlot][i_usChannel] = i_bRepeat;
		s_bReload[i_usSlot][i_usChannel] = i_bReload;
	}
	return iRet;
}

int PWM_GetConfig(int handle, unsigned short i_usSlot, unsigned short i_usChannel, unsigned int *o_dwFrequency, float *o_fDutyCycle)
{
	int iRet = CheckCh(handle, i_usSlot, i_usChannel);
	if (iRet == ERR_SUCCESS)
	{
		*o_dwFrequency = s_pwm[i_usSlot][i_usChannel].uiFreq;
		*o_fDutyCycle = s_pwm[i_usSlot][i_usChannel].fDuty;
	}
	return iRet;
}

int PWM_SetConfig(int handle, unsigned short i_usSlot, unsigned short i_usChannel, unsigned int i_dwFrequency, float i_fDutyCycle)
{
	int iRet = CheckCh(handle, i_usSlot, i_usChannel);
	if (iRet == ERR_SUCCESS)
	{
		s_pwm[i_usSlot][i_usChannel].uiFreq = i_dwFrequency;
		s_pwm[i_usSlot][i_usChannel].fDuty = i_fDutyCycle;
	}
	return iRet;
}

/* The controller's name from its BIOS: this stand-in has none (length 0). */
long long SYS_GetModuleNameFromBios(char *o_szName, int *o_iLen)
{
	o_szName[0] = '\0';
	*o_iLen = 0;
	return ERR_SUCCESS;
}
