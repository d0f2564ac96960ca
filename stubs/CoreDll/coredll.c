/*
 * Stand-in for coredll.dll, the system library of the controller's Windows CE, where the pages of
 * the local controller (ADAM-5550, APAX-5000) keep their settings in the device's registry.
 * It holds the registry calls the pages make (RegOpenKeyEx, RegCreateKeyEx, RegQueryValueEx,
 * RegSetValueEx, RegCloseKey) over a registry kept in this process's memory, and CreateProcess,
 * which starts nothing here and reports success.
 * It also holds the controller's watchdog device "WDT1:" (Advantech.Adam's Watchdog): CreateFile opens it
 * (any other name is not opened), DeviceIoControl takes the watchdog's control codes over its
 * state kept in memory (timeout, enabled, chip type, reboot status), CloseHandle closes it.
 */
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define MAX_VALUES 256
#define MAX_KEYS 64
#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_MORE_DATA 234
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_INVALID_HANDLE 6

typedef struct { unsigned int root; char key[256]; char name[128]; int type; int size; unsigned char data[256]; int used; } Value;
typedef struct { unsigned int root; char key[256]; int created; int used; } Key;

static Value s_values[MAX_VALUES];
static Key s_keys[MAX_VALUES];
static Key s_open[MAX_KEYS];

static int KeyExists(unsigned int root, const char *key)
{
	for (int i = 0; i < MAX_VALUES; i++)
		if (s_keys[i].used && s_keys[i].root == root && strcasecmp(s_keys[i].key, key) == 0)
			return 1;
	return 0;
}

static int OpenHandle(unsigned int root, const char *key, unsigned int *phkResult)
{
	for (int i = 0; i < MAX_KEYS; i++)
		if (!s_open[i].used)
		{
			s_open[i].used = 1;
			s_open[i].root = root;
			strncpy(s_open[i].key, key, sizeof(s_open[i].key) - 1);
			*phkResult = (unsigned int)(i + 1);
			return ERROR_SUCCESS;
		}
	return ERROR_NO_MORE_ITEMS;
}

static Key *FromHandle(unsigned int hKey)
{
	if (hKey < 1 || hKey > MAX_KEYS || !s_open[hKey - 1].used)
		return NULL;
	return &s_open[hKey - 1];
}

static Value *FindValue(Key *key, const char *name, int create)
{
	Value *pFree = NULL;
	const char *n = name ? name : "";
	for (int i = 0; i < MAX_VALUES; i++)
	{
		if (s_values[i].used && s_values[i].root == key->root && strcasecmp(s_values[i].key, key->key) == 0
			&& strcasecmp(s_values[i].name, n) == 0)
			return &s_values[i];
		if (!s_values[i].used && pFree == NULL)
			pFree = &s_values[i];
	}
	if (!create || pFree == NULL)
		return NULL;
	memset(pFree, 0, sizeof(Value));
	pFree->used = 1;
	pFree->root = key->root;
	strncpy(pFree->key, key->key, sizeof(pFree->key) - 1);
	strncpy(pFree->name, n, sizeof(pFree->name) - 1);
	return pFree;
}

int RegOpenKeyEx(unsigned int hKey, const char *lpSubKey, int ulOptions, int samDesired, unsigned int *phkResult)
{
	if (!KeyExists(hKey, lpSubKey ? lpSubKey : ""))
		return ERROR_FILE_NOT_FOUND;
	return OpenHandle(hKey, lpSubKey ? lpSubKey : "", phkResult);
}

int RegCreateKeyEx(unsigned int hKey, const char *lpSubKey, unsigned int dwReserved, const char *lpClass,
	unsigned int dwOptions, int samDesired, void *lpSecurityAttributes, unsigned int *phkResult, unsigned int *lpdwDisposition)
{
	const char *key = lpSubKey ? lpSubKey : "";
	*lpdwDisposition = 2;	/* REG_OPENED_EXISTING_KEY */
	if (!KeyExists(hKey, key))
	{
		int i;
		for (i = 0; i < MAX_VALUES && s_keys[i].used; i++)
			;
		if (i == MAX_VALUES)
			return ERROR_NO_MORE_ITEMS;
		s_keys[i].used = 1;
		s_keys[i].root = hKey;
		strncpy(s_keys[i].key, key, sizeof(s_keys[i].key) - 1);
		*lpdwDisposition = 1;	/* REG_CREATED_NEW_KEY */
	}
	return OpenHandle(hKey, key, phkResult);
}

int RegQueryValueEx(unsigned int hKey, const char *lpValueName, int lpReserved, int *lpType, unsigned char *lpData, int *lpcbData)
{
	Key *key = FromHandle(hKey);
	Value *val;
	if (key == NULL)
		return ERROR_INVALID_HANDLE;
	val = FindValue(key, lpValueName, 0);
	if (val == NULL)
		return ERROR_FILE_NOT_FOUND;
	*lpType = val->type;
	if (lpData != NULL)
	{
		if (*lpcbData < val->size)
		{
			*lpcbData = val->size;
			return ERROR_MORE_DATA;
		}
		memcpy(lpData, val->data, val->size);
	}
	*lpcbData = val->size;
	return ERROR_SUCCESS;
}

