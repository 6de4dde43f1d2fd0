/*
 * Stand-in for the vendor driver DLLs ps48401_32.dll and ps48402_32.dll (the devices), which
 * these machines lack. One source builds both: -DMODEL=48401 gives libps48401_32.so (one
 * channel) and -DMODEL=48402 gives libps48402_32.so (two channels); Mono loads them for the
 * DllImports of PS48401Wrapper and PS48402Wrapper.
 * It keeps only the state the calls imply, per session and channel: set values, a simulated
 * 82 Ohm load for the measured values, connection, trigger set-up and status, capture at
 * 10 kHz / divider after a software trigger, calibration values and date, registers, DAC codes
 * and memory, which also holds the captured samples. Status codes follow the wrappers: negative
 * is an error, 0 is success.
 */
#include <stdio.h>
#include <string.h>
#include <time.h>

#define CAT2(a, b) a##b
#define CAT(a, b) CAT2(a, b)
#if MODEL == 48401
#define FN(name) CAT(ps48401_, name)
#define CHANNELS 1
#define MEMSIZE 16384
#else
#define FN(name) CAT(ps48402_, name)
#define CHANNELS 2
#define MEMSIZE 8192
#endif

#define ERR_SESSION ((int)0xBFFF000E)
#define ERR_RESOURCE ((int)0xBFFF0011)
#define ERR_PARAM2 ((int)0xBFFC0002)
#define ERR_PARAM3 ((int)0xBFFC0003)
#define MAX_SESSIONS 8
#define LOAD_OHM 82.0
#define VFULL 48.0
#define IFULL 2.0
#define REGISTERS 256
#define EEPROM_SIZE 256

typedef struct { double offset, gain; unsigned codeOffset, codeGain; } cal_t;

typedef struct {
    double voltage, current, trigVoltage, trigCurrent;
    unsigned connection, overCurrent, addr, voltageDac, currentDac;
    cal_t vCal, iCal, vCalStored, iCalStored;
    double memory[MEMSIZE];
} channel_t;

typedef struct {
    int open, active;
    unsigned psStatus, id;
    unsigned source, action, level, mode, divider, trigStatus;
    int capturing;
    double captureTime;
    unsigned year, month, day;
    unsigned registers[REGISTERS], eeprom[EEPROM_SIZE];
    channel_t ch[CHANNELS];
} session_t;

static session_t sessions[MAX_SESSIONS];

static session_t *get(unsigned vi)
{
    return (vi >= 1 && vi <= MAX_SESSIONS && sessions[vi - 1].open) ? &sessions[vi - 1] : NULL;
}
#define SESSION session_t *s = get(vi); if (!s) return ERR_SESSION
#define CH (&s->ch[s->active])

static double now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec + t.tv_nsec * 1e-9;
}

/* Back to power-on values; the calibration values in use are reloaded from the EEPROM. */
static void reset_session(session_t *s)
{
    int c;
    s->active = 0;
    s->source = s->action = s->level = s->mode = s->trigStatus = 0;
    s->capturing = 0;
    s->divider = 1;
    memset(s->registers, 0, sizeof s->registers);
    for (c = 0; c < CHANNELS; c++) {
        channel_t *ch = &s->ch[c];
        ch->voltage = ch->current = ch->trigVoltage = ch->trigCurrent = 0;
        ch->connection = ch->overCurrent = ch->addr = ch->voltageDac = 0;
        ch->currentDac = 0x8000;
        ch->vCal = ch->vCalStored;
        ch->iCal = ch->iCalStored;
    }
}

/* The load takes V/R, limited by the current limit; a limited output counts as over-current. */
static double measured_current(channel_t *c)
{
    double i = c->voltage / LOAD_OHM;
    if (!c->connection)
        return 0.0;
    return i > c->current ? c->current : i;
}

static double measured_voltage(channel_t *c)
{
    return c->connection ? measured_current(c) * LOAD_OHM : c->voltage;
}

static void output_changed(channel_t *c)
{
    c->voltageDac = (unsigned)(c->voltage / VFULL * 65535.0 + 0.5);
    c->currentDac = (unsigned)(c->current / IFULL * 65535.0 + 0.5);
    if (c->connection && c->voltage / LOAD_OHM > c->current)
        c->overCurrent = 1;
}

/* Stores n samples of the captured quantity, current for actions 3 and 5 and voltage for 2 and
 * 4, into each channel's memory at its address counter. */
