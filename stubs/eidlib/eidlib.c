/*
 * Stand-in for Eidlib.dll, the card-reader library, and the card behind it (a device that is not on
 * these machines), written from src/eid/BEID.cs. The card is the folder that the environment variable
 * EIDLIB_CARD names; its files, named after BEID_Raw's fields, hold the card's raw files.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct
{
	int General;
	int System;
	int PCSC;
	short CSW;
	short RFU1;
	short RFU2;
	short RFU3;
} BEID_Status;

typedef struct
{
	unsigned char idData[1024];
	int idLength;
	unsigned char idSigData[256];
	int idSigLength;
	unsigned char addrData[512];
	int addrLength;
	unsigned char addrSigData[256];
	int addrSigLength;
	unsigned char pictureData[4096];
	int pictureLength;
	unsigned char cardData[284];
	int cardDataLength;
	unsigned char tokenInfo[256];
	int tokenInfoLength;
	unsigned char certRN[2048];
	int certRNLength;
	unsigned char challenge[20];
	int challengeLength;
	unsigned char response[128];
	int responseLength;
	unsigned char RFU[6];
} BEID_Raw;

static BEID_Status status(int general)
{
	BEID_Status value;
	memset(&value, 0, sizeof value);
	value.General = general;
	return value;
}

static FILE *openCardFile(const char *name)
{
	char path[4096];
	const char *card = getenv("EIDLIB_CARD");
	if (card == NULL)
		return NULL;
	snprintf(path, sizeof path, "%s/%s", card, name);
	return fopen(path, "rb");
}

/* Copies a card file into its buffer, up to the buffer's size; returns the bytes copied. */
static int readCardFile(const char *name, unsigned char *buffer, size_t size)
{
	int length;
	FILE *file = openCardFile(name);
	if (file == NULL)
		return 0;
	length = (int)fread(buffer, 1, size, file);
	fclose(file);
	return length;
}

/* With no card (no folder, or no identity file in it) the reader answers a PC/SC error. */
BEID_Status BEID_InitEx(const char *readerName, int ocsp, int crl, void **cardHandle, int interfaceVersion, int interfaceCompVersion)
{
	FILE *file = openCardFile("idData");
	*cardHandle = NULL;
	if (file == NULL)
		return status(2);
	fclose(file);
	return status(0);
}

BEID_Status BEID_GetRawData(BEID_Raw *raw)
{
	memset(raw, 0, sizeof *raw);
	raw->idLength = readCardFile("idData", raw->idData, sizeof raw->idData);
	raw->idSigLength = readCardFile("idSigData", raw->idSigData, sizeof raw->idSigData);
	raw->addrLength = readCardFile("addrData", raw->addrData, sizeof raw->addrData);
	raw->addrSigLength = readCardFile("addrSigData", raw->addrSigData, sizeof raw->addrSigData);
	raw->pictureLength = readCardFile("pictureData", raw->pictureData, sizeof raw->pictureData);
	raw->certRNLength = readCardFile("certRN", raw->certRN, sizeof raw->certRN);
	return status(0);
}

BEID_Status BEID_Exit(void)
{
	return status(0);
}
