/*
 * Stand-in for ZCAN4USB.dll, the CAN-USB adapter, and for the ECU behind it, as the Manager's
 * MelsaNex.USBComm (ZCANUSB, ZCANUSB.Mimerel, MimerelKernel) calls them. It exports the
 * functions USBComm.cs imports and answers the kernel's frames from the ECU state kept here.
 *
 * Frames sent (SendCANMess, 8 data bytes d[0..7]):
 *   1537  save set row d[7] (0..2): columns 0..6 = d[0..6]
 *   1538  map half-row d[7] (0..33): row d[7]/2, columns (d[7]%2)*5 .. +4 = d[2..6]; kept
 *         aside until the closing command 0x96,3 on 1539 writes them into the map
 *   1540  single map cell: row d[2], column 1 = d[3], taken when d[4] == d[2]+d[3] (byte sum)
 *   1539  command d[6],d[7]: 200,4 configuration; 200,22 / 200,33 with d[3] = index: set row /
 *         map half-row; 100,n fuel mode (1,3 gasoline; 2,4 LPG); 50,n stop injector n (0 runs
 *         all; kept until the next Reset); 40,n state-4 byte = n; 0x96,3 closes a map save;
 *         other 200,n need no answer.
 * Answers (GetCANMess, 16 bytes): [5],[6] the reply id (132 configuration, 130 set row, 131 map
 * half-row), [7..14] the 8 data bytes. RefreshSystemStatus gives the status frames 0..5 in turn,
 * byte [14] the frame type, with the byte sums the kernel checks from version 8.
 *
 * ZCAN4USB_ECU: the ECU file (default ./zcan4usb-ecu.txt), read at each adapter Reset and
 * rewritten after every change; no file means defaults (version 14, made 2008-06-15, gasoline,
 * sets of the screen's standard values, map 229 everywhere). Text, key=value lines:
 *   version=14   date=2008-06-15   fuel=0 (0 gasoline, 22 LPG)   state4=0
 *   set0=30 4 1 0 100 0 0        (set0..set2: 7 bytes each)
 *   map0=229 229 ... 229         (map0..map16: 10 bytes each)
 * ZCAN4USB_ENGINE: the engine file, re-read for every status frame; missing keys keep idle
 * values. Text, key=value lines:
 *   rpm=800  vacuum=60  pressure=160  temp=60  level=128   (sensor bytes 0..255)
 *   gasoline_ms=3.0          gasoline injection time while on gasoline
 *   gasoline_on_lpg_ms=3.2   gasoline injection time the ECU reads while on LPG
 *   badsum=0                 1 sends the checksummed status frames with a wrong sum
 * LPG injection time (0.256 ms steps) = Set2 * map[row][column] / 100, row = gasoline time in
 * whole ms (max 16), column = vacuum * 10 / 256; a stopped injector and cylinders beyond the set
 * cylinder count (set1 column 3: 0..3 = 4, 5, 6, 8) read 0.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAP_ROWS 17
#define MAP_COLS 10
#define SET_ROWS 3
#define SET_COLS 7

static unsigned char version, prod_year, prod_month, prod_day, fuel, state4, stopped;
static unsigned char sets[SET_ROWS][SET_COLS];
static unsigned char map[MAP_ROWS][MAP_COLS];
static unsigned char pending[MAP_ROWS][MAP_COLS];
static unsigned char pending_got[MAP_ROWS * 2];
static int loaded, status_type;

/* Received frames waiting for GetCANMess, 16 bytes each. */
static unsigned char queue[64][16];
static int queued;

static const char *ecu_path(void)
{
	const char *p = getenv("ZCAN4USB_ECU");
	return p && *p ? p : "zcan4usb-ecu.txt";
}

static void read_bytes(const char *s, unsigned char *out, int n)
{
	for (int i = 0; i < n; i++) {
		char *end;
		long v = strtol(s, &end, 10);
		if (end == s) return;
		out[i] = (unsigned char)v;
		s = end;
	}
}