static void store_samples(session_t *s, unsigned n)
{
    unsigned i;
    int c;
    for (c = 0; c < CHANNELS; c++) {
        channel_t *ch = &s->ch[c];
        double value = s->action % 2 ? measured_current(ch) : measured_voltage(ch);
        for (i = 0; i < n && ch->addr < MEMSIZE; i++)
            ch->memory[ch->addr++] = value;
    }
}

/* Capture actions 2 to 5 store samples at 10 kHz / divider once a trigger has come. Called before
 * anything that changes the outputs, so the samples due so far keep the values they had. */
static void advance_capture(session_t *s)
{
    double t = now(), period = s->divider / 10000.0;
    unsigned n = s->capturing ? (unsigned)((t - s->captureTime) / period) : 0;
    if (n == 0)
        return;
    s->captureTime += n * period;
    store_samples(s, n);
}

int FN(error_message)(unsigned vi, unsigned statusCode, char *message)
{
    const char *text;
    switch ((int)statusCode) {
    case 0: text = "No error."; break;
    case ERR_SESSION: text = "Invalid session handle."; break;
    case ERR_RESOURCE: text = "Resource not found."; break;
    case ERR_PARAM2: text = "Parameter 2 out of range."; break;
    case ERR_PARAM3: text = "Parameter 3 out of range."; break;
    default: snprintf(message, 256, "Unknown status code 0x%08X.", statusCode); return 0;
    }
    strcpy(message, text);
    return 0;
}

int FN(error_query)(unsigned vi, int *errorCode, char *message)
{
    SESSION;
    *errorCode = 0;
    return 0;
}

int FN(init)(const char *resource, unsigned short idQuery, unsigned short reset, unsigned *vi)
{
    int i;
    *vi = 0;
    if (!resource || strncmp(resource, "PXI", 3) != 0)
        return ERR_RESOURCE;
    for (i = 0; i < MAX_SESSIONS; i++) {
        if (!sessions[i].open) {
            cal_t v = { 0.1875, 45.0, 0x0100, 0xF000 }, c = { 0.0078, 1.4063, 0x0140, 0xBE00 };
            int ch;
            memset(&sessions[i], 0, sizeof sessions[i]);
            sessions[i].open = 1;
            for (ch = 0; ch < CHANNELS; ch++) {
                sessions[i].ch[ch].vCalStored = v;
                sessions[i].ch[ch].iCalStored = c;
            }
            reset_session(&sessions[i]);
            *vi = (unsigned)i + 1;
            return 0;
        }
    }
    return ERR_RESOURCE;
}

int FN(close)(unsigned vi) { SESSION; s->open = 0; return 0; }
int FN(reset)(unsigned vi) { SESSION; reset_session(s); return 0; }

int FN(revision_query)(unsigned vi, char *driverRev, char *instrumentRev)
{
    SESSION;
    strcpy(driverRev, "stub");
    strcpy(instrumentRev, "stub");
    return 0;
}

int FN(self_test)(unsigned vi, short *testResult, char *message)
{
    SESSION;
    *testResult = 0;
    strcpy(message, "PASS");
    return 0;
}

int FN(GetPowerSupplyStatus)(unsigned vi, unsigned *status) { SESSION; *status = s->psStatus; return 0; }
int FN(ClearOverCurrentStatus)(unsigned vi) { SESSION; CH->overCurrent = 0; return 0; }
int FN(GetOverCurrentStatus)(unsigned vi, unsigned *oc) { SESSION; *oc = CH->overCurrent; return 0; }

int FN(SetOutputConnection)(unsigned vi, unsigned connection)
{
    SESSION;
    if (connection > 2)
        return ERR_PARAM2;
    advance_capture(s);
    CH->connection = connection;
    output_changed(CH);
    return 0;
}
int FN(GetOutputConnection)(unsigned vi, unsigned *connection) { SESSION; *connection = CH->connection; return 0; }

int FN(SetOutputVoltage)(unsigned vi, double voltage)
{
    SESSION;
    if (voltage < 0 || voltage > VFULL)
        return ERR_PARAM2;
    advance_capture(s);
    CH->voltage = voltage;
    output_changed(CH);
    return 0;
}
int FN(GetOutputVoltage)(unsigned vi, double *voltage) { SESSION; *voltage = CH->voltage; return 0; }

