/* Stand-in for the native Modbus master library libmbusmaster.dll that 007 ZenveTro P/Invokes
 * (the original can't be had). Built as libmbusmaster.so by ZenveTro.csproj. It hands Modbus TCP and
 * Modbus RTU on a serial device to Debian's libmodbus, and runs RTU over TCP as a libmodbus RTU
 * context (RTU frames with CRC) on the socket that a libmodbus TCP context has connected.
 * Only the functions the project calls are here. They return 0 or the status codes that
 * ZenveTro.BusProtocolErrors describes. References are 1-based (ref N is PDU address N-1). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <sys/socket.h>
#include <unistd.h>
#include <modbus/modbus.h>

enum { TCP, RTU, RTU_OVER_TCP };
enum {
    SUCCESS = 0, ILLEGAL_ARGUMENT_ERROR = 1, ILLEGAL_STATE_ERROR = 2,
    IO_ERROR = 65, OPEN_ERR = 66, PORT_ALREADY_OPEN = 67, TCPIP_CONNECT_ERR = 68,
    CONNECTION_WAS_CLOSED = 69, PORT_NO_ACCESS = 74,
    CHECKSUM_ERROR = 129, INVALID_REPLY_ERROR = 131, REPLY_TIMEOUT_ERROR = 132,
    EXCEPTION_RESPONSE = 160   /* + the exception code of the reply */
};

typedef struct {
    int kind;
    modbus_t *ctx;   /* requests go through this one; NULL while closed */
    modbus_t *tcp;   /* RTU over TCP: the TCP context that owns the socket */
    modbus_t *busy;  /* the ctx a transfer is using; a close meanwhile leaves it to that transfer to free */
    pthread_mutex_t xfer;   /* one transfer at a time, as on the wire */
    int port, timeout, retryCnt, pollDelay, bigEndianInts, rs485;
} mbus_t;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;   /* guards ctx, tcp and busy of the masters */

/* kernel32's LoadLibrary, with which the wrapper probes for this library: ZenveTro.dll.config maps
 * kernel32.dll to this file on Mono. Gives the handle of this library, which is loaded. */
void *LoadLibrary(const char *name)
{
    Dl_info info;
    (void)name;
    return dladdr((void *)LoadLibrary, &info) ? dlopen(info.dli_fname, RTLD_NOW | RTLD_NOLOAD) : NULL;
}

static mbus_t *create(int kind, int port)
{
    mbus_t *m = calloc(1, sizeof *m);
    if (m) {
        m->kind = kind;
        m->port = port;
        m->timeout = 1000;
        pthread_mutex_init(&m->xfer, NULL);
    }
    return m;
}

void *mbusMaster_createTcpProtocol(void) { return create(TCP, 502); }
void *mbusMaster_createRtuOverTcpProtocol(void) { return create(RTU_OVER_TCP, 502); }
void *mbusMaster_createRtuProtocol(void) { return create(RTU, 0); }

static void applyTimeout(mbus_t *m, modbus_t *ctx)
{
    modbus_set_response_timeout(ctx, m->timeout / 1000, (m->timeout % 1000) * 1000);
}

int mbusMaster_setTimeout(mbus_t *m, int timeOut)
{
    if (!m) return ILLEGAL_STATE_ERROR;
    if (timeOut <= 0) return ILLEGAL_ARGUMENT_ERROR;
    m->timeout = timeOut;
    if (m->ctx) applyTimeout(m, m->ctx);
    return SUCCESS;
}

int mbusMaster_setRetryCnt(mbus_t *m, int retryCnt)
{
    if (!m) return ILLEGAL_STATE_ERROR;
    if (retryCnt < 0) return ILLEGAL_ARGUMENT_ERROR;
    m->retryCnt = retryCnt;
    return SUCCESS;
}

int mbusMaster_setPollDelay(mbus_t *m, int pollDelay)
{
    if (!m) return ILLEGAL_STATE_ERROR;
    if (pollDelay < 0) return ILLEGAL_ARGUMENT_ERROR;
    m->pollDelay = pollDelay;
    return SUCCESS;
}

int mbusMaster_setTcpPort(mbus_t *m, short portNo)
{
    if (!m) return ILLEGAL_STATE_ERROR;
    m->port = (uint16_t)portNo;   /* the wrapper passes ports above 32767 as negative shorts */
    return SUCCESS;
}

/* 32-bit values: little-endian word order (the first register holds the low word) unless set. */
void mbusMaster_configureLittleEndianInts(mbus_t *m) { if (m) m->bigEndianInts = 0; }
void mbusMaster_configureBigEndianInts(mbus_t *m) { if (m) m->bigEndianInts = 1; }
/* Only IEEE float order exists here (no float transfers are called). */
void mbusMaster_configureIeeeFloats(mbus_t *m) { (void)m; }

int mbusMaster_isOpen(mbus_t *m) { return m && m->ctx; }

