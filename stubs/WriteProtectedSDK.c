/* Stand-in for WriteProtectedSDK_SSD_Win32.dll, the SSD vendor's SDK, for a device that is not
 * here. It keeps the disks in the text file that the environment variable SSD_DISK_FILE names,
 * one disk a line, at most 32:
 *     number;model name;write-protection status (177 on, 0 off);password;password switch (on or off)
 * Since the callers load and free the library on every run, it reads the file on each call and
 * writes it back on each change. A failing call returns 1 (or true) and leaves its message for
 * GetErrorMessage. */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_DISKS 32
#define WRITE_PROTECTED 177

typedef struct
{
    int LengthOfPhysicalDiskNumber;
    int PhysicalDiskNumber[MAX_DISKS];
} PHYSICAL_DISK;

typedef struct
{
    int number;
    char modelName[64];
    unsigned status;
    char password[64];
    int passwordSwitch;
} DISK;

static DISK disks[MAX_DISKS];
static int diskCount;
static char modelName[64];
static char errorMessage[256];

static int fail(const char *format, ...)
{
    va_list args;
    va_start(args, format);
    vsnprintf(errorMessage, sizeof errorMessage, format, args);
    va_end(args);
    return 1;
}

static int readDisks(void)
{
    const char *path = getenv("SSD_DISK_FILE");
    FILE *file = path ? fopen(path, "r") : NULL;
    char line[256], *fields[5];
    if (!file)
        return fail("The disk file \"%s\" can't be read.", path ? path : "(SSD_DISK_FILE is not set)");
    for (diskCount = 0; diskCount < MAX_DISKS && fgets(line, sizeof line, file);)
    {
        char *field = line;
        int count = 0;
        line[strcspn(line, "\r\n")] = '\0';
        for (; count < 5 && field; count++)
        {
            fields[count] = field;
            if ((field = strchr(field, ';')))
                *field++ = '\0';
        }
        if (count < 5)
            continue;
        DISK *disk = &disks[diskCount++];
        disk->number = atoi(fields[0]);
        snprintf(disk->modelName, sizeof disk->modelName, "%s", fields[1]);
        disk->status = strtoul(fields[2], NULL, 10);
        snprintf(disk->password, sizeof disk->password, "%s", fields[3]);
        disk->passwordSwitch = strcmp(fields[4], "on") == 0;
    }
    fclose(file);
    return 0;
}

static int writeDisks(void)
{
    FILE *file = fopen(getenv("SSD_DISK_FILE"), "w");
    if (!file)
        return fail("The disk file \"%s\" can't be written.", getenv("SSD_DISK_FILE"));
    for (int i = 0; i < diskCount; i++)
        fprintf(file, "%d;%s;%u;%s;%s\n", disks[i].number, disks[i].modelName, disks[i].status,
                disks[i].password, disks[i].passwordSwitch ? "on" : "off");
    return fclose(file) == 0 ? 0 : fail("The disk file can't be written.");
}

static DISK *findDisk(unsigned short number)
{
    if (readDisks() != 0)
        return NULL;
    for (int i = 0; i < diskCount; i++)
        if (disks[i].number == number)
            return &disks[i];
    fail("Physical disk %d is not found.", number);
    return NULL;
}

const char *GetLibraryVersion(void)
{
    return "1.0.0 (stand-in)";
}

const char *GetErrorMessage(void)
{
    return errorMessage;
}

const char *GetModelName(void)
{
    return modelName;
}

int ScanPhysicalDisk(PHYSICAL_DISK *physicalDisk)
{
    if (readDisks() != 0)
        return 1;
    physicalDisk->LengthOfPhysicalDiskNumber = diskCount;
    for (int i = 0; i < diskCount; i++)
        physicalDisk->PhysicalDiskNumber[i] = disks[i].number;
    return 0;
}

int GetSmartInfo(unsigned short number)
{
    DISK *disk = findDisk(number);
    if (!disk)
        return 1;
    snprintf(modelName, sizeof modelName, "%s", disk->modelName);
    return 0;
}

static int setWriteProtectedStatus(unsigned short number, unsigned status)
{
    DISK *disk = findDisk(number);
    if (!disk)
        return 1;
    disk->status = status;
    return writeDisks();
}

int EnableWriteProtected(unsigned short number)
{
    return setWriteProtectedStatus(number, WRITE_PROTECTED);
}

int DisableWriteProtected(unsigned short number)
{
    return setWriteProtectedStatus(number, 0);
}

unsigned GetWriteProtectedStatus(unsigned short number)
{
    DISK *disk = findDisk(number);
    return disk ? disk->status : 0;
}

int SetupPassword(unsigned short number, const char *password, const char *newPassword)
{
    DISK *disk = findDisk(number);
    if (!disk)
        return 1;
    if (disk->status == WRITE_PROTECTED)
        return fail("Physical disk %d is write protected.", number);
    if (strcmp(password, disk->password) != 0)
        return fail("The password of physical disk %d is wrong.", number);
    if (strpbrk(newPassword, ";\r\n"))
        return fail("A password can't hold ';' or a line break.");
    snprintf(disk->password, sizeof disk->password, "%s", newPassword);
    return writeDisks();
}

int SwitchPassword(unsigned short number, const char *password)
{
    DISK *disk = findDisk(number);
    if (!disk)
        return 1;
    if (strcmp(password, disk->password) != 0)
        return fail("The password of physical disk %d is wrong.", number);
    disk->passwordSwitch = !disk->passwordSwitch;
    return writeDisks();
}