int FN(SetOutputCurrentLimit)(unsigned vi, double current)
{
    SESSION;
    if (current < 0 || current > IFULL)
        return ERR_PARAM2;
    advance_capture(s);
    CH->current = current;
    output_changed(CH);
    return 0;
}
int FN(GetOutputCurrentLimit)(unsigned vi, double *current) { SESSION; *current = CH->current; return 0; }
int FN(GetMeasuredOutputVoltage)(unsigned vi, double *voltage) { SESSION; *voltage = measured_voltage(CH); return 0; }
int FN(GetMeasuredOutputCurrent)(unsigned vi, double *current) { SESSION; *current = measured_current(CH); return 0; }

int FN(SetTriggerVoltage)(unsigned vi, double voltage)
{
    SESSION;
    if (voltage < 0 || voltage > VFULL)
        return ERR_PARAM2;
    CH->trigVoltage = voltage;
    return 0;
}
int FN(GetTriggerVoltage)(unsigned vi, double *voltage) { SESSION; *voltage = CH->trigVoltage; return 0; }

int FN(SetTriggerCurrent)(unsigned vi, double current)
{
    SESSION;
    if (current < 0 || current > IFULL)
        return ERR_PARAM2;
    CH->trigCurrent = current;
    return 0;
}
int FN(GetTriggerCurrent)(unsigned vi, double *current) { SESSION; *current = CH->trigCurrent; return 0; }

int FN(SetTrigger)(unsigned vi, unsigned source, unsigned action, unsigned level, unsigned mode)
{
    SESSION;
    if (source > 11)
        return ERR_PARAM2;
    if (action > 5)
        return ERR_PARAM3;
    s->source = source;
    s->action = action;
    s->level = level;
    s->mode = mode;
    s->capturing = 0;
    return 0;
}

int FN(GetTrigger)(unsigned vi, unsigned *source, unsigned *action, unsigned *level, unsigned *mode)
{
    SESSION;
    *source = s->source;
    *action = s->action;
    *level = s->level;
    *mode = s->mode;
    return 0;
}

/* Bit 0: software trigger, bit 1: triggered. Clearing also re-arms the capture. */
int FN(ClearTriggerStatus)(unsigned vi) { SESSION; advance_capture(s); s->trigStatus = 0; s->capturing = 0; return 0; }
int FN(GetTriggerStatus)(unsigned vi, unsigned *status) { SESSION; *status = s->trigStatus; return 0; }

int FN(SetSoftwareTrigger)(unsigned vi)
{
    int c;
    SESSION;
    advance_capture(s);
    s->trigStatus = 0x3;
    if (s->action == 1 || s->action == 4 || s->action == 5) {
        for (c = 0; c < CHANNELS; c++) {
            s->ch[c].voltage = s->ch[c].trigVoltage;
            s->ch[c].current = s->ch[c].trigCurrent;
            output_changed(&s->ch[c]);
        }
    }
    if (s->action >= 2 && s->mode == 0) {
        /* the trigger is the sample clock: one sample a trigger */
        store_samples(s, 1);
    } else if (s->action >= 2 && !s->capturing) {
        s->capturing = 1;
        s->captureTime = now();
    }
    return 0;
}

int FN(SetClockDivider)(unsigned vi, unsigned divider)
{
    SESSION;
    if (divider == 0)
        return ERR_PARAM2;
    advance_capture(s);
    s->divider = divider;
    return 0;
}
int FN(GetClockDivider)(unsigned vi, unsigned *divider) { SESSION; *divider = s->divider; return 0; }

int FN(SetAddressCounter)(unsigned vi, unsigned addr)
{
    SESSION;
    if (addr > MEMSIZE)
        return ERR_PARAM2;
    advance_capture(s);
    CH->addr = addr;
    return 0;
}
int FN(GetAddressCounter)(unsigned vi, unsigned *addr) { SESSION; advance_capture(s); *addr = CH->addr; return 0; }

/* Captured samples are read, like memory words, from the address counter on. */
static int read_captured(unsigned vi, double *data, unsigned count)
{
    unsigned i;
    SESSION;
    if (CH->addr + count > MEMSIZE)
        return ERR_PARAM3;
    for (i = 0; i < count; i++)
        data[i] = CH->memory[CH->addr++];
    return 0;
}
int FN(ReadCapturedVoltage)(unsigned vi, double *voltages, unsigned count) { return read_captured(vi, voltages, count); }
int FN(ReadCapturedCurrent)(unsigned vi, double *currents, unsigned count) { return read_captured(vi, currents, count); }