static void release(modbus_t *ctx, modbus_t *tcp)
{
    if (tcp) {
        modbus_set_socket(ctx, -1);
        modbus_close(tcp);
        modbus_free(tcp);
    } else {
        modbus_close(ctx);
    }
    modbus_free(ctx);
}

/* While a transfer on another thread uses the connection, the close shuts the socket down, which
 * ends the transfer's wait with an error (a serial read waits out its time-out), and returns. */
void mbusMaster_closeProtocol(mbus_t *m)
{
    if (!m) return;
    pthread_mutex_lock(&lock);
    if (m->ctx && m->ctx == m->busy) {
        if (m->kind != RTU) shutdown(modbus_get_socket(m->ctx), SHUT_RDWR);
        m->busy = NULL;
    } else if (m->ctx) {
        release(m->ctx, m->tcp);
    }
    m->ctx = m->tcp = NULL;
    pthread_mutex_unlock(&lock);
}

/* Strings of CharSet.Unicode imports arrive as UTF-16: made UTF-8 here. */
static void utf8(const uint16_t *s, char *out, size_t size)
{
    size_t n = 0;
    for (; s && *s && n + 4 < size; s++) {
        if (*s < 0x80) {
            out[n++] = (char)*s;
        } else if (*s < 0x800) {
            out[n++] = (char)(0xC0 | *s >> 6);
            out[n++] = (char)(0x80 | (*s & 0x3F));
        } else {
            out[n++] = (char)(0xE0 | *s >> 12);
            out[n++] = (char)(0x80 | (*s >> 6 & 0x3F));
            out[n++] = (char)(0x80 | (*s & 0x3F));
        }
    }
    out[n] = 0;
}

int mbusMaster_openTcpProtocol(mbus_t *m, const uint16_t *hostName)
{
    char host[256], service[8];
    modbus_t *tcp;
    if (!m) return ILLEGAL_STATE_ERROR;
    mbusMaster_closeProtocol(m);
    utf8(hostName, host, sizeof host);
    snprintf(service, sizeof service, "%d", m->port);
    tcp = modbus_new_tcp_pi(host, service);
    if (!tcp) return ILLEGAL_ARGUMENT_ERROR;
    applyTimeout(m, tcp);
    if (modbus_connect(tcp) == -1) {
        modbus_free(tcp);
        return TCPIP_CONNECT_ERR;
    }
    if (m->kind == TCP) {
        m->ctx = tcp;
        return SUCCESS;
    }
    m->ctx = modbus_new_rtu("tcp", 9600, 'N', 8, 1);
    m->tcp = tcp;
    modbus_set_socket(m->ctx, modbus_get_socket(tcp));
    applyTimeout(m, m->ctx);
    return SUCCESS;
}

/* The port name comes with the "\\.\" prefix the callers add: stripped, and /dev/ put before a
 * bare name (ttyUSB0). Parity: 0 none, 1 odd, 2 even. */
int mbusMaster_openSerialProtocol(mbus_t *m, const uint16_t *portName, int baudRate, int dataBits, int stopBits, int parity)
{
    char name[256], dev[270];
    const char *p = name;
    modbus_t *ctx;
    int err;
    if (!m) return ILLEGAL_STATE_ERROR;
    if (parity < 0 || parity > 2) return ILLEGAL_ARGUMENT_ERROR;
    mbusMaster_closeProtocol(m);
    utf8(portName, name, sizeof name);
    if (strncmp(p, "\\\\.\\", 4) == 0) p += 4;
    snprintf(dev, sizeof dev, "%s%s", p[0] == '/' ? "" : "/dev/", p);
    ctx = modbus_new_rtu(dev, baudRate, "NOE"[parity], dataBits, stopBits);
    if (!ctx) return ILLEGAL_ARGUMENT_ERROR;
    if (modbus_connect(ctx) == -1) {
        err = errno;
        modbus_free(ctx);
        return err == EACCES ? PORT_NO_ACCESS : err == EBUSY ? PORT_ALREADY_OPEN : OPEN_ERR;
    }
    if (flock(modbus_get_socket(ctx), LOCK_EX | LOCK_NB) == -1) {   /* held by another master */
        modbus_close(ctx);
        modbus_free(ctx);
        return PORT_ALREADY_OPEN;
    }
    if (m->rs485) modbus_rtu_set_serial_mode(ctx, MODBUS_RTU_RS485);   /* fails on a pty: carry on */
    applyTimeout(m, ctx);
    m->ctx = ctx;
    return SUCCESS;
}

/* The RTS delay is left to the kernel's RS-485 driver. */
int mbusMaster_enableRs485Mode(mbus_t *m, int rtsDelay)
{
    (void)rtsDelay;
    if (!m) return ILLEGAL_STATE_ERROR;
    m->rs485 = 1;
    if (m->ctx && m->kind == RTU) modbus_rtu_set_serial_mode(m->ctx, MODBUS_RTU_RS485);
    return SUCCESS;
}

