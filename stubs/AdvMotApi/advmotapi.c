/*
 * Stand-in for AdvMotApi_Map.DLL, the driver of a motion card, which Advantech.Motion's Motion class calls.
 * It holds the calls the README's example makes: a listed card opened (mAcm_DevOpen) and closed
 * (mAcm_DevClose), one of its axes opened (mAcm_AxOpen), moved by a distance (mAcm_AxMoveRel), its
 * command position read (mAcm_AxGetCmdPosition) and closed (mAcm_AxClose), from plain state: no
 * pulses go out, so a move ends at once with the command position moved by the distance.
 * The cards are given by the setting ADVMOT_DEVICES, the number of axes of each card, card 0
 * first, e.g. "4,2". A card not listed is not there: mAcm_DevOpen fails with DevRegDataLost.
 */
#include <stdlib.h>

#define MAX_DEV 16
#define MAX_AX 64
/* Motion's ErrorCode */
#define SUCCESS 0
#define DevRegDataLost 0x80000001u
#define InvalidHandle 0x80000005u
#define InvalidPhysicalAxis 0x80000055u

static int s_bDevOpen[MAX_DEV];
static int s_bAxOpen[MAX_DEV][MAX_AX];
static double s_dCmdPos[MAX_DEV][MAX_AX];

/* The number of axes of card iDev as ADVMOT_DEVICES lists it; -1 when it is not listed. */
static int AxesCount(unsigned int iDev)
{
	const char *p = getenv("ADVMOT_DEVICES");
	char *end;
	for (unsigned int i = 0; p != NULL && *p != '\0' && i < MAX_DEV; i++)
	{
		long n = strtol(p, &end, 10);
		if (end == p)
			return -1;
		if (i == iDev)
			return n < 0 ? -1 : (n > MAX_AX ? MAX_AX : (int)n);
		p = *end == ',' ? end + 1 : end;
	}
	return -1;
}

/* Device handles are card + 1, axis handles (card + 1) * 256 + axis + 1. */
static int Device(unsigned int hDev)
{
	return hDev >= 1 && hDev <= MAX_DEV && s_bDevOpen[hDev - 1] ? (int)hDev - 1 : -1;
}

static double *Axis(unsigned int hAx)
{
	int iDev = Device(hAx >> 8), iAx = (int)(hAx & 0xFF) - 1;
	return iDev >= 0 && iAx >= 0 && iAx < MAX_AX && s_bAxOpen[iDev][iAx] ? &s_dCmdPos[iDev][iAx] : NULL;
}

unsigned int mAcm_DevOpen(unsigned int DeviceNumber, unsigned int *DeviceHandle)
{
	if (AxesCount(DeviceNumber) < 0)
		return DevRegDataLost;
	s_bDevOpen[DeviceNumber] = 1;
	*DeviceHandle = DeviceNumber + 1;
	return SUCCESS;
}

unsigned int mAcm_DevClose(unsigned int *DeviceHandle)
{
	int iDev = Device(*DeviceHandle);
	if (iDev < 0)
		return InvalidHandle;
	s_bDevOpen[iDev] = 0;
	for (int i = 0; i < MAX_AX; i++)
		s_bAxOpen[iDev][i] = 0;
	return SUCCESS;
}

unsigned int mAcm_AxOpen(unsigned int DeviceHandle, unsigned short PhyAxis, unsigned int *AxisHandle)
{
	int iDev = Device(DeviceHandle);
	if (iDev < 0)
		return InvalidHandle;
	if (PhyAxis >= AxesCount(iDev))
		return InvalidPhysicalAxis;
	s_bAxOpen[iDev][PhyAxis] = 1;
	*AxisHandle = DeviceHandle * 256 + PhyAxis + 1;
	return SUCCESS;
}

unsigned int mAcm_AxClose(unsigned int *AxisHandle)
{
	if (Axis(*AxisHandle) == NULL)
		return InvalidHandle;
	s_bAxOpen[(*AxisHandle >> 8) - 1][(*AxisHandle & 0xFF) - 1] = 0;
	return SUCCESS;
}

unsigned int mAcm_AxMoveRel(unsigned int AxisHandle, double *Distance)
{
	double *pPos = Axis(AxisHandle);
	if (pPos == NULL)
		return InvalidHandle;
	*pPos += *Distance;
	return SUCCESS;
}

unsigned int mAcm_AxGetCmdPosition(unsigned int AxisHandle, double *Position)
{
	double *pPos = Axis(AxisHandle);
	if (pPos == NULL)
		return InvalidHandle;
	*Position = *pPos;
	return SUCCESS;
}