static void load_ecu(void)
{
	version = 14; prod_year = 8; prod_month = 6; prod_day = 15; fuel = 0; state4 = 0;
	static const unsigned char set_defaults[SET_ROWS][SET_COLS] = {
		{30, 4, 1, 0, 100, 0, 0}, {30, 4, 1, 0, 100, 0, 0}, {0, 0, 0, 100, 100, 0, 0}};
	memcpy(sets, set_defaults, sizeof sets);
	memset(map, 229, sizeof map);
	FILE *f = fopen(ecu_path(), "r");
	if (f) {
		char line[512];
		int n, y, m, d;
		while (fgets(line, sizeof line, f)) {
			char *eq = strchr(line, '=');
			if (!eq) continue;
			*eq++ = 0;
			if (!strcmp(line, "version")) version = (unsigned char)atoi(eq);
			else if (!strcmp(line, "fuel")) fuel = (unsigned char)atoi(eq);
			else if (!strcmp(line, "state4")) state4 = (unsigned char)atoi(eq);
			else if (!strcmp(line, "date") && sscanf(eq, "%d-%d-%d", &y, &m, &d) == 3) {
				prod_year = (unsigned char)(y - 2000); prod_month = (unsigned char)m; prod_day = (unsigned char)d;
			}
			else if (sscanf(line, "set%d", &n) == 1 && n >= 0 && n < SET_ROWS) read_bytes(eq, sets[n], SET_COLS);
			else if (sscanf(line, "map%d", &n) == 1 && n >= 0 && n < MAP_ROWS) read_bytes(eq, map[n], MAP_COLS);
		}
		fclose(f);
	}
	stopped = 0;
	memset(pending_got, 0, sizeof pending_got);
	loaded = 1;
}

static void save_ecu(void)
{
	FILE *f = fopen(ecu_path(), "w");
	if (!f) return;
	fprintf(f, "version=%d\ndate=%04d-%02d-%02d\nfuel=%d\nstate4=%d\n",
		version, 2000 + prod_year, prod_month, prod_day, fuel, state4);
	for (int r = 0; r < SET_ROWS; r++) {
		fprintf(f, "set%d=", r);
		for (int c = 0; c < SET_COLS; c++) fprintf(f, c ? " %d" : "%d", sets[r][c]);
		fputc('\n', f);
	}
	for (int r = 0; r < MAP_ROWS; r++) {
		fprintf(f, "map%d=", r);
		for (int c = 0; c < MAP_COLS; c++) fprintf(f, c ? " %d" : "%d", map[r][c]);
		fputc('\n', f);
	}
	fclose(f);
}

static void ensure_loaded(void)
{
	if (!loaded) load_ecu();
}

/* Lays out a received frame as the kernel reads it: id in [5],[6], data in [7..14]. */
static void fill_frame(unsigned char *rx, int id, const unsigned char *d)
{
	memset(rx, 0, 16);
	rx[5] = (unsigned char)(id >> 8);
	rx[6] = (unsigned char)id;
	memcpy(rx + 7, d, 8);
}

static void reply(int id, const unsigned char *d)
{
	if (queued < 64) fill_frame(queue[queued++], id, d);
}

static void ecu_command(const unsigned char *d)
{
	unsigned char a[8] = {0};
	switch (d[6]) {
	case 200:
		if (d[7] == 4) {
			a[4] = prod_day; a[5] = prod_month; a[6] = prod_year; a[7] = version;
			reply(132, a);
		} else if (d[7] == 22 && d[3] < SET_ROWS) {
			memcpy(a, sets[d[3]], SET_COLS);
			a[7] = d[3];
			reply(130, a);
		} else if (d[7] == 33 && d[3] < MAP_ROWS * 2) {
			memcpy(a + 2, &map[d[3] / 2][(d[3] % 2) * 5], 5);
			a[7] = d[3];
			reply(131, a);
		}
		break;
	case 100:
		if (d[7] == 1 || d[7] == 3) fuel = 0;
		else if (d[7] == 2 || d[7] == 4) fuel = 22;
		save_ecu();
		break;
	case 50:
		stopped = d[7];
		break;
	case 40:
		state4 = d[7];
		save_ecu();
		break;
	case 0x96:
		if (d[7] != 3) break;
		for (int i = 0; i < MAP_ROWS * 2; i++)
			if (pending_got[i]) memcpy(&map[i / 2][(i % 2) * 5], &pending[i / 2][(i % 2) * 5], 5);
		memset(pending_got, 0, sizeof pending_got);
		save_ecu();
		break;
	}
}