/* select 0 converts the output voltage, 1 the output current, to a 16-bit code */
int FN(ReadAdc)(unsigned vi, unsigned select, unsigned averages, unsigned *data)
{
    double fraction;
    SESSION;
    if (select > 1)
        return ERR_PARAM2;
    fraction = select ? measured_current(CH) / IFULL : measured_voltage(CH) / VFULL;
    *data = (unsigned)(fraction * 65535.0 + 0.5);
    return 0;
}

int FN(WriteOutputDac)(unsigned vi, unsigned data)
{
    SESSION;
    if (data > 0xFFFF)
        return ERR_PARAM2;
    advance_capture(s);
    CH->voltageDac = data;
    CH->voltage = data * VFULL / 65535.0;
    return 0;
}
int FN(ReadOutputDac)(unsigned vi, unsigned *data) { SESSION; *data = CH->voltageDac; return 0; }

int FN(WriteCurrentDac)(unsigned vi, unsigned data)
{
    SESSION;
    if (data > 0xFFFF)
        return ERR_PARAM2;
    advance_capture(s);
    CH->currentDac = data;
    CH->current = data * IFULL / 65535.0;
    return 0;
}
int FN(ReadCurrentDac)(unsigned vi, unsigned *data) { SESSION; *data = CH->currentDac; return 0; }

int FN(WriteRegister)(unsigned vi, unsigned offset, unsigned data)
{
    SESSION;
    if (offset / 4 >= REGISTERS)
        return ERR_PARAM2;
    s->registers[offset / 4] = data;
    return 0;
}

int FN(ReadRegister)(unsigned vi, unsigned offset, unsigned *data)
{
    SESSION;
    if (offset / 4 >= REGISTERS)
        return ERR_PARAM2;
    *data = s->registers[offset / 4];
    return 0;
}

int FN(WriteEeprom)(unsigned vi, unsigned address, unsigned data)
{
    SESSION;
    if (address >= EEPROM_SIZE)
        return ERR_PARAM2;
    s->eeprom[address] = data;
    return 0;
}

int FN(ReadEeprom)(unsigned vi, unsigned address, unsigned *data)
{
    SESSION;
    if (address >= EEPROM_SIZE)
        return ERR_PARAM2;
    *data = s->eeprom[address];
    return 0;
}

/* Memory words are read and written from the address counter on. */
int FN(WriteMemory)(unsigned vi, unsigned *data, unsigned length)
{
    unsigned i;
    SESSION;
    if (CH->addr + length > MEMSIZE)
        return ERR_PARAM3;
    for (i = 0; i < length; i++)
        CH->memory[CH->addr++] = (unsigned short)data[i];
    return 0;
}

int FN(ReadMemory)(unsigned vi, unsigned *data, unsigned length)
{
    unsigned i;
    SESSION;
    if (CH->addr + length > MEMSIZE)
        return ERR_PARAM3;
    for (i = 0; i < length; i++)
        data[i] = (unsigned)CH->memory[CH->addr++];
    return 0;
}

/* Writes and reads back two patterns; the simulated memory has no faults to log. */
static int memory_test(unsigned vi, unsigned logSize, unsigned *errorAddress, unsigned *errorData, unsigned *expectData, unsigned *foundErrors)
{
    unsigned a, pass, expected;
    SESSION;
    *foundErrors = 0;
    for (pass = 0; pass < 2; pass++) {
        for (a = 0; a < MEMSIZE; a++)
            CH->memory[a] = (unsigned short)(pass ? ~a : a);
        for (a = 0; a < MEMSIZE; a++) {
            expected = (unsigned short)(pass ? ~a : a);
            if (CH->memory[a] != expected && (*foundErrors)++ < logSize) {
                errorAddress[*foundErrors - 1] = a;
                errorData[*foundErrors - 1] = (unsigned)CH->memory[a];
                expectData[*foundErrors - 1] = expected;
            }
        }
    }
    return 0;
}

#if MODEL == 48401
int FN(SetPowerSupplyStatus)(unsigned vi, unsigned status) { SESSION; s->psStatus = status ? 1 : 0; return 0; }
int FN(ReadID)(unsigned vi, unsigned *id) { SESSION; *id = s->id; return 0; }
int FN(WriteID)(unsigned vi, unsigned id) { SESSION; s->id = id; return 0; }
int FN(ReadMaximumPower)(unsigned vi, double *power) { SESSION; *power = VFULL * IFULL; return 0; }
int FN(MemoryTest)(unsigned vi, unsigned logSize, unsigned *errorAddress, unsigned *errorData, unsigned *expectData, unsigned *foundErrors)
{
    return memory_test(vi, logSize, errorAddress, errorData, expectData, foundErrors);
}

