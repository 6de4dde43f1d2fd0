/*
 * Stand-in for the VISA library visa32.dll (the device bus), which these machines lack.
 * It holds only the six calls MainForm makes. The instruments it lists come from the
 * environment variable PS4840X_VISA_RESOURCES, e.g.
 *     PS4840X_VISA_RESOURCES="PXI5::13::INSTR=0x4802;PXI5::14::INSTR=0x4412"
 * each entry a resource name and its model code (0x4412 PS48401, 0x4802 PS48402).
 * Built as libvisa32.so, which Mono loads for visa32.dll.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define VI_SUCCESS 0
#define VI_ERROR_INV_OBJECT ((int)0xBFFF000E)
#define VI_ERROR_RSRC_NFOUND ((int)0xBFFF0011)
#define VI_ERROR_NSUP_ATTR ((int)0xBFFF001D)
#define VI_ATTR_MODEL_CODE 0x3FFF00DFu

#define RM_SESSION 1u
#define FIND_LIST 2u
#define FIRST_INSTR 0x100u
#define MAX_RSRC 16

static char names[MAX_RSRC][256];
static unsigned codes[MAX_RSRC];
static int found[MAX_RSRC];
static int foundCount, nextFound;

/* Reads the configured resources; returns how many there are. */
static int load_resources(void)
{
    const char *env = getenv("PS4840X_VISA_RESOURCES");
    int n = 0;
    while (env && *env && n < MAX_RSRC) {
        const char *end = strchr(env, ';');
        size_t len = end ? (size_t)(end - env) : strlen(env);
        const char *eq = memchr(env, '=', len);
        if (eq && eq - env < 256) {
            memcpy(names[n], env, eq - env);
            names[n][eq - env] = 0;
            codes[n] = (unsigned)strtoul(eq + 1, NULL, 0);
            n++;
        }
        env = end ? end + 1 : NULL;
    }
    return n;
}

int viOpenDefaultRM(unsigned *sesn)
{
    *sesn = RM_SESSION;
    return VI_SUCCESS;
}

/* Finds the resources whose model code the expression names, such as "MODEL_CODE == 0x4802". */
int viFindRsrc(unsigned sesn, const char *expr, unsigned *findList, unsigned *retcnt, char *instrDesc)
{
    int i, n = load_resources();
    char code[16];
    *findList = FIND_LIST;
    *retcnt = 0;
    if (sesn != RM_SESSION)
        return VI_ERROR_INV_OBJECT;
    foundCount = nextFound = 0;
    for (i = 0; i < n; i++) {
        snprintf(code, sizeof code, "0x%04X", codes[i]);
        if (strstr(expr, code))
            found[foundCount++] = i;
    }
    if (foundCount == 0)
        return VI_ERROR_RSRC_NFOUND;
    *retcnt = (unsigned)foundCount;
    strcpy(instrDesc, names[found[nextFound++]]);
    return VI_SUCCESS;
}

int viFindNext(unsigned findList, char *instrDesc)
{
    if (findList != FIND_LIST)
        return VI_ERROR_INV_OBJECT;
    if (nextFound >= foundCount)
        return VI_ERROR_RSRC_NFOUND;
    strcpy(instrDesc, names[found[nextFound++]]);
    return VI_SUCCESS;
}

int viOpen(unsigned sesn, const char *rsrcName, unsigned accessMode, unsigned timeout, unsigned *vi)
{
    int i, n = load_resources();
    *vi = 0;
    if (sesn != RM_SESSION)
        return VI_ERROR_INV_OBJECT;
    for (i = 0; i < n; i++) {
        if (strcmp(names[i], rsrcName) == 0) {
            *vi = FIRST_INSTR + (unsigned)i;
            return VI_SUCCESS;
        }
    }
    return VI_ERROR_RSRC_NFOUND;
}

int viGetAttribute(unsigned vi, unsigned attribute, unsigned *attrState)
{
    if (vi < FIRST_INSTR || vi >= FIRST_INSTR + MAX_RSRC)
        return VI_ERROR_INV_OBJECT;
    if (attribute != VI_ATTR_MODEL_CODE)
        return VI_ERROR_NSUP_ATTR;
    *attrState = codes[vi - FIRST_INSTR];
    return VI_SUCCESS;
}

int viClose(unsigned vi)
{
    return (vi == RM_SESSION || vi == FIND_LIST || (vi >= FIRST_INSTR && vi < FIRST_INSTR + MAX_RSRC))
        ? VI_SUCCESS : VI_ERROR_INV_OBJECT;
}