/* The ECU takes one frame from the bus. */
static void ecu_receive(int id, const unsigned char *d)
{
	ensure_loaded();
	switch (id) {
	case 1537:
		if (d[7] < SET_ROWS) {
			memcpy(sets[d[7]], d, SET_COLS);
			save_ecu();
		}
		break;
	case 1538:
		if (d[7] < MAP_ROWS * 2) {
			memcpy(&pending[d[7] / 2][(d[7] % 2) * 5], d + 2, 5);
			pending_got[d[7]] = 1;
		}
		break;
	case 1539:
		ecu_command(d);
		break;
	case 1540:
		if (d[2] < MAP_ROWS && (unsigned char)(d[2] + d[3]) == d[4]) {
			map[d[2]][1] = d[3];
			save_ecu();
		}
		break;
	}
}

struct engine { double rpm, vacuum, pressure, temp, level, gasoline_ms, gasoline_on_lpg_ms, badsum; };

static void read_engine(struct engine *e)
{
	struct engine idle = {800, 60, 160, 60, 128, 3.0, 3.2, 0};
	*e = idle;
	const char *p = getenv("ZCAN4USB_ENGINE");
	FILE *f = p && *p ? fopen(p, "r") : NULL;
	if (!f) return;
	char line[256];
	while (fgets(line, sizeof line, f)) {
		char *eq = strchr(line, '=');
		if (!eq) continue;
		*eq++ = 0;
		double v = atof(eq);
		if (!strcmp(line, "rpm")) e->rpm = v;
		else if (!strcmp(line, "vacuum")) e->vacuum = v;
		else if (!strcmp(line, "pressure")) e->pressure = v;
		else if (!strcmp(line, "temp")) e->temp = v;
		else if (!strcmp(line, "level")) e->level = v;
		else if (!strcmp(line, "gasoline_ms")) e->gasoline_ms = v;
		else if (!strcmp(line, "gasoline_on_lpg_ms")) e->gasoline_on_lpg_ms = v;
		else if (!strcmp(line, "badsum")) e->badsum = v;
	}
	fclose(f);
}

static unsigned char clamp_byte(double v)
{
	return v < 0 ? 0 : v > 255 ? 255 : (unsigned char)(v + 0.5);
}

static unsigned char byte_sum(const unsigned char *d, int from, int to)
{
	unsigned char s = 0;
	for (int i = from; i <= to; i++) s += d[i];
	return s;
}

/* Builds status frame `type` (0..5) from the ECU state and the engine reading. */
static void status_frame(int type, unsigned char *d)
{
	static const int cylinders_of[4] = {4, 5, 6, 8};
	struct engine e;
	read_engine(&e);
	int cylinders = sets[1][3] < 4 ? cylinders_of[sets[1][3]] : 4;
	unsigned char vacuum = clamp_byte(e.vacuum), pressure = clamp_byte(e.pressure);
	unsigned char gas = clamp_byte((fuel ? e.gasoline_on_lpg_ms : e.gasoline_ms) / 0.256);
	int row = gas * 256 / 1000, col = vacuum * MAP_COLS / 256;
	if (row > MAP_ROWS - 1) row = MAP_ROWS - 1;
	unsigned char lpg = fuel ? clamp_byte(sets[0][1] * map[row][col] / 100.0) : 0;
	unsigned char inj_gas[8], inj_lpg[8];
	for (int i = 0; i < 8; i++) {
		inj_gas[i] = i < cylinders ? gas : 0;
		inj_lpg[i] = i < cylinders && stopped != i + 1 ? lpg : 0;
	}
	memset(d, 0, 8);
	d[7] = (unsigned char)type;
	switch (type) {
	case 0: {
		/* Injection period in 0.256 ms steps, one injection per two turns. */
		unsigned int period = e.rpm > 0 ? (unsigned int)(468750.0 / e.rpm + 0.5) : 0;
		if (period > 65535) period = 65535;
		d[0] = fuel; d[1] = vacuum; d[2] = pressure; d[3] = clamp_byte(e.temp);
		d[4] = clamp_byte(e.level); d[5] = (unsigned char)(period >> 8); d[6] = (unsigned char)period;
		break;
	}
	case 1:
		d[1] = (unsigned char)col; d[4] = (unsigned char)row;
		break;
	case 2:
	case 4:
		memcpy(d, inj_gas + (type == 4 ? 4 : 0), 4);
		if (type == 4) d[4] = pressure > vacuum ? pressure - vacuum : vacuum - pressure;
		d[6] = byte_sum(d, 0, 5);
		break;
	case 3:
		memcpy(d, inj_lpg, 4);
		d[4] = state4;
		d[6] = byte_sum(d, 0, 4);
		break;
	case 5:
		memcpy(d, inj_lpg + 4, 4);
		d[6] = byte_sum(d, 0, 3);
		break;
	}
	if (type >= 2 && e.badsum != 0) d[6]++;
}

