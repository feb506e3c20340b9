/*
 * Stand-in for the haptic device library (hd.dll), mapped in DORNEMEX.exe.config: a device at
 * rest. It keeps one value per parameter code: hdGetDoublev and hdGetIntegerv answer with it
 * (zeros, and the identity for the 16-double transform the program reads at code 8274),
 * hdSetDoublev stores into it, no error is ever pending, and the scheduler runs no thread of its
 * own, so no device callback is ever made.
 */
#include <string.h>

#define PARAMETERS 64

struct parameter { unsigned int code; int count; double values[16]; int integer; };

static struct parameter parameters[PARAMETERS];
static int used;

static struct parameter *find(unsigned int code)
{
    for (int i = 0; i < used; i++)
        if (parameters[i].code == code)
            return &parameters[i];
    if (used == PARAMETERS)
        return NULL;
    struct parameter *p = &parameters[used++];
    memset(p, 0, sizeof *p);
    p->code = code;
    p->count = 3;
    if (code == 8274) {
        p->count = 16;
        for (int i = 0; i < 16; i += 5)
            p->values[i] = 1.0;
    }
    return p;
}

struct error_info { unsigned int errorCode; int internalErrorCode; unsigned int device; };

unsigned int hdInitDevice(const char *name) { return 1; }
void hdMakeCurrentDevice(unsigned int device) { }
void hdEnable(unsigned int capability) { }
void hdBeginFrame(unsigned int device) { }
void hdEndFrame(unsigned int device) { }
void hdStartScheduler(void) { }
void hdStopScheduler(void) { }
const char *hdGetString(unsigned int code) { return "DORNEMEX device stand-in"; }

struct error_info hdGetError(void)
{
    struct error_info none = { 0, 0, 0 };
    return none;
}

void hdGetDoublev(unsigned int code, double *values)
{
    struct parameter *p = find(code);
    if (p)
        memcpy(values, p->values, p->count * sizeof(double));
}

void hdSetDoublev(unsigned int code, const double *values)
{
    struct parameter *p = find(code);
    if (p)
        memcpy(p->values, values, p->count * sizeof(double));
}

void hdGetIntegerv(unsigned int code, int *value)
{
    struct parameter *p = find(code);
    if (p)
        *value = p->integer;
}
