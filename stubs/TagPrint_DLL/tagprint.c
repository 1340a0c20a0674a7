/*
 * Stand-in for the label printer's native library TagPrint_DLL.dll: the printer is a device
 * that can't be had here. It exports the functions the program calls and appends each call,
 * with its text, to a spool file: $TAGPRINT_SPOOL, else tagprint_spool.log in the working
 * folder. Built as libTagPrint_DLL.so, which Mono loads for TagPrint_DLL.dll.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define ERR_SUCCESS 0
#define ERR_DATA_PROCESS 60

static char tag_data[8192];
static int atten = -1;

static void spool(const char *call, const char *text)
{
    const char *path = getenv("TAGPRINT_SPOOL");
    FILE *f = fopen(path && *path ? path : "tagprint_spool.log", "a");
    if (f == NULL)
        return;
    fprintf(f, "%s %s\n", call, text ? text : "");
    fclose(f);
}

void SetUp(void) { spool("SetUp", ""); }
void setPrintIP(const char *ip) { spool("setPrintIP", ip); }
void setPrintPort(const char *port) { spool("setPrintPort", port); }
void SendForm(const char *form) { spool("SendForm", form); }
void ClearForm(void) { spool("ClearForm", ""); }

void setTagDts(const char *data)
{
    strncpy(tag_data, data ? data : "", sizeof tag_data - 1);
    spool("setTagDts", tag_data);
}

/* ~HS03,n sets the RF attenuation that WriteTag's answer depends on. */
void SendStr(const char *text)
{
    sscanf(text, "~HS03,%d", &atten);
    spool("SendStr", text);
}

void SetLabelType(unsigned short label_type)
{
    char text[16];
    snprintf(text, sizeof text, "%u", label_type);
    spool("SetLabelType", text);
}

/* Prints the tag data set last: 0 and the RF code (the last "!!" field) when it holds the
 * eleven fields of a tag, else ERR_DataProcess. */
int TagPrint(char *result)
{
    int fields = 1;
    const char *last = tag_data, *p = tag_data;
    while ((p = strstr(p, "!!")) != NULL) {
        p += 2;
        last = p;
        fields++;
    }
    if (fields != 11) {
        spool("TagPrint", "60");
        return ERR_DATA_PROCESS;
    }
    strncpy(result, last, 511);
    result[511] = '\0';
    spool("TagPrint", "0");
    return ERR_SUCCESS;
}

/* Write time of a test write: shortest at attenuation 20, longer the further from it; -1 (a
 * failed write) while no attenuation has been set. */
int WriteTag(int start_block, int length, const char *data, int wait_time)
{
    char text[64];
    int duration = atten < 0 ? -1 : 100 + 15 * abs(atten - 20);
    snprintf(text, sizeof text, "%s %d", data ? data : "", duration);
    spool("WriteTag", text);
    return duration;
}