int RegSetValueEx(unsigned int hKey, const char *lpValueName, int lpReserved, int dwType, const unsigned char *lpData, int cbData)
{
	Key *key = FromHandle(hKey);
	Value *val;
	if (key == NULL)
		return ERROR_INVALID_HANDLE;
	if (cbData < 0 || cbData > (int)sizeof(val->data))
		return ERROR_MORE_DATA;
	val = FindValue(key, lpValueName, 1);
	if (val == NULL)
		return ERROR_NO_MORE_ITEMS;
	val->type = dwType;
	val->size = cbData;
	memcpy(val->data, lpData, cbData);
	return ERROR_SUCCESS;
}

int RegCloseKey(unsigned int hKey)
{
	Key *key = FromHandle(hKey);
	if (key == NULL)
		return ERROR_INVALID_HANDLE;
	key->used = 0;
	return ERROR_SUCCESS;
}

/* The controller's programs (e.g. regsave.exe, which stores the registry for the next boot) are
   not here: nothing is started and success is returned. */
int CreateProcess(const char *strImageName, const char *strCmdLine, void *pProcessAttributes, void *pThreadAttributes,
	int bInheritsHandle, int dwCreationFlags, void *pEnvironment, void *pCurrentDir, void *bArray, int *oProc)
{
	return 1;
}

/* The watchdog device "WDT1:": its control codes are CTL_CODE(34, 0x900 + n, 0, 0) (Advantech.Adam's WDTCTL),
   values go as 4 bytes. No timer runs here: a strobe is taken while the device is open and the
   controller is never reset, so the reboot status stays 0 and a reboot request restarts nothing. */
#define INVALID_HANDLE_VALUE ((void *)-1)
#define WDT_HANDLE ((void *)0x5744)
#define IOCTL_WDT(n) ((34u << 16) | ((0x900u + (n)) << 2))

static int s_wdtOpen, s_wdtTimeout, s_wdtEnable;
static const int s_wdtChipType = 5;	/* WDTCHIP.Chip_ADAM5550 */
static const int s_wdtReboot = 0;

void *CreateFile(const char *lpFileName, unsigned int dwDesiredAccess, unsigned int dwShareMode, void *lpSecurityAttributes,
	unsigned int dwCreationDisposition, unsigned int dwFlagsAndAttributes, void *hTemplateFile)
{
	if (lpFileName == NULL || strcasecmp(lpFileName, "WDT1:") != 0 || s_wdtOpen)
		return INVALID_HANDLE_VALUE;
	s_wdtOpen = 1;
	return WDT_HANDLE;
}

int CloseHandle(void *hObject)
{
	if (hObject != WDT_HANDLE || !s_wdtOpen)
		return 0;
	s_wdtOpen = 0;
	return 1;
}

int DeviceIoControl(void *hDevice, unsigned int dwIoControlCode, const unsigned char *lpInBuffer, unsigned int nInBufferSize,
	unsigned char *lpOutBuffer, unsigned int nOutBufferSize, unsigned int *lpBytesReturned, void *lpOverlapped)
{
	const int *pOut = NULL;
	if (hDevice != WDT_HANDLE || !s_wdtOpen)
		return 0;
	*lpBytesReturned = 0;
	if (dwIoControlCode == IOCTL_WDT(0) || dwIoControlCode == IOCTL_WDT(1))	/* enable, disable */
		s_wdtEnable = dwIoControlCode == IOCTL_WDT(0);
	else if (dwIoControlCode == IOCTL_WDT(2) || dwIoControlCode == IOCTL_WDT(5))	/* strobe, reboot */
		;
	else if (dwIoControlCode == IOCTL_WDT(4))	/* set timeout */
	{
		if (lpInBuffer == NULL || nInBufferSize < 4)
			return 0;
		memcpy(&s_wdtTimeout, lpInBuffer, 4);
	}
	else if (dwIoControlCode == IOCTL_WDT(3))
		pOut = &s_wdtTimeout;
	else if (dwIoControlCode == IOCTL_WDT(6))
		pOut = &s_wdtChipType;
	else if (dwIoControlCode == IOCTL_WDT(7))
		pOut = &s_wdtEnable;
	else if (dwIoControlCode == IOCTL_WDT(8))
		pOut = &s_wdtReboot;
	else
		return 0;
	if (pOut != NULL)
	{
		if (lpOutBuffer == NULL || nOutBufferSize < 4)
			return 0;
		memcpy(lpOutBuffer, pOut, 4);
		*lpBytesReturned = 4;
	}
	return 1;
}