static int status(int err)
{
    if (err > MODBUS_ENOBASE && err < MODBUS_ENOBASE + MODBUS_EXCEPTION_MAX)
        return EXCEPTION_RESPONSE + (err - MODBUS_ENOBASE);
    switch (err) {
    case ETIMEDOUT: return REPLY_TIMEOUT_ERROR;
    case EMBUNKEXC: return EXCEPTION_RESPONSE;
    case EMBBADCRC: return CHECKSUM_ERROR;
    case EMBBADDATA: case EMBBADEXC: case EMBBADSLAVE: return INVALID_REPLY_ERROR;
    case EINVAL: case EMBMDATA: return ILLEGAL_ARGUMENT_ERROR;
    case ECONNRESET: case EPIPE: case EBADF: return CONNECTION_WAS_CLOSED;
    default: return IO_ERROR;
    }
}

/* One register transfer (function 3, or 16 when write is set), retried retryCnt times on a
 * time-out or a bad reply while the master stays open. Transfers from other threads wait for it.
 * The connection is freed here if it was closed meanwhile. */
static int transfer(mbus_t *m, int slaveAddr, int startRef, uint16_t *regs, int refCnt, int write)
{
    int st, tries = 0;
    modbus_t *ctx, *tcp;
    if (!m || !m->ctx) return ILLEGAL_STATE_ERROR;
    if (startRef < 1 || refCnt < 1 || refCnt > (write ? 123 : 125) || startRef - 1 + refCnt > 0x10000)
        return ILLEGAL_ARGUMENT_ERROR;
    pthread_mutex_lock(&m->xfer);
    pthread_mutex_lock(&lock);
    ctx = m->busy = m->ctx;
    tcp = m->tcp;
    pthread_mutex_unlock(&lock);
    if (!ctx) st = ILLEGAL_STATE_ERROR;
    else if (modbus_set_slave(ctx, slaveAddr) == -1) st = ILLEGAL_ARGUMENT_ERROR;
    else do {
        if (m->pollDelay > 0) usleep(m->pollDelay * 1000);
        if ((write ? modbus_write_registers(ctx, startRef - 1, refCnt, regs)
                   : modbus_read_registers(ctx, startRef - 1, refCnt, regs)) != -1) {
            st = SUCCESS;
            break;
        }
        st = status(errno);
        if (st == REPLY_TIMEOUT_ERROR || st == CHECKSUM_ERROR || st == INVALID_REPLY_ERROR)
            modbus_flush(tcp ? tcp : ctx);   /* drops a late reply */
        else
            break;
    } while (tries++ < m->retryCnt && m->busy == ctx);
    pthread_mutex_lock(&lock);
    if (m->busy == ctx)
        m->busy = NULL;
    else
        release(ctx, tcp);
    pthread_mutex_unlock(&lock);
    pthread_mutex_unlock(&m->xfer);
    return st;
}

int mbusMaster_readMultipleRegisters(mbus_t *m, int slaveAddr, int startRef, int16_t *refArr, int refCnt)
{
    return transfer(m, slaveAddr, startRef, (uint16_t *)refArr, refCnt, 0);
}

int mbusMaster_writeMultipleRegisters(mbus_t *m, int slaveAddr, int startRef, int16_t *refArr, int refCnt)
{
    return transfer(m, slaveAddr, startRef, (uint16_t *)refArr, refCnt, 1);
}

/* 32-bit values in two registers each, in the configured word order. */
static int longInts(mbus_t *m, int slaveAddr, int startRef, int32_t *arr, int cnt, int write)
{
    uint16_t regs[126];
    int i, st, lo = m && m->bigEndianInts ? 1 : 0;
    if (cnt < 1 || cnt > 62) return ILLEGAL_ARGUMENT_ERROR;
    for (i = 0; write && i < cnt; i++) {
        regs[2 * i + lo] = (uint16_t)arr[i];
        regs[2 * i + 1 - lo] = (uint16_t)((uint32_t)arr[i] >> 16);
    }
    st = transfer(m, slaveAddr, startRef, regs, 2 * cnt, write);
    for (i = 0; !write && st == SUCCESS && i < cnt; i++)
        arr[i] = (int32_t)(regs[2 * i + lo] | (uint32_t)regs[2 * i + 1 - lo] << 16);
    return st;
}

int mbusMaster_readMultipleLongInts(mbus_t *m, int slaveAddr, int startRef, int32_t *refArr, int refCnt)
{
    return longInts(m, slaveAddr, startRef, refArr, refCnt, 0);
}

int mbusMaster_writeMultipleLongInts(mbus_t *m, int slaveAddr, int startRef, int32_t *refArr, int refCnt)
{
    return longInts(m, slaveAddr, startRef, refArr, refCnt, 1);
}