/* ZCANUSB imports. Each returns 1 for success, as the kernel expects. */

short InterfaceInit(unsigned char iface, unsigned char baud, unsigned char irq, unsigned short base)
{
	return 1;
}

int SetCANBaud(unsigned char iface, unsigned char dev, short baud)
{
	return 1;
}

/* Resetting the adapter brings the ECU link up: the ECU file is read again. */
short Reset(unsigned char iface, unsigned char dev)
{
	queued = 0;
	load_ecu();
	return 1;
}

/* The converter type: 2 is the project's own adapter. */
short get_CurrentConverter(void)
{
	return 2;
}

short SendCANMess(unsigned char iface, unsigned char dev, int id, unsigned char cb1, unsigned char cb2, unsigned char *data)
{
	if (!data) return 0;
	ecu_receive(id, data);
	return 1;
}

short RecCANMess(unsigned char iface, unsigned char dev, int id, unsigned char cb1)
{
	return 1;
}

short GetCANMess(unsigned char iface, unsigned char dev, unsigned char *buffer)
{
	if (!queued || !buffer) return 0;
	memcpy(buffer, queue[0], 16);
	memmove(queue[0], queue[1], (size_t)--queued * 16);
	return 1;
}

short GetNumCANMess(unsigned char iface, unsigned char dev)
{
	return (short)queued;
}

short ClearCANMess(unsigned char iface, unsigned char dev)
{
	queued = 0;
	return 1;
}

/* ZCANUSB.Mimerel imports: commands on 1539 unless an id is given. */

int SendCommandECU1_1(int id, unsigned char *buffer)
{
	return SendCANMess(0, 0, id, 3, 8, buffer);
}

int SendCommandECU1_2(int id, unsigned char kom1, unsigned char kom2)
{
	unsigned char d[8] = {0, 0, 0, 0, 0, 0, kom1, kom2};
	return SendCANMess(0, 0, id, 3, 8, d);
}

int SendCommandECU1_3(unsigned char kom1, unsigned char kom2)
{
	return SendCommandECU1_2(1539, kom1, kom2);
}

int SendCommandECU2_2(int id, unsigned char *tx, unsigned char *rx)
{
	queued = 0;
	return SendCANMess(0, 0, id, 3, 8, tx) && GetCANMess(0, 0, rx);
}

int SendCommandECU2_1(unsigned char kom1, unsigned char kom2, unsigned char *rx)
{
	unsigned char d[8] = {0, 0, 0, 0, 0, 0, kom1, kom2};
	return SendCommandECU2_2(1539, d, rx);
}

int ClearCANBuffer(void)
{
	queued = 0;
	return 1;
}

/* The next status frame (types 0..5 in turn); returns its type, never 6 ("nothing"). */
unsigned char RefreshSystemStatus(unsigned char *rx)
{
	unsigned char d[8];
	ensure_loaded();
	status_frame(status_type, d);
	status_type = (status_type + 1) % 6;
	fill_frame(rx, 128, d);
	return d[7];
}