/* This module stores calibration values directly in its EEPROM. */
int FN(StoreVoltageCalValues)(unsigned vi, double offset, double gain, unsigned offsetCode, unsigned gainCode)
{
    cal_t v = { offset, gain, offsetCode, gainCode };
    SESSION;
    CH->vCal = CH->vCalStored = v;
    return 0;
}

int FN(StoreCurrentCalValues)(unsigned vi, double offset, double gain, unsigned offsetCode, unsigned gainCode)
{
    cal_t i = { offset, gain, offsetCode, gainCode };
    SESSION;
    CH->iCal = CH->iCalStored = i;
    return 0;
}

int FN(ReadVoltageCalValues)(unsigned vi, double *offset, double *gain, unsigned *offsetCode, unsigned *gainCode)
{
    SESSION;
    *offset = CH->vCal.offset; *gain = CH->vCal.gain; *offsetCode = CH->vCal.codeOffset; *gainCode = CH->vCal.codeGain;
    return 0;
}

int FN(ReadCurrentCalValues)(unsigned vi, double *offset, double *gain, unsigned *offsetCode, unsigned *gainCode)
{
    SESSION;
    *offset = CH->iCal.offset; *gain = CH->iCal.gain; *offsetCode = CH->iCal.codeOffset; *gainCode = CH->iCal.codeGain;
    return 0;
}
#else
int FN(SetActiveChannel)(unsigned vi, unsigned channel)
{
    SESSION;
    if (channel >= CHANNELS)
        return ERR_PARAM2;
    s->active = (int)channel;
    return 0;
}
int FN(GetActiveChannel)(unsigned vi, unsigned *channel) { SESSION; *channel = (unsigned)s->active; return 0; }

int FN(TestMemory)(unsigned vi, unsigned logSize, unsigned *errorAddress, unsigned *errorData, unsigned *expectData, unsigned *foundErrors)
{
    return memory_test(vi, logSize, errorAddress, errorData, expectData, foundErrors);
}

/* Set...CalValues change the values in use; StoreCalibrationData writes them to the EEPROM. */
int FN(SetVoltageCalValues)(unsigned vi, double offset, double gain, unsigned offsetCode, unsigned gainCode)
{
    cal_t v = { offset, gain, offsetCode, gainCode };
    SESSION;
    CH->vCal = v;
    return 0;
}

int FN(SetCurrentCalValues)(unsigned vi, double offset, double gain, unsigned offsetCode, unsigned gainCode)
{
    cal_t i = { offset, gain, offsetCode, gainCode };
    SESSION;
    CH->iCal = i;
    return 0;
}

int FN(GetVoltageCalValues)(unsigned vi, double *offset, double *gain, unsigned *offsetCode, unsigned *gainCode)
{
    SESSION;
    *offset = CH->vCal.offset; *gain = CH->vCal.gain; *offsetCode = CH->vCal.codeOffset; *gainCode = CH->vCal.codeGain;
    return 0;
}

int FN(GetCurrentCalValues)(unsigned vi, double *offset, double *gain, unsigned *offsetCode, unsigned *gainCode)
{
    SESSION;
    *offset = CH->iCal.offset; *gain = CH->iCal.gain; *offsetCode = CH->iCal.codeOffset; *gainCode = CH->iCal.codeGain;
    return 0;
}

int FN(StoreCalibrationData)(unsigned vi)
{
    time_t t = time(NULL);
    struct tm *today = localtime(&t);
    SESSION;
    CH->vCalStored = CH->vCal;
    CH->iCalStored = CH->iCal;
    s->year = (unsigned)today->tm_year - 100;
    s->month = (unsigned)today->tm_mon + 1;
    s->day = (unsigned)today->tm_mday;
    return 0;
}

/* The year counts from 2000, as CalForm passes it. */
int FN(SetCalibrationDate)(unsigned vi, unsigned year, unsigned month, unsigned day)
{
    SESSION;
    if (year > 99)
        return ERR_PARAM2;
    if (month < 1 || month > 12 || day < 1 || day > 31)
        return ERR_PARAM3;
    s->year = year;
    s->month = month;
    s->day = day;
    return 0;
}

int FN(GetCalibrationDate)(unsigned vi, unsigned *year, unsigned *month, unsigned *day)
{
    SESSION;
    *year = s->year;
    *month = s->month;
    *day = s->day;
    return 0;
}
#endif
